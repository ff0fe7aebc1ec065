using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Paie.Core.paie;
using Paie.databases;
using Paie.Outils;
using Paie.societe.view;
using Xunit;

// "Nature d'exonération" on the MariaDB database of 004_Paie/App.config (scripts/start-services.sh).
// The tests own the rows whose code starts with "zt" and delete them before and after each test.
[Collection("WinForms")]
public class NatElemExoTests : IDisposable
{
    class Recorder : TraceListener
    {
        public readonly List<string> Lines = new List<string>();
        public override void Write(string m) => Lines.Add(m);
        public override void WriteLine(string m) => Lines.Add(m);
    }

    readonly DB db = new DB();
    readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
    readonly Recorder logged = new Recorder();   // what SYS_LOG_Modele records
    readonly List<string> boxes = new List<string>();
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
    Paie.MDIParent2018 main;

    static NatElemExoTests()
    {
        // As Program.Main: hjy sets db_type from the configuration, then stops on the hidden constants.
        try { typeof(Paie.MDIParent2018).Assembly.GetType("Paie.StartupTasks").GetMethod("hjy", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null); }
        catch (TargetInvocationException) { }
    }

    public NatElemExoTests()
    {
        Trace.Listeners.Add(logged);
        timer.Tick += (s, e) =>
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
            {
                boxes.Add(box.Text);
                box.Close();
            }
        };
        timer.Start();
        Clean();
    }

    public void Dispose()
    {
        timer.Dispose();
        main?.Dispose();
        Trace.Listeners.Remove(logged);
        Thread.CurrentThread.CurrentCulture = culture;
        Clean();
    }

    void Clean() => db.executeNonQuery("DELETE FROM NatElemExo WHERE cod LIKE 'zt%'", null, "test", 0);

    static Dictionary<int, DBParametre> P(params (string name, object value)[] v) =>
        v.Select((x, i) => (x, i)).ToDictionary(t => t.i, t => new DBParametre(t.x.name, t.x.value));

    void Seed(string cod, string lib) => Assert.False(db.executeNonQuery(
        "INSERT INTO NatElemExo (cod, lib, etat, util, cre, `mod`, creePar) VALUES (@cod, @lib, 1, 0, @d, @d, 'test')",
        P(("cod", cod), ("lib", lib), ("d", new DateTime(2024, 1, 15, 9, 30, 0))), "test", 0).isExceptionOccured);

    string[] Stored() => db.getResults("SELECT cod, lib, creePar FROM NatElemExo WHERE cod LIKE 'zt%' ORDER BY cod", "", null)
        .Rows.Cast<DataRow>().Select(r => (r["cod"] + " " + r["lib"] + " " + r["creePar"]).Trim()).ToArray();

    // The main window's menu Société > Nature d'exonération. Showing the window first tries the
    // login, which cannot be built (hidden constants): its error box is closed and forgotten.
    NatElemExoForm Open()
    {
        if (main == null)
        {
            main = new Paie.MDIParent2018();
            main.Show();
            Application.DoEvents();
            boxes.Clear();
            logged.Lines.Clear();
        }
        var societe = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Société");
        societe.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == "Nature d'exonération").PerformClick();
        Application.DoEvents();
        return main.MdiChildren.OfType<NatElemExoForm>().Single(f => !f.IsDisposed);
    }

    static DataGridView Grid(Form f) => f.Controls.OfType<DataGridView>().Single();

    static void Click(Form f, string button) => f.Controls.OfType<BindingNavigator>().Single().Items[button].PerformClick();

    static string[] Listed(Form f) => Grid(f).Rows.Cast<DataGridViewRow>().Where(r => $"{r.Cells["cod"].Value}".StartsWith("zt"))
        .Select(r => r.Cells["cod"].Value + " " + r.Cells["lib"].Value).ToArray();

    static int Row(Form f, string cod) => Grid(f).Rows.Cast<DataGridViewRow>().First(r => $"{r.Cells["cod"].Value}" == cod).Index;

    // Clicks "Ajouter un nouveau" and gives the index of the row it appends.
    static int Add(Form f)
    {
        Click(f, "bindingNavigatorAddNewItem");
        return Grid(f).Rows.Cast<DataGridViewRow>().Last(r => !r.IsNewRow).Index;
    }

    // Types into a cell and leaves it, as a user does.
    static void Type(Form f, int row, string column, string text)
    {
        var grid = Grid(f);
        grid.Focus();
        grid.CurrentCell = grid.Rows[row].Cells[column];
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        grid.NotifyCurrentCellDirty(true);
        grid.EndEdit();
    }

    // Clicks a row's code; a row left this way is committed to the data set.
    static void Pick(Form f, string cod) => Grid(f).CurrentCell = Grid(f).Rows[Row(f, cod)].Cells["cod"];

    [Fact]
    public void ListsAddsChangesDeletesAndSaves()
    {
        Seed("zt1", "Prime de panier");
        Seed("zt2", "Indemnité de transport");
        var f = Open();
        Assert.Equal(new[] { "zt1 Prime de panier", "zt2 Indemnité de transport" }, Listed(f));

        int added = Add(f);
        Type(f, added, "cod", "zt3");
        Type(f, added, "lib", "Prime de rendement");
        Type(f, Row(f, "zt1"), "lib", "Prime de panier (jour)");
        Pick(f, "zt2");
        Click(f, "cmd_suppr");
        Click(f, "bindingNavigatorSaveItem");

        // The changed row keeps its hidden columns; the new one has none.
        Assert.Equal(new[] { "zt1 Prime de panier (jour) test", "zt3 Prime de rendement" }, Stored());
        f.Close();
        Assert.Equal(new[] { "zt1 Prime de panier (jour)", "zt3 Prime de rendement" }, Listed(Open()));
        Assert.Empty(logged.Lines);
        Assert.Empty(boxes);
    }

    [Fact]
    public void ARowSavedWhileStillBeingEditedIsWritten()
    {
        Seed("zt1", "Prime de panier");
        var f = Open();
        Type(f, Row(f, "zt1"), "lib", "Prime de panier (nuit)");
        Click(f, "bindingNavigatorSaveItem");
        Assert.Equal(new[] { "zt1 Prime de panier (nuit) test" }, Stored());
    }

    [Fact]
    public void ACodeTooLongIsLoggedAndKeptOnScreenUntilCorrected()
    {
        Seed("zt1", "Prime de panier");
        var f = Open();
        int added = Add(f);
        Type(f, added, "cod", "zt-trop-long");   // cod holds 10 characters
        Type(f, added, "lib", "Prime d'astreinte");
        Pick(f, "zt1");
        Click(f, "bindingNavigatorSaveItem");

        // The form logs the failure, shows it in a box, writes nothing and keeps the typed row.
        Assert.Contains(logged.Lines, l => l.Contains("Data too long for column 'cod'"));
        Assert.Equal(new[] { f.Text }, boxes);
        Assert.Equal(new[] { "zt1 Prime de panier test" }, Stored());
        Assert.Equal(new[] { "zt1 Prime de panier", "zt-trop-long Prime d'astreinte" }, Listed(f));

        Type(f, Row(f, "zt-trop-long"), "cod", "zt4");
        Pick(f, "zt1");
        Click(f, "bindingNavigatorSaveItem");
        Assert.Equal(new[] { "zt1 Prime de panier test", "zt4 Prime d'astreinte" }, Stored());
        Assert.Equal(new[] { "zt1 Prime de panier", "zt4 Prime d'astreinte" }, Listed(f));
    }

    [Fact]
    public void DataLayerReadsBareTablesAndReportsErrorsInItsResult()
    {
        Assert.Equal(CoreConstantes.db_type_MySQL, CoreConstantes.db_type);   // from App.config
        Seed("zt1", "Prime de panier");
        Seed("zt2", "Indemnité de transport");

        // A bare table name with its WHERE clause; the parameter is named without '@', as
        // CongeDroitDAO names them (MySqlConnector accepts both; SqlClient needs the '@').
        var found = db.getResults("NatElemExo", "WHERE cod = @cod", P(("cod", "zt2")));
        Assert.Equal("Indemnité de transport", Assert.Single(found.Rows.Cast<DataRow>())["lib"]);

        // Several statements add up their rows; an unused parameter is tolerated.
        var done = db.executeNonQuery("UPDATE NatElemExo SET etat = 0 WHERE cod = @a; UPDATE NatElemExo SET etat = 0 WHERE cod = @b",
            P(("a", "zt1"), ("b", "zt2"), ("unused", 7)), "test", 0);
        Assert.False(done.isExceptionOccured, done.err_msg);
        Assert.Equal(2, done.nbrLignesAffecte);

        // An error is reported in the result, not thrown.
        var failed = db.executeNonQuery("INSERT INTO NatElemExo (cod) VALUES (@cod)", P(("cod", "zt-trop-long")), "test", 0);
        Assert.True(failed.isExceptionOccured);
        Assert.Contains("'cod'", failed.err_msg);
        Assert.Equal(2, Stored().Length);
    }

    [Fact]
    public void TopAndLimitFollowTheEngine()
    {
        Seed("zt1", "Prime de panier");
        Seed("zt2", "Indemnité de transport");
        var sql = new Fonctions_SQL();
        var first = db.getResults("SELECT" + sql.TOP(1) + " cod FROM NatElemExo WHERE cod LIKE 'zt%' ORDER BY cod" + sql.LIMIT(1), "", null);
        Assert.Equal("zt1", Assert.Single(first.Rows.Cast<DataRow>())["cod"]);

        int engine = CoreConstantes.db_type;
        try
        {
            CoreConstantes.db_type = CoreConstantes.db_type_SqlServer;
            Assert.Equal(" TOP (5) ", sql.TOP(5));
            Assert.Equal("", sql.LIMIT(5));
        }
        finally { CoreConstantes.db_type = engine; }
    }
}
