using System;

namespace Paie.traitement.dao
{
    /// <summary>
    /// Its tables and SQL are not part of the sources, so what would read or write them refuses.
    /// </summary>
    public class CnssDao
    {
        public void vider_CNSSTELEDECLPREETABLI()
        {
            throw new NotSupportedException("CnssDao.vider_CNSSTELEDECLPREETABLI");
        }
    }
}
