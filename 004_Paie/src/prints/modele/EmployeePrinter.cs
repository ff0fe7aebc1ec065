using System;

namespace Paie.prints.modele
{
    /// <summary>
    /// Prints the employee report. Its data and layout are not part of the sources, so every member refuses.
    /// </summary>
    public class EmployeePrinter
    {
        public void iee(long reference, int mois)
        {
            throw new NotSupportedException("EmployeePrinter.iee");
        }
    }
}
