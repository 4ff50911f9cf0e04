/*
 * Lists the SQL Server databases reachable through the master connection string in a checkable
 * tree and backs up each checked one with SMO to a full .bak file. The user checks databases,
 * picks a target through the save dialog, then starts the backup from the button or the context
 * menu. GetSelectedModules fills lsModuleNames from the tree, and BackupSelectedDatabase reads it,
 * so it must run first. The FileOk handler sets strPrefixBackupFileName, and each file path is
 * that prefix plus the database name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using System.Data.SqlClient;
using BaseControlLib;
using Microsoft.SqlServer.Management.Common;
using System.IO;
using static Common.BaseDAO;
namespace GalnoTix.GUI
{
    public partial class frmSaoluuCSDL : DevComponents.DotNetBar.Office2007Form
    {
        #region config database variables
        /// <summary>
        /// SMO server object built on sqlConn; LoadAllDatabase, ConnectServer and the all-databases
        /// link each replace both fields.
        /// </summary>
        Server sqlServer;
        SqlConnection sqlConn;
        /// <summary>
        /// Names of the checked databases, taken from node tags; it stays null until
        /// GetSelectedModules first runs.
        /// </summary>
        List<string> lsModuleNames = null;
        #endregion

        #region private variables
        /// <summary>
        /// Full path prefix for backup files, ending in a date and an underscore; empty means
        /// BackupSelectedDatabase falls back to the current directory.
        /// </summary>
        String strPrefixBackupFileName = "";
        #endregion

        #region Cac ham
        /// <summary>
        /// Rebuilds the tree as one root node with a child for each server database whose name is
        /// in a fixed list of eight, skipping master, model, msdb and tempdb.
        /// </summary>
        private void LoadAllDatabase()
        {
            sqlConn = new SqlConnection(Properties.Settings.Default.masterConnectionString);
            sqlServer = new Server(new ServerConnection(sqlConn));

            //Lay danh sach database tren Server
            trvModules.Nodes.Clear();
            trvModules.Nodes.Add("parentNode", "DANH SÁCH CÁC CƠ SỞ DỮ LIỆU", 0, 0);
            // An empty root tag keeps it apart from the children, whose tags hold the real
            // database names.
            trvModules.Nodes[0].Tag = "";

            foreach (Database systemDatabase in sqlServer.Databases)
            {
                if (systemDatabase.Name != "master" && systemDatabase.Name != "model" && systemDatabase.Name != "msdb" && systemDatabase.Name != "tempdb"
                    && (
                        systemDatabase.Name == "VEMIS_FinanceAsset"
                        || systemDatabase.Name == "VEMIS_Common"
                        || systemDatabase.Name == "PEMIS"
                        || systemDatabase.Name == "VEMIS_Launcher"
                        || systemDatabase.Name == "VEMIS_Student"
                        || systemDatabase.Name == "VEMIS_Library"
                        || systemDatabase.Name == "VEMIS_Equipment"
                        || systemDatabase.Name == "VEMIS_Timetable")
                    )
                {
                    trvModules.Nodes[0].Nodes.Add(systemDatabase.Name, "Phân hệ " + systemDatabase.Name, 2, 2);
                    // The child key and tag are both the database name, so GetSelectedModules can
                    // read the name from the tag even though the label has a prefix.
                    trvModules.Nodes[0].Nodes[systemDatabase.Name].Tag = systemDatabase.Name;
                }
            }
            trvModules.Nodes[0].Expand();
        }
        /// <summary>
        /// Replaces sqlConn and sqlServer with new objects on the master connection string,
        /// releasing any earlier connection first.
        /// </summary>
        private void ConnectServer()
        {
            try
            {
                if (sqlConn != null)
                {
                    sqlConn.Dispose();
                    sqlConn.Close();
                }
                sqlConn = new SqlConnection(Properties.Settings.Default.masterConnectionString);
                sqlServer = new Server(new ServerConnection(sqlConn));
            }
            catch
            {
                MessageBox.Show("Cảnh báo: {0}", SysVariable.g_strErr_);
            }
        }
        /// <summary>
        /// Runs one full, non-incremental backup for each name in lsModuleNames, in order, and
        /// writes each to its own file.
        /// </summary>
        private void BackupSelectedDatabase()
        {
            if (sqlServer != null)
            {
                for (int m = 0; m < lsModuleNames.Count; m++)
                {
                    string strDatabaseName = lsModuleNames[m];
                    Backup dbBackup = new Backup();
                    try
                    {
                        dbBackup.Action = BackupActionType.Database;
                        dbBackup.Database = strDatabaseName;
                        dbBackup.BackupSetName = string.Format("{0} backup set.", strDatabaseName);
                        dbBackup.BackupSetDescription = string.Format("Database: {0}. Date: {1}.",
                            strDatabaseName, DateTime.Now.ToString("dd.MM.yyyy"));
                        dbBackup.MediaDescription = "Disk";
                        dbBackup.Incremental = false;
                        // With no folder chosen, the prefix becomes the process's current
                        // directory plus the date, and the value is kept for later databases and
                        // later runs.
                        if (strPrefixBackupFileName.Length == 0)
                        {
                            strPrefixBackupFileName = Directory.GetCurrentDirectory();
                            strPrefixBackupFileName += "\\";
                            strPrefixBackupFileName += DateTime.Now.ToString("dd.MM.yyyy") + '_';
                        }
                        // For example, prefix D:\Bk\<dd.MM.yyyy>_ and database PEMIS give
                        // D:\Bk\<dd.MM.yyyy>_PEMIS.bak.
                        BackupDeviceItem dbBackupDeviceItem = new BackupDeviceItem(strPrefixBackupFileName
                            + lsModuleNames[m] + ".bak", DeviceType.File);
                        dbBackup.Devices.Add(dbBackupDeviceItem);
                        progBar.Visible = true;
                        progBar.Value = 0;
                        // The completion handler is attached only to the last backup, so the
                        // success message appears once after the final database.
                        if (m == lsModuleNames.Count - 1)
                            dbBackup.Complete += new ServerMessageEventHandler(dbBackup_Complete);
                        // Asks SMO to report progress in steps of 10 percent, which
                        // PercentComplete adds to the bar.
                        dbBackup.PercentCompleteNotification = 10;
                        dbBackup.PercentComplete += new PercentCompleteEventHandler(PercentComplete);
                        dbBackup.SqlBackup(sqlServer);
                        dbBackup.Devices.Remove(dbBackupDeviceItem);
                    }
                    catch (Exception ex)
                    {
                        dbBackup.Abort();
                        MessageBox.Show(string.Format("Lỗi xảy ra, {0}",
                            SysVariable.g_strErr_back + ex.ToString()));
                    }
                    finally
                    {
                        // The connection is closed after each database, whether its backup
                        // succeeded or failed.
                        sqlConn.Close();
                    }
                    progBar.Visible = false;
                }
            }
        }
        /// <summary>
        /// Rebuilds lsModuleNames from the checked direct children of the root and returns false
        /// when none are checked; the callers here test Count instead of the return value.
        /// </summary>
        private bool GetSelectedModules()
        {
            if (lsModuleNames != null)
                lsModuleNames.Clear();
            lsModuleNames = new List<string>();
            foreach (TreeNode ndFor in trvModules.Nodes[0].Nodes)
            {
                if (Convert.ToBoolean(ndFor.Checked))
                {
                    lsModuleNames.Add(ndFor.Tag.ToString());
                }
            }
            if (lsModuleNames.Count == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds each reported percentage to the bar and caps it at 100; for example, a value of 90
        /// plus 20 gives 110, so the bar is set to 100.
        /// </summary>
        private void PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            if (progBar.Value < progBar.Maximum)
            {
                if ((progBar.Value + e.Percent) <= 100)
                {
                    progBar.Value += e.Percent;
                }
                else
                    progBar.Value = 100;
            }
        }
        private void dbBackup_Complete(object sender, ServerMessageEventArgs e)
        {
            Common.Messages.ShowDialog(SysVariable.g_strErr_suce);
        }
        #endregion
        #region Su kien cua ham
        /// <summary>
        /// The dialog opens in the application folder, and the server objects exist before Load
        /// runs.
        /// </summary>
        public frmSaoluuCSDL()
        {
            InitializeComponent();
            dlgSaveFile.InitialDirectory = Application.StartupPath;
            ConnectServer();
        }

        /// <summary>
        /// Load shows the filtered database list, hides the progress bar and shows only the
        /// all-databases link.
        /// </summary>
        private void frmSaoluuCSDL_Load(object sender, EventArgs e)
        {
            try
            {
                LoadAllDatabase();
                progBar.Visible = false;
                trvModules.Nodes[0].Expand();
                SetLink(true);
            }
            catch
            { }
        }

        private void frmSaoluuCSDL_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.dlgSaveFile.Dispose();
                this.Dispose();
                sqlConn.Close();
                sqlConn.Dispose();
            }
            catch
            { }
        }
        /// <summary>
        /// Keeps exactly one of the two links visible: true shows the all-databases link, false
        /// shows the back link.
        /// </summary>
        private void SetLink(bool flag)
        {
            lnkTatCaCSDL.Visible = flag;
            lnkQuayLai.Visible = !(flag);
        }
        /// <summary>
        /// Static, so the flag is shared by every instance of this form.
        /// </summary>
        static bool bCheckedEventFromChild = false;
        /// <summary>
        /// Checking the root checks or unchecks every child. Unchecking a child sets the flag and
        /// unchecks the root, and the root event that follows only clears the flag, so the other
        /// children keep their state.
        /// </summary>
        private void trvModules_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null && !bCheckedEventFromChild)
            {
                foreach (TreeNode subNode in e.Node.Nodes)
                {
                    subNode.Checked = e.Node.Checked;
                }
            }
            else if (e.Node.Parent == null && bCheckedEventFromChild)
            {
                bCheckedEventFromChild = false;
            }
            else
            {
                if (!e.Node.Checked && !bCheckedEventFromChild)
                {
                    bCheckedEventFromChild = true;
                    e.Node.Parent.Checked = false;
                }
            }
        }

        /// <summary>
        /// When the tree loses focus, the combo box is refilled with the tag names of the checked
        /// children.
        /// </summary>
        private void trvModules_Leave(object sender, EventArgs e)
        {
            //Danh sách cơ sở dữ liệu sao lưu
            cbBackupDBList.Items.Clear();
            foreach (TreeNode ndFor in trvModules.Nodes[0].Nodes)
            {
                if (Convert.ToBoolean(ndFor.Checked))
                {
                    cbBackupDBList.Items.Add(ndFor.Tag.ToString());
                }
            }
        }
        /// <summary>
        /// Backs up only if the server object exists, a file name was set in the dialog and at
        /// least one database is checked.
        /// </summary>
        private void btnSaoLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (sqlServer != null)
                {
                    if (String.IsNullOrEmpty(dlgSaveFile.FileName))
                    {
                        Common.Messages.ShowWarning(SysVariable.g_strErr_dan);
                        return;
                    }
                    GetSelectedModules();

                    if (lsModuleNames.Count > 0)
                    {
                        BackupSelectedDatabase();

                        dlgSaveFile.Dispose();
                    }
                    else
                        Common.Messages.ShowWarning(SysVariable.g_strErr_chon);
                }
                else
                {
                    Common.Messages.ShowError("Không kết nối được tới máy chủ, thử kết nối lại.");
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Same checks and backup as the main button, started from the context menu on the tree,
        /// the right panel and the form.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (sqlServer != null)
                {
                    if (String.IsNullOrEmpty(dlgSaveFile.FileName))
                    {
                        Common.Messages.ShowWarning(SysVariable.g_strErr_dan);
                        return;
                    }
                    GetSelectedModules();
                    if (lsModuleNames.Count > 0)
                    {
                        BackupSelectedDatabase();
                    }
                    else
                        Common.Messages.ShowWarning(SysVariable.g_strErr_chon);
                }
                else
                {
                    Common.Messages.ShowError("Không kết nối được tới máy chủ, thử kết nối lại.");
                }
            }
            catch
            { }
        }

        private void dlgSaveFile_FileOK(object sender, CancelEventArgs e)
        {
            try
            {
                // Keeps the path up to the last folder separator and drops the file name typed in
                // the dialog. For example, D:\Bk\x.bak gives D:\Bk\.
                txtTargetFolder.Text = dlgSaveFile.FileName.ToString().Substring(0, dlgSaveFile.FileName.ToString().LastIndexOf(Path.DirectorySeparatorChar)) + "\\";

                // The date and underscore are added here, so a file built from this prefix looks
                // like D:\Bk\<dd.MM.yyyy>_PEMIS.bak.
                strPrefixBackupFileName = txtTargetFolder.Text;
                strPrefixBackupFileName += DateTime.Now.ToString("dd.MM.yyyy") + '_';
            }
            catch
            { }
        }
        /// <summary>
        /// Opens the save dialog only when at least one database is checked; the dialog's FileOk
        /// handler then sets the target folder and prefix.
        /// </summary>
        private void btnTargetFolder_Click(object sender, EventArgs e)
        {
            GetSelectedModules();
            if (lsModuleNames.Count == 0)
            {
                Common.Messages.ShowWarning("Chưa chọn cơ sở dữ liệu cần sao lưu.");
            }
            else
            {
                dlgSaveFile.Title = "Chọn đường dẫn cần lưu tệp tin sao lưu";
                dlgSaveFile.Filter = "Tệp tin SQL Server|*.bak|Tất cả|*.*";
                // The default file name is the date, so the dialog always offers a name; only its
                // folder part is kept later.
                dlgSaveFile.FileName = DateTime.Now.ToString("dd.MM.yyyy");
                dlgSaveFile.ShowDialog();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
                this.Dispose();
                sqlConn.Close();
                sqlConn.Dispose();
                if (sqlServer.ConnectionContext.IsOpen)
                    sqlServer.ConnectionContext.Disconnect();
            }
            catch
            { }
        }

        /// <summary>
        /// Lists every database on the server, system ones included, under plain names, and shows
        /// the back link.
        /// </summary>
        private void lnkTatCaCSDL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                SetLink(false);
                sqlConn = new SqlConnection(Properties.Settings.Default.masterConnectionString);
                sqlServer = new Server(new ServerConnection(sqlConn));

                //Lay danh sach database tren Server
                trvModules.Nodes.Clear();
                trvModules.Nodes.Add("parentNode", "DANH SÁCH CÁC CƠ SỞ DỮ LIỆU", 0, 0);
                trvModules.Nodes[0].Tag = "";

                foreach (Database systemDatabase in sqlServer.Databases)
                {
                    trvModules.Nodes[0].Nodes.Add(systemDatabase.Name, systemDatabase.Name, 2, 2);
                    trvModules.Nodes[0].Nodes[systemDatabase.Name].Tag = systemDatabase.Name;
                }
                trvModules.Nodes[0].Expand();
            }
            catch
            { }
        }

        /// <summary>
        /// Returns to the filtered list built by LoadAllDatabase and shows the all-databases link
        /// again.
        /// </summary>
        private void lnkQuayLai_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                trvModules.Nodes.Clear();
                LoadAllDatabase();
                progBar.Visible = false;
                trvModules.Nodes[0].Expand();
                SetLink(true);
            }
            catch
            { }
        }
        #endregion
    }
}
