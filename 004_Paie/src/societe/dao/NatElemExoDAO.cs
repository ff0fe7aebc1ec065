using System.Data;
using Paie.databases;

namespace System.Tools.metier
{
    /// <summary>
    /// The natures of exempted elements (table NatElemExo: iden, cod, lib, etat, util, cre, mod,
    /// creePar), as the "nature d'exonération" screen lists and edits them.
    /// </summary>
    public class NatElemExoDAO
    {
        public const string TABLE = "NatElemExo";

        private DB db = new DB();

        public DataSet getAllDataSet()
        {
            return db.getResults_DataSet("SELECT * FROM " + TABLE + " ORDER BY iden", "", null);
        }

        /// <summary>
        /// Saves the added, changed and deleted rows of the screen's data set; mode is the screen's
        /// mode ("Fen_ND", or "Fen_NA" after a delete).
        /// </summary>
        public void updateDataSet(DataSet ds, string mode)
        {
            db.updateDataSet(ds, TABLE, mode);
        }
    }
}
