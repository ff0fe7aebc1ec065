/*
 * Decodes a licence key into static limits: an evaluation flag, the maximum numbers of companies
 * and employees, and a start and end date. init decrypts the key and splits it on '.'. Fields 1 to
 * 4 fill the four limits in that order, and field 0 is not read. Until init runs, the field
 * initialisers below apply, with both counts at 0.
 */
using System;
using System.Globalization;

using Paie.model.crypter;

namespace Paie.statistics
{
    public class LicenseState
    {

        public static void init(String vlk)
        {
            // The key is decrypted before its length is tested below, so decryption runs even for
            // keys that are then rejected.
            String version_lourde_et_entreprise_clair_ = Crypter_L.decrypter(vlk);

            String[] v_lst_licence = version_lourde_et_entreprise_clair_.Split('.');

            // The evaluation branch is taken when the encrypted key has at most 25 characters,
            // when the decrypted text has no '.', or when LicenceChecker.IsLicenceValid() returns
            // false. That branch sets 9999 companies, 99999 employees, and the same dates as the
            // field initialisers.
            if (vlk.Length <= 25 || v_lst_licence.Length <= 1 || !LicenceChecker.IsLicenceValid())
            {
                isVersionEvaluation = true;
                nbrSocietes = 9999;
                nbrSalaries = 99999;
                date_debut_licence = new DateTime(2018, 01, 01);
                date_fin_licence = new DateTime(2028, 12, 31);
                return;
            }


            isVersionEvaluation = false;

            // Indexes above 4 are ignored. A key with fewer fields leaves the missing limits at
            // their earlier values, either the initialisers or those from a previous call.
            for (int i11 = 1; i11 < v_lst_licence.Length; i11++)
            {

                if (i11 == 1)
                {
                    // A field that is not a whole number keeps the ResourceLoader fallback count
                    // instead of failing.
                    long v_nbrSocietes = ResourceLoader.CountValue187;
                    try
                    {
                        v_nbrSocietes = long.Parse(v_lst_licence[i11]);
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }

                    // Zero or a negative count means unlimited and stores nbrLongIllimite. For
                    // example, "0" gives 99999999999, while "25" gives 25.
                    if (v_nbrSocietes <= 0)
                    {
                        nbrSocietes = nbrLongIllimite;
                    }
                    else
                    {
                        nbrSocietes = v_nbrSocietes;
                    }

                }
                else
                    if (i11 == 2)
                {
                    long v_nbrSalaries = ResourceLoader.CountValue188;
                    try
                    {
                        v_nbrSalaries = long.Parse(v_lst_licence[i11]);
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }

                    if (v_nbrSalaries <= 0)
                    {
                        nbrSalaries = nbrLongIllimite;
                    }
                    else
                    {
                        nbrSalaries = v_nbrSalaries;
                    }
                }
                else
                        if (i11 == 3)
                {
                    try
                    {
                        String v_date_debut_licence = v_lst_licence[i11] ?? "";
                        CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;

                        String format = "yyyyMMdd";

                        // The date must be exactly eight digits, year then month then day, parsed
                        // under the invariant culture. Anything else is caught and leaves the
                        // previous start date in place.
                        date_debut_licence = DateTime.ParseExact(v_date_debut_licence, format, provider);
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }
                }
                else
                            if (i11 == 4)
                {
                    try
                    {
                        String v_date_fin_licence = v_lst_licence[i11] ?? "";
                        CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;

                        String format = "yyyyMMdd";

                        // Parsed with the same rule as the start date. Nothing checks that the end
                        // date is not before the start date.
                        date_fin_licence = DateTime.ParseExact(v_date_fin_licence, format, provider);
                    }
                    catch (Exception e1)
                    {
                        e1.ToString();
                    }
                }
            }

        }


        public static long nbrSocietes = 0;
        public static long nbrSalaries = 0;

        /// <summary>
        /// Sentinel stored for a count of zero or less. It is larger than any int, so only the long
        /// fields can hold it.
        /// </summary>
        public const long nbrLongIllimite = 99999999999L;

        public static DateTime date_debut_licence = new DateTime(2018, 01, 01);
        public static DateTime date_fin_licence = new DateTime(2028, 12, 31);
        public static bool isVersionEvaluation = true;

    }
}
