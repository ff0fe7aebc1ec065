namespace Paie.prints.modele
{
    /// <summary>
    /// Holds one instance of each print data access class, created when the model is constructed.
    /// </summary>
    internal class PrintModel3
    {
        private Paie.prints.dao.PrintDataDao2 printDao = new Paie.prints.dao.PrintDataDao2();
        private Paie.prints.dao.PayrollDataAccess payrollDataAccess = new Paie.prints.dao.PayrollDataAccess();
    }
}
