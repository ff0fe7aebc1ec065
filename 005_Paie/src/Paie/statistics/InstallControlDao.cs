using System;
using System.Data;

namespace Paie.statistics
{
    /// <summary>
    /// The install-control records and the names of their columns. The query is not part of the
    /// sources, so it refuses.
    /// </summary>
    public class InstallControlDao
    {
        /// <summary>The columns of the install-control record.</summary>
        public const string c01_tbl_societe_prim_ident = "c01_tbl_societe_prim_ident";
        public const string v_rowid_client_c = "rowid_client";
        public const string v_client_code_c = "client_code";
        public const string v_raison_social_client_c = "raison_social_client";
        public const string v_create_info_install_cntrl_c = "create_info_install_cntrl";
        public const string v_msg_err_install_cntrl_c = "msg_err_install_cntrl";
        public const string v_req_av_calcp_install_cntrl_c = "req_av_calcp_install_cntrl";
        public const string v_req_ap_calcp_install_cntrl_c = "req_ap_calcp_install_cntrl";
        public const string v_req_on_appstart_install_cntrl_c = "req_on_appstart_install_cntrl";

        /// <summary>The default of the timed create-info; its value is not part of the sources.</summary>
        public static readonly string v_create_info_install_cntrl_fuz_time_c;

        public DataTable getAllDataTableSociete_ForInsertOrUpdate_Info_cntrl_install()
        {
            throw new NotSupportedException("InstallControlDao.getAllDataTableSociete_ForInsertOrUpdate_Info_cntrl_install");
        }
    }
}
