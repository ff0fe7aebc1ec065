// Plain stand-in for the vendor library System.Tools, which no registry serves: the bases of the
// payroll calculation. They hold the fields the calculation reads and writes; the statutory rules
// and loaders behind their methods are not part of the sources, so those methods refuse.
using System.Data;

namespace System.Tools.clc
{
    public class PDT
    {
        public static int tr_Base, tr_Taux, tr_Gain, tr_Rtn, tr_Autres, tr_Plf;

        public int id_prs, idper;
        public long id_PaieET;
        public DataTable dPDTPerEn;
        public double prmImp, prmNImp, mtAvnArgN, mtDiversRtns, mt_intL, nJTrMEn, nHsTrMEn, nJCg_MEn, nHCg_MEn;

        public void nrf(double value) { throw new NotSupportedException("System.Tools.clc.PDT.nrf"); }
    }

    public class PCLSS
    {
        public static int tBClc_SB, tBClc_H, tBClc_J;

        public long idet;
        public int id_prs, id_Societe, idperAct, mopencr;
        public string perMat;
        public double persalbas, mtSalB, nbJMen, nbHMen, nJTrvMEncr, mtSBrut, mt_CgMEn, mt_HSup, B_HSup, mt_Ard_PPre, mt_Ard_Tt, arndSNetRprt, e9mtBImpPerEn;
        public double nJTrvACeJr, e9mtAsRet, e9mtAutRetn, e9mtAvtgArgN, e9mtBimp, e9mtEch, e9mtElmntEx, e9mtElmtImp, e9mtFP, e9mtIRPrel, e9mtNetImp, e9mtRed;

        public void clc_snt_arnd(ref int a, ref int b, ref int c, ref double d, ref double e, ref int f, ref double g, ref double h, ref double i)
        {
            throw new NotSupportedException("System.Tools.clc.PCLSS.clc_snt_arnd");
        }

        public void clc_snt(ref double a, ref double b, ref double c, ref double d, ref double e, ref double f, ref double g, ref double h, ref double i, ref double j)
        {
            throw new NotSupportedException("System.Tools.clc.PCLSS.clc_snt");
        }

        public void e9mtFPf(ref double a, ref double b, ref double c, ref double d, ref double e, ref double f, ref double g)
        {
            throw new NotSupportedException("System.Tools.clc.PCLSS.e9mtFPf");
        }

        public void e9mtEchf(ref double a, ref double b, ref double c, ref double d)
        {
            throw new NotSupportedException("System.Tools.clc.PCLSS.e9mtEchf");
        }
    }

    public class Pc
    {
        public DataTable dirannuel, d1, dRub, d_PdtC;
        public int tc;

        public int get_codeRubTaux(bool b, int rub, DataTable table) { throw new NotSupportedException("System.Tools.clc.Pc.get_codeRubTaux"); }

        public int getCRBase(bool b, int rub, DataTable table) { throw new NotSupportedException("System.Tools.clc.Pc.getCRBase"); }

        public int getCR_IdR(bool b, int rub, DataTable table) { throw new NotSupportedException("System.Tools.clc.Pc.getCR_IdR"); }

        public int getIr(bool b, int rub, DataTable table) { throw new NotSupportedException("System.Tools.clc.Pc.getIr"); }

        public void rc(bool b, long idet, int rub, double amount, DataTable t1, DataTable t2) { throw new NotSupportedException("System.Tools.clc.Pc.rc"); }

        public void rt(bool b, long idet, int rub, double amount, DataTable t1, DataTable t2) { throw new NotSupportedException("System.Tools.clc.Pc.rt"); }
    }
}
