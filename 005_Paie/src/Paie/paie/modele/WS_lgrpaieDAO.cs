using System;
using System.Data;

namespace Paie.paie.modele
{
    /// <summary>
    /// The lists sent to the vendor web service. Their SQL is not part of the sources, so they refuse.
    /// </summary>
    public class WS_lgrpaieDAO
    {
        public DataTable getAllDataTable_List_Societes()
        {
            throw new NotSupportedException("WS_lgrpaieDAO.getAllDataTable_List_Societes");
        }

        public DataTable getAllDataTable_List_SYS_DEVICE()
        {
            throw new NotSupportedException("WS_lgrpaieDAO.getAllDataTable_List_SYS_DEVICE");
        }
    }
}
