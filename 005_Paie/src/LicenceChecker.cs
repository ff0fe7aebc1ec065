/*
 * Decides whether this installation may run payroll features, and sends a support email when a
 * licence is refused. IsLicenceValid compares device identifiers against stored resource values
 * and checks an activation key rebuilt from the device id. It also fills the shared ControlValues
 * fields with random numbers and their sums. The isAutorize* methods build on IsLicenceValid, some
 * adding a count of computed periods read through isCountValide. Crypter_MD5 and calculerNombre
 * turn a string into the value that the activation-key check compares.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using System.Tools;
using Paie.Outils;
using Paie.paie;
using Paie.paie.controle;using Paie.Core.paie;namespace Paie.statistics
{
    public class LicenceChecker : System.Tools.L
    {
        /// <summary>
        /// Threshold on the number of computed periods used by isCountValide. Also sets the first
        /// key segment to read (compteur - 1 = 1), so segment 0 of the decrypted key is skipped.
        /// </summary>
        const int compteur = 2;


        /// <summary>
        /// Méthode public qui retourne la licence
        /// </summary>
        /// <returns>statut de la licence</returns>
        public static Boolean IsLicenceValid()
        {
            
            // Starts refused; each check below can only switch it to true and none resets it. One
            // match is enough, and the result does not depend on the order of the checks.
            Boolean booleanDeviceStatus = false;
            
            // Identifier from SInfos.get_Device_ID(); later checks use PaieCoreGlobal.device_id,
            // and the email methods use SInfos.getBIOSID(), so three separate sources are
            // involved.
            String strdevice_id = SInfos.get_Device_ID();

            // Comparisons are made on the trimmed, upper-cased id, so surrounding spaces and
            // letter case do not affect a match.
            if (strdevice_id.Trim().ToUpper().Equals(ResourceLoader.TextValue053))
            {
              
                booleanDeviceStatus = true;
            }

            // This identifier is accepted only while the number of computed periods is at most
            // ResourceLoader.CountValue001.
            if (strdevice_id.Trim().ToUpper().Equals(ResourceLoader.TextValue054))
            {
                int count=SInfosDAO.getNbrPeriodCalcule();
                if (count <= ResourceLoader.CountValue001)
                {                    
                    booleanDeviceStatus = true;
                }
            }
            
            // These random values must be assigned before the try block, because calculerNombre
            // copies val_x, val_y and val_z into val_xx, val_yy and val_zz during the key check.
            ControlValues.val_x = PaieCoreGlobal.getNumberAleatoire_1000_9999();
            ControlValues.val_y = PaieCoreGlobal.getNumberAleatoire_100000_999999();
            ControlValues.val_z = PaieCoreGlobal.getNumberAleatoire();
            if (strdevice_id.Trim().ToUpper().Equals(ResourceLoader.TextValue055))
            {
                booleanDeviceStatus = true;
            }
            if (strdevice_id.Trim().ToUpper().Equals(ResourceLoader.TextValue056))
            {
                booleanDeviceStatus = true;
            }


            if (strdevice_id.Trim().ToUpper().Equals(ResourceLoader.TextValue057))
            {               
                booleanDeviceStatus = true;
            }            

            // Unlike the checks above, these use Contains on PaieCoreGlobal.device_id without
            // trimming or case folding, so a substring match is enough.
            if (PaieCoreGlobal.device_id.Contains(ResourceLoader.TextValue058))
            {
                booleanDeviceStatus = true;
            }

            if (PaieCoreGlobal.device_id.Contains(ResourceLoader.TextValue059))
            {
                booleanDeviceStatus = true;
            }

            if (PaieCoreGlobal.device_id.Contains(ResourceLoader.TextValue060))
            {
                booleanDeviceStatus = true;
            }


            
            // Any exception while decrypting, splitting or hashing is swallowed. The key check
            // then simply does not grant validity, and the earlier checks decide the result.
            try
            {
                String stringTest = PaieCoreGlobal.device_id.Trim().ToUpper();
                // The stored activation key is decrypted once here; its segments are appended in
                // two places below.
                String keydeviceDecrypter=Crypter_L.decrypter(PaieCoreGlobal.device_key_activation);                

                String[] strLicence = keydeviceDecrypter.Split((char)ResourceLoader.FlagValue007);
                // Segments are appended only when the stored key is longer than FlagValue008 and
                // the split gives at least two parts. Example: with segments s0, s1 and s2,
                // stringTest becomes the id followed by TextValue061+s1 and then TextValue061+s2.
                if (PaieCoreGlobal.device_key_activation.Length > ResourceLoader.FlagValue008 && strLicence.Length > 1)
                { 
                    for (int i = compteur - 1; i < strLicence.Length; i++)
                    {
                        stringTest += ResourceLoader.TextValue061 + strLicence[i];                                    
                    }
                }

                // Hashes the id plus segments through the private Crypter_MD5 below, which mixes
                // in calculerNombre and CountValue002.
                string str_md5 = Crypter_MD5(stringTest);                

                // Rebuilds the key's shape by appending the same segments after the hash, joined
                // with TextValue062, then encrypting the result. This happens only for keys longer
                // than FlagValue009.
                if (PaieCoreGlobal.device_key_activation.Length > ResourceLoader.FlagValue009 && strLicence.Length > 1)
                {
                    for (int i = compteur - 1; i < strLicence.Length; i++)
                    {
                        str_md5 += ResourceLoader.TextValue062 + strLicence[i];                     
                    }
                    str_md5 = Crypter_L.crypter(str_md5);
                }

                // Grants validity only when the rebuilt string equals the stored activation key
                // exactly and, once trimmed, is not TextValue063.
                if (str_md5 != null && !str_md5.Trim().Equals(ResourceLoader.TextValue063) && str_md5.Equals(PaieCoreGlobal.device_key_activation))
                {
                    booleanDeviceStatus = true;
                }
            }
            catch (Exception) { }

            
           
            // Stores the sum of the three random values generated earlier in this call.
            ControlValues.val_xyz = ControlValues.val_x + ControlValues.val_y + ControlValues.val_z;

            
            return booleanDeviceStatus;

        }

        /// <summary>
        /// Reports whether more periods have been computed than compteur allows. For example, 3
        /// periods gives true and 2 gives false.
        /// </summary>
        private static Boolean isCountValide()
        {
            Boolean statCount = false;
            int count = 0;
                        
            
            count=SInfosDAO.getNbrPeriodCalcule();

            if (count > compteur)
            {
                statCount = true;
            }


            return statCount;            
        }


        /// <summary>
        /// A valid licence authorizes payroll computation. Without one, computation is allowed only
        /// while at most 2 periods have been computed.
        /// </summary>
        public static Boolean isAutorizeForCalculPaie()
        {
            
            Boolean isAutorized = false;
             if (IsLicenceValid())
            {
                isAutorized = true;                
            }
            else if (isCountValide())
            {                
                isAutorized = false;
            }
            else 
            {               
                isAutorized = true;
            }           


            return isAutorized;
        }

        /// <summary>
        /// Each call to IsLicenceValid here also regenerates the ControlValues random fields as a
        /// side effect.
        /// </summary>
        public static Boolean isAutorizeForImpressions()
        {
            Boolean isAutorized = false;
            if (IsLicenceValid())
            {                
                isAutorized = true;
            }
            else if (isCountValide())
            {
                
                isAutorized = false;            
            }            
            isAutorized = true;            
            return isAutorized;
        }

        /**
         * Methode
         * consite à controler la demande des états       
         */
        public static Boolean isAutorizeForEtat9421XML()
        {
            Boolean isAutorized = false;
            if (IsLicenceValid())
            {
                isAutorized = true;
            }
            else
            {
                isAutorized = false;                
            }
            
            isAutorized = true;
          
            return isAutorized;

        }

        /**
         * Methode
         * consite à controler la demande des états       
         */
        public static Boolean isAutorizeForLIASSE_XML()
        {
            Boolean isAutorized = false;


            if (IsLicenceValid())
            {
                isAutorized = true;
            }
            else
            {
                
                isAutorized = true;
            }


            
            return isAutorized;

        }

        /**
         * Methode
         * Méthode charger d'envoyer un e-mail pour demande de licence_supplémentaire       
         */
        public static String getMsgErrLicence9421XML()
        {
            
            
            // The message is built from a resource text followed by the support email address. It
            // is both emailed and returned to the caller.
            String msgErrLicence = ResourceLoader.TextValue064 + CoreConstantes.email_support; ;
            
            
            // Email subject and body identify the machine by its BIOS id, and the body also lists
            // every company returned by getAllSociete.
            String device_id = SInfos.getBIOSID();
            String listeBanque = SInfosDAO.getAllSociete();

            new SendEMail().Send(device_id + ResourceLoader.TextValue065,
                msgErrLicence + ResourceLoader.TextValue066 +
                device_id + ResourceLoader.TextValue067 +
                listeBanque + ResourceLoader.TextValue068);

            return msgErrLicence;
        }

        /**
         * Methode
         * Méthode charger d'envoyer un e-mail pour demande de licence_supplémentaire       
         */
        public static String getMsgErrLicence()
        {
           
            // Same flow as getMsgErrLicence9421XML but with other resource texts, and the email
            // body also includes the database type from VersionPaie.
            String msgErrLicence = ResourceLoader.TextValue069 +  CoreConstantes.email_support;       


            String device_id = SInfos.getBIOSID();
            String listeBanque = SInfosDAO.getAllSociete();

            new SendEMail().Send(device_id + ResourceLoader.TextValue070,
            msgErrLicence + ResourceLoader.TextValue071 +
            device_id + ResourceLoader.TextValue072 +
            listeBanque + ResourceLoader.TextValue073 +
            VersionPaie.getType_DB()
            );


            return msgErrLicence;
        }


        /// <summary>
        /// Being a static method of the same name and signature, it hides the inherited
        /// System.Tools.L.Crypter_MD5. The call below must therefore stay fully qualified, or it
        /// would call itself recursively.
        /// </summary>
        private static string Crypter_MD5(String chaine)
        {
            long long_nombre = 0;
            long_nombre = calculerNombre(chaine);
            // The number from calculerNombre is offset by CountValue002 and then passed on as its
            // decimal text.
            long_nombre = long_nombre + ResourceLoader.CountValue002;
            String result = System.Tools.L.Crypter_MD5(""+long_nombre);
           
            return result;
        }

        /// <summary>
        /// Normalizes the input, reverses it and hands the characters to System.Tools.L.Lx together
        /// with the character list from TextValue074. The returned number is whatever Lx leaves in
        /// long_number. Example: " ab" becomes "AB" and then "BA".
        /// </summary>
        private static long calculerNombre(String chaine)
        {
            long long_number = 0;
            String chaine_sans_espace = chaine.Trim().ToUpper();
            char[] charArray1 = chaine_sans_espace.ToCharArray();
            Array.Reverse(charArray1);
            String input_saisi_reverse = new String(charArray1);

            String str_list = ResourceLoader.TextValue074;
            char[] listPassword = str_list.ToCharArray();
            char[] txt = input_saisi_reverse.ToCharArray();
            // Copies the current random values aside before the Lx call and sums the copies after
            // it.
            ControlValues.val_xx = ControlValues.val_x;
            ControlValues.val_yy = ControlValues.val_y;
            ControlValues.val_zz = ControlValues.val_z;
            System.Tools.L.Lx(ref txt, ref long_number, ref listPassword);
            ControlValues.val_xxyyzz = ControlValues.val_xx + ControlValues.val_yy + ControlValues.val_zz;
            
            return long_number;
        }


    }
}
