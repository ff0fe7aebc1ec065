using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CIMR_EDI_Générateur;
using Xunit;

// Form1 parses dates and salaries in the current culture; its sample rows are written dd/MM/yyyy.
// The save dialog and message boxes are answered by a timer that looks at every open modal form,
// so other classes that open forms belong in the same collection.
[Collection("WinForms")]
public class CimrEdiTests : IDisposable
{
    static readonly string[] Columns = { "NCATEGORIE", "Taux_cotisation", "Nom", "Prenom", "Matricule_Societe", "Sexe", "Nationalite",
        "Date_affiliation", "Date_naissance", "Situation_famille", "Nombre_enfants", "Salaires", "Date_sortie", "NCNIE",
        "Matricule_CNSS", "Numero_GSM", "Adresse_email" };
    readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
    readonly List<Form> forms = new List<Form>();

    public CimrEdiTests() { Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR"); }

    public void Dispose()
    {
        forms.ForEach(f => f.Dispose());
        Thread.CurrentThread.CurrentCulture = culture;
    }

    static object Field(object o, string name)
    {
        for (var t = o.GetType(); t != null; t = t.BaseType)
        {
            var field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null) return field.GetValue(o);
        }
        return null;
    }

    static string Text(Form f, string control) => f.Controls.Find(control, true).Single().Text;

    Form1 Shown()
    {
        var f = new Form1();
        forms.Add(f);
        f.Show();
        return f;
    }

    // The CIMR number, then one value per named column, in the list's order.
    static ListViewItem Row(params string[] v)
    {
        var item = new ListViewItem(v[0]);
        for (int k = 0; k < Columns.Length; k++)
            item.SubItems.Add(new ListViewItem.ListViewSubItem { Name = Columns[k], Text = v[k + 1] });
        return item;
    }

    // Clicks the button and answers what opens: each message box is read and closed with OK,
    // the save dialog (Mono's managed one) gets `path` typed as the file name and Save pressed.
    static List<string> Click(Form f, string button, string path, out string proposed)
    {
        var shown = new List<string>();
        string name = null;
        int ticks = 0;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (var d in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
            {
                if (++ticks > 400) { d.Close(); continue; }   // nothing answered: fail, do not hang
                if (d.GetType().Name == "MessageBoxForm")
                {
                    shown.Add((string)Field(d, "msgbox_text"));
                    d.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }
                else if (Field(d, "owner") is SaveFileDialog dialog)
                {
                    var box = (ComboBox)Field(dialog, "fileNameComboBox");
                    name = box.Text;
                    box.Text = path;
                    ((Button)Field(dialog, "openSaveButton")).PerformClick();
                }
            }
        };
        timer.Start();
        try { ((Button)f.Controls.Find(button, true).Single()).PerformClick(); }
        finally { timer.Dispose(); }
        proposed = name;
        return shown;
    }

    [Fact]
    public void StartShowsTheTwoSampleRows()
    {
        var f = Shown();

        Assert.True(f.Visible);
        Assert.Equal(new[] { "1234567", "5555555" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
        Assert.Equal(new[] { "Benali", "Nom" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems["Nom"].Text));
        Assert.Equal(18, f.listView1.Items[1].SubItems.Count);
    }

    [Fact]
    public void GenerationSavesOneRecordPerRowAndReportsARejectedGsm()
    {
        var f = Shown();
        f.listView1.Items.Add(Row("43", "00", "0600", "Alami", "Omar", "", "M", "M", "01/01/2020", "01/01/1990", "C", "0", "100",
            "", "AB123", "1", "0612345678", ""));
        f.listView1.Items.Add(Row("42", "01", "0300", "Hénia", "Ali", "A12", "femme", "E", "15/03/2020", "01/01/1990", "m", "2",
            "3250,5", "31122022", "AB123", "", "00212611223344", ""));
        f.NAdherent = 4321;
        string path = Path.Combine(Path.GetTempPath(), "cimr-" + Guid.NewGuid() + ".txt");
        string path2 = Path.ChangeExtension(path, ".2.txt");

        try
        {
            var messages = Click(f, "button1", path, out string proposed);

            Assert.Equal("CIMR_004321_2022_Trim_4.txt", proposed);
            Assert.Equal("Invalide GSM 0612345678 !! \nAlami Omar", Assert.Single(messages));
            string first = "2" + "004321" + "00" + "001234567" + "0600" + "Benali".PadRight(25) + "Youssef".PadRight(25) + "      "
                + "M" + "M" + "01022015" + "24041992" + "C" + "0" + "0000450000" + "00000000" + "IA554488  " + "0021365478"
                + "00212600000001" + "youssef.benali@mail.example".PadRight(35) + "4" + "2022" + "\r\n";
            string second = "2" + "004321" + "00" + "005555555" + "0600" + "Nom".PadRight(25) + "Prenom".PadRight(25) + "      "
                + "M" + "M" + "06062011" + "24041992" + "C" + "1" + "0001550000" + "00000000" + "I554488   " + "0021368878"
                + "00213600000002" + "email@gmail.com".PadRight(35) + "4" + "2022" + "\r\n";
            string left = "7" + "004321" + "01" + "000000042" + "0300" + "Hénia".PadRight(25) + "Ali".PadRight(25) + "A12   "
                + "F" + "E" + "15032020" + "01011990" + "M" + "2" + "0000325050" + "31122022" + "AB123     " + "9999999999"
                + "00212611223344" + new string(' ', 35) + "4" + "2022" + "\r\n";
            Assert.All(new[] { first, second, left }, r => Assert.Equal(192, r.Length));
            byte[] bytes = File.ReadAllBytes(path);
            Assert.Equal((byte)'2', bytes[0]);   // no byte-order mark
            string saved = new UTF8Encoding(false, true).GetString(bytes);
            // Nothing of the rejected row; the row after it is still written.
            Assert.Equal(first + second + left, saved);

            // Generated again: the exit dates left empty still give type 2, and an emptied sex
            // keeps its one-character field as a space.
            f.listView1.Items[1].SubItems["Sexe"].Text = "";
            Click(f, "button1", path2, out proposed);
            Assert.Equal(first + second.Substring(0, 78) + " " + second.Substring(79) + left, File.ReadAllText(path2));
        }
        finally { File.Delete(path); File.Delete(path2); }
    }

    [Fact]
    public void SummaryShowsHeadcountAndSalaryTotal()
    {
        var f = Shown();
        f.listView1.Items.Add(Row("42", "01", "0300", "Alami", "Omar", "", "M", "M", "01/01/2020", "01/01/1990", "C", "0", "250,5",
            "", "AB123", "1", "00212611223344", ""));

        ((Button)f.Controls.Find("button3", true).Single()).PerformClick();

        Assert.Equal("3", Text(f, "nbrsalaries"));
        Assert.Equal("20250,5", Text(f, "montanttotal"));
    }

    [Fact]
    public void ShowEmployeesOpensAnMdiChildListingEachRow()
    {
        var parent = new Form { IsMdiContainer = true };
        forms.Add(parent);
        parent.Show();
        var table = new DataTable();
        foreach (var c in new[] { "NAderent_Societe", "annee", "trimestre", "Matricule_CIMR" }.Concat(Columns))
            table.Columns.Add(c);
        table.Rows.Add(new object[] { " 12 345", "2023", "1", "77" }.Concat(Enumerable.Range(1, 17).Select(k => "a" + k)).ToArray());
        table.Rows.Add(new object[] { "999999", "2030", "3", "78" }.Concat(Enumerable.Range(1, 17).Select(k => "b" + k)).ToArray());
        table.Rows[1]["Nom"] = DBNull.Value;
        var icon = SystemIcons.Application;

        ExecuteFromBRAVETRAPaie.ShowEmployees(table, icon, parent, 0, 0);

        var f = Assert.Single(parent.MdiChildren.OfType<Form1>());
        Assert.True(f.Visible);
        Assert.Same(icon, f.Icon);
        Assert.Equal(new[] { 12345, 2023, 1 }, new[] { f.NAdherent, f.annee, f.trimestre });
        Assert.Equal(2, f.listView1.Items.Count);
        var first = f.listView1.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>();
        Assert.Equal(new[] { "77" }.Concat(Enumerable.Range(1, 17).Select(k => "a" + k)), first.Select(s => s.Text));
        Assert.Equal(Columns, first.Skip(1).Select(s => s.Name));
        Assert.Equal("78", f.listView1.Items[1].Text);
        Assert.Equal("", f.listView1.Items[1].SubItems["Nom"].Text);
    }
}
