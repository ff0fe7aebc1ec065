namespace Paie.prints.modele
{
    /// <summary>
    /// Holds one instance of each print data access class, created when the model is constructed.
    /// </summary>
    internal class PrintModel3
    {
        private Paie.prints.dao.PrintDataDao2 printDao = new Paie.prints.dao.PrintDataDao2();
        private Paie.prints.dao.PayrollDataAccess payrollDataAccess = new Paie.prints.dao.PayrollDataAccess();

        /// <summary>Prints the report of a reference and year with a free text; its data and layout are not part of the sources, so it refuses.</summary>
        internal void hcr(long reference, int annee, string texteLibre)
        {
            throw new System.NotSupportedException("PrintModel3.hcr");
        }
    }
}
