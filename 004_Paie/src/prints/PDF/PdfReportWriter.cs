/*
 * Overlays text on the first page of an existing PDF. It reads that page's size, opens a new
 * document of the same size, and writes three text runs on the direct content. It then places the
 * imported page beneath the text and saves the result to a second path. Any exception is shown in
 * a message box instead of being rethrown.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Windows.Forms;
using Paie;

namespace Paie.prints.PDF
{
	internal class PdfReportWriter
	{
		public static void write()
		{
			try
			{
				string fileName = UiConstants.h61;
				string path = UiConstants.i61;
				PdfReader reader = new PdfReader(fileName);
				Rectangle rectangle = new Rectangle(PageSize.A4);
				Rectangle pageSize = reader.GetPageSize(1);
				Document document = new Document(pageSize);
				System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				PdfWriter writer = PdfWriter.GetInstance(document, fileStream);
				document.Open();
				PdfContentByte directContent = writer.DirectContent;
				// Inside the first text block, this font and size are replaced by the default
				// BaseFont.CreateFont() font at size m61 before any text is shown.
				BaseFont baseFont = BaseFont.CreateFont(UiConstants.j61, UiConstants.k61, false);
				directContent.SetColorFill(BaseColor.Blue);
				directContent.SetFontAndSize(baseFont, UiConstants.l61);
				directContent.BeginText();
				// The inner try/finally makes EndText run even if a font or text call throws, so
				// BeginText and EndText stay paired before the outer catch handles the error.
				try
				{
					directContent.SetFontAndSize(BaseFont.CreateFont(), UiConstants.m61);
					directContent.SetTextMatrix(UiConstants.n61, UiConstants.o61);
					directContent.ShowText(UiConstants.p61);
				}
				finally
				{
					directContent.EndText();
				}
				directContent.BeginText();
				string text = UiConstants.q61;
				// Alignment 1 centres the text on the given x, and the next run uses 2, which
				// right-aligns it to its x; the last argument is the rotation.
				directContent.ShowTextAligned(1, text, UiConstants.r61, UiConstants.s61, UiConstants.t61);
				directContent.EndText();
				directContent.BeginText();
				text = UiConstants.u61;
				directContent.ShowTextAligned(2, text, UiConstants.v61, UiConstants.w61, UiConstants.x61);
				directContent.EndText();
				// The imported page is added to the layer under the text, so the text stays on top of it.
				PdfImportedPage importedPage = writer.GetImportedPage(reader, 1);
				writer.DirectContentUnder.AddTemplate(importedPage, UiConstants.y61, UiConstants.z61);
				// The document is closed before the file stream so the PDF output is written to
				// the file first.
				document.Close();
				fileStream.Close();
				writer.Close();
				reader.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
