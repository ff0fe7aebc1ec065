using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Paie;
using Paie.Outils.view;
using Xunit;

[Collection("WinForms")]
public class MainWindowTests
{
    static IEnumerable<ToolStripItem> Items(Form f) =>
        f.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>());

    // Each item opens its screen as a child of the window, or, when the screen cannot be built,
    // the window reports why and stays usable.
    [Fact]
    public void Menu_opens_each_screen_or_reports_why_it_cannot()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        using (var main = new MDIParent2018())
        {
            Assert.True(main.IsMdiContainer);
            var outcome = new Dictionary<string, string>();
            foreach (var item in Items(main).ToList())
            {
                int before = main.MdiChildren.Length;
                var messages = Dialogs.Answer(item.PerformClick);
                outcome[item.Text] = main.MdiChildren.Length > before ? main.MdiChildren.Last().GetType().Name : string.Join("|", messages);
                Assert.False(string.IsNullOrEmpty(outcome[item.Text]), item.Text);
            }
            Assert.Equal(31, outcome.Count);
            Assert.Equal("AlertForm", outcome["Progression"]);
            Assert.Contains("StartupSettings", outcome["Choisir la société"]);
        }
        Thread.CurrentThread.CurrentCulture = culture;
    }

    // On showing, the window asks for the login; the login reads hidden start-up settings, so the
    // window reports that and stays open with its menu, its icon given to every screen.
    [Fact]
    public void Showing_reports_the_login_it_cannot_build_and_stays_open()
    {
        using (var main = new MDIParent2020_BRAVETRAPlus())
        {
            var messages = Dialogs.Answer(() => { main.Show(); Application.DoEvents(); });
            Assert.Contains(messages, m => m.Contains("StartupSettings"));
            Assert.True(main.Visible);
            Assert.Same(main.Icon, PaieCoreGlobal.iconnn);
        }
    }

    [Fact]
    public void Home_screen_builds_with_its_images_and_the_company_name()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        PaieCoreGlobal.raison_social = "Atlas Textile SARL";
        using (var main = new MDIParent2018())
        using (var home = new BackgroundAccueil2018Form(main, null))
        {
            var buttons = new[] { "B_Continuation", "B_Salarie", "B_BulletinPaie" }.Select(n => (Button)home.Controls.Find(n, true).Single());
            Assert.All(buttons, b => Assert.IsType<Bitmap>(b.BackgroundImage));
            Assert.Equal("Atlas Textile SARL", home.Controls.Find("lblTitleMenu", true).Single().Text);
            Assert.Equal("fr-FR", Thread.CurrentThread.CurrentCulture.Name);   // for every screen opened from here
        }
        Thread.CurrentThread.CurrentCulture = culture;
    }

    // The progress window opened from the menu shows its message and progress, refuses a value
    // outside 0..100, and its button only raises Canceled.
    [Fact]
    public void Progress_window_shows_progress_and_raises_cancel()
    {
        using (var main = new MDIParent2018())
        {
            Dialogs.Answer(main.Show);
            Items(main).Single(i => i.Text == "Progression").PerformClick();
            var alert = main.MdiChildren.OfType<AlertForm>().Single();
            alert.Message = "Calcul de la paie";
            alert.ProgressValue = 40;
            Assert.Equal("Calcul de la paie", alert.Controls.Find("lblMessage", true).Single().Text);
            Assert.Equal(40, ((ProgressBar)alert.Controls.Find("pgBar", true).Single()).Value);
            Assert.Throws<System.ArgumentOutOfRangeException>(() => alert.ProgressValue = 101);
            int canceled = 0;
            alert.Canceled += (s, e) => canceled++;
            ((Button)alert.Controls.Find("btnCancel", true).Single()).PerformClick();
            Assert.Equal(1, canceled);
            Assert.False(alert.IsDisposed);
        }
    }
}
