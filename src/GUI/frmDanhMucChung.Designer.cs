namespace GalnoTix.GUI
{
    partial class frmDanhMucChung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDanhMucChung));
            this.gpF = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTenDM = new DevComponents.DotNetBar.LabelX();
            this.lblSoBanGhi = new DevComponents.DotNetBar.LabelX();
            this.btnDetail = new DevComponents.DotNetBar.ButtonX();
            this.gdvData = new BaseControlLib.gdvGridView();
            this.tvwList = new System.Windows.Forms.TreeView();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.imageListTreeview = new System.Windows.Forms.ImageList(this.components);
            this.gpF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvData)).BeginInit();
            this.SuspendLayout();
            // 
            // gpF
            // 
            this.gpF.BackColor = System.Drawing.Color.Transparent;
            this.gpF.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpF.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpF.Controls.Add(this.lblTenDM);
            this.gpF.Controls.Add(this.lblSoBanGhi);
            this.gpF.Controls.Add(this.btnDetail);
            this.gpF.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpF.Location = new System.Drawing.Point(0, 513);
            this.gpF.Name = "gpF";
            this.gpF.Size = new System.Drawing.Size(804, 65);
            // 
            // 
            // 
            this.gpF.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpF.Style.BackColorGradientAngle = 90;
            this.gpF.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpF.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpF.Style.BorderBottomWidth = 1;
            this.gpF.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpF.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpF.Style.BorderLeftWidth = 1;
            this.gpF.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpF.Style.BorderRightWidth = 1;
            this.gpF.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpF.Style.BorderTopWidth = 1;
            this.gpF.Style.CornerDiameter = 4;
            this.gpF.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpF.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpF.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpF.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpF.TabIndex = 7;
            // 
            // lblTenDM
            // 
            this.lblTenDM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTenDM.AutoSize = true;
            this.lblTenDM.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenDM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblTenDM.Location = new System.Drawing.Point(336, 9);
            this.lblTenDM.Name = "lblTenDM";
            this.lblTenDM.Size = new System.Drawing.Size(79, 21);
            this.lblTenDM.TabIndex = 2;
            this.lblTenDM.Text = "lblTenDM";
            // 
            // lblSoBanGhi
            // 
            this.lblSoBanGhi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSoBanGhi.AutoSize = true;
            this.lblSoBanGhi.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoBanGhi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblSoBanGhi.Location = new System.Drawing.Point(335, 33);
            this.lblSoBanGhi.Name = "lblSoBanGhi";
            this.lblSoBanGhi.Size = new System.Drawing.Size(108, 21);
            this.lblSoBanGhi.TabIndex = 3;
            this.lblSoBanGhi.Text = "lblSoBanGhi";
            // 
            // btnDetail
            // 
            this.btnDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDetail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDetail.BackColor = System.Drawing.Color.Transparent;
            this.btnDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDetail.Location = new System.Drawing.Point(106, 16);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(75, 30);
            this.btnDetail.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnDetail.TabIndex = 1;
            this.btnDetail.Text = "&Chi tiết";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // gdvData
            // 
            this.gdvData.AllowUserToAddRows = false;
            this.gdvData.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gdvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gdvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdvData.Font = new System.Drawing.Font("Arial", 9F);
            this.gdvData.FontGrid = new System.Drawing.Font("Arial", 9F);
            this.gdvData.Location = new System.Drawing.Point(342, 0);
            this.gdvData.ModeColorRow = BaseControlLib.gdvGridView.ColorRow.OFF;
            this.gdvData.MultiSelect = false;
            this.gdvData.Name = "gdvData";
            this.gdvData.RowHeadersVisible = false;
            this.gdvData.RowHeadersWidth = 30;
            this.gdvData.RowHeight = 25;
            this.gdvData.RowTemplate.Height = 25;
            this.gdvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvData.Size = new System.Drawing.Size(462, 513);
            this.gdvData.TabIndex = 6;
            // 
            // tvwList
            // 
            this.tvwList.BackColor = System.Drawing.SystemColors.Window;
            this.tvwList.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvwList.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwList.ItemHeight = 28;
            this.tvwList.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tvwList.Location = new System.Drawing.Point(0, 0);
            this.tvwList.Name = "tvwList";
            this.tvwList.Size = new System.Drawing.Size(339, 513);
            this.tvwList.TabIndex = 1;
            this.tvwList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwList_AfterSelect);
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Yellow;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(339, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(3, 513);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 9;
            this.expandableSplitter1.TabStop = false;
            // 
            // imageListTreeview
            // 
            this.imageListTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeview.ImageStream")));
            this.imageListTreeview.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeview.Images.SetKeyName(0, "Root.ico");
            this.imageListTreeview.Images.SetKeyName(1, "Node.ico");
            this.imageListTreeview.Images.SetKeyName(2, "Selected.ICO");
            // 
            // frmDanhMucChung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 578);
            this.Controls.Add(this.gdvData);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.tvwList);
            this.Controls.Add(this.gpF);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDanhMucChung";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh mục chung";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCommon_Danh_Muc_Chung_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDanhMucChung_FormClosing);
            this.Resize += new System.EventHandler(this.frmDanhMucChung_Resize);
            this.gpF.ResumeLayout(false);
            this.gpF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseControlLib.gdvGridView gdvData;

        private System.Windows.Forms.TreeView tvwList;

        private DevComponents.DotNetBar.Controls.GroupPanel gpF;

        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;

        private DevComponents.DotNetBar.LabelX lblTenDM;

        private DevComponents.DotNetBar.ButtonX btnDetail;

        private DevComponents.DotNetBar.LabelX lblSoBanGhi;

        private System.Windows.Forms.ImageList imageListTreeview;
    }
}
