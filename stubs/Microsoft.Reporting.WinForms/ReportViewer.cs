// Plain stand-in for Microsoft.Reporting.WinForms, the report viewer library that no package
// registry serves. The real viewer lays out .rdlc report definitions, which this program does not
// ship; this one only shows the table bound through LocalReport.DataSources in a read-only grid,
// and Render("PDF", ...) writes that table as a simple PDF. It has only the members the payroll
// program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private DataGridView grid;

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        // Kept for the callers; the stand-in has no toolbar to show the buttons on. Both start
        // true, as in the real viewer, so a caller whose check fails keeps the buttons shown.
        public bool ShowPrintButton { get; set; } = true;

        public bool ShowExportButton { get; set; } = true;

        /// <summary>Shows the rows of the first bound table in a read-only grid.</summary>
        public void RefreshReport()
        {
            if (grid == null)
            {
                grid = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false
                };
                // Sized once the rows are bound: Mono's automatic column sizing measures only
                // the headers, which cuts the cell text.
                grid.DataBindingComplete += (s, e) => grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                Controls.Add(grid);
            }
            string name;
            grid.DataSource = localReport.DataSources.FirstTable(out name);
        }
    }

    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        public string ReportPath { get; set; }

        public string ReportEmbeddedResource { get; set; }

        public bool EnableExternalImages { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        /// <summary>
        /// "PDF" gives a PDF with one table of the bound rows; deviceInfo is not used.
        /// Any other format is refused.
        /// </summary>
        public byte[] Render(string format, string deviceInfo)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only PDF can be rendered, not " + format + ".");

            string name;
            DataTable table = dataSources.FirstTable(out name);
            int columns = table == null ? 0 : table.Columns.Count;
            Document document = new Document(columns > 6 ? PageSize.A4.Rotate() : PageSize.A4, 20, 20, 20, 20);
            using (MemoryStream stream = new MemoryStream())
            {
                PdfWriter.GetInstance(document, stream);
                document.Open();
                Font title = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 12, BaseColor.Blue);
                Font head = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 8);
                Font body = FontFactory.GetFont(FontFactory.HELVETICA, 8);
                document.Add(new Paragraph(string.IsNullOrEmpty(name) ? "Report" : name, title));
                if (columns == 0)
                {
                    document.Add(new Paragraph("No data.", body));
                }
                else
                {
                    PdfPTable pdfTable = new PdfPTable(columns) { WidthPercentage = 100, HeaderRows = 1 };
                    foreach (DataColumn column in table.Columns)
                        pdfTable.AddCell(new PdfPCell(new Phrase(column.ColumnName, head)) { BackgroundColor = BaseColor.LightGray });
                    foreach (DataRow row in table.Rows)
                        foreach (object value in row.ItemArray)
                            pdfTable.AddCell(new Phrase(Convert.ToString(value, CultureInfo.CurrentCulture), body));
                    document.Add(pdfTable);
                }
                document.Close();
                return stream.ToArray();
            }
        }
    }

    public class ReportDataSourceCollection
    {
        private readonly List<ReportDataSource> items = new List<ReportDataSource>();

        internal ReportDataSourceCollection() { }

        public void Add(ReportDataSource item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        // The first source whose value leads to a table, and its name; null when there is none.
        internal DataTable FirstTable(out string name)
        {
            foreach (ReportDataSource source in items)
            {
                DataTable table = source == null ? null : ToTable(source.Value);
                if (table != null)
                {
                    name = source.Name;
                    return table;
                }
            }
            name = items.Count > 0 && items[0] != null ? items[0].Name : null;
            return null;
        }

        private static DataTable ToTable(object value)
        {
            DataTable table = value as DataTable;
            if (table != null) return table;
            DataView view = value as DataView;
            if (view != null) return view.ToTable();
            BindingSource binding = value as BindingSource;
            if (binding != null)
            {
                view = binding.List as DataView;
                if (view != null) return view.ToTable();
                return ToTable(binding.DataSource);
            }
            DataSet set = value as DataSet;
            if (set != null && set.Tables.Count > 0) return set.Tables[0];
            return null;
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }
}
