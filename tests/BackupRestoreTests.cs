using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalnoTix.BLL;
using GalnoTix.Entity;
using GalnoTix.GUI;
using Xunit;
using static Common.BaseDAO;

namespace GalnoTix.Tests
{
    /// <summary>
    /// Backup (frmSaoluuCSDL), restore (frmPhucHoiCSDL) and database paths (frmDuongdan), each
    /// constructed as the main window does, against the SQL Server stand-in.
    /// </summary>
    [Collection("db")]
    public class BackupRestoreTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly SqlServerFixture db;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and never
        /// sees files another test wrote.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "galnotix-bak-" + Guid.NewGuid().ToString("N"));

        public BackupRestoreTests(SqlServerFixture db)
        {
            this.db = db;
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// The delete is recursive because the restore test adds a subfolder.
        /// </summary>
        public void Dispose() { Directory.Delete(folder, true); }

        /// <summary>Answers Mono's file dialog (a form owned by the FileDialog): types the path, clicks Save/Open.</summary>
        private static Func<Form, bool> ChooseFile(string path)
        {
            return f =>
            {
                // Only the form behind Mono's FileDialog has an "owner" field holding the dialog.
                // Any other form gets false and is left alone.
                FileDialog dlg = f.GetType().GetField("owner", Private)?.GetValue(f) as FileDialog;
                if (dlg == null) return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dlg)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dlg)).PerformClick();
                return true;
            };
        }

        /// <summary>A choice from the list: selects the value and commits it, as the list's mouse-up does.</summary>
        private static void Pick(ComboBox cbo, string value)
        {
            cbo.SelectedValue = value;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted. The form
            // reacts to that event, so the test raises it here.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Private).Invoke(cbo, new object[] { EventArgs.Empty });
        }

        private static void Click(Form form, string button)
        {
            Ui.Find<Button>(form, button).PerformClick();
            // Runs queued messages so that whatever the click started has finished before the next
            // step.
            Application.DoEvents();
        }

        /// <summary>Backs the databases up through the backup form into the test's folder; returns the dialog texts.</summary>
        private List<string> Backup(params string[] databases)
        {
            List<string> texts = null;
            Ui.Run(() =>
            {
                using (Dialogs d = new Dialogs(ChooseFile(Path.Combine(folder, "x.bak"))))
                using (frmSaoluuCSDL frm = new frmSaoluuCSDL())
                {
                    frm.Show();
                    Application.DoEvents();
                    TreeNodeCollection nodes = Ui.Find<TreeView>(frm, "trvModules").Nodes[0].Nodes;
                    // The tree may list more databases, but it must hold at least these four tags.
                    // Nodes are then looked up by key.
                    Assert.Subset(new HashSet<string>(nodes.Cast<TreeNode>().Select(n => (string)n.Tag)),
                        new HashSet<string> { "VEMIS_Common", "VEMIS_Student", "VEMIS_FinanceAsset", "VEMIS_Launcher" });
                    // Indexes by the node's key, not its Tag.
                    foreach (string name in databases) nodes[name].Checked = true;
                    Click(frm, "btnTargetFolder");
                    // Only the chosen folder ends up holding files: the listing in the test finds
                    // no x.bak.
                    Click(frm, "btnSaoLuu");
                    texts = d.Texts;
                }
            });
            return texts;
        }

        private static string BakName(string database)
        {
            // The same pattern the form uses: the day (day first, zero-padded), then the database
            // name.
            return DateTime.Now.ToString("dd.MM.yyyy") + "_" + database + ".bak";
        }

        /// <summary>Chooses the .bak file, checks the databases and restores through the restore form; returns the dialog texts.</summary>
        private static List<string> Restore(string bak, params string[] databases)
        {
            List<string> texts = null;
            Ui.Run(() =>
            {
                using (Dialogs d = new Dialogs(ChooseFile(bak)))
                using (frmPhucHoiCSDL frm = new frmPhucHoiCSDL())
                {
                    frm.Show();
                    Application.DoEvents();
                    foreach (string name in databases) Ui.Find<TreeView>(frm, "trvModules").Nodes[0].Nodes[name].Checked = true;
                    Click(frm, "btnBackupDBFolder");
                    Click(frm, "btnRestore");
                    texts = d.Texts;
                }
            });
            return texts;
        }

        [Fact]
        public void BackupWritesOneBakPerChosenDatabase()
        {
            List<string> texts = Backup("VEMIS_Student", "VEMIS_Launcher");
            // The whole backup shows one success text, not one per database.
            Assert.Equal(new[] { SysVariable.g_strErr_suce }, texts);
            // Exactly one file for each ticked database and no others. Ordinal order puts Launcher
            // before Student.
            Assert.Equal(new[] { BakName("VEMIS_Launcher"), BakName("VEMIS_Student") },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void RestoreBringsBackTheBackedUpRow()
        {
            Dm_TinhBLL bll = new Dm_TinhBLL(AppVariable.g_strConnection_GalnoTix);
            // The seeded name is compared after the restore and written back in finally.
            string name = bll.SelectOnlyOneEntityByID("79").Tentinh;
            Assert.Equal(new[] { SysVariable.g_strErr_suce }, Backup("VEMIS_Common"));
            Dm_Tinh row = bll.SelectOnlyOneEntityByID("79");
            row.Tentinh = "BR đã đổi";
            // This change comes after the backup, so the restore must undo it.
            bll.Create_Update(row, "E");
            try
            {
                // The file lies in a folder named after another ticked database, which it must not replace.
                string bak = Path.Combine(folder, "VEMIS_Student", BakName("VEMIS_Common"));
                Directory.CreateDirectory(Path.GetDirectoryName(bak));
                File.Move(Path.Combine(folder, BakName("VEMIS_Common")), bak);
                List<string> texts = Restore(bak, "VEMIS_Common", "VEMIS_Student");
                // Only VEMIS_Common is reported, although VEMIS_Student was ticked as well.
                Assert.Equal(new[] { "Phục hồi thành công cơ sở dữ liệu: VEMIS_Common, " }, texts);
                Assert.Equal(name, bll.SelectOnlyOneEntityByID("79").Tentinh);
            }
            finally
            {
                // The seeded name is put back even if the restore fails, so other tests find the
                // row as seeded.
                row.Tentinh = name;
                bll.Create_Update(row, "E");
            }
        }

        [Fact]
        public void RestoreOfAFileThatIsNoBackupReportsTheError()
        {
            string bak = Path.Combine(folder, BakName("VEMIS_Student"));
            // A plain text file named like a backup, which the server rejects.
            File.WriteAllText(bak, "không phải tệp sao lưu");
            List<string> texts = Restore(bak, "VEMIS_Student");
            // One error text first, then the closing summary.
            Assert.Equal(2, texts.Count);
            Assert.Contains("incorrectly formed", texts[0]);
            Assert.Contains(SysVariable.g_strErr_res + ": VEMIS_Student", texts[0]);
            // The summary lists no database when none was restored.
            Assert.Equal("Phục hồi thành công cơ sở dữ liệu: ", texts[1]);
        }

        [Fact]
        public void PathsFormShowsTheDataFolderOfTheChosenDatabase()
        {
            Ui.Run(() =>
            {
                using (Dialogs d = new Dialogs())
                using (frmDuongdan frm = new frmDuongdan())
                {
                    frm.Show();
                    Application.DoEvents();
                    ComboBox cbo = Ui.Find<ComboBox>(frm, "cboCSDL");
                    TextBox path = Ui.Find<TextBox>(frm, "lblduongdan");
                    // Before any choice, the box shows the fixture server's data folder.
                    Assert.Equal(db.DataDir, path.Text);
                    Pick(cbo, "PEMIS");
                    // PEMIS leaves the box empty. Choosing again fills it, so the box follows each
                    // choice.
                    Assert.Equal("", path.Text);
                    Pick(cbo, "VEMIS_Launcher");
                    Assert.Equal(db.DataDir, path.Text);
                    Assert.Empty(d.Texts);
                }
            });
        }
    }
}
