using System;
using System.Data;

namespace Paie.prints.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class PrintDataDao2
    {
    }
}
