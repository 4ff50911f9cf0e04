/*
 * Restores SQL Server databases from .bak files the user picks, using SMO over a connection built
 * from the masterConnectionString setting. A checkable tree lists either a fixed set of names or,
 * after the all-databases link, every database on the server, and each checked child node's Tag
 * becomes a target database name. The user checks names first, then picks backup files, and may
 * pick a data folder. A restore click pairs each file with the longest checked name found in its
 * file name and restores it, moving its files into that folder. The SqlConnection and the static
 * SMO Server are shared by every handler.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.SqlServer.Management;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

using System.Collections.Generic;
using System.Data.SqlClient;

using Common;

namespace GalnoTix.GUI
{
    /// <summary>
    /// Only the first level of children under the single root node of trvModules counts as a
    /// selection, because the root carries an empty Tag and is never read as a name.
    /// </summary>
    public class frmPhucHoiCSDL : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Rebuilt on every GetSelectedModules call, so it always reflects the check boxes at the
        /// moment of the last button click.
        /// </summary>
        private List<string> lsModuleNames;
        /// <summary>
        /// Set only when the file dialog returns OK, and read by the restore loops instead of the
        /// text box, which only displays these paths.
        /// </summary>
        private string[] arrayBackupDBFilename;
        private string dbName = String.Empty;
        /// <summary>
        /// Empty means no folder was picked, and the restore loop then fills in the Database folder
        /// under the application's base directory before the first file.
        /// </summary>
        private string strTargetDBFolder = "";
        /// <summary>
        /// Collects "name, " for each restore that finished without an exception, and is reset at
        /// the start of each restore run.
        /// </summary>
        private string strRestoreSuccess = "";

        //connect server used to restore database
        public SqlConnection sqlConn;
        /// <summary>
        /// Static, so every open instance of this form shares the last Server assigned by a
        /// constructor or by the all-databases link.
        /// </summary>
        private static Server sqlServer;
        /// <summary>
        /// Static flag that stops the root's AfterCheck from pushing its new state down when the
        /// change came from a child being unchecked.
        /// </summary>
        private static bool bCheckedEventFromChild = false;
        private IContainer components = null;
        //End

        public frmPhucHoiCSDL()
        {
            // Controls must exist before the connection is built, because the error path below
            // shows a message box while the form is still being constructed.
            this.InitializeComponent();
            try
            {
                // If this or the next line throws, sqlServer keeps whatever value it already had,
                // which may be null, and the restore handlers test for null before doing anything.
                sqlConn = new SqlConnection(GalnoTix.Properties.Settings.Default.masterConnectionString);
                sqlServer = new Server(new ServerConnection(sqlConn));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a root node with image 0 and eight children with image 2, and gives each child
        /// the same string as node key and Tag. For example, checking the "PEMIS" child makes
        /// GetSelectedModules return "PEMIS".
        /// </summary>
        private void LoadAllDatabase()
        {
            this.trvModules.Nodes.Add("parentNode", "DANH SÁCH CÁC CƠ SỞ DỮ LIỆU", 0, 0);            
            trvModules.Nodes[0].Tag = "";

            trvModules.Nodes[0].Nodes.Add("PEMIS", "phân hệ PEMIS", 2, 2);
            trvModules.Nodes[0].Nodes["PEMIS"].Tag = "PEMIS";

            trvModules.Nodes[0].Nodes.Add("VEMIS_Launcher", "phân hệ VEMIS_Launcher", 2, 2);
            trvModules.Nodes[0].Nodes["VEMIS_Launcher"].Tag = "VEMIS_Launcher";

            trvModules.Nodes[0].Nodes.Add("VEMIS_Common", "phân hệ VEMIS_Common", 2, 2);
            trvModules.Nodes[0].Nodes["VEMIS_Common"].Tag = "VEMIS_Common";

            trvModules.Nodes[0].Nodes.Add("VEMIS_Student", "phân hệ VEMIS_Student", 2, 2);
            trvModules.Nodes[0].Nodes["VEMIS_Student"].Tag = "VEMIS_Student";

            trvModules.Nodes[0].Nodes.Add("VEMIS_FinanceAsset", "phân hệ VEMIS_FinanceAsset", 2, 2);
            trvModules.Nodes[0].Nodes["VEMIS_FinanceAsset"].Tag = "VEMIS_FinanceAsset";

            trvModules.Nodes[0].Nodes.Add("VEMIS_Library", "phân hệ VEMIS_Library", 2, 2);
            trvModules.Nodes[0].Nodes["VEMIS_Library"].Tag = "VEMIS_Library";

            trvModules.Nodes[0].Nodes.Add("VEMIS_Equipment", "phân hệ VEMIS_Equipment", 2, 2);
            trvModules.Nodes[0].Nodes["VEMIS_Equipment"].Tag = "VEMIS_Equipment";

            trvModules.Nodes[0].Nodes.Add("VEMIS_Timetable", "phân hệ VEMIS_Timetable", 2, 2);
            trvModules.Nodes[0].Nodes["VEMIS_Timetable"].Tag = "VEMIS_Timetable";            
        }

        /// <summary>
        /// Returns false when nothing is checked, but callers ignore the result and test
        /// lsModuleNames.Count instead.
        /// </summary>
        private bool GetSelectedModules()
        {
            if (lsModuleNames != null)
                lsModuleNames.Clear();

            lsModuleNames = new List<string>();

            foreach (TreeNode module in this.trvModules.Nodes[0].Nodes)
            {
                if (module.Checked)
                {
                    lsModuleNames.Add(module.Tag.ToString());                    
                }
            }

            if (lsModuleNames.Count == 0)
            {
                return false;
            }

            return true;
        }
     
        /// <summary>
        /// Adds each reported percent to the bar rather than setting it, and clamps the total at
        /// 100. For example, at 40 a report of 70 gives 110, so the bar is set to 100. Once the bar
        /// reaches Maximum, which is left at the ProgressBar default of 100, further reports are
        /// ignored.
        /// </summary>
        void PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            if (progBar.Value < progBar.Maximum)
            {
                if (progBar.Value + e.Percent <= 100)
                {
                    progBar.Value = progBar.Value + e.Percent;
                }
                else
                    progBar.Value = 100;
            }
        }

        /// <summary>
        /// Returns the longest selected name found in the backup's file name, or null when none is.
        /// </summary>
        private string FindModuleForBackup(string strBackupPath)
        {
            // Only the file name is searched, not the folder part of the path, so a name that
            // appears only in a folder never wins here.
            string strFileName = Path.GetFileName(strBackupPath);
            string strMatch = null;
            foreach (string strModule in lsModuleNames)
            {
                // A longer name replaces a shorter one. With "Test" and "Test2" both checked,
                // "Test2.bak" contains both, so "Test2" is returned and the file is restored only
                // into Test2.
                if (strFileName.IndexOf(strModule) >= 0 && (strMatch == null || strModule.Length > strMatch.Length))
                    strMatch = strModule;
            }
            return strMatch;
        }

        private void frmPhucHoiCSDL_Load(object sender, EventArgs e)
        {
            try
            {                
                LoadAllDatabase();
                this.trvModules.Nodes[0].Expand();
                this.progBar.Visible = false; 
                // Starts in fixed-list mode, with only the all-databases link showing.
                SetLink(true);
            }
            catch
            {
                Common.Messages.ShowError(BaseDAO.SysVariable.g_strErr_);
            }
        }

        private void frmPhucHoiCSDL_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The form is disposed first, then the connection, and the SMO connection is
                // closed only if it still reports itself open. An exception at any step is shown
                // and skips the steps after it.
                this.Dispose();

                this.sqlConn.Dispose();
                this.sqlConn.Close();

                if (sqlServer.ConnectionContext.IsOpen) sqlServer.ConnectionContext.Disconnect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exactly one of the two links is visible at a time. true means the fixed list is showing,
        /// and false means the server's list is showing.
        /// </summary>
        private void SetLink(bool flag)
        {
            lnkTatCaCSDL.Visible = flag;
            lnkQuayLai.Visible = !flag;
        }

        /// <summary>
        /// Overwrites any existing database named dbName, because ReplaceDatabase is set. The
        /// backup's files are moved into strTargetDBFolder and named after dbName, not after the
        /// backup.
        /// </summary>
        private void RestoreDatabase(String dbName, String strBackupDBPath)
        {
            Restore restoreDatabase = new Restore();
            restoreDatabase.Database = dbName;
            restoreDatabase.Action = RestoreActionType.Database;
            restoreDatabase.ReplaceDatabase = true;

            string strDataPath = strTargetDBFolder;

            try
            {
                BackupDeviceItem backupDeviceItem = new BackupDeviceItem(strBackupDBPath, DeviceType.File);
                restoreDatabase.Devices.Add(backupDeviceItem);

                // Reads the list of logical files inside the backup from the server. Only the
                // first row's LogicalName is used.
                DataTable dtFilelistTable = restoreDatabase.ReadFileList(sqlServer);

                string logicalName;
                RelocateFile relocateMDF, relocateLDF;
                

                // Non-PEMIS backups are treated as holding one data file and one log. For
                // "VEMIS_Library" with folder D:\Data, this gives D:\Data\VEMIS_Library.mdf and
                // D:\Data\VEMIS_Library_Log.ldf.
                if (dbName != "PEMIS")
                {
                    logicalName = dtFilelistTable.Rows[0]["LogicalName"].ToString();
                    relocateMDF = new RelocateFile(logicalName, string.Format("{0}\\{1}.mdf", strDataPath, dbName));
                    // The log's logical name is formed, not read: the first logical name plus
                    // "_log".
                    relocateLDF = new RelocateFile(string.Format("{0}_log", logicalName), string.Format("{0}\\{1}_Log.ldf", strDataPath, dbName));

                    restoreDatabase.RelocateFiles.Add(relocateMDF);
                    restoreDatabase.RelocateFiles.Add(relocateLDF);
                }
                else
                {
                    logicalName = dtFilelistTable.Rows[0]["LogicalName"].ToString();
                    relocateMDF = new RelocateFile(logicalName, string.Format("{0}\\{1}.mdf", strDataPath, dbName));
                    relocateLDF = new RelocateFile(string.Format("{0}_log", logicalName), string.Format("{0}\\{1}_Log.ldf", strDataPath, dbName));

                    // PEMIS also moves three secondary data files whose logical names are fixed
                    // here. Each is sent to its own .ndf file in the same folder.
                    RelocateFile relocateNDF1 = new RelocateFile("EMIS_Dat1", strDataPath + "\\PEMIS3.ndf");
                    RelocateFile relocateNDF2 = new RelocateFile("PMIS_Dat", strDataPath + "\\PEMIS1.ndf");
                    RelocateFile relocateNDF3 = new RelocateFile("EMIS_Dat", strDataPath + "\\PEMIS2.ndf");

                    restoreDatabase.RelocateFiles.Add(relocateMDF);
                    restoreDatabase.RelocateFiles.Add(relocateLDF);
                    restoreDatabase.RelocateFiles.Add(relocateNDF1);
                    restoreDatabase.RelocateFiles.Add(relocateNDF2);
                    restoreDatabase.RelocateFiles.Add(relocateNDF3);
                }

                progBar.Visible = true;
                progBar.Value = 0;
                // Progress is reset to 0 and hooked up before SqlRestore, so every report from
                // this restore drives the bar from zero.
                restoreDatabase.PercentComplete += new PercentCompleteEventHandler(this.PercentComplete);

                restoreDatabase.SqlRestore(sqlServer);
                // Reached only when SqlRestore returns without throwing. A failed database is left
                // out of the final success message, and the loop goes on to the next file.
                strRestoreSuccess = strRestoreSuccess + dbName + ", ";
            }
            catch (Exception ex)
            {
                restoreDatabase.Abort();
                Common.Messages.ShowError(string.Format("Có lỗi xảy ra: {0}", ex.ToString() + BaseDAO.SysVariable.g_strErr_res + ": " + dbName));
            }
            finally
            {
                // Runs after every attempt, whether it succeeded or failed, so the shared
                // SqlConnection is closed between databases.
                sqlConn.Close();
            }

            progBar.Visible = false;            
        }

        private void btnBackupDBFolder_Click(object sender, EventArgs e)
        {
            try
            {
                txtFullPathDatabases.Text = "";

                // Names must be checked before files can be picked. The text box is cleared first,
                // so if the dialog is cancelled the text is empty and the next restore click stops
                // with a warning.
                GetSelectedModules();
                if (lsModuleNames.Count == 0)
                {
                    Common.Messages.ShowWarning("Chưa chọn cơ sở dữ liệu cần phục hồi.");
                    return;
                }

                OpenFileDialog openFileDlg = new OpenFileDialog();

                openFileDlg.Title = "Chọn file sao lưu (.bak)";
                openFileDlg.Filter = "SQL Server Backup Files|*.bak|All Files|*.*";
                // Several backups can be restored in one run. Each chosen path is listed on its
                // own line.
                openFileDlg.Multiselect = true;

                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    int intLenthFile = openFileDlg.FileNames.Length;
                    arrayBackupDBFilename = openFileDlg.FileNames;

                    for (int i = 0; i < intLenthFile; i++)
                    {
                        txtFullPathDatabases.Text = txtFullPathDatabases.Text + arrayBackupDBFilename[i] + "\r\n";
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowError(ex.ToString());
            }
        }

        private void btnTargetDBFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderDlg = new FolderBrowserDialog();

                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    // A cancelled dialog keeps the previous folder, or keeps it empty so the
                    // default is used.
                    strTargetDBFolder = folderDlg.SelectedPath.ToString();
                }
            }
            catch
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosing, which also disposes the form and the connection.
                this.Close();
                this.Dispose();

                this.sqlConn.Close();
                this.sqlConn.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Context-menu entry on the tree and the right panel. Its body matches btnRestore_Click
        /// step for step, so a change to one belongs in both.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (sqlServer != null)
                {
                    GetSelectedModules();
                    if (lsModuleNames.Count == 0)
                    {
                        Common.Messages.ShowDialog("Chưa chọn cơ sở dữ liệu phục hồi.");
                        return;
                    }

                    if (string.IsNullOrEmpty(this.txtFullPathDatabases.Text))
                    {
                        Common.Messages.ShowWarning(BaseDAO.SysVariable.g_strErr_dan);
                    }
                    else
                    {
                        strRestoreSuccess = "";
                        for (int i = 0; i < arrayBackupDBFilename.Length; i++)
                        {
                            // The default folder is filled in on the first file only; after that
                            // its length is no longer zero.
                            if (strTargetDBFolder.Length == 0)
                            {
                                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "/Database"))
                                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/Database");
                                strTargetDBFolder = AppDomain.CurrentDomain.BaseDirectory + "Database\\";
                            }

                            int index = 0;
                            for (int j = 0; j < lsModuleNames.Count; j++)
                            {
                                // This is a plain substring test on the full path of the backup
                                // file. For example "D:\Bak\VEMIS_Student.bak" matches
                                // VEMIS_Student at position 7. A match at position 0 is ignored.
                                // A file is restored only into the longest selected name found
                                // in its file name.
                                index = arrayBackupDBFilename[i].IndexOf(lsModuleNames[j]);
                                // The full-path test and the longest-name test must both pass, so
                                // each file goes to at most one checked name per run.
                                if (index > 0 && lsModuleNames[j] == FindModuleForBackup(arrayBackupDBFilename[i]))
                                {
                                    // Called with the same name just before each restore of that
                                    // database.
                                    CommonTable.KhoaKetNoiCSDL(lsModuleNames[j]);

                                    RestoreDatabase(lsModuleNames[j], arrayBackupDBFilename[i]);
                                }
                            }
                        }

                        // Shown after every run, even when no restore succeeded and the list is
                        // empty.
                        Common.Messages.ShowDialog("Phục hồi thành công cơ sở dữ liệu: " + strRestoreSuccess);

                        this.fldBackupFolder.Dispose();
                    }
                }
                else
                {
                    Common.Messages.ShowError("Kết nối tới máy chủ thất bại,thử kết nối lại.");
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowError(BaseDAO.SysVariable.g_strErr_res + ex.ToString());
            }
        }

        private void trvModules_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking any node clears the listed paths, so backups must be picked again after the
            // selection changes.
            if (e.Node.Checked == true)
            {
                this.txtFullPathDatabases.Text = "";
            }

            // A root change done by the user is pushed to every child. For example, checking the
            // root checks all eight children in fixed-list mode.
            if (e.Node.Parent == null && !bCheckedEventFromChild)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }
            else if (e.Node.Parent == null && bCheckedEventFromChild)
            {
                // This is the root's own event caused by the child branch below. It only clears
                // the flag and leaves the other children as they are.
                bCheckedEventFromChild = false;
            }
            else
            {
                // Unchecking one child unchecks the root, so the root never shows checked while
                // some child is unchecked. The flag is set first, so the root's AfterCheck does
                // not cascade.
                if (e.Node.Checked == false && !bCheckedEventFromChild)
                {
                    bCheckedEventFromChild = true;
                    e.Node.Parent.Checked = false;                    
                }
            }
        }

        /// <summary>
        /// Validates the selection, the listed paths and the server, then restores each picked file
        /// into the longest checked name found in it, as described at the matching loop in
        /// toolStripMenuItem1_Click.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                if (sqlServer != null)
                {
                    GetSelectedModules();
                    if (lsModuleNames.Count == 0)
                    {
                        Common.Messages.ShowDialog("Chưa chọn cơ sở dữ liệu phục hồi.");
                        return;
                    }

                    if (string.IsNullOrEmpty(this.txtFullPathDatabases.Text))
                    {
                        Common.Messages.ShowWarning(BaseDAO.SysVariable.g_strErr_dan);
                    }
                    else
                    {
                        strRestoreSuccess = "";
                        // Files are handled in the order the dialog returned them, and for each
                        // file the checked names are tried in tree order.
                        for (int i = 0; i < arrayBackupDBFilename.Length; i++)
                        {
                            if (strTargetDBFolder.Length == 0)
                            {
                                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "/Database"))
                                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "/Database");
                                strTargetDBFolder = AppDomain.CurrentDomain.BaseDirectory + "Database\\";
                            }

                            int index = 0;
                            for (int j = 0; j < lsModuleNames.Count; j++)
                            {
                                index = arrayBackupDBFilename[i].IndexOf(lsModuleNames[j]);
                                if (index > 0 && lsModuleNames[j] == FindModuleForBackup(arrayBackupDBFilename[i]))
                                {
                                    CommonTable.KhoaKetNoiCSDL(lsModuleNames[j]);

                                    RestoreDatabase(lsModuleNames[j], arrayBackupDBFilename[i]);
                                }
                            }
                        }

                        Common.Messages.ShowDialog("Phục hồi thành công cơ sở dữ liệu: " + strRestoreSuccess);

                        this.fldBackupFolder.Dispose();
                    }
                }
                else
                {
                    Common.Messages.ShowError("Kết nối tới máy chủ thất bại, thử kết nối lại.");
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowError(BaseDAO.SysVariable.g_strErr_res + ex.ToString());
            }
        }

        /// <summary>
        /// Replaces both the connection and the static Server, then lists every database the server
        /// reports, using its name as node key and Tag. Any exception is swallowed, which can leave
        /// the tree partly filled.
        /// </summary>
        private void lnkTatCaCSDL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                SetLink(false);

                sqlConn = new SqlConnection(GalnoTix.Properties.Settings.Default.masterConnectionString);
                sqlServer = new Server(new ServerConnection(sqlConn));

                this.trvModules.Nodes.Clear();
                this.trvModules.Nodes.Add("parentNode", "DANH SÁCH CÁC CƠ SỞ DỮ LIỆU", 0, 0);
                trvModules.Nodes[0].Tag = "";

                foreach (Database d in sqlServer.Databases)
                {
                    trvModules.Nodes[0].Nodes.Add(d.Name, d.Name, 2, 2);
                    trvModules.Nodes[0].Nodes[d.Name].Tag = d.Name;
                }

                this.trvModules.Nodes[0].Expand();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches back to the fixed list of eight names and drops any checks made in the server
        /// list.
        /// </summary>
        private void lnkQuayLai_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.trvModules.Nodes.Clear();
                LoadAllDatabase();
                this.progBar.Visible = false;
                this.trvModules.Nodes[0].Expand();
                SetLink(true);
            }
            catch
            {
            }
        }

        #region Declaration

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnTargetDBFolder;
        private BaseControlLib.btnNormalButton btnExit;
        private BaseControlLib.btnNormalButton btnBackupDBFolder;
        private System.Windows.Forms.ProgressBar progBar;
        private BaseControlLib.BoldLable lblTargetDBFolder;
        private BaseControlLib.BoldLable lblBackupDBFolder;
        private BaseControlLib.btnNormalButton btnRestore;
        private BaseControlLib.TextBox_Normal txtFullPathDatabases;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.FolderBrowserDialog fldBackupFolder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView trvModules;
        private System.Windows.Forms.LinkLabel lnkTatCaCSDL;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel lnkQuayLai;

        #endregion

        /// <summary>
        /// Disposes the designer's container, which owns imageList1 and contextMenuStrip1, before
        /// the base form cleans up its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and attaches each event handler in this class. The tree and the
        /// right panel share contextMenuStrip1, whose only item runs toolStripMenuItem1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPhucHoiCSDL));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTargetDBFolder = new System.Windows.Forms.Button();
            this.btnExit = new BaseControlLib.btnNormalButton();
            this.btnBackupDBFolder = new BaseControlLib.btnNormalButton();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.lblTargetDBFolder = new BaseControlLib.BoldLable();
            this.lblBackupDBFolder = new BaseControlLib.BoldLable();
            this.btnRestore = new BaseControlLib.btnNormalButton();
            this.txtFullPathDatabases = new BaseControlLib.TextBox_Normal();
            this.lnkTatCaCSDL = new System.Windows.Forms.LinkLabel();
            this.fldBackupFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.trvModules = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lnkQuayLai = new System.Windows.Forms.LinkLabel();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "data_previous.png");
            this.imageList1.Images.SetKeyName(1, "data_refresh.png");
            this.imageList1.Images.SetKeyName(2, "refreshdata.png");
            // 
            // panel2
            // 
            this.panel2.ContextMenuStrip = this.contextMenuStrip1;
            this.panel2.Controls.Add(this.btnTargetDBFolder);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnBackupDBFolder);
            this.panel2.Controls.Add(this.progBar);
            this.panel2.Controls.Add(this.lblTargetDBFolder);
            this.panel2.Controls.Add(this.lblBackupDBFolder);
            this.panel2.Controls.Add(this.btnRestore);
            this.panel2.Controls.Add(this.txtFullPathDatabases);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(292, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(535, 509);
            this.panel2.TabIndex = 6;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(192, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
            this.toolStripMenuItem1.Text = "Phục hồi cơ sở dữ liệu";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // btnTargetDBFolder
            // 
            this.btnTargetDBFolder.Location = new System.Drawing.Point(205, 91);
            this.btnTargetDBFolder.Name = "btnTargetDBFolder";
            this.btnTargetDBFolder.Size = new System.Drawing.Size(37, 23);
            this.btnTargetDBFolder.TabIndex = 17;
            this.btnTargetDBFolder.Text = "...";
            this.btnTargetDBFolder.UseVisualStyleBackColor = true;
            this.btnTargetDBFolder.Click += new System.EventHandler(this.btnTargetDBFolder_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = global::GalnoTix.Properties.Resources.Exit;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(281, 394);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(81, 32);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "&Thoát";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnBackupDBFolder
            // 
            this.btnBackupDBFolder.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnBackupDBFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackupDBFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackupDBFolder.Location = new System.Drawing.Point(137, 52);
            this.btnBackupDBFolder.Name = "btnBackupDBFolder";
            this.btnBackupDBFolder.Size = new System.Drawing.Size(41, 22);
            this.btnBackupDBFolder.TabIndex = 8;
            this.btnBackupDBFolder.Text = "...";
            this.btnBackupDBFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackupDBFolder.UseVisualStyleBackColor = true;
            this.btnBackupDBFolder.Click += new System.EventHandler(this.btnBackupDBFolder_Click);
            // 
            // progBar
            // 
            this.progBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progBar.Location = new System.Drawing.Point(0, 486);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(535, 23);
            this.progBar.TabIndex = 6;
            // 
            // lblTargetDBFolder
            // 
            this.lblTargetDBFolder.AutoSize = true;
            this.lblTargetDBFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblTargetDBFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetDBFolder.ForeColor = System.Drawing.Color.Black;
            this.lblTargetDBFolder.Location = new System.Drawing.Point(14, 95);
            this.lblTargetDBFolder.Name = "lblTargetDBFolder";
            this.lblTargetDBFolder.Size = new System.Drawing.Size(182, 15);
            this.lblTargetDBFolder.TabIndex = 4;
            this.lblTargetDBFolder.Text = "Chọn thư mục lưu cơ sở dữ liệu";
            // 
            // lblBackupDBFolder
            // 
            this.lblBackupDBFolder.AutoSize = true;
            this.lblBackupDBFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupDBFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackupDBFolder.ForeColor = System.Drawing.Color.Black;
            this.lblBackupDBFolder.Location = new System.Drawing.Point(14, 56);
            this.lblBackupDBFolder.Name = "lblBackupDBFolder";
            this.lblBackupDBFolder.Size = new System.Drawing.Size(101, 15);
            this.lblBackupDBFolder.TabIndex = 4;
            this.lblBackupDBFolder.Text = "Chọn đường dẫn";
            // 
            // btnRestore
            // 
            this.btnRestore.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRestore.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Image = global::GalnoTix.Properties.Resources.data_refresh;
            this.btnRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Location = new System.Drawing.Point(96, 394);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(179, 32);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "&Phục hồi cơ sở dữ liệu";
            this.btnRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // txtFullPathDatabases
            // 
            this.txtFullPathDatabases.BackColor = System.Drawing.Color.White;
            this.txtFullPathDatabases.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFullPathDatabases.CodeID_DataSource = "";
            this.txtFullPathDatabases.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFullPathDatabases.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFullPathDatabases.Location = new System.Drawing.Point(17, 149);
            this.txtFullPathDatabases.Multiline = true;
            this.txtFullPathDatabases.Name = "txtFullPathDatabases";
            this.txtFullPathDatabases.Size = new System.Drawing.Size(506, 209);
            this.txtFullPathDatabases.TabIndex = 0;
            // 
            // lnkTatCaCSDL
            // 
            this.lnkTatCaCSDL.AutoSize = true;
            this.lnkTatCaCSDL.Location = new System.Drawing.Point(108, 3);
            this.lnkTatCaCSDL.Name = "lnkTatCaCSDL";
            this.lnkTatCaCSDL.Size = new System.Drawing.Size(69, 13);
            this.lnkTatCaCSDL.TabIndex = 23;
            this.lnkTatCaCSDL.TabStop = true;
            this.lnkTatCaCSDL.Text = "Tất cả CSDL";
            this.lnkTatCaCSDL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTatCaCSDL_LinkClicked);
            // 
            // fldBackupFolder
            // 
            this.fldBackupFolder.Description = "Chọn thư mục chứa file sao lưu CSDL";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.trvModules);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 509);
            this.panel1.TabIndex = 5;
            // 
            // trvModules
            // 
            this.trvModules.CheckBoxes = true;
            this.trvModules.ContextMenuStrip = this.contextMenuStrip1;
            this.trvModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvModules.ImageIndex = 0;
            this.trvModules.ImageList = this.imageList1;
            this.trvModules.Location = new System.Drawing.Point(0, 0);
            this.trvModules.Name = "trvModules";
            this.trvModules.SelectedImageIndex = 0;
            this.trvModules.Size = new System.Drawing.Size(292, 486);
            this.trvModules.TabIndex = 0;
            this.trvModules.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvModules_AfterCheck);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lnkQuayLai);
            this.panel3.Controls.Add(this.lnkTatCaCSDL);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 486);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(292, 23);
            this.panel3.TabIndex = 1;
            // 
            // lnkQuayLai
            // 
            this.lnkQuayLai.AutoSize = true;
            this.lnkQuayLai.Location = new System.Drawing.Point(111, 3);
            this.lnkQuayLai.Name = "lnkQuayLai";
            this.lnkQuayLai.Size = new System.Drawing.Size(45, 13);
            this.lnkQuayLai.TabIndex = 24;
            this.lnkQuayLai.TabStop = true;
            this.lnkQuayLai.Text = "Quay lại";
            this.lnkQuayLai.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkQuayLai_LinkClicked);
            // 
            // frmPhucHoiCSDL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 509);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPhucHoiCSDL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phục hồi cơ sở dữ liệu";
            this.Load += new System.EventHandler(this.frmPhucHoiCSDL_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPhucHoiCSDL_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
       
    }
}
