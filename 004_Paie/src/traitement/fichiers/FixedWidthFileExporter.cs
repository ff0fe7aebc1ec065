/*
 * Exports payroll records as a fixed-width text file. ExportRecords reads record and header data
 * through PayrollDataAccess and builds an array of lines: one header line, one line per record,
 * and a footer with the record count and amount total. When its status message matches a constant,
 * it asks for a path with a save dialog and passes the lines to WriteExportFile. WriteExportFile
 * writes the file, calls ExecutePayrollUpdate with the selection and the new sequence number, and
 * shows a success message. FormatFixedField is a standalone trim, cut and pad helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Paie.Outils;

using System.Windows.Forms;

namespace Paie.traitement.fichiers
{
    internal class FixedWidthFileExporter
    {
        private Paie.traitement.dao.PayrollDataAccess dataAccess = new Paie.traitement.dao.PayrollDataAccess();
        /// <summary>
        /// These tables are loaded by ExportRecords and remain on the instance after each run.
        /// </summary>
        private DataTable recordsTable;
        private DataTable periodTable;
        private DataTable headerTable;
        private bool processing = false;
        /// <summary>
        /// Set to true only when the final message equals Sk5 and the dialog was not cancelled.
        /// ExportRecords never sets it back to false at the start, so if a run throws, the previous
        /// value remains.
        /// </summary>
        internal bool Succeeded = false;
        internal void ResetLocals(int value)
        {
        }
        internal void ExportRecords(Dictionary<int, int> selection, Dictionary<int, int> filters)
        {
            try
            {
                bool cancelled = false;
                string message = global::UiConstants.wj5;
                string header = global::UiConstants.xj5;
                // Only the first table of each data set is used. The header data is fetched with
                // the selection alone, without the filters.
                recordsTable = dataAccess.GetPayrollDataSet(selection, filters).Tables[0];
                headerTable = dataAccess.GetMonthlyDataSet(selection).Tables[0];
                // The array holds exactly the header, one line per record, and the footer. For
                // example, 3 records give 5 lines, so adding another line type means changing this
                // size.
                int lineCount = 1 + recordsTable.Rows.Count + 1;
                int lineIndex = 0;
                string[] lines = new string[lineCount];
                string headerLine = global::UiConstants.zj5;
                double total = global::UiConstants.Bj5;
                string reference = global::UiConstants.Cj5;
                string month = global::UiConstants.Dj5;
                string year = global::UiConstants.Ej5;
                int sequence = 0;
                // Without header rows, the header line, month and year keep their constant
                // defaults and the sequence stays 0.
                if (headerTable != null && headerTable.Rows.Count > 0)
                {
                    int lastSequence = 0;
                    try
                    {
                        // The last sequence number is read from the first header row. If it does
                        // not parse as an int, the exception is swallowed and counting starts from
                        // 0, so the new sequence is 1.
                        lastSequence = int.Parse(string.Concat(headerTable.Rows[0][global::UiConstants.Fj5]));
                    }
                    catch (Exception)
                    {
                    }
                    sequence = lastSequence + 1;
                    string issuer = string.Concat(headerTable.Rows[0][global::UiConstants.Hj5]);
                    // The issuer is padded to Ij5 characters, then cut to Lj5 characters when it
                    // is longer than Kj5.
                    issuer = issuer.PadRight(global::UiConstants.Ij5, (char)global::UiConstants.Jj5);
                    if (issuer.Length > global::UiConstants.Kj5)
                    {
                        issuer = issuer.Substring(0, global::UiConstants.Lj5);
                    }
                    // Unlike the issuer, the name is trimmed and has Oj5 replaced by Pj5 before
                    // being padded and cut.
                    string issuerName = string.Concat(headerTable.Rows[0][global::UiConstants.Nj5]).Trim().Replace(global::UiConstants.Oj5, global::UiConstants.Pj5);
                    issuerName = issuerName.PadRight((int)global::UiConstants.Qj5, (char)global::UiConstants.Rj5);
                    if (issuerName.Length > global::UiConstants.Sj5)
                    {
                        issuerName = issuerName.Substring(0, (int)global::UiConstants.Tj5);
                    }
                    header = string.Concat(global::UiConstants.Uj5, issuer, issuerName, global::UiConstants.Vj5);
                    reference = string.Concat(headerTable.Rows[0][global::UiConstants.Wj5]);
                    month = string.Concat(headerTable.Rows[0][global::UiConstants.Xj5]);
                    year = string.Concat(headerTable.Rows[0][global::UiConstants.Yj5]);
                    headerLine = header ?? global::UiConstants.Zj5;
                }
                lines[lineIndex] = headerLine;
                lineIndex++;
                int recordCount = recordsTable.Rows.Count;
                // Each record line is built in this order: account, a separator, full name,
                // amount, another separator, period label and current date-time. This order is the
                // file's layout.
                for (int index = 0; index < recordsTable.Rows.Count; index++)
                {
                    DataRow row = recordsTable.Rows[index];
                    string line = global::UiConstants.nbm;
                    string account = string.Concat(row[global::UiConstants.nbn]).Trim().Replace(global::UiConstants.nbo, global::UiConstants.nbp);
                    account = account.PadRight((int)global::UiConstants.nbq, (char)global::UiConstants.nbr);
                    if (account.Length > global::UiConstants.nbs)
                    {
                        account = account.Substring(0, (int)global::UiConstants.nbt);
                    }
                    line += account;
                    line += global::UiConstants.nbu;
                    // The full name joins columns ak5 and ck5 with bk5 between them, and is
                    // trimmed before padding.
                    string fullName = string.Concat(row[global::UiConstants.ak5], (object)global::UiConstants.bk5, row[global::UiConstants.ck5]).Trim();
                    fullName = fullName.PadRight(global::UiConstants.dk5, (char)global::UiConstants.ek5);
                    if (fullName.Length > global::UiConstants.fk5)
                    {
                        fullName = fullName.Substring(0, global::UiConstants.gk5);
                    }
                    line += fullName;
                    // The amount written to the file comes from column hk5, but the value added to
                    // the total is parsed from column jk5. If parsing fails, the exception is
                    // swallowed and ik5 is added instead.
                    string amountText = string.Concat(row[global::UiConstants.hk5]);
                    double amount = global::UiConstants.ik5;
                    try
                    {
                        amount = double.Parse(string.Concat(row[global::UiConstants.jk5]));
                    }
                    catch (Exception)
                    {
                    }
                    total += amount;
                    // Amounts are left-padded, so they line up on the right, while the text fields
                    // are right-padded.
                    string paddedAmount = amountText.PadLeft((int)global::UiConstants.lk5, (char)global::UiConstants.mk5);
                    if (paddedAmount.Length > global::UiConstants.nk5)
                    {
                        paddedAmount = paddedAmount.Substring(0, (int)global::UiConstants.ok5);
                    }
                    line += paddedAmount;
                    line += global::UiConstants.pk5;
                    // The label uses the month and year from the header data, so every record line
                    // carries the same period. The month is left-padded to two characters.
                    string label = string.Concat(global::UiConstants.rk5, month.PadLeft(2, (char)global::UiConstants.sk5), global::UiConstants.tk5, year);
                    label = label.PadRight((int)global::UiConstants.uk5, (char)global::UiConstants.vk5);
                    if (label.Length > global::UiConstants.wk5)
                    {
                        label = label.Substring(0, (int)global::UiConstants.xk5);
                    }
                    line += label;
                    // DateTime.Now is read separately for each line.
                    line += DateTime.Now.ToString(global::UiConstants.yk5);
                    lines[lineIndex] = line;
                    lineIndex++;
                }
                // The total uses default double-to-text formatting, is left-padded, and is cut to
                // its first six characters when longer than Ck5.
                string totalText = string.Concat(total).PadLeft((int)global::UiConstants.Ak5, (char)global::UiConstants.Bk5);
                if (totalText.Length > global::UiConstants.Ck5)
                {
                    totalText = totalText.Substring(0, 6);
                }
                // The record count is padded and cut to exactly six characters. For example, 42
                // records give four Dk5 characters followed by 42.
                string countText = string.Concat(recordCount).PadLeft(6, (char)global::UiConstants.Dk5);
                if (countText.Length > 6)
                {
                    countText = countText.Substring(0, 6);
                }
                string footerLine = string.Concat(global::UiConstants.Ek5, countText, global::UiConstants.Fk5, totalText);
                lines[lineIndex] = footerLine;
                lineIndex++;
                // Only the first row of the period table is read. If the table is empty, the
                // exception goes to the outer catch, which only traces it, and Succeeded is left
                // unchanged.
                periodTable = dataAccess.GetPeriodDataSet(selection).Tables[0];
                string periodStart = periodTable.Rows[0][global::UiConstants.Gk5].ToString();
                string periodEnd = periodTable.Rows[0][global::UiConstants.Hk5].ToString();
                // The save step runs only when message equals Ik5 after getString_toCompare.
                // Message starts as wj5 and has not changed by this point.
                if (Paie.Outils.Fonctions_String.getString_toCompare(message).Equals(global::UiConstants.Ik5))
                {
                    // The sequence is padded and cut to four characters. For example, sequence 7
                    // gives three Jk5 characters followed by 7.
                    string sequenceText = string.Concat(sequence).Trim().PadLeft(4, (char)global::UiConstants.Jk5);
                    if (sequenceText.Length > 4)
                    {
                        sequenceText = sequenceText.Substring(0, 4);
                    }
                    try
                    {
                        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                        // The suggested name is Kk5, then the current date-time formatted with
                        // Lk5, then the four-character sequence, then the Mk5 suffix.
                        string baseName = string.Concat(global::UiConstants.Kk5, DateTime.Now.ToString(global::UiConstants.Lk5), sequenceText);
                        dialog.FileName = string.Concat(baseName, global::UiConstants.Mk5);
                        dialog.Filter = global::UiConstants.Nk5;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            string fileName = dialog.FileName ?? global::UiConstants.Ok5;
                            // The file is written only if message equals Pk5 and the chosen name
                            // does not equal Qk5. Otherwise message becomes Rk5, which is reported
                            // below unless it equals Sk5.
                            if (Paie.Outils.Fonctions_String.getString_toCompare(message).Equals(global::UiConstants.Pk5)
                                && !Paie.Outils.Fonctions_String.getString_toCompare(fileName).Equals(global::UiConstants.Qk5))
                            {
                                WriteExportFile(lines, fileName, selection, sequence);
                            }
                            else
                            {
                                message = global::UiConstants.Rk5;
                            }
                        }
                        else
                        {
                            // Cancelling leaves message unchanged but forces Succeeded to false
                            // further down.
                            cancelled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from the dialog or from WriteExportFile becomes the
                        // message, which is then shown through display_fatal_error.
                        message = ex.Message;
                    }
                }
                // Any message other than Sk5 is shown as a fatal error.
                if (Paie.Outils.Fonctions_String.getString_toCompare(message).Equals(global::UiConstants.Sk5))
                {
                    Succeeded = true;
                }
                else
                {
                    Paie.Outils.Fonctions_Dialogues.display_fatal_error(message);
                }
                // This check comes last, so a cancel overrides a success result.
                if (cancelled)
                {
                    Succeeded = false;
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner try, such as data access errors, are only traced and
                // no dialog is shown.
                Paie.Outils.SYS_LOG_Modele.tracerException(ex);
            }
        }
        /// <summary>
        /// The directory and file name are used only in the success message. If extracting either
        /// one fails, the error is shown in a message box and the constant default is kept.
        /// </summary>
        private void WriteExportFile(string[] lines, string filePath, Dictionary<int, int> selection, int sequence)
        {
            string directory = global::UiConstants.Tk5;
            try
            {
                directory = Path.GetDirectoryName(filePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            string fileName = global::UiConstants.Uk5;
            try
            {
                fileName = Path.GetFileName(filePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The file is written before the database update. If ExecutePayrollUpdate throws, the
            // file already exists and the exception reaches the inner catch in ExportRecords.
            File.WriteAllLines(filePath, lines);
            // The sequence passed here is the same one used in the suggested file name.
            dataAccess.ExecutePayrollUpdate(selection, sequence);
            string[] messageParts = new string[]
            {
                global::UiConstants.Vk5,
                fileName,
                global::UiConstants.Wk5,
                directory,
                global::UiConstants.Xk5
            };
            Paie.Outils.Fonctions_Dialogues.display_msg_succes(String.Concat(messageParts));
        }
        /// <summary>
        /// Trims the value, cuts it to length, then pads it: alignment 1 pads on the right, 2 pads
        /// on the left, and any other value adds no padding. For example, (" ab ", 5, '0', 2) gives
        /// 000ab, and ("abcdefg", 3, ' ', 1) gives abc.
        /// </summary>
        internal static string FormatFixedField(string value, int length, System.Char padding, int alignment)
        {
            if (value == null)
            {
                // A null value is replaced by the Yk5 constant before trimming.
                value = global::UiConstants.Yk5;
            }
            string result = value.Trim();
            try
            {
                // An empty trimmed value skips the cut. If the value is shorter than length,
                // Substring throws, the exception is swallowed, and the whole value is then
                // padded. A negative length also throws here, and the padding call below throws
                // again without being caught.
                if (result != null && result.Length > 0)
                {
                    result = result.Substring(0, length);
                }
            }
            catch (Exception)
            {
            }
            if (alignment == 1)
            {
                result = result.PadRight(length, padding);
            }
            else if (alignment == 2)
            {
                result = result.PadLeft(length, padding);
            }
            return result;
        }
    }
}
