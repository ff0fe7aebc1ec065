/*
 * Builds a status line from the sheet name, the message, the file name and a growing run of one
 * repeated character, stores it in a shared static field, asks the import form to show it, then
 * waits for the form's signal.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Paie.importExport.view;

namespace Paie.importExport.modele
{
	internal partial class ExcelPersonnelImporter
	{
		internal const string ExcelProgId = "Excel.Application";

		internal const uint ComBusyErrorCode = 2147746275U;

		internal const uint ComRejectedErrorCode = 2147745892U;

		internal Excel_ImportPersonnel_Form ImportForm;

		internal void PostStatusMessage(string aa)
		{
			try
			{
				// Wraps the counter so the trailing character run restarts at length 1.
				if (this.ProgressCount >= UiConstants.YM4)
				{
					this.ProgressCount = 1;
				}
				if (this.ImportForm != null)
				{
					string ab = this.DefaultSheetName + UiConstants.ZM4 + aa + UiConstants.mou + this.DefaultFileName + new string((char)UiConstants.mov, this.ProgressCount);
					this.ProgressCount++;
					if (this.ImportForm != null)
					{
						StartupSettings.connectionLabel = ab;
						// BeginInvoke runs ShowStatus on the form's UI thread.
						this.ImportForm.BeginInvoke(this.ImportForm.ShowStatus);
						// Blocks this thread until JobDone is signaled, so each message waits for
						// the form before the next is posted.
						Excel_ImportPersonnel_Form.JobDone.WaitOne();
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
