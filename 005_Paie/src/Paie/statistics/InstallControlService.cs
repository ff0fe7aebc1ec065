/*
 * Keeps an install-control record for this machine in a one-row static DataTable and checks it.
 * init_FromWS asks a web service for the record. Only when its create-info text holds this
 * device's <device_id> tag does it cache a copy and write the fields into a parameter row of each
 * company. init_FromDB instead fills the cache from company parameter rows under the same tag
 * test. The get_ methods each read one field from the cache. isErreur_Declenched parses the cached
 * create-info text, sets the error and disabled flags, and reports an error in a fatal-error
 * dialog. Most exceptions are caught and dropped, leaving default values.
 */
using System;
using System.Data;
using System.Threading;

using Paie.Core;
using Paie.Outils;
using Paie.Outils.Ws;
using Paie.paie.bll;
using Paie.paie.dao;
using Paie.paie.modele;

using Paie.model.crypter;

using Paie.databases;
using Paie.databases.dbnames;


namespace Paie.statistics
{
    public class InstallControlService
    {
        /// <summary>
        /// Cache of the install-control fields. It is null until init_table or init_FromWS sets it,
        /// and only row 0 is ever read. init_FromWS replaces it wholesale with a copy of the
        /// service's table, columns included.
        /// </summary>
        private static DataTable tab = null;

        /// <summary>
        /// Set by check_install_cntrl when the §3° segment holds this device's tag. It is cleared
        /// again at the start of every check.
        /// </summary>
        private static bool is_disabled_ = false;
        /// <summary>
        /// Recomputed from false on every check_install_cntrl call and returned by
        /// isErreur_Declenched.
        /// </summary>
        private static bool isErreur = false;

        /// <summary>
        /// Returns 0 when the cache is null or has no rows, and also when the cell is empty or not
        /// a whole number, because long.Parse then throws and the exception is swallowed. For
        /// example, the DBNull cell of a fresh row gives "", which fails to parse and yields 0.
        /// </summary>
        public static long get_client_rowid_InDolibar()
        {
            long v_rowid_client = 0;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_rowid_client = long.Parse(InstallControlService.tab.Rows[0][InstallControlDao.v_rowid_client_c].ToString().Trim());
                }
            }
            catch (Exception) { }
            

            return v_rowid_client;
        }


        /// <summary>
        /// The fallback is the same DAO constant that names the column, so before any init the
        /// caller gets that constant's text. After init_table has added an empty row, the DBNull
        /// cell turns into an empty string instead.
        /// </summary>
        public static string get_client_code_InDolibar()
        {
            string v_client_code = InstallControlDao.v_client_code_c;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_client_code = InstallControlService.tab.Rows[0][InstallControlDao.v_client_code_c].ToString().Trim();
                }
            }
            catch (Exception) { }


            return v_client_code;
        }


        /// <summary>
        /// Uses the same fallback rule as get_client_code_InDolibar, applied to the
        /// v_raison_social_client_c column.
        /// </summary>
        public static string get_client_raison_social_InDolibar()
        {
            string v_raison_social_client = InstallControlDao.v_raison_social_client_c;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_raison_social_client = InstallControlService.tab.Rows[0][InstallControlDao.v_raison_social_client_c].ToString().Trim();
                }
            }
            catch (Exception) { }


            return v_raison_social_client;
        }


        /// <summary>
        /// Returns the raw stored text, tags included. check_install_cntrl reads the same cell
        /// itself and parses its own copy, so this getter plays no part in the check.
        /// </summary>
        public static string get_client_infos_install_cntrl_InDolibar()
        {
            string v_create_info_install_cntrl = InstallControlDao.v_create_info_install_cntrl_c;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_create_info_install_cntrl = InstallControlService.tab.Rows[0][InstallControlDao.v_create_info_install_cntrl_c].ToString().Trim();
                }
            }
            catch (Exception) { }


            return v_create_info_install_cntrl;
        }


        /// <summary>
        /// isErreur_Declenched shows this stored column value, not the §1° segment that
        /// check_install_cntrl cuts out of the create-info text.
        /// </summary>
        public static string get_msg_err_install_cntrl()
        {
            string v_msg_err_install_cntrl = InstallControlDao.v_msg_err_install_cntrl_c;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_msg_err_install_cntrl = InstallControlService.tab.Rows[0][InstallControlDao.v_msg_err_install_cntrl_c].ToString().Trim();
                }
            }
            catch (Exception) { }


            return v_msg_err_install_cntrl;
        }


        /// <summary>
        /// Returns the stored before-calculation text as it is. The device test on this value is
        /// done separately, inside check_install_cntrl.
        /// </summary>
        public static string get_req_av_calcp_install_cntrl()
        {
            string v_req_av_calcp_install_cntrl = InstallControlDao.v_req_av_calcp_install_cntrl_c;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_req_av_calcp_install_cntrl = InstallControlService.tab.Rows[0][InstallControlDao.v_req_av_calcp_install_cntrl_c].ToString().Trim();
                }
            }
            catch (Exception) { }


            return v_req_av_calcp_install_cntrl;
        }


        /// <summary>
        /// Returns the stored after-calculation text. A device tag in the §3° segment is what makes
        /// check_install_cntrl set is_disabled_.
        /// </summary>
        public static string get_req_ap_calcp_install_cntrl()
        {
            string v_req_ap_calcp_install_cntrl = InstallControlDao.v_req_ap_calcp_install_cntrl_c;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_req_ap_calcp_install_cntrl = InstallControlService.tab.Rows[0][InstallControlDao.v_req_ap_calcp_install_cntrl_c].ToString().Trim();
                }
            }
            catch (Exception) { }


            return v_req_ap_calcp_install_cntrl;
        }


        /// <summary>
        /// Uses the same fallback rule as the other string getters: the DAO constant when there is
        /// no cache row, otherwise the trimmed cell text.
        /// </summary>
        public static string get_req_on_appstart_install_cntrl()
        {
            string v_req_on_appstart_install_cntrl = InstallControlDao.v_req_on_appstart_install_cntrl_c;
            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_req_on_appstart_install_cntrl = InstallControlService.tab.Rows[0][InstallControlDao.v_req_on_appstart_install_cntrl_c].ToString().Trim();
                }
            }
            catch (Exception) { }


            return v_req_on_appstart_install_cntrl;
        }


        /// <summary>
        /// Fills the cache from stored parameter rows only. For each company row it reads that
        /// company's parameter row of type ResourceLoader.CountValue176, and copies its fields into
        /// row 0 when the C08_AD2 text holds this device's tag. The loop does not stop at a match,
        /// so a later matching company overwrites an earlier one. When no company matches, the
        /// cache keeps whatever it already held.
        /// </summary>
        public static void init_FromDB()
        {
            // Must run first, so that the cache has columns and a row 0 before the assignments
            // below.
            init_table();

            try
            {
                InstallControlDao v_lWSC_DAO = new InstallControlDao();
                ParamTableDAO v_p_dt01_dao = new ParamTableDAO();

                DataTable dt1 = v_lWSC_DAO.getAllDataTableSociete_ForInsertOrUpdate_Info_cntrl_install();
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    for (int ii1 = 0; ii1 < dt1.Rows.Count; ii1++)
                    {
                        long v_typeBareme_prim_ident = 0;

                        try
                        {
                            // A company id that fails to parse stays 0, and the parameter lookup
                            // below still runs with id 0.
                            v_typeBareme_prim_ident = long.Parse(dt1.Rows[ii1][InstallControlDao.c01_tbl_societe_prim_ident].ToString());
                        }
                        catch (Exception e1)
                        {
                            e1.ToString();
                        }



                        DataTable dt2 = v_p_dt01_dao.getDataTable_ForExtractDataOrInsertOrUpdate_By_c01_tbl_ident_c02_tbl_type(v_typeBareme_prim_ident, ResourceLoader.CountValue176);
                        if (dt2 != null && dt2.Rows.Count > 0)
                        {

                            long v_client_rowid = 0;
                            try
                            {
                                // Each field is read in its own try block. A missing or unreadable
                                // column therefore leaves only that field at 0 or an empty string,
                                // and the remaining fields are still read.
                                v_client_rowid = long.Parse(dt2.Rows[0]["C10_RF1"].ToString().Trim());
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            string v_client_code = "";
                            try
                            {
                                v_client_code = dt2.Rows[0]["C22_IDN"].ToString().Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            string v_raison_social_client = "";
                            try
                            {
                                v_raison_social_client = dt2.Rows[0]["C03_RSO"].ToString().Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            string v_create_info = "";
                            try
                            {
                                v_create_info = dt2.Rows[0]["C08_AD2"].ToString().Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            string v_msg_err = "";
                            try
                            {
                                v_msg_err = dt2.Rows[0]["C45_ET2"].ToString().Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            string v_req_av = "";
                            try
                            {
                                v_req_av = dt2.Rows[0]["C45_ET3"].ToString().Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            string v_req_ap = "";
                            try
                            {
                                v_req_ap = dt2.Rows[0]["C45_ET4"].ToString().Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            string v_req_on_appstart = "";
                            try
                            {
                                v_req_on_appstart = dt2.Rows[0][ResourceLoader.TextValue921].ToString().Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }


                            try
                            {
                                // Both sides have their spaces removed and are upper-cased, so a
                                // device_id of "ab 12" matches a text holding "<AB12>" anywhere in
                                // it. A blank device_id never matches, which stops the bare "<>"
                                // from being searched for.
                                if (!(PaieCoreGlobal.device_id.Replace(" ", "").Trim().Equals("")) && v_create_info.Replace(" ", "").Trim().ToUpper().Contains(("<" + PaieCoreGlobal.device_id + ">").Replace(" ", "").Trim().ToUpper()))
                                {
                                    // All eight fields are written together, so the cache never
                                    // mixes values from two companies.
                                    tab.Rows[0][InstallControlDao.v_rowid_client_c] = v_client_rowid;
                                    tab.Rows[0][InstallControlDao.v_client_code_c] = v_client_code;
                                    tab.Rows[0][InstallControlDao.v_raison_social_client_c] = v_raison_social_client;
                                    tab.Rows[0][InstallControlDao.v_create_info_install_cntrl_c] = v_create_info;
                                    tab.Rows[0][InstallControlDao.v_msg_err_install_cntrl_c] = v_msg_err;
                                    tab.Rows[0][InstallControlDao.v_req_av_calcp_install_cntrl_c] = v_req_av;
                                    tab.Rows[0][InstallControlDao.v_req_ap_calcp_install_cntrl_c] = v_req_ap;
                                    tab.Rows[0][InstallControlDao.v_req_on_appstart_install_cntrl_c] = v_req_on_appstart;
                                }
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                        }
                    }
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }

        }




        /// <summary>
        /// Returns true only when the service's record names this device and its copy was stored in
        /// the cache. A failed call, an empty reply, a blank device_id or no match all return
        /// false. The result does not reflect the database writes that follow, whose errors are
        /// swallowed.
        /// </summary>
        public static bool init_FromWS()
        {
            // Builds the cache first, so the getters have a row even if the service call fails.
            init_table();

            DataTable tab1 = null;

            try
            {
                // The service call is wrapped in two pauses of ResourceLoader.CountValue177 and
                // CountValue178, so this method holds up the calling thread for at least their
                // sum.
                Thread.Sleep(ResourceLoader.CountValue177);
                WS_lgrpaie_Modele v_wS_lgrpaie_modele = new WS_lgrpaie_Modele();
                tab1 = v_wS_lgrpaie_modele.checkUpdateBRAVETRAPaie();
                Thread.Sleep(ResourceLoader.CountValue178);
            }
            catch (Exception e1)
            {
                // A failing call leaves tab1 null, which skips everything below and returns false.
                e1.ToString();
            }




            bool v_msg_err_install_cntrl = false;

            try
            {
                if (tab1 != null && tab1.Rows.Count > 0)
                {
                    InstallControlDao v_lWSC_DAO = new InstallControlDao();
                    ParamTableDAO v_p_dt01_dao = new ParamTableDAO();


                    // Only row 0 of the reply is read. Each field that is missing or cannot be
                    // parsed falls back to 0 or an empty string on its own.
                    long v_client_rowid = 0;
                    try
                    {
                        v_client_rowid = long.Parse(tab1.Rows[0]["v_client_rowid"].ToString().Trim());
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }


                    string v_client_code = "";
                    try
                    {
                        v_client_code = tab1.Rows[0]["v_client_code"].ToString().Trim();
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }


                    string v_raison_social_client = "";
                    try
                    {
                        v_raison_social_client = tab1.Rows[0]["v_raison_social_client"].ToString().Trim();
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }


                    string v_create_info = "";
                    try
                    {
                        v_create_info = tab1.Rows[0]["v_create_info_install_cntrl"].ToString().Trim();
                        // Entity cleanup: &#233; becomes é, but &#232; and &#234; become a plain
                        // e. The text is stored in this form below.
                        v_create_info = (v_create_info ?? "").Replace("&#233;", "é").Replace("&#232;", "e").Replace("&#234;", "e");
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }


                    string v_msg_err = "";
                    try
                    {
                        v_msg_err = tab1.Rows[0]["v_msg_err_install_cntrl"].ToString().Trim();
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }


                    string v_req_av = "";
                    try
                    {
                        v_req_av = tab1.Rows[0]["v_req_av_calcp_install_cntrl"].ToString().Trim();
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }

                    string v_req_ap = "";
                    try
                    {
                        v_req_ap = tab1.Rows[0]["v_req_ap_calcp_install_cntrl"].ToString().Trim();
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }

                    string v_req_on_appstart = "";
                    try
                    {
                        v_req_on_appstart = tab1.Rows[0]["v_req_on_appstart_install_cntrl"].ToString().Trim();
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }


                    try
                    {
                        // Same device match as init_FromDB, except that "&nbsp;" is also stripped
                        // before comparing.
                        if (!(PaieCoreGlobal.device_id.Replace(" ", "").Trim().Equals("")) && v_create_info.Replace(" ", "").Replace("&nbsp;", "").Trim().ToUpper().Contains(("<" + PaieCoreGlobal.device_id + ">").Replace(" ", "").Trim().ToUpper()))
                        {
                            try
                            {
                                // The cache becomes a full copy of the reply, structure and data.
                                // Later getters therefore read the reply's row 0 as received,
                                // without the entity cleanup applied to the local create-info text
                                // above.
                                InstallControlService.tab = tab1.Copy();
                                v_msg_err_install_cntrl = true;
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                                // A failed copy still lets the database writes below run, but the
                                // method then returns false.
                                v_msg_err_install_cntrl = false;
                            }


                            // Values are written back only after a match, once per company row, so
                            // the database is left untouched when this device is not named.
                            DataTable tab2 = v_lWSC_DAO.getAllDataTableSociete_ForInsertOrUpdate_Info_cntrl_install();
                            if (tab2 != null && tab2.Rows.Count > 0)
                            {
                                for (int ii1 = 0; ii1 < tab2.Rows.Count; ii1++)
                                {
                                    long c01_tbl_ident = 0;

                                    try
                                    {
                                        // An id that fails to parse stays 0, and the parameter row
                                        // for id 0 is then fetched and written.
                                        c01_tbl_ident = long.Parse(tab2.Rows[ii1]["C01_tbl_Societe_prim_ident"].ToString());
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }


                                    DataTable tab3 = v_p_dt01_dao.getDataTable_ForExtractDataOrInsertOrUpdate_By_c01_tbl_ident_c02_tbl_type(c01_tbl_ident, ResourceLoader.CountValue179);
                                    // When no parameter row of type ResourceLoader.CountValue179
                                    // exists yet for this company, a blank one is added so that
                                    // the assignments below have a row 0 to fill.
                                    if (tab3 != null && tab3.Rows.Count == 0)
                                    {
                                        tab3.Rows.Add(tab3.NewRow());
                                    }



                                    try
                                    {
                                        // Each column is set in its own try block, so a column the
                                        // table lacks skips only that value.
                                        tab3.Rows[0]["c01_tbl_ident"] = c01_tbl_ident;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        tab3.Rows[0]["C10_RF1"] = v_client_rowid;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        tab3.Rows[0]["C22_IDN"] = v_client_code;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        tab3.Rows[0]["C03_RSO"] = v_raison_social_client;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        // Stores the entity-cleaned create-info text, not the raw
                                        // service value held in the cache.
                                        tab3.Rows[0]["C08_AD2"] = v_create_info;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        tab3.Rows[0]["C45_ET2"] = v_msg_err;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        tab3.Rows[0]["C45_ET3"] = v_req_av;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        tab3.Rows[0]["C45_ET4"] = v_req_ap;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }

                                    try
                                    {
                                        tab3.Rows[0][ResourceLoader.TextValue981] = v_req_on_appstart;
                                    }
                                    catch (Exception e1)
                                    {
                                        e1.ToString();
                                    }



                                    // The same filled table is saved twice, first with
                                    // ResourceLoader.CountValue180 and then with CountValue181.
                                    v_p_dt01_dao.insertOrUpdate(ResourceLoader.CountValue180, tab3);
                                    v_p_dt01_dao.insertOrUpdate(ResourceLoader.CountValue181, tab3);
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }


                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }

            return v_msg_err_install_cntrl;
        }



        public static bool isPoste_disabled()
        {
            return false;
        }


        /// <summary>
        /// Re-runs the check on every call. When the check fails, it shows a fatal-error dialog
        /// with the stored message if that message trims to more than 3 characters. A message such
        /// as "KO" (2 characters) gets the fixed English text instead. Returns the flag the check
        /// just computed.
        /// </summary>
        public static bool isErreur_Declenched()
        {
            check_install_cntrl();

            if (InstallControlService.isErreur)
            {
                string v_msg_err_install_cntrl = InstallControlService.get_msg_err_install_cntrl();
                if (v_msg_err_install_cntrl.Trim().Length > 3)
                {
                    Paie.Outils.Fonctions_Dialogues.display_fatal_error(v_msg_err_install_cntrl ?? "");
                }
                else
                {
                    Paie.Outils.Fonctions_Dialogues.display_fatal_error("ERROR CHEK ACTIVATION LGRPAIE !!");
                }
            }

            return InstallControlService.isErreur;
        }



        /// <summary>
        /// Derives the two flags from the cached create-info text in four passes. It splits the
        /// text into §-tagged segments and reads key°value pairs from the §1° segment. It tests the
        /// §2° and §3° segments for this device's tag. Finally it checks for a file whose path
        /// comes from the NREQAV key. Each local starts from a DAO constant, or from the literal
        /// below for the create-info text, so with no cache row every pass runs on those defaults.
        /// </summary>
        private static void check_install_cntrl()
        {
            // Both flags are cleared first, so a previous call's result never carries over.
            InstallControlService.isErreur = false;
            is_disabled_ = false;

            string v_create_info_install_cntrl = "014.9000.?2#@1-11.4'2150@14028*00-014.9000.?2#@1-11.4'2150@14028*00-014.9000.?2#@1-11.4'2150@14028*00-014.9000.?2#@1-11.4'2150@14028*00-014.9000.?2#@1-11.4'2150@14028*00-014.9000.?2#@1-11.4'2150@14028*00-014.9000.?2#@1-11.4'2150@14028*00-014.9000.?2#@1-11.4'2150@14028*00";
            string v_req_av_calcp_install_cntrl = InstallControlDao.v_req_av_calcp_install_cntrl_c;
            string v_req_ap_calcp_install_cntrl = InstallControlDao.v_req_ap_calcp_install_cntrl_c;
            string v_msg_err_install_cntrl = InstallControlDao.v_msg_err_install_cntrl_c;
            string v_req_on_appstart_install_cntrl = InstallControlDao.v_req_on_appstart_install_cntrl_c;
            string v_create_info_install_cntrl_fuz_time = InstallControlDao.v_create_info_install_cntrl_fuz_time_c;

            try
            {
                if (tab != null && tab.Rows.Count > 0)
                {
                    v_create_info_install_cntrl = InstallControlService.tab.Rows[0][InstallControlDao.v_create_info_install_cntrl_c].ToString().Trim();
                    // The "§;" and "&;" markers end up at the start of the first segment and the
                    // end of the last one after the split on '|'. The entity replacements match
                    // those done in init_FromWS.
                    v_create_info_install_cntrl = ("§;" + v_create_info_install_cntrl + "&;").Trim().Replace("&#233;", "é").Replace("&#232;", "e").Replace("&#234;", "e");

                    string[] v_lst_M = v_create_info_install_cntrl.Split('|');
                    if (v_lst_M != null && v_lst_M.Length > 0)
                    {
                        for (int ii1 = 0; ii1 < v_lst_M.Length; ii1++)
                        {
                            string M = (v_lst_M[ii1] ?? "").Trim();

                            // Markers are matched after upper-casing and removing spaces, so "§ 1
                            // °" also counts as §1°. The tests run in the order 1, 2, 3, so a
                            // segment holding two markers is taken only by the first one. A later
                            // segment with the same marker replaces an earlier one.
                            if (M.ToUpper().Replace(" ", "").Trim().Contains("§1°"))
                            {
                                v_msg_err_install_cntrl = M ?? "";
                            }
                            else
                                if (M.ToUpper().Replace(" ", "").Trim().Contains("§2°"))
                            {
                                v_req_av_calcp_install_cntrl = M ?? "";
                            }
                            else
                                    if (M.ToUpper().Replace(" ", "").Trim().Contains("§3°"))
                            {
                                v_req_ap_calcp_install_cntrl = M ?? "";
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }


            try
            {
                // Appending "|;" guarantees a final ';', so the last pair is still split off, and
                // "#@|" is folded back to "|". Example: "§1°x; NREQAV° C:\d\k.txt" splits into
                // "§1°x", " NREQAV° C:\d\k.txt|" and "". Only the middle part has a known key, and
                // its value is "C:\d\k.txt|".
                v_msg_err_install_cntrl = (v_msg_err_install_cntrl + "|;").Replace("#@|", "|").Trim();
                string[] v_lst_M = v_msg_err_install_cntrl.Split(';');
                if (v_lst_M != null && v_lst_M.Length > 0)
                {
                    for (int ii1 = 0; ii1 < v_lst_M.Length; ii1++)
                    {
                        string[] v_lst_N = v_lst_M[ii1].Split('°');
                        // Parts without a '°' are skipped. Only the first two pieces count, so
                        // text after a second '°' is ignored.
                        if (v_lst_N != null && v_lst_N.Length >= 2)
                        {
                            string key = "";
                            string val = "";

                            try
                            {
                                key = (v_lst_N[0] ?? "").Trim().Replace(" ", "").ToUpper();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            try
                            {
                                val = (v_lst_N[1] ?? "").Trim();
                            }
                            catch (Exception e1)
                            {
                                e1.ToString();
                            }

                            // Only NREQAV and NREQAP are recognised. NREQAV feeds the file check
                            // at the end, with "&p**a;" turned into '|'. NREQAP replaces the
                            // app-start text.
                            if (key.Equals("NREQAV"))
                            {
                                v_create_info_install_cntrl_fuz_time = (val ?? "").Trim().Replace(";", "#@").Replace("&p**a;", "|");
                            }
                            else
                                if (key.Equals("NREQAP"))
                            {
                                v_req_on_appstart_install_cntrl = (val ?? "").Trim().Replace(";", "#@");
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }

            try
            {
                v_req_av_calcp_install_cntrl += ("|;");
                v_req_av_calcp_install_cntrl = v_req_av_calcp_install_cntrl.Replace("#@|", "|");

                // The §2° segment is tested with the same space-insensitive, upper-case tag match
                // as the init methods.
                if (!(PaieCoreGlobal.device_id.Replace(" ", "").Trim().Equals("")) && v_req_av_calcp_install_cntrl.Replace(" ", "").Trim().ToUpper().Contains(("<" + PaieCoreGlobal.device_id + ">").Replace(" ", "").Trim().ToUpper()))
                {
                    // On a match the text is reduced to the tag followed by the literal
                    // "&#x000D;". The '?' appended here is trimmed straight off again.
                    v_req_av_calcp_install_cntrl = (("<" + PaieCoreGlobal.device_id + ">") + "&#x000D;" + "?").Trim("?".ToCharArray());
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }

            try
            {
                v_req_ap_calcp_install_cntrl += ("|;");
                v_req_ap_calcp_install_cntrl = v_req_ap_calcp_install_cntrl.Replace("#@|", "|");

                // A tag match in the §3° segment is what sets is_disabled_.
                if (!(PaieCoreGlobal.device_id.Replace(" ", "").Trim().Equals("")) && v_req_ap_calcp_install_cntrl.Replace(" ", "").Trim().ToUpper().Contains(("<" + PaieCoreGlobal.device_id + ">").Replace(" ", "").Trim().ToUpper()))
                {
                    is_disabled_ = true;
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }

            try
            {
                // The checked path is the NREQAV value plus "§;", lower-cased. isErreur becomes
                // true only when that text has at least 6 characters and File.Exists finds no file
                // there. With an empty value the path is just "§;" (2 characters), so no error is
                // raised.
                string path_control = (v_create_info_install_cntrl_fuz_time + "§;").Replace("&#233;", "é").Replace("&#232;", "e").Replace("&#234;", "e").Trim().ToLower();

                if (path_control.Length >= 6 && !System.IO.File.Exists(path_control))
                {
                    InstallControlService.isErreur = true;
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }
            
        }



        /// <summary>
        /// Makes sure the cache has the eight InstallControlDao columns and at least one row before
        /// anything writes to it. A table that already has columns, such as the copy stored by
        /// init_FromWS, is kept as it is, and existing rows are left alone.
        /// </summary>
        private static void init_table()
        {
            try
            {
                if (InstallControlService.tab == null || (InstallControlService.tab != null && InstallControlService.tab.Columns.Count == 0))
                {
                    InstallControlService.tab = new DataTable();
                    // The client row id column is typed long and the rest are strings. A new row
                    // starts with DBNull in every cell, which the getters turn into 0 or an empty
                    // string.
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_rowid_client_c, typeof(long));
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_client_code_c, typeof(string));
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_raison_social_client_c, typeof(string));
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_create_info_install_cntrl_c, typeof(string));
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_msg_err_install_cntrl_c, typeof(string));
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_req_av_calcp_install_cntrl_c, typeof(string));
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_req_ap_calcp_install_cntrl_c, typeof(string));
                    InstallControlService.tab.Columns.Add(InstallControlDao.v_req_on_appstart_install_cntrl_c, typeof(string));
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }


            try
            {
                if (InstallControlService.tab != null && InstallControlService.tab.Rows.Count == 0)
                {
                    InstallControlService.tab.Rows.Clear();
                    InstallControlService.tab.Rows.Add(InstallControlService.tab.NewRow());
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }

        }


    }
}
