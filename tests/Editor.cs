/*
 * Opens a form and its BLL by type name, drives the form's buttons, boxes and grid, and reads the
 * catalogue back through the BLL by reflection. Steps that act on the form end with
 * Application.DoEvents, so the form's handlers have run before the test checks anything. Dispose
 * releases the dialog capture and then the form, unless a button has already disposed it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalnoTix.Tests
{
    /// <summary>Drives one catalogue editor form as a user does, and reads its catalogue through its BLL.</summary>
    public sealed class Editor : IDisposable
    {
        public readonly Form Form;
        public readonly Dialogs Dialogs;
        private readonly object bll;

        public Editor(string formName, string bllName, params object[] args)
        {
            Dialogs = new Dialogs();
            Type form = typeof(AppVariable).Assembly.GetType("GalnoTix.GUI." + formName, true);
            // The form's constructor receives the GalnoTix connection string followed by any
            // parent codes, and the BLL receives the connection string alone. Both types must
            // exist under the given names, or GetType throws.
            Form = (Form)Activator.CreateInstance(form, new object[] { AppVariable.g_strConnection_GalnoTix }.Concat(args).ToArray());
            bll = Activator.CreateInstance(typeof(AppVariable).Assembly.GetType("GalnoTix.BLL." + bllName, true), AppVariable.g_strConnection_GalnoTix);
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            T c = Ui.Find<T>(Form, name);
            Assert.True(c != null, name + " not found on " + Form.Name);
            return c;
        }

        public void Click(string button)
        {
            Button b = Get<Button>(button);
            // A button the form has disabled or hidden fails the test here instead of giving a
            // click that does nothing.
            Assert.True(b.Enabled && b.Visible, button + " is not available");
            b.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Setting Text raises TextChanged but no key events, so key filters on the box are not
        /// exercised by this method.
        /// </summary>
        public void Type(string box, string text) { Get<TextBox>(box).Text = text; }

        public DataGridView Grid { get { return Get<DataGridView>("gdvDT"); } }

        /// <summary>Makes the grid row whose column holds the value the current row.</summary>
        public void Select(string column, string value)
        {
            // First throws when no row matches. Trim lets values padded by a fixed-width column
            // match.
            DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value).Trim() == value);
            Grid.CurrentCell = row.Cells[column];
            Application.DoEvents();
        }

        /// <summary>The catalogue's rows as its BLL loads them (Load_Items_Into_List).</summary>
        public DataTable Rows(string arg = "")
        {
            // The BLL must have a public Load_Items_Into_List that takes one string. arg is passed
            // through unchanged, and callers use it for a filter or a parent code.
            return (DataTable)bll.GetType().GetMethod("Load_Items_Into_List", new[] { typeof(string) }).Invoke(bll, new object[] { arg });
        }

        public DataRow Row(string column, string value, string arg = "")
        {
            // Returns null when no row matches, which the tests use to confirm a delete.
            return Rows(arg).Rows.Cast<DataRow>().FirstOrDefault(r => r[column].ToString().Trim() == value);
        }

        /// <summary>No message box has shown an error since the last check.</summary>
        public void NoErrors()
        {
            Assert.Empty(Dialogs.Texts);
        }

        public void Dispose()
        {
            Dialogs.Dispose();
            // btnThoat may already have disposed the form, so the form is disposed only if it is
            // still open.
            if (!Form.IsDisposed) Form.Dispose();
        }
    }
}
