using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WindowsFormsApplication1;
using Xunit;

// Mono's WinForms and libgdiplus are not safe to use from two test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MailerTests
{
    static readonly string SinkDir = Environment.GetEnvironmentVariable("SMTP_SINK_DIR") ?? "/tmp/paie-smtp-sink";

    static void StartSink()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "PaieSuite.sln"))) dir = Path.GetDirectoryName(dir);
        var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "scripts", "start-smtp-sink.sh")) { UseShellExecute = false });
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
    }

    // Runs open(), which shows a modal window, acts on the open form matching which, then closes it.
    static void OnOpenForm(Func<Form, bool> which, Action open, Action<Form> act)
    {
        Exception err = null;
        int ticks = 0;
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(which);
            if (f == null && ++ticks < 50) return;
            timer.Stop();
            try { Assert.NotNull(f); act(f); } catch (Exception ex) { err = ex; }
            foreach (Form o in Application.OpenForms.Cast<Form>().Where(which).ToList()) o.Close();
        };
        timer.Start();
        open();
        timer.Dispose();
        if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
    }

    static string Body(string mail)
    {
        int i = mail.IndexOf("\n\n", StringComparison.Ordinal);
        string body = mail.Substring(i + 2).Trim();
        return mail.Contains("Content-Transfer-Encoding: base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : body;
    }

    [Fact]
    public void CallShowsPayrollListAndSendsToEachAddress()
    {
        StartSink();
        string tok = Guid.NewGuid().ToString("N").Substring(0, 8);
        DateTime d1 = new DateTime(2024, 3, 1), d2 = new DateTime(2024, 3, 31);
        var t = new DataTable();
        foreach (string c in "entite_designation matricule pers_nom pers_prenom NomPrenom pers_email id_Personnel id_EntiteDepart raisonSocial".Split(' '))
            t.Columns.Add(c);
        t.Columns.Add("per_dateDebut", typeof(DateTime));
        t.Columns.Add("per_dateFin", typeof(DateTime));
        t.Rows.Add("Production", "M1", "Alaoui", "Amine", "Alaoui Amine", "amine." + tok + "@exemple.ma", "1", "3", "SOCIETE TEST", d1, d2);
        t.Rows.Add("Production", "M2", "Bennani", "Sara", "Bennani Sara", "sara." + tok + "@exemple.ma", "2", "3", "SOCIETE TEST", d1, d2);
        t.Rows.Add("Finance", "M3", "Chraibi", "Omar", "Chraibi Omar", "", "3", "4", "SOCIETE TEST", d1, d2);
        ExecuteFromBRAVETRAPaie.lbtp = t;

        OnOpenForm(f => f is BP, () => new ExecuteFromBRAVETRAPaie().call(null), f =>
        {
            var bp = (BP)f;
            Assert.Equal("SOCIETE TEST", bp.comboSociete.Text);
            Assert.False(bp.comboSociete.Enabled || bp.dateTimePicker1.Enabled || bp.dateTimePicker2.Enabled || bp.button2.Visible);
            Assert.Equal(d1, bp.dateTimePicker1.Value.Date);
            Assert.Equal(d2, bp.dateTimePicker2.Value.Date);
            Assert.Equal(2, bp.comboSite.Items.Count);
            Assert.Equal(new[] { 3000, 4000 }, bp.siteSource.Select(s => s.Value));
            Assert.Equal(3, bp.dataGridView1.Rows.Count);
            Assert.All(bp.myObjList, r => Assert.Equal("NONE", r.Status));

            bp.richTextBox1.Text = "Bulletin " + tok;
            bp.button1.PerformClick();
            Assert.Equal("ENVOYE", bp.myObjList[0].Status);
            Assert.Equal("ENVOYE", bp.myObjList[1].Status);
            Assert.StartsWith("ECHEC", bp.myObjList[2].Status);
        });

        string[] mails = Directory.GetFiles(Path.Combine(SinkDir, "new")).Select(File.ReadAllText)
            .Where(m => m.Contains(tok)).ToArray();
        Assert.Equal(2, mails.Length);
        foreach (string who in new[] { "amine.", "sara." })
        {
            string mail = mails.Single(m => m.Contains("To: " + who + tok + "@exemple.ma"));
            Assert.Contains("Bulletin " + tok, Body(mail));
        }
    }

    [Fact]
    public void ReadXmlValueOnMissingElementShowsMessageAndGivesNull()
    {
        var doc = new XmlDocument();
        doc.LoadXml("<smtp><port>2525</port></smtp>");
        string value = "";
        OnOpenForm(f => f.GetType().Name == "MessageBoxForm", () => value = Program.ReadXmlValue(doc, "smtp", "serveur"),
            f => Assert.Equal("Child element 'serveur' not found.", f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));
        Assert.Null(value);
        Assert.Equal("2525", Program.ReadXmlValue(doc, "smtp", "port"));
    }

    [Fact]
    public void SettingsFilePasswordIsStoredEncrypted()
    {
        var doc = new XmlDocument();
        doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BP.FichierParametres));
        string stored = Program.ReadXmlValue(doc, "smtp", "motdepasse");
        Assert.Equal(stored, Program.encrypt(Program.decrypt(stored)));
        Assert.Equal("127.0.0.1", Program.ReadXmlValue(doc, "smtp", "serveur"));
    }
}
