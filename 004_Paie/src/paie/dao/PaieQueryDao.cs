/*
 * Builds SQL text by joining UiConstants fragments with the current company identifier and filter
 * values set on the instance, then runs it through DB.getResults and returns the DataTable.
 * Callers set scopeKind, firstId, secondId and thirdId before calling GetCurrentSocieteRow or
 * GetFilteredRows, because those methods read them to choose WHERE fragments. Fonctions_SQL
 * supplies the TOP, LIMIT, CONCAT and TO_VARCHAR pieces. Every toSet dictionary is passed empty,
 * since all values are written straight into the query text.
 */
using Paie.Core.paie;
using Paie.databases;
using Paie.Outils;
using System.Collections.Generic;
using System.Data;

namespace Paie.paie.dao
{
    internal class PaieQueryDao
    {
        DB db = new DB();
        Fonctions_SQL fsql = new Fonctions_SQL();

        /// <summary>
        /// Filter state read by the query methods; each defaults to 0, which keeps the default
        /// WHERE fragments.
        /// </summary>
        internal int scopeKind = 0;
        internal int firstId = 0;
        internal int secondId = 0;
        internal int thirdId = 0;
        internal long rowLimit = 0;

        internal DataTable GetCurrentSocieteRow()
        {
            // Default filter, replaced only when scopeKind equals UiConstants.Ps5, in which case
            // secondId is written into the clause.
            string where = UiConstants.Os5;

            if (scopeKind == UiConstants.Ps5)
            {
                where = UiConstants.Qs5 + secondId + UiConstants.Rs5;
            }
            string query = "";
            // TOP(1) and LIMIT(1) are both spliced in, each at its own position in the statement,
            // to cap the result at one row.
            query = UiConstants.Ts5
                     + fsql.CONCAT(fsql.TO_VARCHAR(UiConstants.Us5), UiConstants.Vs5, UiConstants.Ws5, UiConstants.Xs5, UiConstants.Ys5, UiConstants.Zs5, UiConstants.nez, UiConstants.nfa, UiConstants.nfb, UiConstants.nfc)
                     + UiConstants.nfd
                     + fsql.TOP(1)
                     + UiConstants.nfe
                     + fsql.LIMIT(1)
                     + UiConstants.nff
                     + PaieCoreGlobal.ident_Societe
                     + UiConstants.nfg
                     + where
                     + UiConstants.at5;
            query += UiConstants.bt5;

            string connectionString = UiConstants.ct5;
            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            DataTable dt = db.getResults(query, connectionString, toSet);

            return dt;
        }

        internal DataTable GetSocieteTable()
        {
            // Filters on the current company identifier alone; none of the instance filter fields
            // are read here.
            string query = UiConstants.dt5 + PaieCoreGlobal.ident_Societe + UiConstants.et5;

            string connectionString = UiConstants.ft5;
            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            DataTable dt = db.getResults(query, connectionString, toSet);

            return dt;
        }

        internal DataTable GetFilteredRows()
        {
            // Each filter starts from a default fragment and switches to an id-specific one only
            // for a positive id, e.g. firstId 7 gives ht5 + "7" + it5, while 0 or a negative keeps
            // gt5.
            string firstFilter = UiConstants.gt5;
            if (firstId > 0)
            {
                firstFilter = UiConstants.ht5 + firstId + UiConstants.it5;
            }

            string thirdFilter = UiConstants.jt5;
            if (thirdId > 0)
            {
                thirdFilter = UiConstants.kt5 + thirdId + UiConstants.lt5;
            }

            string secondFilter = UiConstants.mt5;
            // Unlike the other two filters, this one also switches when scopeKind equals nt5, even
            // with secondId 0, in which case 0 is written into the clause.
            if (scopeKind == UiConstants.nt5 || secondId > 0)
            {
                secondFilter = UiConstants.ot5 + secondId + UiConstants.pt5;
            }

            string query = "";
            // The filters are appended in the order first, third, second, each after its own fixed
            // fragment.
            query = UiConstants.rt5
                  + fsql.CONCAT(UiConstants.st5, UiConstants.tt5, UiConstants.ut5, UiConstants.vt5, UiConstants.wt5, UiConstants.xt5, UiConstants.yt5, UiConstants.zt5, UiConstants.At5, UiConstants.Bt5)
                  + UiConstants.Ct5
                  + PaieCoreGlobal.ident_Societe
                  + UiConstants.Dt5
                  + firstFilter
                  + UiConstants.Et5
                  + thirdFilter
                  + UiConstants.Ft5
                  + secondFilter
                  + UiConstants.It5;

            string connectionString = UiConstants.Jt5;
            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            DataTable dt = db.getResults(query, connectionString, toSet);

            return dt;
        }

        internal DataTable GetRowsById(int ident)
        {
            string select = UiConstants.Kt5
                  + fsql.CONCAT(UiConstants.Lt5, UiConstants.Mt5, UiConstants.Nt5, UiConstants.Ot5, UiConstants.Pt5, UiConstants.Qt5, UiConstants.Rt5, UiConstants.St5, UiConstants.Tt5, UiConstants.Ut5)
                  + UiConstants.Vt5;

            // ident is written into the WHERE text; the select part is built separately and then
            // joined to it.
            string query = select + UiConstants.Wt5 + ident + UiConstants.Xt5;

            string connectionString = UiConstants.Yt5;
            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            DataTable dt = db.getResults(query, connectionString, toSet);

            return dt;
        }

        internal DataTable GetSocieteRecords()
        {
            string select = UiConstants.Zt5;

            // Same company-only filter as GetSocieteTable, but with a different select and
            // connection constant.
            string query = select + UiConstants.nfj + PaieCoreGlobal.ident_Societe + UiConstants.nfk;

            string connectionString = UiConstants.nfl;
            Dictionary<int, DBParametre> toSet = new Dictionary<int, DBParametre>();

            DataTable dt = db.getResults(query, connectionString, toSet);

            return dt;
        }
    }
}
