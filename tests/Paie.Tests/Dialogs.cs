using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Runs an action that may open modal windows and closes each one it meets: a message box (Mono's
// managed MessageBoxForm) is read and closed, any other modal window is closed and named.
static class Dialogs
{
    public static List<string> Answer(Action action)
    {
        var shown = new List<string>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (var d in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
            {
                var text = d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                shown.Add(text != null ? (string)text.GetValue(d) : d.GetType().Name);
                d.Close();
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return shown;
    }
}
