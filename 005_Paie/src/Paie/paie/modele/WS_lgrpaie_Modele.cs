/*
 * Posts locally stored company and device lists to a remote web service and turns the reply into a
 * DataTable. Both public methods follow the same path: read the tables through WS_lgrpaieDAO,
 * serialize them to JSON, encrypt every value with Crypter_WS under form keys encrypted once per
 * instance with CrypterAP, and send the form with WebClient.UploadValues. The UTF-8 reply is then
 * decrypted with CrypterA, parsed as XML, and one child element of the root is deserialized as
 * JSON. Each method caches its result in its own static field, shared by all instances, and
 * code_err_genrated_send_rslt_dt_ToApp records the status of the last call.
 */
using Newtonsoft.Json;
using Paie.Core.paie;
using Paie.Outils;
using Paie.paie.dao;
using Paie.statistics;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Tools.Outils;
using System.Xml.Linq;

namespace Paie.paie.modele
{
    public class WS_lgrpaie_Modele
    {

        public const string code_err_Imossible_de_se_connecter_au_serveur_distant = "101";
        WS_lgrpaieDAO ws_lgrpaieDAO = new WS_lgrpaieDAO();

        /// <summary>
        /// Form field names are encrypted once per instance and used as keys; the ?? fallbacks at
        /// each Add take effect only if encryption returned null.
        /// </summary>
        private string crpy_token = System.Tools.Outils.CrypterAP.crypter(ResourceLoader.TextValue562);
        private string crpy_device_token = System.Tools.Outils.CrypterAP.crypter(ResourceLoader.TextValue563);
        private string crpy_new_activation_key = System.Tools.Outils.CrypterAP.crypter(ResourceLoader.TextValue564);
        private string crpy_form_info_json = System.Tools.Outils.CrypterAP.crypter(ResourceLoader.TextValue565);
        private string crpy_device_list_json = System.Tools.Outils.CrypterAP.crypter(ResourceLoader.TextValue566);
        private string crpy_client_doliRowid = System.Tools.Outils.CrypterAP.crypter(ResourceLoader.TextValue568);
        private string crpy_paie_UserName = System.Tools.Outils.CrypterAP.crypter(ResourceLoader.TextValue567);
        /// <summary>
        /// Public status of the last call. Each method resets it on entry and overwrites it only
        /// when the upload throws; decryption, XML or JSON failures leave it at the entry value.
        /// </summary>
        public string code_err_genrated_send_rslt_dt_ToApp = ResourceLoader.TextValue561;
        
         public DataTable send_formationInfosToLGRPAIE()
         {
             code_err_genrated_send_rslt_dt_ToApp = ResourceLoader.TextValue497;
             
             // The request runs only while the static cache is null. Once a table has been
             // deserialized, later calls from any instance return it without contacting the
             // server. A failed call leaves the cache null, so the next call tries again.
             if (list_societes_modele == null)
             {
                 //crypter les parametres a envoyer
                 string crpy_device_id = Crypter_WS.crypter(PaieCoreGlobal.device_id);
                 // Unlike checkUpdateBRAVETRAPaie, device id and key get no fallback here before
                 // encryption.
                 string crpy_device_key_activation = Crypter_WS.crypter(PaieCoreGlobal.device_key_activation);
                 string crpy_paie_UserName_ = Crypter_WS.crypter(SInfos.getNomUtilisateur()?? ResourceLoader.TextValue498);
                 
                 // The endpoint is the shared base URL plus a path taken from resources.
                 string app_url = CoreConstantes.app_base_url_siteWebLGRPAIE + ResourceLoader.TextValue499;
                 
                 //formation_info_json
                 string formation_info_json = ResourceLoader.TextValue500;
                 try
                 {
                     // A missing or empty companies table leaves formation_info_json at its
                     // default; the check before sending compares against a sentinel and skips the
                     // upload when it matches.
                     DataTable list_ListCompagnies_DT = ws_lgrpaieDAO.getAllDataTable_List_Societes();
                     if (list_ListCompagnies_DT != null && list_ListCompagnies_DT.Rows.Count > 0)
                     {
                         formation_info_json = JsonConvert.SerializeObject(list_ListCompagnies_DT);
                     }
                 }
                 catch (Exception ) { }
                 //device_list_json
                 string device_list_json = ResourceLoader.TextValue501;
                 try
                 {
                     DataTable list_Pc_Infos_DT = ws_lgrpaieDAO.getAllDataTable_List_SYS_DEVICE();
                     if (list_Pc_Infos_DT != null && list_Pc_Infos_DT.Rows.Count > 0)
                        {
                            device_list_json = JsonConvert.SerializeObject(list_Pc_Infos_DT);
                        }
                 }
                 catch (Exception ) { }
                 //result 
                 string rslt_webServ = ResourceLoader.TextValue502;
                 //envoi des données
                 try
                 {
                     // When the upload is skipped, rslt_webServ keeps its default and the rest of
                     // the method still runs on that text.
                     if (!formation_info_json.Trim().Replace(ResourceLoader.TextValue503, ResourceLoader.TextValue504).Equals(ResourceLoader.TextValue505))//si pas de compagnies pas d'envoi
                     {
                         formation_info_json = Crypter_WS.crypter(formation_info_json);
                         device_list_json = Crypter_WS.crypter(device_list_json);
                         
                         WebClient webClient = new WebClient();
                         NameValueCollection values = new NameValueCollection();

                         app_url = app_url?? ResourceLoader.TextValue506;

                         values.Add(crpy_device_token ?? ResourceLoader.TextValue507, crpy_device_id);
                         values.Add(crpy_new_activation_key ?? ResourceLoader.TextValue508, crpy_device_key_activation);
                         
                         values.Add(crpy_paie_UserName ?? ResourceLoader.TextValue509, crpy_paie_UserName_);
                         
                         values.Add(crpy_form_info_json ?? ResourceLoader.TextValue510, formation_info_json);
                         values.Add(crpy_device_list_json ?? ResourceLoader.TextValue511, device_list_json);
                         
                         // Sends the form with the method named in resources and returns the raw
                         // response body; network errors land in the catch below, which sets the
                         // error code.
                         byte[] bytes_FormationInfos = webClient.UploadValues(app_url, ResourceLoader.TextValue512, values);

                         rslt_webServ = System.Text.Encoding.UTF8.GetString(bytes_FormationInfos)?? ResourceLoader.TextValue513;
                     }
                 }
                 catch (Exception ) { code_err_genrated_send_rslt_dt_ToApp = ResourceLoader.TextValue514; }
        
                 // A reply equal to the sentinel after one substring is removed is left as it is;
                 // any other reply is decrypted.
                 if (!rslt_webServ.Replace(ResourceLoader.TextValue515, ResourceLoader.TextValue516).Trim().Equals(ResourceLoader.TextValue517))
                 {
                     rslt_webServ = System.Tools.Outils.CrypterA.decrypter(rslt_webServ);
                 }
                 // Starts as an empty document, never null. If parsing fails, Root is null and
                 // reading the element below throws inside its try, which leaves the token at its
                 // default.
                 XDocument xd_rslt_webServ_FormationInfos = new XDocument();
                 try
                 {
                     xd_rslt_webServ_FormationInfos = XDocument.Parse(rslt_webServ);
                 }
                 catch (Exception ) { }
                 string token_jsonRslt = ResourceLoader.TextValue518;
                 
                 try
                 {
                     if (xd_rslt_webServ_FormationInfos!=null)
                     {
                            token_jsonRslt = xd_rslt_webServ_FormationInfos.Root.Element(ResourceLoader.TextValue519).Value?? ResourceLoader.TextValue520;
                            token_jsonRslt = (token_jsonRslt?? ResourceLoader.TextValue521).Trim();
                     }
                 }
                 catch (Exception ) { }
                 
                 try
                 {
                     // Only a token that differs from the sentinel is deserialized; a JSON error
                     // leaves the cache null.
                     if (!token_jsonRslt.Trim().Replace(ResourceLoader.TextValue522, ResourceLoader.TextValue523).Equals(ResourceLoader.TextValue524))
                     {
                         list_societes_modele = JsonConvert.DeserializeObject<DataTable>(token_jsonRslt);
                     }
                 }
                 catch (Exception ) { }
             }
             return list_societes_modele;
         }
          
         /// <summary>
         /// consultre la dernière version de l'app
         /// </summary>
         /// <returns></returns>
         public DataTable checkUpdateBRAVETRAPaie()
         {
             code_err_genrated_send_rslt_dt_ToApp = ResourceLoader.TextValue525;
             
             // Same caching rule as send_formationInfosToLGRPAIE but with its own static field, so
             // the two results never overwrite each other.
             if (list_societes_modele_2 == null)
             {
                 //URL DU WEBSERVICE
                 string crpy_script_type_WS = Crypter_WS.crypter(ResourceLoader.TextValue526);
                 string crpy_device_id = Crypter_WS.crypter(PaieCoreGlobal.device_id?? ResourceLoader.TextValue527);
                 string crpy_device_key_activation = Crypter_WS.crypter(PaieCoreGlobal.device_key_activation?? ResourceLoader.TextValue528);
                 string crpy_paie_UserName_ = Crypter_WS.crypter(SInfos.getNomUtilisateur()?? ResourceLoader.TextValue529);
                 // The client row id is turned into text by concatenating it with an empty string
                 // before encryption.
                 string crpy_client_rowid = Crypter_WS.crypter(InstallControlService.get_client_rowid_InDolibar() + "");
                 
                 string app_url = CoreConstantes.app_base_url_siteWebLGRPAIE + ResourceLoader.TextValue530;
                 
                 //formation_info_json
                 string formation_info_json = ResourceLoader.TextValue531;
                 try
                 {
                     DataTable list_ListCompagnies_DT = ws_lgrpaieDAO.getAllDataTable_List_Societes();
                     if (list_ListCompagnies_DT != null && list_ListCompagnies_DT.Rows.Count > 0)
                     {
                         formation_info_json = JsonConvert.SerializeObject(list_ListCompagnies_DT);
                     }
                 }
                 catch (Exception ) { }
                 //device_list_json
                 string device_list_json = ResourceLoader.TextValue532;
                 try
                 {
                     DataTable list_Pc_Infos_DT = ws_lgrpaieDAO.getAllDataTable_List_SYS_DEVICE();
                     if (list_Pc_Infos_DT != null && list_Pc_Infos_DT.Rows.Count > 0)
                        {
                            device_list_json = JsonConvert.SerializeObject(list_Pc_Infos_DT);
                        }
                 }
                 catch (Exception ) { }
                 //result 
                 string rslt_webServ = ResourceLoader.TextValue533;
                 //envoi des données
                 try
                 {
                     if (!formation_info_json.Trim().Replace(ResourceLoader.TextValue534, ResourceLoader.TextValue535).Equals(ResourceLoader.TextValue536))//si pas de compagnies pas d'envoi
                     {
                         formation_info_json = Crypter_WS.crypter(formation_info_json);
                         device_list_json = Crypter_WS.crypter(device_list_json);
                         
                         WebClient webClient = new WebClient();
                         NameValueCollection values = new NameValueCollection();

                         // Unlike send_formationInfosToLGRPAIE, the URL is also trimmed here.
                         app_url = (app_url??ResourceLoader.TextValue537).Trim();

                         values.Add(crpy_device_token ?? ResourceLoader.TextValue538, crpy_device_id);
                         values.Add(crpy_new_activation_key ?? ResourceLoader.TextValue539, crpy_device_key_activation);
                         
                         values.Add(crpy_paie_UserName ?? ResourceLoader.TextValue540, crpy_paie_UserName_);
                         // Two fields that send_formationInfosToLGRPAIE does not post: the script
                         // type and the client row id.
                         values.Add(crpy_token ?? ResourceLoader.TextValue541, crpy_script_type_WS);
                         values.Add(crpy_client_doliRowid ?? ResourceLoader.TextValue542, crpy_client_rowid);
                         
                         values.Add(crpy_form_info_json ?? ResourceLoader.TextValue543, formation_info_json);
                         values.Add(crpy_device_list_json ?? ResourceLoader.TextValue544, device_list_json);
                         
                         byte[] bytes_searchU = webClient.UploadValues(app_url, ResourceLoader.TextValue545, values);

                         rslt_webServ = System.Text.Encoding.UTF8.GetString(bytes_searchU)?? ResourceLoader.TextValue546;
                     }
                 }
                 catch (Exception ) { code_err_genrated_send_rslt_dt_ToApp = ResourceLoader.TextValue547; }
        
                 if (!rslt_webServ.Replace(ResourceLoader.TextValue548, ResourceLoader.TextValue549).Trim().Equals(ResourceLoader.TextValue550))
                 {
                     rslt_webServ = System.Tools.Outils.CrypterA.decrypter(rslt_webServ);
                 }

                 XDocument xd_rslt_webServ_GetFormationInfos = new XDocument();
                 try
                 {
                     xd_rslt_webServ_GetFormationInfos = XDocument.Parse(rslt_webServ);
                 }
                 catch (Exception ) { }
                 string token_jsonRslt = ResourceLoader.TextValue551;
                 
                 try
                 {
                     if (xd_rslt_webServ_GetFormationInfos!=null)
                     {
                         
                            token_jsonRslt = (xd_rslt_webServ_GetFormationInfos.Root.Element(ResourceLoader.TextValue552).Value?? ResourceLoader.TextValue553).Trim();
                            // Two substitutions are applied to the extracted text before the JSON
                            // check, which send_formationInfosToLGRPAIE does not do.
                            token_jsonRslt = token_jsonRslt.Trim().Replace(ResourceLoader.TextValue554, ResourceLoader.TextValue555).Replace(ResourceLoader.TextValue556, ResourceLoader.TextValue557);
                     }
                 }
                 catch (Exception ) { }
                 
                 try
                 {
                     if (!token_jsonRslt.Trim().Replace(ResourceLoader.TextValue558, ResourceLoader.TextValue559).Equals(ResourceLoader.TextValue560))
                     {
                         list_societes_modele_2 = JsonConvert.DeserializeObject<DataTable>(token_jsonRslt);
                     }
                 }
                 catch (Exception ) { }
             }
             
             return list_societes_modele_2;
         }
          
    
         /// <summary>
         /// Static caches shared by every instance. Nothing in this class resets them, so each
         /// holds its first successful result for the life of the process.
         /// </summary>
         private static DataTable list_societes_modele = null;
         private static DataTable list_societes_modele_2 = null;
          
          

    }
}
