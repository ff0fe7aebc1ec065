/*
 * Prepares data for an Etat id and a dossier by first running two DAO updates, then executing SQL
 * assembled at run time from UiConstants fragments and Fonctions_SQL helpers. Each EtatSqlRunner
 * method follows the same order: reprMt_reven_bImp_From_BrutImp, then
 * PERSSDAO.update_PersonnelForEtat9421, then a select with pIdDossier written into its text. That
 * select is wrapped in a statement that carries the session id, and a clean-up statement runs
 * before it on one named database, sharing a four-entry parameter set. Two of the methods run
 * further statements that embed the company id. CnsPersonnelUpdater chains two dossier-level
 * calls.
 */
using System;
using System.Collections.Generic;
using Paie.databases;
using System.Data.SqlClient;
using Paie.Outils;
using System.Tools;
using System.Tools.dao;

namespace Paie.sql
{
    /// <summary>
    /// All members are static. get_cmd_Select_ForAllEtats_9421 is not declared in this class, so it
    /// comes from the SQLVETS base.
    /// </summary>
    class EtatSqlRunner : SQLVETS
    { 
        /// <summary>
        /// The largest variant: its select is built around get_cmd_Select_ForAllEtats_9421 with
        /// UiConstants.nl5. After the wrapped statement, it runs four more statements, each with
        /// PaieCoreGlobal.ident_Societe written into its text.
        /// </summary>
        internal static void ExecuteFullEtatUpdate(int pIDEtatVETS, int pIdDossier)
        {
            Fonctions_SQL f = new Fonctions_SQL();

            //calcul les  Bases des Rubriques de Report des Brut Imposable dans  reven_bImp
            PaieDTResultCalcDAO resultCalcDao = new PaieDTResultCalcDAO();
            // Both DAO updates complete before any SQL below is built or run, so whatever they
            // change is in place when the statements execute.
            resultCalcDao.reprMt_reven_bImp_From_BrutImp(pIDEtatVETS);

            PERSSDAO.update_PersonnelForEtat9421(pIDEtatVETS);

            // pIdDossier is appended as text, so its decimal digits become part of the statement;
            // only the four DBParametre entries are bound as parameters.
            string sqlSelect = UiConstants.nbw
                + f.CONCAT(UiConstants.nbx, UiConstants.nby, UiConstants.nbz, UiConstants.nca, UiConstants.ncb, UiConstants.ncc, UiConstants.ncd, UiConstants.nce, UiConstants.ncf, UiConstants.al5)
                + UiConstants.bl5
                + f.CONCAT(f.TO_VARCHAR(UiConstants.cl5), UiConstants.dl5, UiConstants.el5, UiConstants.fl5, UiConstants.gl5, UiConstants.hl5, UiConstants.il5, UiConstants.jl5, UiConstants.kl5, UiConstants.ll5)
                + UiConstants.ml5
                + get_cmd_Select_ForAllEtats_9421(pIDEtatVETS, (int)UiConstants.nl5)
                + UiConstants.ol5
                + pIdDossier
                + UiConstants.pl5;
            string sqlClean = UiConstants.ql5;
            // The whole select becomes the inner part of sqLocci. It follows
            // PaieCoreGlobal.SESSION_ID_LGRPAIE, which is also written directly into the text.
            string sqLocci = UiConstants.rl5 + PaieCoreGlobal.SESSION_ID_LGRPAIE + UiConstants.sl5 + sqlSelect + UiConstants.tl5;

            // Keys 1 to 3 are fixed, while the fourth key is a UiConstants value cast to int;
            // Dictionary.Add throws ArgumentException if it equals 1, 2 or 3. DateTime.Now is read
            // once here and shared by every statement in this call.
            System.Collections.Generic.Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
            parameters.Add(1, new DBParametre(UiConstants.ul5, PaieCoreGlobal.ident_Societe));
            parameters.Add(2, new DBParametre(UiConstants.vl5, pIDEtatVETS));
            parameters.Add(3, new DBParametre(UiConstants.wl5, (int)UiConstants.xl5));
            parameters.Add((int)UiConstants.yl5, new DBParametre(UiConstants.zl5, DateTime.Now));

            string NomBase = UiConstants.Al5;
            DB db = new DB();
            // sqlClean runs before sqLocci, and both use the same dictionary and database name;
            // the later statements reuse them too.
            db.executeNonQuery(sqlClean, parameters, NomBase, 0);
            db.executeNonQuery(sqLocci, parameters, NomBase, 0);

            string sqlSociete = UiConstants.Bl5 + PaieCoreGlobal.ident_Societe + UiConstants.Cl5;
            db.executeNonQuery(sqlSociete, parameters, NomBase, 0);

            // Each sqlTop combines TOP(1) and LIMIT(1) fragments from Fonctions_SQL with the
            // company id. The variable is reassigned and run a second time with different
            // UiConstants around it.
            string sqlTop = UiConstants.El5 + f.TOP(1L) + UiConstants.Fl5 + f.LIMIT(1L) + UiConstants.Gl5 + f.TOP(1L) + UiConstants.Hl5 + f.LIMIT(1L) + UiConstants.Il5 + PaieCoreGlobal.ident_Societe + UiConstants.Ll5;
            db.executeNonQuery(sqlTop, parameters, NomBase, 0);

            sqlTop = UiConstants.Nl5 + f.TOP(1L) + UiConstants.Ol5 + f.LIMIT(1L) + UiConstants.Pl5 + f.TOP(1L) + UiConstants.Ql5 + f.LIMIT(1L) + UiConstants.Rl5 + PaieCoreGlobal.ident_Societe + UiConstants.Ul5;
            db.executeNonQuery(sqlTop, parameters, NomBase, 0);

            // TO_VARCHAR is applied to Wl5 before CONCAT joins it with Xl5, and the result is
            // placed ahead of the company id.
            string sqlVarchar = UiConstants.Vl5 + f.CONCAT(f.TO_VARCHAR(UiConstants.Wl5), UiConstants.Xl5) + UiConstants.Yl5 + PaieCoreGlobal.ident_Societe + UiConstants.Zl5;
            db.executeNonQuery(sqlVarchar, parameters, NomBase, 0);
        }

        /// <summary>
        /// Same preparation as ExecuteFullEtatUpdate, but its select uses a three-fragment CONCAT
        /// with TOP(1) and LIMIT(1) instead of get_cmd_Select_ForAllEtats_9421. It stops after the
        /// clean-up and the wrapped statement.
        /// </summary>
        internal static void ExecuteShortEtatUpdate(int pIDEtatVETS, int pIdDossier)
        {
            Fonctions_SQL f = new Fonctions_SQL();

            //calcul les  Bases des Rubriques de Report des Brut Imposable dans  reven_bImp
            PaieDTResultCalcDAO resultCalcDao = new PaieDTResultCalcDAO();
            resultCalcDao.reprMt_reven_bImp_From_BrutImp(pIDEtatVETS);

            PERSSDAO.update_PersonnelForEtat9421(pIDEtatVETS);

            string sqlSelect = UiConstants.ncm
                + f.CONCAT(UiConstants.ncn, UiConstants.nco, UiConstants.ncp, UiConstants.am5, UiConstants.bm5, UiConstants.cm5, UiConstants.dm5, UiConstants.em5, UiConstants.fm5, UiConstants.gm5)
                + UiConstants.hm5
                + f.CONCAT(UiConstants.im5, UiConstants.jm5, UiConstants.km5)
                + UiConstants.lm5
                + f.TOP(1L)
                + UiConstants.mm5
                + f.LIMIT(1L)
                + UiConstants.nm5
                + pIdDossier
                + UiConstants.qm5;
            string sqlClean = UiConstants.rm5;
            string sqLocci = UiConstants.sm5 + PaieCoreGlobal.SESSION_ID_LGRPAIE + UiConstants.tm5 + sqlSelect + UiConstants.um5;

            System.Collections.Generic.Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
            parameters.Add(1, new DBParametre(UiConstants.vm5, PaieCoreGlobal.ident_Societe));
            parameters.Add(2, new DBParametre(UiConstants.wm5, pIDEtatVETS));
            parameters.Add(3, new DBParametre(UiConstants.xm5, (int)UiConstants.ym5));
            parameters.Add((int)UiConstants.zm5, new DBParametre(UiConstants.Am5, DateTime.Now));

            string NomBase = UiConstants.Bm5;
            DB db = new DB();
            db.executeNonQuery(sqlClean, parameters, NomBase, 0);
            db.executeNonQuery(sqLocci, parameters, NomBase, 0);
        }

        /// <summary>
        /// Follows ExecuteShortEtatUpdate step for step; only the UiConstants fragments and
        /// parameter names differ.
        /// </summary>
        internal static void ExecuteEtatUpdateWithCode(int pIDEtatVETS, int pIdDossier)
        {
            Fonctions_SQL f = new Fonctions_SQL();

            //calcul les  Bases des Rubriques de Report des Brut Imposable dans  reven_bImp
            PaieDTResultCalcDAO resultCalcDao = new PaieDTResultCalcDAO();
            resultCalcDao.reprMt_reven_bImp_From_BrutImp(pIDEtatVETS);

            PERSSDAO.update_PersonnelForEtat9421(pIDEtatVETS);

            string sqlSelect = UiConstants.Dm5
                + f.CONCAT(UiConstants.Em5, UiConstants.Fm5, UiConstants.Gm5, UiConstants.Hm5, UiConstants.Im5, UiConstants.Jm5, UiConstants.Km5, UiConstants.Lm5, UiConstants.Mm5, UiConstants.Nm5)
                + UiConstants.Om5
                + f.CONCAT(UiConstants.Pm5, UiConstants.Qm5, UiConstants.Rm5)
                + UiConstants.Sm5
                + f.TOP(1L)
                + UiConstants.Tm5
                + f.LIMIT(1L)
                + UiConstants.Um5
                + pIdDossier
                + UiConstants.Xm5;
            string sqlClean = UiConstants.Ym5;
            string sqLocci = UiConstants.Zm5 + PaieCoreGlobal.SESSION_ID_LGRPAIE + UiConstants.ncq + sqlSelect + UiConstants.ncr;

            System.Collections.Generic.Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
            parameters.Add(1, new DBParametre(UiConstants.ncs, PaieCoreGlobal.ident_Societe));
            parameters.Add(2, new DBParametre(UiConstants.nct, pIDEtatVETS));
            parameters.Add(3, new DBParametre(UiConstants.ncu, (int)UiConstants.ncv));
            parameters.Add((int)UiConstants.ncw, new DBParametre(UiConstants.ncx, DateTime.Now));

            string NomBase = UiConstants.ncy;
            DB db = new DB();
            db.executeNonQuery(sqlClean, parameters, NomBase, 0);
            db.executeNonQuery(sqLocci, parameters, NomBase, 0);
        }

        /// <summary>
        /// Like the full variant, it builds on get_cmd_Select_ForAllEtats_9421, here with
        /// UiConstants.ln5. It then runs six follow-up statements in a fixed order: sqlFixed,
        /// sqlTop, sqlVarchar, sqlSociete, sqlSocieteCleanup and sqlFinal, where all but the first
        /// and last embed the company id.
        /// </summary>
        internal static void ExecuteEtatUpdateWithCleanup(int pIDEtatVETS, int pIdDossier)
        {
            Fonctions_SQL f = new Fonctions_SQL();

            //calcul les  Bases des Rubriques de Report des Brut Imposable dans  reven_bImp
            PaieDTResultCalcDAO resultCalcDao = new PaieDTResultCalcDAO();
            resultCalcDao.reprMt_reven_bImp_From_BrutImp(pIDEtatVETS);

            PERSSDAO.update_PersonnelForEtat9421(pIDEtatVETS);

            string sqlSelect = UiConstants.ncz
                + f.CONCAT(UiConstants.an5, UiConstants.bn5, UiConstants.cn5, UiConstants.dn5, UiConstants.en5, UiConstants.fn5, UiConstants.gn5, UiConstants.hn5, UiConstants.in5, UiConstants.jn5)
                + UiConstants.kn5
                + get_cmd_Select_ForAllEtats_9421(pIDEtatVETS, (int)UiConstants.ln5)
                + UiConstants.mn5
                + pIdDossier
                + UiConstants.nn5;
            string sqlClean = UiConstants.on5;
            string sqLocci = UiConstants.pn5 + PaieCoreGlobal.SESSION_ID_LGRPAIE + UiConstants.qn5 + sqlSelect + UiConstants.rn5;

            System.Collections.Generic.Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
            parameters.Add(1, new DBParametre(UiConstants.sn5, PaieCoreGlobal.ident_Societe));
            parameters.Add(2, new DBParametre(UiConstants.tn5, pIDEtatVETS));
            parameters.Add(3, new DBParametre(UiConstants.un5, (int)UiConstants.vn5));
            parameters.Add((int)UiConstants.wn5, new DBParametre(UiConstants.xn5, DateTime.Now));

            string NomBase = UiConstants.yn5;
            DB db = new DB();
            db.executeNonQuery(sqlClean, parameters, NomBase, 0);
            db.executeNonQuery(sqLocci, parameters, NomBase, 0);

            // Runs only after the wrapped statement, and still passes the shared parameter set
            // although its text is a fixed constant.
            string sqlFixed = UiConstants.zn5;
            db.executeNonQuery(sqlFixed, parameters, NomBase, 0);

            string sqlTop = UiConstants.Bn5 + f.TOP(1L) + UiConstants.Cn5 + f.LIMIT(1L) + UiConstants.Dn5 + f.TOP(1L) + UiConstants.En5 + f.LIMIT(1L) + UiConstants.Fn5 + PaieCoreGlobal.ident_Societe + UiConstants.In5;
            db.executeNonQuery(sqlTop, parameters, NomBase, 0);

            string sqlVarchar = UiConstants.Jn5 + f.CONCAT(f.TO_VARCHAR(UiConstants.Kn5), UiConstants.Ln5) + UiConstants.Mn5 + PaieCoreGlobal.ident_Societe + UiConstants.Nn5;
            db.executeNonQuery(sqlVarchar, parameters, NomBase, 0);

            string sqlSociete = UiConstants.On5 + PaieCoreGlobal.ident_Societe + UiConstants.Pn5;
            db.executeNonQuery(sqlSociete, parameters, NomBase, 0);

            string sqlSocieteCleanup = UiConstants.Qn5 + PaieCoreGlobal.ident_Societe + UiConstants.Rn5;
            db.executeNonQuery(sqlSocieteCleanup, parameters, NomBase, 0);

            string sqlFinal = UiConstants.Sn5;
            db.executeNonQuery(sqlFinal, parameters, NomBase, 0);
        }

        /// <summary>
        /// Same sequence as ExecuteShortEtatUpdate with its own fragments: the preparation, a
        /// TOP/LIMIT select for pIdDossier, then only the clean-up and the wrapped statement.
        /// </summary>
        internal static void ExecuteEtatUpdateBasic(int pIDEtatVETS, int pIdDossier)
        {
            Fonctions_SQL f = new Fonctions_SQL();

            //calcul les  Bases des Rubriques de Report des Brut Imposable dans  reven_bImp
            PaieDTResultCalcDAO resultCalcDao = new PaieDTResultCalcDAO();
            resultCalcDao.reprMt_reven_bImp_From_BrutImp(pIDEtatVETS);

            PERSSDAO.update_PersonnelForEtat9421(pIDEtatVETS);

            string sqlSelect = UiConstants.Un5
                + f.CONCAT(UiConstants.Vn5, UiConstants.Wn5, UiConstants.Xn5, UiConstants.Yn5, UiConstants.Zn5, UiConstants.nda, UiConstants.ndb, UiConstants.ndc, UiConstants.ndd, UiConstants.nde)
                + UiConstants.ndf
                + f.CONCAT(UiConstants.ndg, UiConstants.ndh, UiConstants.ndi)
                + UiConstants.ndj
                + f.TOP(1L)
                + UiConstants.ao5
                + f.LIMIT(1L)
                + UiConstants.bo5
                + pIdDossier
                + UiConstants.eo5;
            string sqlClean = UiConstants.fo5;
            string sqLocci = UiConstants.go5 + PaieCoreGlobal.SESSION_ID_LGRPAIE + UiConstants.ho5 + sqlSelect + UiConstants.io5;

            System.Collections.Generic.Dictionary<int, DBParametre> parameters = new Dictionary<int, DBParametre>();
            parameters.Add(1, new DBParametre(UiConstants.jo5, PaieCoreGlobal.ident_Societe));
            parameters.Add(2, new DBParametre(UiConstants.ko5, pIDEtatVETS));
            parameters.Add(3, new DBParametre(UiConstants.lo5, (int)UiConstants.mo5));
            parameters.Add((int)UiConstants.no5, new DBParametre(UiConstants.oo5, DateTime.Now));

            string NomBase = UiConstants.po5;
            DB db = new DB();
            db.executeNonQuery(sqlClean, parameters, NomBase, 0);
            db.executeNonQuery(sqLocci, parameters, NomBase, 0);
        }
     
    }
    class CnsPersonnelUpdater : SQLVCNS
    { 
        DB db = new DB();

        /// <summary>
        /// Calls PersonnelDao2.a and then _0 with the same dossier id, in that order. _0 is not
        /// declared here, so it comes from the SQLVCNS base.
        /// </summary>
        internal static void UpdatePersonnelCns(int pIdDossier)
        {
            Paie.personnel.dao.PersonnelDao2.a(pIdDossier);

            _0(pIdDossier);
        }
    }
}
