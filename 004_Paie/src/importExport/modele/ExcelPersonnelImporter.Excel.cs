/*
 * Part of the personnel importer that holds per-instance DAO objects, state flags and default
 * names, plus Excel helpers kept in static fields shared by every instance. ValidateRow runs a
 * grade check and then a site check through j4 on one data row, keeps at most one failure message
 * and shows it in a warning dialog with the row's sheet line. AttachOrCreateExcel reuses a running
 * Excel through COM or starts one, then writes into the first cell. ClearExcelReferences only
 * nulls the static Excel fields, and the sheet-reading and template-writing entry points throw
 * NotSupportedException.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace Paie.importExport.modele
{
    internal partial class ExcelPersonnelImporter
    {
        private Paie.importExport.dao.ImportExportDao importDao = new Paie.importExport.dao.ImportExportDao();
        private Paie.personnel.dao.PersonnelDao2 personnelDao = new Paie.personnel.dao.PersonnelDao2();

        internal bool IsWorkbookOpen = false;
        internal bool IsSheetReady = false;
        internal bool IsCellFilled = false;
        internal bool IsRowSkipped = false;
        internal bool IsExportDone = false;
        internal bool FlagA = false;
        internal bool FlagB = false;
        internal bool FlagC = false;
        internal bool FlagD = false;
        internal bool FlagE = false;
        internal bool FlagF = false;
        internal bool FlagG = false;
        internal bool FlagH = false;
        internal bool FlagI = false;
        internal bool FlagJ = false;
        internal bool FlagK = false;
        internal bool FlagL = false;
        internal bool FlagM = false;
        internal bool FlagN = false;
        internal bool FlagO = false;
        internal bool FlagP = false;
        internal bool FlagQ = false;
        /// <summary>
        /// Default sheet and file names come from UiConstants, and each importer can change its own
        /// copy.
        /// </summary>
        internal string DefaultSheetName = UiConstants.r05;
        internal string DefaultFileName = UiConstants.s05;
        /// <summary>
        /// The counter starts at 1, not 0.
        /// </summary>
        internal int ProgressCount = 1;


        /// <summary>
        /// Returns true for a null row; returns false whenever an exception is thrown during the checks.
        /// </summary>
        private bool ValidateRow(System.Data.DataRow row, int lineNumber)
        {
            bool isValid = true;
            // The message starts at a sentinel value, and each check below may replace it only
            // while it still compares equal to the expected value.
            string message = UiConstants.VZ4;
            if (row != null)
            {
                try
                {
                    string gradeResult = Paie.paie.controle.j4.idy(System.Convert.ToString(row[UiConstants.WZ4]));
                    // Both strings pass through getString_toCompare before comparing, so the test
                    // uses the normalized form and not the raw text.
                    if (Paie.Outils.Fonctions_String.getString_toCompare(message).Equals(UiConstants.XZ4) == true && Paie.Outils.Fonctions_String.getString_toCompare(gradeResult).Equals(UiConstants.YZ4) == false)
                    {
                        message = gradeResult;
                    }

                    string siteResult = Paie.paie.controle.j4.idx(System.Convert.ToString(row[UiConstants.ZZ4]), System.Convert.ToString(row[UiConstants.mtu]));
                    // The grade check runs first, so a message it set changes the first comparison
                    // here and decides whether the site result may replace it.
                    if (Paie.Outils.Fonctions_String.getString_toCompare(message).Equals(UiConstants.mtv) == true && Paie.Outils.Fonctions_String.getString_toCompare(siteResult).Equals(UiConstants.mtw) == false)
                    {
                        message = siteResult;
                    }

                    // Any message that no longer matches mtx marks the row invalid, whichever
                    // check produced it.
                    if (Paie.Outils.Fonctions_String.getString_toCompare(message).Equals(UiConstants.mtx) == false)
                    {
                        isValid = false;
                        // The displayed line number is lineNumber plus 4, appended after
                        // UiConstants.mty; for lineNumber 7 the text shows "11".
                        message = message + UiConstants.mty + (lineNumber + 4) + UiConstants.mtz + row[UiConstants.mua] + UiConstants.mub + row[UiConstants.muc];
                        Paie.Outils.Fonctions_Dialogues.display_msg_Attention(message);
                    }
                }
                catch (Exception) { isValid = false; }
            }
            return isValid;
        }

        /// <summary>
        /// Static, so one call resets the references for every importer instance. Each group is
        /// nulled in its own try block.
        /// </summary>
        internal static void ClearExcelReferences()
        {
            try
            {
                ActiveExcelObject = null;
                ExcelWorkbookObject = null;
                ExcelWorksheetObject = null;
            }
            catch (Exception) { }
            try
            {
                ExcelApplication = null;
                ExcelWorkbook = null;
                ExcelWorksheet = null;
            }
            catch (Exception ex) { }
        }

        internal void AttachOrCreateExcel()
        {
            dynamic excelApp = null;
            try
            {
                // Looks for an Excel instance already running under the ProgID in mud.
                excelApp = System.Runtime.InteropServices.Marshal.GetActiveObject(UiConstants.mud);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                uint hr = (uint)ex.ErrorCode;
                // The HRESULT is compared as a signed int. Only the two listed codes count as "no
                // running instance" and leave excelApp null, so a new instance is created below.
                // Any other COM code is rethrown, and non-COM exceptions are not caught here.
                if ((int)hr == UiConstants.a05 || (int)hr == UiConstants.b05)
                {
                }
                else
                {
                    throw;
                }
            }
            if (null == excelApp)
            {    
                excelApp = System.Activator.CreateInstance(System.Type.GetTypeFromProgID(UiConstants.e05));
            }
            if (null == excelApp)
            {
                // Only writes a console message when no instance could be obtained; nothing is
                // thrown.
                System.Console.Write(UiConstants.h05);
            }
            else
            {
                    excelApp.Visible = true;
                    // Uses late binding through dynamic. It reuses the active workbook, or adds
                    // one when none is open, and does not store any of these objects in the static
                    // fields.
                    dynamic workbook = excelApp.ActiveWorkbook ?? excelApp.Workbooks.Add();
                    dynamic sheet = workbook.ActiveSheet;
                    dynamic cell = sheet.Cells[1, 1];
                    cell.Value = UiConstants.q05;
            }
        }

        // --------------------------------------------------------
        // Variables
        // --------------------------------------------------------
        private static object ActiveExcelObject = null;
        private static object ExcelWorkbookObject = null;
        private static object ExcelWorksheetObject = null;
        /// <summary>
        /// Typed interop references kept next to the object-typed ones above; ClearExcelReferences
        /// nulls both sets.
        /// </summary>
        private static Microsoft.Office.Interop.Excel.Application ExcelApplication = null;
        private static Microsoft.Office.Interop.Excel.Workbook ExcelWorkbook = null;
        private static Microsoft.Office.Interop.Excel.Worksheet ExcelWorksheet = null;

        /// <summary>Reads the personnel sheet; its layout is not part of the sources, so it refuses.</summary>
        internal System.Data.DataTable ReadSheet(string path)
        {
            // Every call throws, and the exception message names the class and method so callers
            // can report which entry point refused.
            throw new System.NotSupportedException("ExcelPersonnelImporter.ReadSheet");
        }

        /// <summary>Writes the personnel import template; its layout is not part of the sources, so it refuses.</summary>
        internal void WriteTemplate()
        {
            throw new System.NotSupportedException("ExcelPersonnelImporter.WriteTemplate");
        }
    }
}
