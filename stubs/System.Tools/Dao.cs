// Plain stand-in for the vendor library System.Tools, which no registry serves: the base and
// entity DAOs of the payroll database. Their tables and SQL are not part of the sources, so every
// member that would read or write them refuses; the constructors touch nothing, since forms build
// these classes as fields.
using System.Collections.Generic;
using System.Data;
using Paie.databases;
using Paie.Outils;

namespace System.Tools.dao
{
    public class SceteDAO
    {
        protected DB db = new DB();
        protected Fonctions_SQL fsql = new Fonctions_SQL();

        public void updatePeriodeActuel(int idSociete, int idPeriode) { throw new NotSupportedException("SceteDAO.updatePeriodeActuel"); }
    }

    public class PERDAO
    {
        public void init_per(int idExercice, DataTable periodes, int firstDay) { throw new NotSupportedException("PERDAO.init_per"); }

        public void cloturPer(int idPeriode) { throw new NotSupportedException("PERDAO.cloturPer"); }

        public DataTable getAllDataTable_Infos_ObjPeriode(int idPeriode) { throw new NotSupportedException("PERDAO.getAllDataTable_Infos_ObjPeriode"); }

        public int get_idPeriode_ByDateFin(DateTime dateFin) { throw new NotSupportedException("PERDAO.get_idPeriode_ByDateFin"); }

        public void reinitialiserPeriode(int idPeriode) { throw new NotSupportedException("PERDAO.reinitialiserPeriode"); }
    }

    public class PETDAO
    {
        public void updPET_OnOpenSsiVar0(int idPeriode, Dictionary<int, DBParametre> p, string label, bool flag) { throw new NotSupportedException("PETDAO.updPET_OnOpenSsiVar0"); }

        public void updPET_OnOpenSsiVarINTLOG1(int idPeriode, Dictionary<int, DBParametre> p, string label) { throw new NotSupportedException("PETDAO.updPET_OnOpenSsiVarINTLOG1"); }

        public void updPET_OnOpenSsiVar2(int idPeriode, Dictionary<int, DBParametre> p, string label) { throw new NotSupportedException("PETDAO.updPET_OnOpenSsiVar2"); }

        public void controle_PaieET_statut(long idet, int statut) { throw new NotSupportedException("PETDAO.controle_PaieET_statut"); }
    }

    public class TPFRDAO
    {
    }

    public class PCLSSDAO
    {
        public DataTable tanc(int id) { throw new NotSupportedException("PCLSSDAO.tanc"); }

        public DataTable bax(int id, string s) { throw new NotSupportedException("PCLSSDAO.bax"); }

        public DataTable bcb(int id) { throw new NotSupportedException("PCLSSDAO.bcb"); }

        public DataTable ddpt(int a, int b, int c) { throw new NotSupportedException("PCLSSDAO.ddpt"); }

        public void prcapr_clP0(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcapr_clP0"); }

        public void prcapr_clcP1(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcapr_clcP1"); }

        public void prcapr_clP2(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcapr_clP2"); }

        public void prcapr_clP3(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcapr_clP3"); }

        public void prcav_clcP0(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcav_clcP0"); }

        public void prcav_clcP1(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcav_clcP1"); }

        public void prcav_clcP2(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcav_clcP2"); }

        public void prcav_clcP9_rH(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcav_clcP9_rH"); }

        public void prcav_clcP9_idExpre(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcav_clcP9_idExpre"); }

        public void prcav_clcP9lNJM(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcav_clcP9lNJM"); }

        public void prcav_clcP9_PDTRclc(int psoId, string date, Dictionary<int, DBParametre> p, string tag) { throw new NotSupportedException("PCLSSDAO.prcav_clcP9_PDTRclc"); }
    }

    public class EtatStatistDAO
    {
        protected DataTable _0(DataTable table, int a, int b, int c, int d, int e, string f, string g, DataTable h) { throw new NotSupportedException("EtatStatistDAO._0"); }
    }

    public class EtatCumulPaieDAO
    {
        public DataTable getAllDataTable(int a, int b, int c) { throw new NotSupportedException("EtatCumulPaieDAO.getAllDataTable"); }
    }

    public class SQLVETS
    {
        protected static string get_cmd_Select_ForAllEtats_9421(int a, int b) { throw new NotSupportedException("SQLVETS.get_cmd_Select_ForAllEtats_9421"); }
    }

    public class SQLVCNS
    {
        protected static void _0(int id) { throw new NotSupportedException("SQLVCNS._0"); }
    }

    public class PERSSDAO
    {
        public static void update_PersonnelForEtat9421(int idEtat) { throw new NotSupportedException("PERSSDAO.update_PersonnelForEtat9421"); }

        public static void update_Personnel_OnChangementPeriode(int oldPeriode, int newPeriode) { throw new NotSupportedException("PERSSDAO.update_Personnel_OnChangementPeriode"); }
    }

    public class PaieDTResultCalcDAO
    {
        public void reprMt_reven_bImp_From_BrutImp(int id) { throw new NotSupportedException("PaieDTResultCalcDAO.reprMt_reven_bImp_From_BrutImp"); }

        public DataSet getAllDataSetById_PaieET(long idet) { throw new NotSupportedException("PaieDTResultCalcDAO.getAllDataSetById_PaieET"); }
    }

    public class PaieDTCalc_TmpDAO
    {
        public void insert_dataTable(DataTable table) { throw new NotSupportedException("PaieDTCalc_TmpDAO.insert_dataTable"); }
    }

    public class AffilCNSSDAO
    {
        public DataSet getAllDataSet() { throw new NotSupportedException("AffilCNSSDAO.getAllDataSet"); }

        public void updateDataSet(DataSet ds, string mode) { throw new NotSupportedException("AffilCNSSDAO.updateDataSet"); }
    }

    public class SexeDAO
    {
        public DataSet getAllDataSet() { throw new NotSupportedException("SexeDAO.getAllDataSet"); }

        public void updateDataSet(DataSet ds, string mode) { throw new NotSupportedException("SexeDAO.updateDataSet"); }
    }

    public class TauxAnciennteDAO
    {
        public DataSet getAllDataSet() { throw new NotSupportedException("TauxAnciennteDAO.getAllDataSet"); }

        public void updateDataSet(DataSet ds, string mode) { throw new NotSupportedException("TauxAnciennteDAO.updateDataSet"); }
    }
}
