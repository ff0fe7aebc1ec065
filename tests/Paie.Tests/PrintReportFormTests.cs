using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Paie.prints.reports;
using Xunit;

// The generic report window, through the report viewer stand-in, which shows the bound table in a
// grid and renders it as a PDF table.
[Collection("WinForms")]
public class PrintReportFormTests : IDisposable
{
    const string Embedded = "Paie.prints.reports.Liste.rdlc";
    readonly List<Form> forms = new List<Form>();

    public void Dispose() => forms.ForEach(f => f.Dispose());

    static DataTable Salaries()
    {
        var table = new DataTable("Salaries");
        table.Columns.Add("Matricule");
        table.Columns.Add("Nom");
        table.Columns.Add("Fonction");
        table.Columns.Add("Salaire", typeof(decimal));
        table.Rows.Add("A001", "Benali Youssef", "Comptable", 8500.50m);
        table.Rows.Add("A002", "El Idrissi Hénia", "Chargée de paie", 9200m);
        table.Rows.Add("A003", "Tazi Réda", "Employé de dépôt", 4100m);
        return table;
    }

    PrintReportForm Create(DataTable table)
    {
        var f = new PrintReportForm(Embedded, table, "DataSetSalaries");
        forms.Add(f);
        return f;
    }

    static ReportViewer Viewer(Form f) => f.Controls.OfType<ReportViewer>().Single();

    static DataGridView Grid(ReportViewer viewer) => viewer.Controls.OfType<DataGridView>().Single();

    [Fact]
    public void ShownWindowListsTheRowsOfTheTable()
    {
        var f = Create(Salaries());

        f.Show();
        Application.DoEvents();

        Assert.True(f.Visible);
        var viewer = Viewer(f);
        Assert.True(viewer.ShowPrintButton && viewer.ShowExportButton);   // VersionPaie refuses: defaults kept
        var grid = Grid(viewer);
        Assert.True(grid.Visible);
        Assert.Equal(new[] { "Matricule", "Nom", "Fonction", "Salaire" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
        Assert.Equal(new[] { "Benali Youssef", "El Idrissi Hénia", "Tazi Réda" },
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nom"].Value));
        Assert.Equal("Chargée de paie", grid.Rows[1].Cells["Fonction"].Value);
        Assert.Equal(9200m, grid.Rows[1].Cells["Salaire"].Value);
        Assert.All(grid.Columns.Cast<DataGridViewColumn>(),   // no cell text is cut
            c => Assert.True(c.Width >= grid.Rows.Cast<DataGridViewRow>().Max(r => r.Cells[c.Index].PreferredSize.Width), c.Name));
    }

    [Fact]
    public void MissingReportFileFallsBackToTheEmbeddedReport()
    {
        var f = Create(Salaries());
        f.reportFilePath_SPE = Path.Combine(Path.GetTempPath(), "absent-" + Guid.NewGuid() + ".rdlc");

        f.Show();
        Application.DoEvents();

        var viewer = Viewer(f);
        Assert.Null(viewer.LocalReport.ReportPath);
        Assert.Equal(Embedded, viewer.LocalReport.ReportEmbeddedResource);
        Assert.Equal(3, Grid(viewer).Rows.Count);
    }

    [Fact]
    public void ExportWritesAPdfAndClosesTheWindow()
    {
        var f = Create(Salaries());
        f.Show();
        Application.DoEvents();
        bool closed = false;
        f.FormClosed += (s, e) => closed = true;
        string path = Path.Combine(Path.GetTempPath(), "rapport-" + Guid.NewGuid() + ".pdf");
        var export = typeof(PrintReportForm).GetMethod("ExportToFile", BindingFlags.NonPublic | BindingFlags.Instance);

        try
        {
            Assert.True((bool)export.Invoke(f, new object[] { path }));

            byte[] bytes = File.ReadAllBytes(path);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
            Assert.True(closed);
            Assert.True(f.IsDisposed);
            Assert.DoesNotContain(f, Application.OpenForms.Cast<Form>());
        }
        finally { File.Delete(path); }
    }
}
