using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalnoTix.Tests
{
    /// <summary>Runs form code on a UI thread, finds controls, and answers the modal dialogs a test opens.</summary>
    public static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { action(); } catch (Exception ex) { error = ex; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI thread hangs");
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>A fresh folder for the saved connection files, for the length of a using block.</summary>
        public static IDisposable ConfigDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "galnotix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string before = Environment.GetEnvironmentVariable("GALNOTIX_CONFIG_DIR");
            Environment.SetEnvironmentVariable("GALNOTIX_CONFIG_DIR", dir);
            return new Undo(() => { Environment.SetEnvironmentVariable("GALNOTIX_CONFIG_DIR", before); Directory.Delete(dir, true); });
        }

        public static T Find<T>(Control root, string name = null) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && (name == null || c.Name == name)) return (T)c;
                T inner = Find<T>(c, name);
                if (inner != null) return inner;
            }
            return null;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        private sealed class Undo : IDisposable
        {
            private readonly Action undo;
            public Undo(Action undo) { this.undo = undo; }
            public void Dispose() { undo(); }
        }
    }

    /// <summary>
    /// While alive, answers every message box on this thread (Yes where offered, else OK, or what
    /// Answer says) and records its text; other open forms go to the handler until it takes them.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public Func<string, DialogResult> Answer = text => DialogResult.Yes;
        private readonly Func<Form, bool> handler;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> handled = new HashSet<Form>();

        public Dialogs(Func<Form, bool> handler = null)
        {
            this.handler = handler;
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || handled.Contains(f)) continue;
                // Marked at once, and answered from the message loop rather than inside this tick: an
                // answer may open a nested dialog, which needs this timer to tick again.
                handled.Add(f);
                f.BeginInvoke((Action)(() => Handle(f)));
            }
        }

        private void Handle(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                string s = (string)text.GetValue(f);
                Texts.Add(s);
                Button[] buttons = (Button[])f.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                DialogResult want = Answer(s);
                (buttons.FirstOrDefault(x => x != null && x.DialogResult == want) ?? buttons.First(x => x != null)).PerformClick();
            }
            else if (f is MessageBoxStyle.MessageBoxStyle_Ok)
            {
                Texts.Add(string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text)));
                Ui.Find<Button>(f, "btnOk").PerformClick();
            }
            else
            {
                bool taken;
                try { taken = handler != null && handler(f); }
                catch (Exception ex) { Texts.Add(ex.ToString()); f.Close(); taken = true; }
                if (!taken) handled.Remove(f);
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
