/*
 * Screens personnel strings in two ways. Two lookups normalize an input and return the first equal
 * entry from a table built fresh on each call; the dated lookup also needs the given date to be
 * strictly after that row's date. Three checks classify text by substring keywords and return a
 * boolean, and isrenv is both public and the last test in the two category checks. Every constant
 * comes from ResourceStrings, so LoadResources must have run first; until then the fields are null
 * and the normalizing calls throw.
 */
using System;
using System.Linq;
using System.Data;

namespace Paie.CoreOnlyOne.Screening
{
    public class GestPersonnel
    {
        /// <summary>
        /// The body is empty, so a call has no effect whatever the arguments.
        /// </summary>
        public static void ReservedPlaceholder(string value, int code, Int64 number, string text)
        {
        }

        /// <summary>
        /// Renvoie l'entrée de la table datée égale à la chaîne en entrée, si la date est postérieure à sa date de début.
        /// </summary>
        /// <param name="strforgeo"></param>
        /// <param name="dtedtnaiss"></param>
        /// <returns></returns>
        public static string ResolveNameForDate(string strforgeo, System.DateTime dtedtnaiss)
        {
            // A null input is replaced by DefaultName. Trimming, replacing and uppercasing bring
            // the input into the uppercase form of the table entries, so Equals can match them
            // exactly.
            strforgeo = (strforgeo ?? ResourceStrings.DefaultName).Trim().Replace(ResourceStrings.NameReplaceFrom, ResourceStrings.NameReplaceTo).ToUpper();
            return LookupNameForDate(strforgeo, dtedtnaiss);
        }

        private static string LookupNameForDate(string strforgeo, System.DateTime dtedtnaiss)
        {
            // The table is rebuilt on every call, so no state carries over between calls.
            DataTable datedTable = DatedNameTable.GetDatedNameTable();
            // Returned unchanged when the table is empty, or when no row both equals the name and
            // has a start date strictly before the given date.
            string strreturn = ResourceStrings.DefaultDatedName;
            string varentry;
            int varint;
            DateTime tmpDate1;
            if ((datedTable != null) && (datedTable.Rows.Count > 0))
            {
                for (varint = 0; varint < datedTable.Rows.Count; varint++)
                {
                    // Reset for each row, so a failed read below leaves this sentinel instead of
                    // the previous row's value.
                    varentry = ResourceStrings.InitialDatedName;
                    try
                    {
                        // string.Concat turns a DBNull cell into an empty string. A missing column
                        // throws, and the exception is caught here.
                        varentry = string.Concat(datedTable.Rows[varint][ResourceStrings.NameColumn]).Trim().Replace(ResourceStrings.NameCompareFrom, ResourceStrings.NameCompareTo).ToUpper();
                    }
                    catch (Exception)
                    {
                    }
                    // Entries shorter than two characters never match, even when the input equals
                    // them.
                    if (((varentry.Length < 2) || (!(varentry.Equals(strforgeo)))))
                    {
                        continue;
                    }
                    // Fallback start date of January 1 of ValidYearStart, kept when the cell
                    // cannot be parsed. This line is outside any try, so a year outside 1 to 9999
                    // throws to the caller.
                    tmpDate1 = new DateTime(ResourceStrings.ValidYearStart, 1, 1);
                    try
                    {
                        // Parses the cell's text using the current culture.
                        tmpDate1 = DateTime.Parse(string.Concat(datedTable.Rows[varint][ResourceStrings.DateColumn2]).Trim());
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The comparison is strictly later. When the input equals the row's start
                        // date exactly, Compare gives 0, the row is skipped and the scan goes on
                        // to later rows with the same name.
                        if ((DateTime.Compare(dtedtnaiss, tmpDate1)) > (0))
                        {
                            // The first qualifying row in table order wins. The normalized table
                            // entry is returned, not the caller's raw input.
                            strreturn = varentry ?? ResourceStrings.FallbackName;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return strreturn;
        }

        /// <summary>
        /// Renvoie l'entrée de la table de référence égale à la chaîne en entrée.
        /// </summary>
        /// <param name="strorigineimmi"></param>
        /// <returns></returns>
        public static string ResolveName(string strorigineimmi)
        {
            // A null input becomes DefaultCheckName before the same trim, replace and uppercase
            // steps that are applied to the table entries.
            strorigineimmi = (strorigineimmi ?? ResourceStrings.DefaultCheckName).Trim().Replace(ResourceStrings.CheckReplaceFrom, ResourceStrings.CheckReplaceTo).ToUpper();
            return LookupName(strorigineimmi);
        }

        private static string LookupName(string strorigineimmi)
        {
            // Rebuilt from NameReferenceTable on each call; only the first row equal to the
            // normalized input is used.
            DataTable nameTable = NameReferenceTable.GetNameTable();
            // Result when nothing matches, including when the table is empty.
            string strreturn = ResourceStrings.EmptyResultName;
            string varentry;
            int varint;
            if ((nameTable != null) && (nameTable.Rows.Count > 0))
            {
                for (varint = 0; varint < nameTable.Rows.Count; varint++)
                {
                    // Reset for each row, so an unreadable cell yields the sentinel rather than
                    // the previous entry.
                    varentry = ResourceStrings.InitialLookupName;
                    try
                    {
                        varentry = string.Concat(nameTable.Rows[varint][ResourceStrings.LookupColumn]).Trim().Replace(ResourceStrings.LookupReplaceFrom, ResourceStrings.LookupReplaceTo).ToUpper();
                    }
                    catch (Exception)
                    {
                    }
                    // Same two-character minimum as in the dated lookup.
                    if (((varentry.Length < 2) || (!(varentry.Equals(strorigineimmi)))))
                    {
                        continue;
                    }
                    strreturn = varentry ?? ResourceStrings.LookupFallbackName;
                    break;
                }
            }
            return strreturn;
        }

        /// <summary>
        /// Renvoie true si la catégorie déduite de la chaîne en entrée contient l'une des valeurs attendues, ou si isrenv la reconnaît.
        /// </summary>
        /// <param name="strforgeo"></param>
        /// <returns></returns>
        public static bool ctrl_cimr(string strforgeo)
        {
            // Normalizes the text the same way as the lookups. This uppercase form is also what
            // isrenv receives.
            strforgeo = (strforgeo ?? ResourceStrings.DefaultTextCheck).Trim().Replace(ResourceStrings.TextReplaceFrom, ResourceStrings.TextReplaceTo).ToUpper();
            bool result = false; //valeur de retour
            string category = ResourceStrings.DefaultCimrCategory;
            // Branches are tested in order and the first hit sets the category. For example, a
            // text holding both CimrKeyword1 and CimrKeyword9 gets CimrCategory1.
            if (strforgeo.Contains(ResourceStrings.CimrKeyword1) || strforgeo.Contains(ResourceStrings.CimrKeyword2) ||
                strforgeo.Contains(ResourceStrings.CimrKeyword3) || strforgeo.Contains(ResourceStrings.CimrKeyword4) ||
                strforgeo.Contains(ResourceStrings.CimrKeyword5) || strforgeo.Contains(ResourceStrings.CimrKeyword6))
            {
                category = ResourceStrings.CimrCategory1;
            }
            else if (strforgeo.Contains(ResourceStrings.CimrKeyword7) || strforgeo.Contains(ResourceStrings.CimrKeyword8))
            {
                category = ResourceStrings.CimrCategory2;
            }
            else if (strforgeo.Contains(ResourceStrings.CimrKeyword9))
            {
                category = ResourceStrings.CimrCategory3;
            }
            // Lowercased so the category can be compared with the lowercased excluded names.
            category = (category).ToLower().Trim();
            // isrenv is evaluated only when the category contains none of the excluded names,
            // because || stops at the first true operand.
            if ((category.Contains(ResourceStrings.CimrExcludedName1.ToLower().Trim())) ||
                (category.Contains(ResourceStrings.CimrExcludedName2.ToLower().Trim())) ||
                (category.Contains(ResourceStrings.CimrExcludedName3.ToLower().Trim())) ||
                (isrenv(strforgeo)))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Renvoie true si la catégorie déduite de l'adresse éléctronique en entrée contient l'un des noms recherchés, ou si isrenv la reconnaît.
        /// </summary>
        /// <param name="strfurlad"></param>
        /// <returns></returns>
        public static bool ctrl_email_blt(string strfurlad)
        {
            // Same normalization as ctrl_cimr, using the email-specific default and replacement
            // strings.
            strfurlad = (strfurlad ?? ResourceStrings.DefaultEmailCheck).Trim().Replace(ResourceStrings.EmailReplaceFrom, ResourceStrings.EmailReplaceTo).ToUpper();
            bool result = false; //valeur de retour
            string category = ResourceStrings.DefaultEmailCategory;
            // Four keyword groups are tried in order and the first hit decides the category. If
            // none hits, DefaultEmailCategory stays.
            if (strfurlad.Contains(ResourceStrings.EmailKeyword1) || strfurlad.Contains(ResourceStrings.EmailKeyword2) ||
                strfurlad.Contains(ResourceStrings.EmailKeyword3) || strfurlad.Contains(ResourceStrings.EmailKeyword4) ||
                strfurlad.Contains(ResourceStrings.EmailKeyword5) || strfurlad.Contains(ResourceStrings.EmailKeyword6))
            {
                category = ResourceStrings.EmailCategory1;
            }
            else if (strfurlad.Contains(ResourceStrings.EmailKeyword7) || strfurlad.Contains(ResourceStrings.EmailKeyword8))
            {
                category = ResourceStrings.EmailCategory2;
            }
            else if (strfurlad.Contains(ResourceStrings.EmailKeyword9) || strfurlad.Contains(ResourceStrings.EmailKeyword10) ||
                     strfurlad.Contains(ResourceStrings.EmailKeyword11) || strfurlad.Contains(ResourceStrings.EmailKeyword12))
            {
                category = ResourceStrings.EmailCategory3;
            }
            else if (strfurlad.Contains(ResourceStrings.EmailKeyword13))
            {
                category = ResourceStrings.EmailCategory4;
            }
            category =
                (category).ToLower()
                    .Trim();
            // True when the lowercased category contains any of the four blocked names, or,
            // failing that, when isrenv finds a keyword in the normalized address.
            if
            (((category.Contains(ResourceStrings.EmailBlockedName1.ToLower().Trim()))) || ((category.Contains(ResourceStrings.EmailBlockedName2.ToLower().Trim()))) || ((category.Contains(ResourceStrings.EmailBlockedName3.ToLower().Trim()))) ||
             ((category.Contains(ResourceStrings.EmailBlockedName4.ToLower().Trim()))) || (isrenv(strfurlad)))

            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Renvoie true si la chaîne en entrée contient l'un des mots clés RE.
        /// </summary>
        /// <param name="strforgeo"></param>
        /// <returns></returns>
        public static bool isrenv(string strforgeo)
        {
            // Only trims and uppercases, with no replacement step, so text already normalized by
            // the callers passes through unchanged.
            strforgeo = (strforgeo ?? ResourceStrings.DefaultRenvCheck).Trim().ToUpper();
            var result = false; //valeur à retourner
            // Every branch sets true, so the chain amounts to testing whether any of the twelve
            // keywords occurs. The order only decides which test ends the search.
            if (strforgeo.Contains(ResourceStrings.RenvKeyword1))
            {
                result = true;
            }
            else if (strforgeo.Contains(ResourceStrings.RenvKeyword2) || strforgeo.Contains(ResourceStrings.RenvKeyword3))
            {
                result = true;
            }
            else if (strforgeo.Contains(ResourceStrings.RenvKeyword4) || strforgeo.Contains(ResourceStrings.RenvKeyword5))
            {
                result = true;
            }
            else if (strforgeo.Contains(ResourceStrings.RenvKeyword6) || strforgeo.Contains(ResourceStrings.RenvKeyword7))
            {
                result = true;
            }
            else if (strforgeo.Contains(ResourceStrings.RenvKeyword8) || strforgeo.Contains(ResourceStrings.RenvKeyword9))
            {
                result = true;
            }
            else if (strforgeo.Contains(ResourceStrings.RenvKeyword10) || strforgeo.Contains(ResourceStrings.RenvKeyword11))
            {
                result = true;
            }
            else if (strforgeo.Contains(ResourceStrings.RenvKeyword12))
            {
                result = true;
            }
            return result;
        }
    }
}
