namespace GalnoTix.GUI
{
    partial class frmSaoluuCSDL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaoluuCSDL));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.txtTargetFolder = new BaseControlLib.TextBox_Normal();
            this.cbBackupDBList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblBackupDBList = new BaseControlLib.BoldLable();
            this.btnThoat = new BaseControlLib.btnNormalButton();
            this.btnTargetFolder = new BaseControlLib.btnNormalButton();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.lblTargetFolder = new BaseControlLib.BoldLable();
            this.btnSaoLuu = new BaseControlLib.btnNormalButton();
            this.lnkQuayLai = new System.Windows.Forms.LinkLabel();
            this.lnkTatCaCSDL = new System.Windows.Forms.LinkLabel();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.trvModules = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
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
            this.panel2.Controls.Add(this.txtTargetFolder);
            this.panel2.Controls.Add(this.cbBackupDBList);
            this.panel2.Controls.Add(this.lblBackupDBList);
            this.panel2.Controls.Add(this.btnThoat);
            this.panel2.Controls.Add(this.btnTargetFolder);
            this.panel2.Controls.Add(this.progBar);
            this.panel2.Controls.Add(this.lblTargetFolder);
            this.panel2.Controls.Add(this.btnSaoLuu);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(298, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(511, 511);
            this.panel2.TabIndex = 4;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(184, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItem1.Text = "Sao lưu cơ sở dữ liệu";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.BackColor = System.Drawing.Color.White;
            this.txtTargetFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTargetFolder.CodeID_DataSource = "";
            this.txtTargetFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTargetFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTargetFolder.Location = new System.Drawing.Point(160, 138);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.ReadOnly = true;
            this.txtTargetFolder.Size = new System.Drawing.Size(348, 21);
            this.txtTargetFolder.TabIndex = 21;
            // 
            // cbBackupDBList
            // 
            this.cbBackupDBList.DisplayMember = "Text";
            this.cbBackupDBList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBackupDBList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackupDBList.FormattingEnabled = true;
            this.cbBackupDBList.ItemHeight = 14;
            this.cbBackupDBList.Location = new System.Drawing.Point(230, 46);
            this.cbBackupDBList.Name = "cbBackupDBList";
            this.cbBackupDBList.Size = new System.Drawing.Size(217, 20);
            this.cbBackupDBList.TabIndex = 20;
            // 
            // lblBackupDBList
            // 
            this.lblBackupDBList.AutoSize = true;
            this.lblBackupDBList.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupDBList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackupDBList.ForeColor = System.Drawing.Color.Black;
            this.lblBackupDBList.Location = new System.Drawing.Point(6, 46);
            this.lblBackupDBList.Name = "lblBackupDBList";
            this.lblBackupDBList.Size = new System.Drawing.Size(218, 15);
            this.lblBackupDBList.TabIndex = 19;
            this.lblBackupDBList.Text = "Danh sách cơ sở dữ liệu chọn sao lưu";
            // 
            // btnThoat
            // 
            this.btnThoat.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnThoat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnThoat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThoat.Image = global::GalnoTix.Properties.Resources.Exit1;
            this.btnThoat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnThoat.Location = new System.Drawing.Point(296, 408);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(94, 35);
            this.btnThoat.TabIndex = 8;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnThoat.UseVisualStyleBackColor = true;
            this.btnThoat.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnTargetFolder
            // 
            this.btnTargetFolder.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTargetFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTargetFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTargetFolder.Location = new System.Drawing.Point(113, 136);
            this.btnTargetFolder.Name = "btnTargetFolder";
            this.btnTargetFolder.Size = new System.Drawing.Size(41, 23);
            this.btnTargetFolder.TabIndex = 7;
            this.btnTargetFolder.Text = "....";
            this.btnTargetFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTargetFolder.UseVisualStyleBackColor = true;
            this.btnTargetFolder.Click += new System.EventHandler(this.btnTargetFolder_Click);
            // 
            // progBar
            // 
            this.progBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progBar.Location = new System.Drawing.Point(0, 488);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(511, 23);
            this.progBar.TabIndex = 6;
            // 
            // lblTargetFolder
            // 
            this.lblTargetFolder.AutoSize = true;
            this.lblTargetFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblTargetFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetFolder.ForeColor = System.Drawing.Color.Black;
            this.lblTargetFolder.Location = new System.Drawing.Point(6, 140);
            this.lblTargetFolder.Name = "lblTargetFolder";
            this.lblTargetFolder.Size = new System.Drawing.Size(101, 15);
            this.lblTargetFolder.TabIndex = 4;
            this.lblTargetFolder.Text = "Chọn đường dẫn";
            // 
            // btnSaoLuu
            // 
            this.btnSaoLuu.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSaoLuu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaoLuu.Image = global::GalnoTix.Properties.Resources.data_previous;
            this.btnSaoLuu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaoLuu.Location = new System.Drawing.Point(114, 408);
            this.btnSaoLuu.Name = "btnSaoLuu";
            this.btnSaoLuu.Size = new System.Drawing.Size(176, 35);
            this.btnSaoLuu.TabIndex = 1;
            this.btnSaoLuu.Text = "&Sao lưu cơ sở dữ liệu";
            this.btnSaoLuu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaoLuu.UseVisualStyleBackColor = true;
            this.btnSaoLuu.Click += new System.EventHandler(this.btnSaoLuu_Click);
            // 
            // lnkQuayLai
            // 
            this.lnkQuayLai.AutoSize = true;
            this.lnkQuayLai.Location = new System.Drawing.Point(104, 3);
            this.lnkQuayLai.Name = "lnkQuayLai";
            this.lnkQuayLai.Size = new System.Drawing.Size(45, 13);
            this.lnkQuayLai.TabIndex = 22;
            this.lnkQuayLai.TabStop = true;
            this.lnkQuayLai.Text = "Quay lại";
            this.lnkQuayLai.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkQuayLai_LinkClicked);
            // 
            // lnkTatCaCSDL
            // 
            this.lnkTatCaCSDL.AutoSize = true;
            this.lnkTatCaCSDL.Location = new System.Drawing.Point(101, 3);
            this.lnkTatCaCSDL.Name = "lnkTatCaCSDL";
            this.lnkTatCaCSDL.Size = new System.Drawing.Size(69, 13);
            this.lnkTatCaCSDL.TabIndex = 21;
            this.lnkTatCaCSDL.TabStop = true;
            this.lnkTatCaCSDL.Text = "Tất cả CSDL";
            this.lnkTatCaCSDL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTatCaCSDL_LinkClicked);
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgSaveFile_FileOK);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.trvModules);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(298, 511);
            this.panel1.TabIndex = 3;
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
            this.trvModules.Size = new System.Drawing.Size(298, 491);
            this.trvModules.TabIndex = 0;
            this.trvModules.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvModules_AfterCheck);
            this.trvModules.Leave += new System.EventHandler(this.trvModules_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lnkQuayLai);
            this.panel3.Controls.Add(this.lnkTatCaCSDL);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 491);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(298, 20);
            this.panel3.TabIndex = 1;
            // 
            // frmSaoluuCSDL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 511);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSaoluuCSDL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sao lưu cơ sở dữ liệu";
            this.Load += new System.EventHandler(this.frmSaoluuCSDL_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSaoluuCSDL_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel2;
        private BaseControlLib.btnNormalButton btnThoat;
        private BaseControlLib.btnNormalButton btnTargetFolder;
        private System.Windows.Forms.ProgressBar progBar;
        private BaseControlLib.BoldLable lblTargetFolder;
        private BaseControlLib.btnNormalButton btnSaoLuu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView trvModules;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbBackupDBList;
        private BaseControlLib.BoldLable lblBackupDBList;
        private System.Windows.Forms.LinkLabel lnkTatCaCSDL;
        private System.Windows.Forms.LinkLabel lnkQuayLai;
        private System.Windows.Forms.Panel panel3;
        private BaseControlLib.TextBox_Normal txtTargetFolder;
    }
}
