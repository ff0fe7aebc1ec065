using System;
using System.Collections.Generic;

namespace Paie.prints.modele
{
    /// <summary>
    /// Prints the reports of the payroll states. Its data and layout are not part of the sources, so every member refuses.
    /// </summary>
    public class ReportDispatcher
    {
        public void gex(Dictionary<int, int> primaires, Dictionary<int, int> secondaires)
        {
            throw new NotSupportedException("ReportDispatcher.gex");
        }

        public void gey(Dictionary<int, int> primaires, Dictionary<int, int> secondaires)
        {
            throw new NotSupportedException("ReportDispatcher.gey");
        }

        public void gez(Dictionary<int, int> primaires, Dictionary<int, int> secondaires)
        {
            throw new NotSupportedException("ReportDispatcher.gez");
        }

        public void gfa(Dictionary<int, int> primaires, Dictionary<int, int> secondaires)
        {
            throw new NotSupportedException("ReportDispatcher.gfa");
        }

        public void gfb(Dictionary<int, int> primaires, Dictionary<int, int> secondaires)
        {
            throw new NotSupportedException("ReportDispatcher.gfb");
        }

        public void gfc(Dictionary<int, int> primaires, Dictionary<int, int> secondaires)
        {
            throw new NotSupportedException("ReportDispatcher.gfc");
        }

        public void gfd(Dictionary<int, int> primaires, Dictionary<int, int> secondaires)
        {
            throw new NotSupportedException("ReportDispatcher.gfd");
        }
    }
}
