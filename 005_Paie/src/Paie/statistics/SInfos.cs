/*
 * Reads machine and user identifiers through WMI queries and derives a substituted device
 * identifier from them. Each reader runs a ManagementObjectSearcher query taken from resources and
 * returns a resource default when the query fails or matches nothing. get_Device_ID tries the BIOS
 * id, then the UUID, then a MAC value, then fixed resource texts. It runs the first usable source
 * through Crypter_BIOSID_crypter and caches the result in a static field. Crypter_BIOSID_decrypter
 * applies the reverse substitution.
 */
using Paie.Outils;
using System;

namespace Paie.statistics
{
    public class SInfos
    {
        public static string getSerialNumber_MortherBoard()
        {
            // Keeps the value from the last object returned, so with several matches the earlier
            // values are overwritten. A null property makes ToString throw, and the method then
            // returns whatever was read before.
            string serial_VALUE = ResourceLoader.TextValue628;
            try
            {
                System.Management.ManagementObjectSearcher sed_mob = new System.Management.ManagementObjectSearcher (ResourceLoader.TextValue629);
                foreach (System.Management.ManagementObject field_serial in sed_mob.Get())
                {
                    serial_VALUE = field_serial[ResourceLoader.TextValue630].ToString();
                }
            }
            catch (Exception ) { }
            return serial_VALUE;
        }//fin getSerialNumber_MortherBoard
        
        public static string get_UUID()
        {
            // Same last-match rule and default on failure as getSerialNumber_MortherBoard.
            string uuid = ResourceLoader.TextValue631;
            try
            {
                System.Management.ManagementObjectSearcher sed_mob = new System.Management.ManagementObjectSearcher(ResourceLoader.TextValue632);
                foreach (System.Management.ManagementObject field_serial in sed_mob.Get())
                {
                    uuid = field_serial[ResourceLoader.TextValue633].ToString();
                }
            }
            catch (Exception ) { }
            return uuid;
        }
        
        public static string getCPUID()
        {
            string uuid = ResourceLoader.TextValue634;
            try
            {
                System.Management.ManagementObjectSearcher sed_mob = new System.Management.ManagementObjectSearcher (ResourceLoader.TextValue635);
                foreach (System.Management.ManagementObject field_serial in sed_mob.Get())
                {
                    uuid = field_serial[ResourceLoader.TextValue636].ToString();
                }
            }
            catch (Exception ) { }
            return uuid;
        }
        
        public static string getNomUtilisateur()
        {
            // The result is what WS_lgrpaie_Modele posts as the user name. A failed query returns
            // this resource default, and that class's ?? fallback applies only to null.
            string uuid = ResourceLoader.TextValue637;
            try
            {
                System.Management.ManagementObjectSearcher sed_mob = new System.Management.ManagementObjectSearcher(ResourceLoader.TextValue638);
                foreach (System.Management.ManagementObject field_serial in sed_mob.Get())
                {
                    uuid = field_serial[ResourceLoader.TextValue639].ToString();
                }
            }
            catch (Exception ) { }
            return uuid;
        }
        
        public static string getBIOSID_ByCMD_DOS()
        {
                // Runs no query and returns a fixed resource text; get_Device_ID_1 uses it as the
                // last source before its constant.
                string bios = ResourceLoader.TextValue640;
                return bios;
        }
        
        /// <summary>
        /// BIOS ID 
        /// </summary>
        /// <returns></returns>
        public static string getBIOSID()
        {
            string sUUID = ResourceLoader.TextValue641;
            try
            {
                System.Management.ManagementObjectSearcher moSysInfo = new System.Management.ManagementObjectSearcher(ResourceLoader.TextValue642);
                foreach (System.Management.ManagementObject mo in moSysInfo.Get())
                {
                    // Unlike the other readers, this appends every object's value to the default
                    // text instead of keeping the last one; for two objects returning "A" and "B",
                    // the result is the default followed by "AB".
                    sUUID += mo.GetPropertyValue(ResourceLoader.TextValue643).ToString();
                }
            }
            catch (Exception ) { }
            return sUUID;
        }
        
        private static string get_Mac_Id()
        {
            string macAddresses = ResourceLoader.TextValue644;
            try
            {

                System.Management.ManagementClass mc = new System.Management.ManagementClass(ResourceLoader.TextValue645);
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                // Acts as a once flag: after the first qualifying adapter it becomes 2, and no
                // later adapter is taken.
                int numberOfcards = 1;
                foreach (System.Management.ManagementObject mo in moc)
                {
                    // Only instances whose boolean property is true are considered. A null value
                    // makes the cast throw, which ends the scan with whatever was found so far.
                    if ((bool)mo[ResourceLoader.TextValue646])
                    {
                        string MACAdd_display = mo[ResourceLoader.TextValue647].ToString();

                        // An adapter qualifies when its display value is at least six characters
                        // after trimming; the returned value is read from the property named on
                        // the next line.
                        if ((MACAdd_display??ResourceLoader.TextValue648).Trim().Length >= 6 && numberOfcards == 1)
                        {
                            macAddresses = mo[ResourceLoader.TextValue649].ToString();
                            numberOfcards++;
                        }
                    }
                }
            }
            catch (Exception ) { }
            return macAddresses;
        }
        
        /// <summary>
        /// Cache for get_Device_ID, starting from a resource value. get_Device_ID treats null, a
        /// sentinel, or three characters or fewer as not yet computed.
        /// </summary>
        private static string get_Device_ID_0 = ResourceLoader.TextValue669;
        /// <summary>
        /// Source and target alphabets for the substitution: the character at position j in the
        /// first maps to position j in the second.
        /// </summary>
        private static string Crypter_for_UUID_signers = ResourceLoader.TextValue670;
        private static string Crypter_for_UUID_fr_codage = ResourceLoader.TextValue671;

        private static string get_Device_ID_1()
        {
            string device_id = ResourceLoader.TextValue650;
            string BIOSID = getBIOSID();
            // Upper-cased and trimmed before its length is tested, so surrounding whitespace does
            // not count towards the five-character minimum.
            BIOSID = BIOSID.ToUpper().Trim();
            string uuu = get_UUID().Trim();
            string Mac_Id = get_Mac_Id();
            // Fallback order: a BIOS id of five or more characters, else a UUID longer than a
            // resource threshold, else a MAC text longer than five characters, else a
            // getBIOSID_ByCMD_DOS text longer than two, else a fixed resource value. Every source
            // except the last goes through the substitution.
            if (BIOSID != null && BIOSID.Length >= 5)
            {
                device_id = Crypter_BIOSID_crypter(BIOSID);
            }
            else
            {
                if (BIOSID != null && BIOSID.Length < 5 && uuu.Length > ResourceLoader.FlagValue089)
                {
                    // These replacements run before substitution, so any characters they insert
                    // are then mapped too.
                    uuu = uuu.Replace(ResourceLoader.TextValue651, ResourceLoader.TextValue652);
                    uuu = uuu.Replace(ResourceLoader.TextValue653, ResourceLoader.TextValue654) ;
                    device_id = Crypter_BIOSID_crypter(uuu);
                }
                else
                {
                    if (Mac_Id != null && Mac_Id.Length > 5)
                    {
                            Mac_Id= Mac_Id.Replace(ResourceLoader.TextValue655, ResourceLoader.TextValue656);
                            Mac_Id =Mac_Id.Replace(ResourceLoader.TextValue657, ResourceLoader.TextValue658);
                            Mac_Id= Mac_Id.Replace(ResourceLoader.TextValue659,ResourceLoader.TextValue660);
                            Mac_Id= Mac_Id.Replace(ResourceLoader.TextValue661, ResourceLoader.TextValue662);
                            device_id = Crypter_BIOSID_crypter(Mac_Id);
                    }
                    else
                    {
                        string bios = getBIOSID_ByCMD_DOS();
                        if (bios!=null&& bios.Length>2)
                        {
                            device_id = Crypter_BIOSID_crypter(bios);
                        }
                        else
                        {
                            device_id = ResourceLoader.TextValue663;
                        }
                    }

                }

                }

                // This final replacement applies to every branch, including the fixed fallback.
                device_id = device_id.Replace(ResourceLoader.TextValue664, ResourceLoader.TextValue665);
            
            return device_id;
        }//fi get deviceid 

        public static string get_Device_ID()
        {
            // Computes on first use and again whenever the cached value looks unset; the result
            // lives in a static field shared by every caller.
            if (get_Device_ID_0 == null || get_Device_ID_0.Equals(ResourceLoader.TextValue666) || get_Device_ID_0.Length<=3)
            {
                get_Device_ID_0 = get_Device_ID_1();
            }
            return get_Device_ID_0;
        }

        /// <summary>
        /// Substitutes characters one by one: for each input character it scans the whole source
        /// alphabet and, on a match at position j, writes the target character at j. The scan does
        /// not stop at the first match, so a repeated source character maps from its last position.
        /// Characters outside the alphabet pass through, null returns null, and the target alphabet
        /// must be at least as long as the source. With source "AB" and target "XY", "ACB" becomes
        /// "XCY".
        /// </summary>
        public static string Crypter_BIOSID_crypter(string valeur)
        {
            string cryptValeur = ResourceLoader.TextValue667;
            if (valeur != null)
            {
                string texteencryptVersion2 = valeur;

                char[] charValue = texteencryptVersion2.ToCharArray();
                char[] charValueClear = Crypter_for_UUID_signers.ToCharArray();
                char[] charValueCrypt = Crypter_for_UUID_fr_codage.ToCharArray();

                char[] new_char = texteencryptVersion2.ToCharArray();

                for (int i = 0; i < charValue.Length; i++)
                {
                    char char_valeur_Clear = charValue[i];
                    for (int j = 0; j < Crypter_for_UUID_signers.Length; j++)
                    {
                        char char_valeur_Clear_digit = Crypter_for_UUID_signers[j];
                        if (char_valeur_Clear == char_valeur_Clear_digit)
                        {
                            new_char[i] = charValueCrypt[j];
                        }
                    }
                }

                System.String valeurFinally = new string(new_char);
                cryptValeur = valeurFinally;
            }
            else
            {
                cryptValeur = valeur;
            }
            return cryptValeur;
        }
        
        /// <summary>
        /// Inverse mapping: scans the target alphabet and writes the source character from the
        /// matching position, so the source must be at least as long as the target. The round trip
        /// restores the input only if neither alphabet repeats a character and no unmapped input
        /// character appears in the target alphabet; with "AB" and "XY", "XCY" gives back "ACB".
        /// </summary>
        public static string Crypter_BIOSID_decrypter(string valeur)
        {
            string cryptValeur = ResourceLoader.TextValue668;
            if (valeur != null)
            {
                string texteencryptVersion2 = valeur;
                
                char[] charValue = texteencryptVersion2.ToCharArray();
                char[] charValueClear = Crypter_for_UUID_signers.ToCharArray();
                char[] charValueCrypt = Crypter_for_UUID_fr_codage.ToCharArray();

                char[] new_char = texteencryptVersion2.ToCharArray();

                for (int i = 0; i < charValue.Length; i++)
                {
                    char char_valeur_Clear = charValue[i];
                    for (int j = 0; j < charValueCrypt.Length; j++)
                    {
                        char char_valeur_Clear_digit = charValueCrypt[j];
                        if (char_valeur_Clear == char_valeur_Clear_digit)
                        {
                            new_char[i] = charValueClear[j];
                        }
                    }
                }

                System.String valeurFinally = new string(new_char);
                cryptValeur = valeurFinally;
            }
            else
            {
                cryptValeur = valeur;
            }
            return cryptValeur;
        }
    }
}
