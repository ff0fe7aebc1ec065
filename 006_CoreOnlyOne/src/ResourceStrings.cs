/*
 * Holds every text, column name, year and day used by the screening classes as static fields,
 * which only LoadResources fills, from the manifest resource named "0". Until it runs, string
 * fields are null and numeric fields are zero. LoadResources assigns the fields in the order they
 * are declared, group by group: the dated lookup, the reference lookup, the two category checks,
 * isrenv, and then the two table builders.
 */
using System.Reflection;

/// <summary>
/// The fields are plain internal statics, so any code in the assembly can overwrite them after
/// loading.
/// </summary>
internal static class ResourceStrings
{
    /// <summary>
    /// Used by ResolveNameForDate and LookupNameForDate: the null-input default, a replacement
    /// pair, the no-match result, the per-row sentinel, the column name and the comparison
    /// replacement pair.
    /// </summary>
    internal static string DefaultName;
    internal static string NameReplaceFrom;
    internal static string NameReplaceTo;
    internal static string DefaultDatedName;
    internal static string InitialDatedName;
    internal static string NameColumn;
    internal static string NameCompareFrom;
    internal static string NameCompareTo;
    /// <summary>
    /// Year of the January 1 fallback start date in LookupNameForDate. It must be 1 to 9999, or the
    /// DateTime constructor throws.
    /// </summary>
    internal static int ValidYearStart;
    /// <summary>
    /// Column whose text LookupNameForDate parses as a date.
    /// </summary>
    internal static string DateColumn2;
    internal static string FallbackName;
    /// <summary>
    /// Used by ResolveName and LookupName: the null-input default, the replacement pairs, the
    /// no-match result, the per-row sentinel and the column read from NameReferenceTable.
    /// </summary>
    internal static string DefaultCheckName;
    internal static string CheckReplaceFrom;
    internal static string CheckReplaceTo;
    internal static string EmptyResultName;
    internal static string InitialLookupName;
    internal static string LookupColumn;
    internal static string LookupReplaceFrom;
    internal static string LookupReplaceTo;
    internal static string LookupFallbackName;
    /// <summary>
    /// Used by ctrl_cimr: the null-input default, the replacement pair, and the category kept when
    /// no keyword matches.
    /// </summary>
    internal static string DefaultTextCheck;
    internal static string TextReplaceFrom;
    internal static string TextReplaceTo;
    internal static string DefaultCimrCategory;
    /// <summary>
    /// Keywords 1 to 6 select CimrCategory1, 7 and 8 select CimrCategory2, and 9 selects
    /// CimrCategory3, tested in that order.
    /// </summary>
    internal static string CimrKeyword1;
    internal static string CimrKeyword2;
    internal static string CimrKeyword3;
    internal static string CimrKeyword4;
    internal static string CimrKeyword5;
    internal static string CimrKeyword6;
    internal static string CimrCategory1;
    internal static string CimrKeyword7;
    internal static string CimrKeyword8;
    internal static string CimrCategory2;
    internal static string CimrKeyword9;
    internal static string CimrCategory3;
    /// <summary>
    /// ctrl_cimr returns true when the lowercased category contains any of these three names, each
    /// lowercased and trimmed.
    /// </summary>
    internal static string CimrExcludedName1;
    internal static string CimrExcludedName2;
    internal static string CimrExcludedName3;
    /// <summary>
    /// Used by ctrl_email_blt: the null-input default, the replacement pair, and the category kept
    /// when no keyword matches.
    /// </summary>
    internal static string DefaultEmailCheck;
    internal static string EmailReplaceFrom;
    internal static string EmailReplaceTo;
    internal static string DefaultEmailCategory;
    /// <summary>
    /// Keywords 1 to 6 map to EmailCategory1, 7 and 8 to EmailCategory2, 9 to 12 to EmailCategory3,
    /// and 13 to EmailCategory4.
    /// </summary>
    internal static string EmailKeyword1;
    internal static string EmailKeyword2;
    internal static string EmailKeyword3;
    internal static string EmailKeyword4;
    internal static string EmailKeyword5;
    internal static string EmailKeyword6;
    internal static string EmailCategory1;
    internal static string EmailKeyword7;
    internal static string EmailKeyword8;
    internal static string EmailCategory2;
    internal static string EmailKeyword9;
    internal static string EmailKeyword10;
    internal static string EmailKeyword11;
    internal static string EmailKeyword12;
    internal static string EmailCategory3;
    internal static string EmailKeyword13;
    internal static string EmailCategory4;
    /// <summary>
    /// ctrl_email_blt returns true when the category contains any of these four names, with both
    /// sides lowercased.
    /// </summary>
    internal static string EmailBlockedName1;
    internal static string EmailBlockedName2;
    internal static string EmailBlockedName3;
    internal static string EmailBlockedName4;
    /// <summary>
    /// isrenv replaces a null input with DefaultRenvCheck and returns true when the uppercased text
    /// contains any of the twelve keywords.
    /// </summary>
    internal static string DefaultRenvCheck;
    internal static string RenvKeyword1;
    internal static string RenvKeyword2;
    internal static string RenvKeyword3;
    internal static string RenvKeyword4;
    internal static string RenvKeyword5;
    internal static string RenvKeyword6;
    internal static string RenvKeyword7;
    internal static string RenvKeyword8;
    internal static string RenvKeyword9;
    internal static string RenvKeyword10;
    internal static string RenvKeyword11;
    internal static string RenvKeyword12;
    /// <summary>
    /// Column created by NameReferenceTable.BuildNameTable; AddReferenceName writes each value
    /// under ReferenceValueColumn.
    /// </summary>
    internal static string ReferenceIdColumn;
    /// <summary>
    /// These thirty values, plus ReferenceNameColumn in seventh place, become the rows of the
    /// reference table in load order.
    /// </summary>
    internal static string ReferenceName01;
    internal static string ReferenceName02;
    internal static string ReferenceName03;
    internal static string ReferenceName04;
    internal static string ReferenceName05;
    internal static string ReferenceName06;
    internal static string ReferenceNameColumn;
    internal static string ReferenceName07;
    internal static string ReferenceName08;
    internal static string ReferenceName09;
    internal static string ReferenceName10;
    internal static string ReferenceName11;
    internal static string ReferenceName12;
    internal static string ReferenceName13;
    internal static string ReferenceName14;
    internal static string ReferenceName15;
    internal static string ReferenceName16;
    internal static string ReferenceName17;
    internal static string ReferenceName18;
    internal static string ReferenceName19;
    internal static string ReferenceName20;
    internal static string ReferenceName21;
    internal static string ReferenceName22;
    internal static string ReferenceName23;
    internal static string ReferenceName24;
    internal static string ReferenceName25;
    internal static string ReferenceName26;
    internal static string ReferenceName27;
    internal static string ReferenceName28;
    internal static string ReferenceName29;
    internal static string ReferenceName30;
    /// <summary>
    /// The null-name default, the target column, the null-value default and the replacement pair
    /// used by AddReferenceName.
    /// </summary>
    internal static string DefaultReferenceName;
    internal static string ReferenceValueColumn;
    internal static string DefaultReferenceValue;
    internal static string ReferenceReplaceFrom;
    internal static string ReferenceReplaceTo;
    /// <summary>
    /// Column names that DatedNameTable.BuildDatedNameTable creates for the name text and for the
    /// DateTime value.
    /// </summary>
    internal static string DatedNameColumn;
    internal static string DateColumn;
    /// <summary>
    /// Each rule has a name, a year and a day. BuildDatedNameTable always uses month 4, so the day
    /// must be 1 to 30 and the year 1 to 9999.
    /// </summary>
    internal static string RuleName1;
    internal static int RuleYear1;
    /// <summary>
    /// An sbyte widens implicitly to the int DateTime parameter. Values from -128 to 127 fit the
    /// field, but only 1 to 30 form a valid day in month 4.
    /// </summary>
    internal static sbyte RuleDay1;
    internal static string RuleName2;
    internal static int RuleYear2;
    internal static sbyte RuleDay2;
    internal static string RuleName3;
    internal static int RuleYear3;
    internal static sbyte RuleDay3;
    /// <summary>
    /// The null-name default, the name and date target columns, the null-value default and the
    /// replacement pair used by DatedNameTable.AddDatedName.
    /// </summary>
    internal static string DefaultRuleName;
    internal static string RuleNameColumn;
    internal static string DefaultRuleValue;
    internal static string RuleReplaceFrom;
    internal static string RuleReplaceTo;
    internal static string RuleDateColumn;

    /// <summary>
    /// Creates one ResourceReader and assigns every field from it in declaration order. Nothing
    /// prevents a second call, which creates a new reader and assigns all the fields again.
    /// </summary>
    internal static void LoadResources()
    {
        // GetManifestResourceStream looks up the exact name "0" in the running assembly and
        // returns null when it is absent. Its result goes through RijndaelDecryptor.bx before the
        // reader is built.
        ResourceReader entry = new ResourceReader(RijndaelDecryptor.bx(Assembly.GetExecutingAssembly().GetManifestResourceStream("0")));
        DefaultName = entry.br();
        NameReplaceFrom = entry.br();
        NameReplaceTo = entry.br();
        DefaultDatedName = entry.br();
        InitialDatedName = entry.br();
        NameColumn = entry.br();
        NameCompareFrom = entry.br();
        NameCompareTo = entry.br();
        ValidYearStart = entry.bt();
        DateColumn2 = entry.br();
        FallbackName = entry.br();
        DefaultCheckName = entry.br();
        CheckReplaceFrom = entry.br();
        CheckReplaceTo = entry.br();
        EmptyResultName = entry.br();
        InitialLookupName = entry.br();
        LookupColumn = entry.br();
        LookupReplaceFrom = entry.br();
        LookupReplaceTo = entry.br();
        LookupFallbackName = entry.br();
        DefaultTextCheck = entry.br();
        TextReplaceFrom = entry.br();
        TextReplaceTo = entry.br();
        DefaultCimrCategory = entry.br();
        CimrKeyword1 = entry.br();
        CimrKeyword2 = entry.br();
        CimrKeyword3 = entry.br();
        CimrKeyword4 = entry.br();
        CimrKeyword5 = entry.br();
        CimrKeyword6 = entry.br();
        CimrCategory1 = entry.br();
        CimrKeyword7 = entry.br();
        CimrKeyword8 = entry.br();
        CimrCategory2 = entry.br();
        CimrKeyword9 = entry.br();
        CimrCategory3 = entry.br();
        CimrExcludedName1 = entry.br();
        CimrExcludedName2 = entry.br();
        CimrExcludedName3 = entry.br();
        DefaultEmailCheck = entry.br();
        EmailReplaceFrom = entry.br();
        EmailReplaceTo = entry.br();
        DefaultEmailCategory = entry.br();
        EmailKeyword1 = entry.br();
        EmailKeyword2 = entry.br();
        EmailKeyword3 = entry.br();
        EmailKeyword4 = entry.br();
        EmailKeyword5 = entry.br();
        EmailKeyword6 = entry.br();
        EmailCategory1 = entry.br();
        EmailKeyword7 = entry.br();
        EmailKeyword8 = entry.br();
        EmailCategory2 = entry.br();
        EmailKeyword9 = entry.br();
        EmailKeyword10 = entry.br();
        EmailKeyword11 = entry.br();
        EmailKeyword12 = entry.br();
        EmailCategory3 = entry.br();
        EmailKeyword13 = entry.br();
        EmailCategory4 = entry.br();
        EmailBlockedName1 = entry.br();
        EmailBlockedName2 = entry.br();
        EmailBlockedName3 = entry.br();
        EmailBlockedName4 = entry.br();
        DefaultRenvCheck = entry.br();
        RenvKeyword1 = entry.br();
        RenvKeyword2 = entry.br();
        RenvKeyword3 = entry.br();
        RenvKeyword4 = entry.br();
        RenvKeyword5 = entry.br();
        RenvKeyword6 = entry.br();
        RenvKeyword7 = entry.br();
        RenvKeyword8 = entry.br();
        RenvKeyword9 = entry.br();
        RenvKeyword10 = entry.br();
        RenvKeyword11 = entry.br();
        RenvKeyword12 = entry.br();
        ReferenceIdColumn = entry.br();
        ReferenceName01 = entry.br();
        ReferenceName02 = entry.br();
        ReferenceName03 = entry.br();
        ReferenceName04 = entry.br();
        ReferenceName05 = entry.br();
        ReferenceName06 = entry.br();
        ReferenceNameColumn = entry.br();
        ReferenceName07 = entry.br();
        ReferenceName08 = entry.br();
        ReferenceName09 = entry.br();
        ReferenceName10 = entry.br();
        ReferenceName11 = entry.br();
        ReferenceName12 = entry.br();
        ReferenceName13 = entry.br();
        ReferenceName14 = entry.br();
        ReferenceName15 = entry.br();
        ReferenceName16 = entry.br();
        ReferenceName17 = entry.br();
        ReferenceName18 = entry.br();
        ReferenceName19 = entry.br();
        ReferenceName20 = entry.br();
        ReferenceName21 = entry.br();
        ReferenceName22 = entry.br();
        ReferenceName23 = entry.br();
        ReferenceName24 = entry.br();
        ReferenceName25 = entry.br();
        ReferenceName26 = entry.br();
        ReferenceName27 = entry.br();
        ReferenceName28 = entry.br();
        ReferenceName29 = entry.br();
        ReferenceName30 = entry.br();
        DefaultReferenceName = entry.br();
        ReferenceValueColumn = entry.br();
        DefaultReferenceValue = entry.br();
        ReferenceReplaceFrom = entry.br();
        ReferenceReplaceTo = entry.br();
        DatedNameColumn = entry.br();
        DateColumn = entry.br();
        RuleName1 = entry.br();
        // One name, one year and one day for each of the three rules that BuildDatedNameTable
        // adds, always read in that order.
        RuleYear1 = entry.bt();
        RuleDay1 = entry.bs();
        RuleName2 = entry.br();
        RuleYear2 = entry.bt();
        RuleDay2 = entry.bs();
        RuleName3 = entry.br();
        RuleYear3 = entry.bt();
        RuleDay3 = entry.bs();
        DefaultRuleName = entry.br();
        RuleNameColumn = entry.br();
        DefaultRuleValue = entry.br();
        RuleReplaceFrom = entry.br();
        RuleReplaceTo = entry.br();
        RuleDateColumn = entry.br();
    }
}
