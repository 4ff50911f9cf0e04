/*
 * A Windows Forms dialog for semesters, with two tabs. The first tab edits the semester list
 * (code, name, note) through Dm_HockyBLL. The second shows each semester's start and end dates for
 * the current academic year and saves date changes through the same BLL. On load the form builds
 * the grid columns, locks the inputs and fills both tables. The mode string m_fNewEdit is set by
 * the New, Edit and Cancel buttons and read by save, the ID check and the grid refresh. The
 * RowEnter handlers track the selected row of each grid, and after a save the form patches the
 * in-memory DataTable instead of reloading it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Data.SqlTypes;
using GalnoTix.BLL;
using GalnoTix.Entity;
using Common.BLL;

namespace GalnoTix.GUI
{
    public class frmHocKy : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Culture used in gdvDT_RowEnter to parse the detail grid's date strings back into
        /// DateTime. Those strings come from SQL style 103 (dd/mm/yyyy), which matches the fr-FR
        /// day-first order.
        /// </summary>
        protected CultureInfo cultureFrench = new CultureInfo("fr-FR");
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Edit mode: "N" for a new record, "E" for edit, "" when idle. It starts as a single
        /// space, which is neither "N" nor "E", so Check_ID returns true and Refresh_DataGridView
        /// takes its lookup path until a button sets the mode.
        /// </summary>
        string m_fNewEdit = " ";
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.TabControl TabCTr;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabIt1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabIt2;
        private DevComponents.DotNetBar.ButtonX btnSua;
        private DevComponents.DotNetBar.ButtonX btnMoi;
        private DevComponents.DotNetBar.ButtonX btnLuu;
        private DevComponents.DotNetBar.ButtonX btnThoat;
        private DevComponents.DotNetBar.ButtonX btnBoQua;
        private DevComponents.DotNetBar.ButtonX btnXoa;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private BaseControlLib.gdvGridView gdvDT;
        private System.Windows.Forms.GroupBox groupBox6;
        private BaseControlLib.gdvGridView gdvHocKy;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhiChu;
        private DevComponents.DotNetBar.LabelX lblMa;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private DevComponents.DotNetBar.LabelX lblTen;
        private DevComponents.DotNetBar.LabelX lblGhiChu;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTenHK;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NgayHoanThanh;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput NgayBatDau;
        private DevComponents.DotNetBar.LabelX lblNgayHoanThanh;
        private DevComponents.DotNetBar.LabelX lblNgayBatDau;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaHK;
        /// <summary>
        /// Releases the component container that InitializeComponent creates and that owns the tab
        /// items, then lets the base form dispose its controls.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(frmHocKy));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSua = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TabCTr = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.gdvHocKy = new BaseControlLib.gdvGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtGhiChu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMa = new DevComponents.DotNetBar.LabelX();
            this.txtTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTen = new DevComponents.DotNetBar.LabelX();
            this.lblGhiChu = new DevComponents.DotNetBar.LabelX();
            this.tabIt1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.gdvDT = new BaseControlLib.gdvGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtMaHK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTenHK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.NgayHoanThanh = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.NgayBatDau = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblNgayHoanThanh = new DevComponents.DotNetBar.LabelX();
            this.lblNgayBatDau = new DevComponents.DotNetBar.LabelX();
            this.tabIt2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabCTr)).BeginInit();
            this.TabCTr.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvHocKy)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NgayHoanThanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NgayBatDau)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSua);
            this.groupBox1.Controls.Add(this.btnMoi);
            this.groupBox1.Controls.Add(this.btnLuu);
            this.groupBox1.Controls.Add(this.btnThoat);
            this.groupBox1.Controls.Add(this.btnBoQua);
            this.groupBox1.Controls.Add(this.btnXoa);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 454);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(667, 55);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSua.Image = ((System.Drawing.Image)(res.GetObject("btnSua.Image")));
            this.btnSua.Location = new System.Drawing.Point(481, 17);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(63, 27);
            this.btnSua.TabIndex = 8;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoi.Image = ((System.Drawing.Image)(res.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new System.Drawing.Point(213, 17);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new System.Drawing.Size(63, 27);
            this.btnMoi.TabIndex = 5;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Visible = false;
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(res.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(347, 17);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.TabIndex = 6;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThoat.Image = ((System.Drawing.Image)(res.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new System.Drawing.Point(560, 17);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(63, 27);
            this.btnThoat.TabIndex = 10;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBoQua.Image = ((System.Drawing.Image)(res.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new System.Drawing.Point(414, 17);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(63, 27);
            this.btnBoQua.TabIndex = 7;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXoa.Image = ((System.Drawing.Image)(res.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new System.Drawing.Point(280, 17);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(63, 27);
            this.btnXoa.TabIndex = 9;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Visible = false;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TabCTr);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(667, 454);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // TabCTr
            // 
            this.TabCTr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.TabCTr.CanReorderTabs = true;
            this.TabCTr.Controls.Add(this.tabControlPanel1);
            this.TabCTr.Controls.Add(this.tabControlPanel2);
            this.TabCTr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCTr.Location = new System.Drawing.Point(3, 16);
            this.TabCTr.Name = "TabCTr";
            this.TabCTr.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.TabCTr.SelectedTabIndex = 0;
            this.TabCTr.Size = new System.Drawing.Size(661, 435);
            this.TabCTr.TabIndex = 2;
            this.TabCTr.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.TabCTr.Tabs.Add(this.tabIt2);
            this.TabCTr.Tabs.Add(this.tabIt1);
            this.TabCTr.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.groupBox6);
            this.tabControlPanel1.Controls.Add(this.groupBox5);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(661, 409);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabIt1;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.groupBox6.Controls.Add(this.gdvHocKy);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(1, 89);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(659, 319);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            // 
            // gdvHocKy
            // 
            this.gdvHocKy.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gdvHocKy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gdvHocKy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvHocKy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdvHocKy.Font = new System.Drawing.Font("Arial", 10F);
            this.gdvHocKy.FontGrid = new System.Drawing.Font("Arial", 10F);
            this.gdvHocKy.Location = new System.Drawing.Point(3, 16);
            this.gdvHocKy.ModeColorRow = -1;
            this.gdvHocKy.MultiSelect = false;
            this.gdvHocKy.Name = "gdvHocKy";
            this.gdvHocKy.RowHeadersWidth = 15;
            this.gdvHocKy.RowHeight = 25;
            this.gdvHocKy.RowTemplate.Height = 25;
            this.gdvHocKy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvHocKy.Size = new System.Drawing.Size(653, 300);
            this.gdvHocKy.TabIndex = 1;
            this.gdvHocKy.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvHocKy_RowEnter);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.groupBox5.Controls.Add(this.txtGhiChu);
            this.groupBox5.Controls.Add(this.lblMa);
            this.groupBox5.Controls.Add(this.txtTen);
            this.groupBox5.Controls.Add(this.txtMa);
            this.groupBox5.Controls.Add(this.lblTen);
            this.groupBox5.Controls.Add(this.lblGhiChu);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(1, 1);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(659, 88);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.Location = new System.Drawing.Point(151, 62);
            this.txtGhiChu.MaxLength = 50;
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(447, 20);
            this.txtGhiChu.TabIndex = 12;
            // 
            // lblMa
            // 
            this.lblMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMa.Location = new System.Drawing.Point(49, 11);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new System.Drawing.Size(96, 23);
            this.lblMa.TabIndex = 8;
            this.lblMa.Text = "Mã (*)";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new System.Drawing.Point(151, 37);
            this.txtTen.MaxLength = 20;
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(294, 20);
            this.txtTen.TabIndex = 11;
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new System.Drawing.Point(151, 12);
            this.txtMa.MaxLength = 2;
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(150, 20);
            this.txtMa.TabIndex = 7;
            // 
            // lblTen
            // 
            this.lblTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTen.Location = new System.Drawing.Point(49, 36);
            this.lblTen.Name = "lblTen";
            this.lblTen.Size = new System.Drawing.Size(96, 23);
            this.lblTen.TabIndex = 10;
            this.lblTen.Text = "Tên học kỳ";
            // 
            // lblGhiChu
            // 
            this.lblGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGhiChu.Location = new System.Drawing.Point(49, 61);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new System.Drawing.Size(96, 23);
            this.lblGhiChu.TabIndex = 9;
            this.lblGhiChu.Text = "Ghi chú";
            // 
            // tabIt1
            // 
            this.tabIt1.AttachedControl = this.tabControlPanel1;
            this.tabIt1.Name = "tabIt1";
            this.tabIt1.Text = "Học kỳ";
            this.tabIt1.Tooltip = "Danh mục học kỳ";
            this.tabIt1.Click += new System.EventHandler(this.tabIt1_Click);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.groupBox4);
            this.tabControlPanel2.Controls.Add(this.groupBox3);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(661, 409);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabIt2;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.groupBox4.Controls.Add(this.gdvDT);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(1, 92);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(659, 316);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            // 
            // gdvDT
            // 
            this.gdvDT.AllowUserToAddRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gdvDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gdvDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvDT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdvDT.Font = new System.Drawing.Font("Arial", 10F);
            this.gdvDT.FontGrid = new System.Drawing.Font("Arial", 10F);
            this.gdvDT.Location = new System.Drawing.Point(3, 16);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(653, 297);
            this.gdvDT.TabIndex = 4;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.groupBox3.Controls.Add(this.txtMaHK);
            this.groupBox3.Controls.Add(this.txtTenHK);
            this.groupBox3.Controls.Add(this.NgayHoanThanh);
            this.groupBox3.Controls.Add(this.labelX1);
            this.groupBox3.Controls.Add(this.NgayBatDau);
            this.groupBox3.Controls.Add(this.lblNgayHoanThanh);
            this.groupBox3.Controls.Add(this.lblNgayBatDau);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(1, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(659, 91);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            // 
            // txtMaHK
            // 
            this.txtMaHK.Border.Class = "TextBoxBorder";
            this.txtMaHK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaHK.Location = new System.Drawing.Point(153, 12);
            this.txtMaHK.MaxLength = 1;
            this.txtMaHK.Name = "txtMaHK";
            this.txtMaHK.ReadOnly = true;
            this.txtMaHK.Size = new System.Drawing.Size(89, 20);
            this.txtMaHK.TabIndex = 103;
            // 
            // txtTenHK
            // 
            this.txtTenHK.Border.Class = "TextBoxBorder";
            this.txtTenHK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenHK.Location = new System.Drawing.Point(242, 12);
            this.txtTenHK.MaxLength = 2;
            this.txtTenHK.Name = "txtTenHK";
            this.txtTenHK.ReadOnly = true;
            this.txtTenHK.Size = new System.Drawing.Size(210, 20);
            this.txtTenHK.TabIndex = 1;
            // 
            // NgayHoanThanh
            // 
            this.NgayHoanThanh.BackgroundStyle.Class = "DateTimeInputBackground";
            this.NgayHoanThanh.ButtonDropDown.Visible = true;
            this.NgayHoanThanh.CustomFormat = "dd/MM/yyyy";
            this.NgayHoanThanh.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.NgayHoanThanh.Location = new System.Drawing.Point(154, 64);
            this.NgayHoanThanh.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.NgayHoanThanh.MonthCalendar.ClearButtonVisible = true;
            this.NgayHoanThanh.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.NgayHoanThanh.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.NgayHoanThanh.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.NgayHoanThanh.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.NgayHoanThanh.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.NgayHoanThanh.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.NgayHoanThanh.MonthCalendar.DisplayMonth = new System.DateTime(2010, 10, 1, 0, 0, 0, 0);
            this.NgayHoanThanh.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.NgayHoanThanh.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.NgayHoanThanh.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.NgayHoanThanh.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.NgayHoanThanh.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.NgayHoanThanh.MonthCalendar.TodayButtonVisible = true;
            this.NgayHoanThanh.Name = "NgayHoanThanh";
            this.NgayHoanThanh.Size = new System.Drawing.Size(89, 20);
            this.NgayHoanThanh.TabIndex = 3;
            this.NgayHoanThanh.Value = new System.DateTime(2010, 11, 22, 0, 0, 0, 0);
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(86, 11);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(61, 23);
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "Học kỳ";
            // 
            // NgayBatDau
            // 
            this.NgayBatDau.BackgroundStyle.Class = "DateTimeInputBackground";
            this.NgayBatDau.ButtonDropDown.Visible = true;
            this.NgayBatDau.CustomFormat = "dd/MM/yyyy";
            this.NgayBatDau.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.NgayBatDau.Location = new System.Drawing.Point(154, 38);
            this.NgayBatDau.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.NgayBatDau.MonthCalendar.ClearButtonVisible = true;
            this.NgayBatDau.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.NgayBatDau.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.NgayBatDau.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.NgayBatDau.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.NgayBatDau.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.NgayBatDau.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.NgayBatDau.MonthCalendar.DisplayMonth = new System.DateTime(2010, 10, 1, 0, 0, 0, 0);
            this.NgayBatDau.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.NgayBatDau.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.NgayBatDau.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.NgayBatDau.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.NgayBatDau.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.NgayBatDau.MonthCalendar.TodayButtonVisible = true;
            this.NgayBatDau.Name = "NgayBatDau";
            this.NgayBatDau.Size = new System.Drawing.Size(89, 20);
            this.NgayBatDau.TabIndex = 2;
            this.NgayBatDau.Value = new System.DateTime(2010, 11, 22, 0, 0, 0, 0);
            // 
            // lblNgayHoanThanh
            // 
            this.lblNgayHoanThanh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblNgayHoanThanh.Location = new System.Drawing.Point(86, 63);
            this.lblNgayHoanThanh.Name = "lblNgayHoanThanh";
            this.lblNgayHoanThanh.Size = new System.Drawing.Size(64, 23);
            this.lblNgayHoanThanh.TabIndex = 102;
            this.lblNgayHoanThanh.Text = "Ngày KT";
            // 
            // lblNgayBatDau
            // 
            this.lblNgayBatDau.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblNgayBatDau.Location = new System.Drawing.Point(86, 37);
            this.lblNgayBatDau.Name = "lblNgayBatDau";
            this.lblNgayBatDau.Size = new System.Drawing.Size(62, 23);
            this.lblNgayBatDau.TabIndex = 101;
            this.lblNgayBatDau.Text = "Ngày BĐ";
            // 
            // tabIt2
            // 
            this.tabIt2.AttachedControl = this.tabControlPanel2;
            this.tabIt2.Name = "tabIt2";
            this.tabIt2.Text = "Chi tiết học kỳ";
            this.tabIt2.Tooltip = "Ngày bắt đầu và kết thúc cho mỗi học kỳ";
            this.tabIt2.Click += new System.EventHandler(this.tabIt2_Click);
            // 
            // frmHocKy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(667, 509);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmHocKy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC HỌC KỲ";
            this.Load += new System.EventHandler(this.frmChiTiet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabCTr)).EndInit();
            this.TabCTr.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdvHocKy)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NgayHoanThanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NgayBatDau)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Hockyid of the row last entered in the semester grid. It is the key for edit, delete and
        /// the post-save row patch, and an empty string means no selection.
        /// </summary>
        string m_sCurrentID  = "";
        /// <summary>
        /// Fk_Hockyid of the row last entered in the detail grid; it keys the detail entity and the
        /// detail row patch.
        /// </summary>
        string m_sCurrentID1 = "";
        /// <summary>
        /// Academic year ID, read once when the form is constructed and written into the detail
        /// entity as Fk_Namhocid. LoadDataFromDBToGridCT reads AppVariable.g_strNamHocID again each
        /// time it runs.
        /// </summary>
        string m_sCurrentID2 = AppVariable.g_strNamHocID;
        /// <summary>
        /// Detail table bound to gdvDT. Its date columns hold text, not DateTime.
        /// </summary>
        DataTable dtMainCT;
        /// <summary>
        /// Semester list bound to gdvHocKy; Check_ID, Check_IsChangeAble and Refresh_DataGridView
        /// all search it by Hockyid.
        /// </summary>
        DataTable dtMainHK;
        /// <summary>
        /// Entity built by the last save; btnLuu_Click reads its ID back after the BLL call.
        /// </summary>
        Dm_Hocky objEntity;
        Dm_HockyBLL objHockyBLL;
        Sys_MenuBLL sysBLL;
        /// <summary>
        /// Both BLL objects get the same connection string. Sys_MenuBLL is used only to run the raw
        /// detail query.
        /// </summary>
        public frmHocKy(string strConnection)
        {
            InitializeComponent();
            objHockyBLL = new Dm_HockyBLL(strConnection);
            sysBLL = new Sys_MenuBLL(strConnection);
        }

        #region Private Methods
        /// <summary>
        /// The grid columns are defined before any data source is assigned, and the inputs are
        /// locked before the rows arrive. Any exception is shown as a warning box, so the form
        /// still opens.
        /// </summary>
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                CreateConfigGrid();
                SetEnabledControl(false);
                LoadDataFromDBToGridCT();
                LoadDataFromDBToGrid();                
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(),"Cảnh báo",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Column names must match the field names returned by the two queries, including the
        /// aliases in LoadDataFromDBToGridCT. Code elsewhere also looks cells up by these names
        /// ("Hockyid", "Fk_Hockyid"). The RowEnter handlers read cells by position, so this column
        /// order matters too.
        /// </summary>
        private void CreateConfigGrid()
        {
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;
            gdvDT.AddColumns("TextBox", "Fk_Hockyid","Mã", 60, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "Tenhocky","Tên học kỳ", 150, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Ngaybatdau","Ngày BĐ", 120, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "Ngayketthuc","Ngày KT", 120, true, true, "MC", "");
            gdvDT.Columns["Tenhocky"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            
            gdvHocKy.ModeColorRow = 1;
            gdvHocKy.SetColorRow(Color.AliceBlue);
            gdvHocKy.RowTemplate.Height = 25;
            gdvHocKy.AddColumns("TextBox", "Hockyid", "Mã", 60, true, true, "MC", "");
            gdvHocKy.AddColumns("TextBox", "Tenhocky", "Tên học kỳ", 150, true, true, "ML", "");
            gdvHocKy.AddColumns("TextBox", "ghichu", "Ghi chú", 150, true, true, "ML", "");
            gdvHocKy.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Switches the form between browse and edit. In edit mode Save and Cancel are on, New,
        /// Edit and Delete are off, and both tab input sets are editable. Both grids are disabled
        /// so that entering another row cannot overwrite the fields through the RowEnter handlers
        /// during an edit.
        /// </summary>
        private void SetEnabledControl(bool IsAddEdit)
        {
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;
            btnMoi.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;

            SetReadOnlyControl(IsAddEdit);
            SetReadOnlyControlCT(IsAddEdit);

            gdvDT.Enabled = !IsAddEdit;
            gdvHocKy.Enabled =!IsAddEdit;
        }
        /// <summary>
        /// Only the semester-list inputs; txtMa is locked again afterwards when editing an existing
        /// row.
        /// </summary>
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            txtTen.ReadOnly=!IsAddEdit;
            txtMa.ReadOnly=!IsAddEdit;
            txtGhiChu.ReadOnly = !IsAddEdit;
        }
        /// <summary>
        /// Date pickers use Enabled rather than ReadOnly.
        /// </summary>
        private void SetReadOnlyControlCT(bool IsAddEdit)
        {
            txtMaHK.ReadOnly = !IsAddEdit;
            txtTenHK.ReadOnly = !IsAddEdit;
            NgayBatDau.Enabled=IsAddEdit;
            NgayHoanThanh.Enabled = IsAddEdit;
        }
        /// <summary>
        /// Clears the semester-list fields for a new record; the detail fields are untouched.
        /// </summary>
        private void SetBlankControl()
        {
            txtTen.Text = "";
            txtMa.Text = "";
            txtGhiChu.Text = "";            
        }
        /// <summary>
        /// Resets both date pickers to the current date by assigning text.
        /// </summary>
        private void SetBlankControlCT()
        {
            txtMaHK.Text = "";
            txtTenHK.Text = "";
            NgayBatDau.Text = DateTime.Now.ToString();
            NgayHoanThanh.Text = DateTime.Now.ToString();
        }
        /// <summary>
        /// Replaces the semester table with a fresh BLL result. The grid is rebound only when the
        /// result is not null; otherwise the previous binding stays in place.
        /// </summary>
        private void LoadDataFromDBToGrid()
        {
            //Load Current Data From DataBase
            try
            {
                if (dtMainHK != null) dtMainHK.Dispose();
                dtMainHK=new DataTable();
                dtMainHK = objHockyBLL.Load_Items_Into_List("");
                if(dtMainHK!=null) gdvHocKy.DataSource=dtMainHK;     
            }
            catch(Exception objExp)
            {
                MessageBox.Show(objExp.ToString(),"Cảnh báo",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
        private void LoadDataFromDBToGridCT()
        {
            //Load Current Data From DataBase
            try
            {
                string sSQL;
                // Style 103 turns both dates into dd/mm/yyyy text, and the aliases match the gdvDT
                // column names. The year ID is quoted with single quotes doubled, and the "" +
                // prefix turns a null global into an empty string.
                sSQL  = " Select ma as Fk_Hockyid,ten as Tenhocky,CONVERT(char(10), Ngaybatdau , 103) AS Ngaybatdau ,CONVERT(char(10), Ngayketthuc , 103) AS Ngayketthuc,Fk_namhocid From vwXemHocKy ";
                sSQL += "Where ";
                sSQL += "FK_NamHocID='" + ("" + AppVariable.g_strNamHocID).Replace("'", "''") + "'";

                if (dtMainCT != null) dtMainCT.Dispose();
                dtMainCT = new DataTable();
                dtMainCT = sysBLL.SelectTable(sSQL);
                if (dtMainCT != null) gdvDT.DataSource = dtMainCT;
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Brings the bound table in line with a save without going back to the database. In "N"
        /// mode it builds a new row. In any other mode it updates the row whose Hockyid equals
        /// m_sCurrentID, or returns silently if there is none. AcceptChanges marks every row
        /// unchanged. For a new row, the last view index is selected; for example, 5 rows plus the
        /// new one gives a count of 6, so index 5.
        /// </summary>
        private void Refresh_DataGridView() //Sua
        {
            try
            {
                DataRow objRow;
                if (m_fNewEdit == "N")
                    objRow = dtMainHK.NewRow();
                else
                {
                    DataRow[] myRow = dtMainHK.Select("Hockyid='" + m_sCurrentID + "'");
                    if (myRow.Length == 0) return;
                    objRow = myRow[0];
                }

                objRow["Hockyid"] = m_sCurrentID;
                objRow["Tenhocky"] = txtTen.Text.Trim();
                objRow["ghichu"] = txtGhiChu.Text.Trim();
                objRow["Ischangeable"] = true;

                //add row in gridview
                if (m_fNewEdit == "N")
                    dtMainHK.Rows.Add(objRow);
                dtMainHK.AcceptChanges();

                if (m_fNewEdit == "N")
                    gdvHocKy.CurrentCell = gdvHocKy["Hockyid", dtMainHK.DefaultView.Count - 1];
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);              
            }
        }
        /// <summary>
        /// Patches the matching detail row in place with the pickers' Text, so the grid shows the
        /// same dd/MM/yyyy strings that were saved. No row is added here.
        /// </summary>
        private void Refresh_DataGridViewCT() //Sua
        {
            try
            {
                DataRow objRow;
                DataRow[] myRow = dtMainCT.Select("Fk_Hockyid='" + m_sCurrentID1 + "'");
                if (myRow.Length == 0) return;
                objRow = myRow[0];

                objRow["Fk_Hockyid"] = m_sCurrentID1;
                objRow["Tenhocky"] = txtTenHK.Text;
                objRow["Ngaybatdau"] = NgayBatDau.Text;
                objRow["Ngayketthuc"] = NgayHoanThanh.Text;
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Thông báo", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// For a new record the key comes from txtMa. For an edit it comes from m_sCurrentID,
        /// because txtMa is read-only then and the key cannot change. Ischangeable is always set to
        /// true.
        /// </summary>
        private Dm_Hocky Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Hocky objTmp = new Dm_Hocky();
                if (m_fNewEdit == "N")
                    objTmp.Hockyid = txtMa.Text.Trim();
                else objTmp.Hockyid = m_sCurrentID;

                objTmp.Tenhocky = txtTen.Text.Trim();
                objTmp.Ghichu=txtGhiChu.Text.Trim();
                objTmp.Ischangeable = true;
                return objTmp;

            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }
        /// <summary>
        /// Carries only the semester key, the academic year and the two date strings. The name and
        /// note fields are left unset.
        /// </summary>
        private Dm_Hocky Create_Entity_From_ControlInputCT()
        {
            try
            {
                Dm_Hocky objTmp = new Dm_Hocky();
                
                    objTmp.Fk_Hockyid = m_sCurrentID1;
                    objTmp.Fk_Namhocid = m_sCurrentID2;
                    objTmp.Ngaybatdau = NgayBatDau.Text;
                    objTmp.Ngayketthuc = NgayHoanThanh.Text;                   
                return objTmp;

            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }
        /// <summary>
        /// Returns false when the ID would clash. In "N" mode any existing row with that ID fails.
        /// In "E" mode a row with that ID passes only if it is the row being edited; for example,
        /// editing "02" and entering "01" while "01" exists returns false. Every other case returns
        /// true.
        /// </summary>
        private bool Check_ID(string Id)
        {
            //flag = true thi tra ve gia tri khong ton tai
            //flag=false thi tra ve gia tr da ton tai
            DataRow[] myRow = dtMainHK.Select("Hockyid='" + Id + "'");
            if (m_fNewEdit == "N")
            {
                if (myRow.Length > 0) return false;
            }

            if (m_fNewEdit == "E")
            {
                if (myRow.Length > 0)
                {
                    if (m_sCurrentID == Id)
                        return true;
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A missing row counts as not changeable. The flag is compared as text, so a DBNull value,
        /// whose ToString is empty, also gives false.
        /// </summary>
        private bool Check_IsChangeAble(string Id)
        {
            DataRow[] myRow = dtMainHK.Select("Hockyid='" + Id + "'");
            if (myRow.Length == 0) return false;
            if (myRow[0]["Ischangeable"].ToString() == "True")
                return true;
            else return false;
        }
        #endregion

        /// <summary>
        /// Copies cells 0, 1 and 2 into the inputs by position, so this depends on the column order
        /// from CreateConfigGrid. A null cell value throws here, and the exception is shown as a
        /// message.
        /// </summary>
        private void gdvHocKy_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gdvHocKy.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }

                DataGridViewRow objRow = gdvHocKy.Rows[e.RowIndex];
                if (objRow != null)
                    m_sCurrentID = objRow.Cells["Hockyid"].Value.ToString();
                else
                    m_sCurrentID = "";

                txtMa.Text = gdvHocKy.Rows[e.RowIndex].Cells[0].Value.ToString();
                txtTen.Text = gdvHocKy.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtGhiChu.Text = gdvHocKy.Rows[e.RowIndex].Cells[2].Value.ToString();                
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);                
            }
        }
        /// <summary>
        /// The date cells are text, so they are parsed day-first with cultureFrench. Any exception
        /// is swallowed, so an unparsable row leaves the pickers at their previous values without a
        /// message.
        /// </summary>
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID1 = "";
                    return;
                }

                DataGridViewRow objRow = gdvDT.Rows[e.RowIndex];
                if (objRow != null)
                    m_sCurrentID1 = objRow.Cells["Fk_Hockyid"].Value.ToString();
                else
                    m_sCurrentID1 = "";

                txtMaHK.Text = gdvDT.Rows[e.RowIndex].Cells[0].Value.ToString();
                txtTenHK.Text = gdvDT.Rows[e.RowIndex].Cells[1].Value.ToString();
                NgayBatDau.Value = Convert.ToDateTime(gdvDT.Rows[e.RowIndex].Cells[2].Value.ToString(), cultureFrench);
                NgayHoanThanh.Value = Convert.ToDateTime(gdvDT.Rows[e.RowIndex].Cells[3].Value.ToString(), cultureFrench);
            }
            catch
            {}
        }

        #region Handle event Buttons
      /// <summary>
      /// Close is followed by an explicit Dispose of the form.
      /// </summary>
      private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Reloads the list and returns to browse mode. It also hides Save, Cancel and Edit; only
        /// the detail tab handler makes them visible again.
        /// </summary>
        private void tabIt1_Click(object sender, EventArgs e)
        {
            //tab cấp 1
            LoadDataFromDBToGrid();
            btnLuu.Visible = false;
            btnBoQua.Visible = false;
            btnSua.Visible = false;
            SetEnabledControl(false);
        }
        /// <summary>
        /// Reloads the detail rows and shows the edit buttons. It re-enables both grids but leaves
        /// m_fNewEdit and the Enabled state of the buttons unchanged.
        /// </summary>
        private void tabIt2_Click(object sender, EventArgs e)
        {
            LoadDataFromDBToGridCT();
            btnLuu.Visible = true;
            btnBoQua.Visible = true;
            btnSua.Visible = true;

            gdvDT.Enabled = true;
            gdvHocKy.Enabled = true; 
            
        }
        /// <summary>
        /// Both tab checks run, but only the selected tab's branch does anything. Either branch
        /// sets "N" mode and blanks that tab's fields.
        /// </summary>
        private void btnMoi_Click(object sender, EventArgs e)
        {
            if (tabIt1.IsSelected)
            {
                try
                {
                    m_fNewEdit = "N";
                    SetEnabledControl(true);
                    SetBlankControl();
                    this.ActiveControl = txtMa;
                }
                catch (Exception objExp)
                {
                    MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                }
            }
            if (tabIt2.IsSelected)
            {
                try
                {
                    m_fNewEdit = "N";

                    SetEnabledControl(true);
                    SetBlankControlCT();
                    this.ActiveControl = txtMaHK;
                }
                catch (Exception objExp)
                {
                    MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Needs a selected row and a Yes answer before anything changes.
        /// </summary>
        private void btnSua_Click(object sender, EventArgs e)
        {
            if (tabIt1.IsSelected)
            {
                //tab cap 1
                if (m_sCurrentID.Trim() == "") return;
                if (MessageBox.Show("Sửa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục sửa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
               
                try
                {
                    m_fNewEdit = "E";
                    SetEnabledControl(true);
                    // SetEnabledControl(true) has just made txtMa editable; it is locked again
                    // because the key of an existing record is taken from m_sCurrentID.
                    txtMa.ReadOnly = true;
                    this.ActiveControl = txtTen;
                }
                catch (Exception objExp)
                {
                    MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // This branch does not set m_fNewEdit or call SetEnabledControl, so only the date
            // pickers open and both grids stay enabled. Entering another row during the edit
            // therefore changes m_sCurrentID1 and the pickers.
            if (tabIt2.IsSelected)
            {
                //tab cap 2
                if (MessageBox.Show("Sửa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục sửa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                try
                {
                    
                    btnMoi.Visible = false;
                    
                    btnLuu.Enabled = true;
                    btnBoQua.Enabled = true;
                    btnSua.Enabled = false;
                    btnXoa.Enabled = false;
        
                    txtMaHK.ReadOnly = true;
                    txtTenHK.ReadOnly = true;
                    NgayBatDau.Enabled = true;
                    NgayHoanThanh.Enabled = true;

                    this.ActiveControl = NgayBatDau;
                }
                catch (Exception objExp)
                {
                    MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Returns to browse mode without copying the grid row back into the inputs, so edited text
        /// stays in the fields until a row is entered again.
        /// </summary>
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabIt1.IsSelected)
                {                    
                    //tab cap 1
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvHocKy;
                    gdvHocKy.Refresh();
                }
                if (tabIt2.IsSelected)
                {
                    //tab cap 2
                    m_fNewEdit = "";

                    btnMoi.Visible = false;
                    btnLuu.Enabled = false;
                    btnBoQua.Enabled = false;
                    btnSua.Enabled = true;
                    btnXoa.Enabled = false;
                    NgayBatDau.Enabled = false;
                    NgayHoanThanh.Enabled = false;

                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Only semester-list rows flagged Ischangeable can be deleted, after a Yes answer. The
        /// database delete runs first, so if the BLL throws, the grid row is kept. Removing the row
        /// from the bound grid also removes it from dtMainHK. The detail tab always refuses
        /// deletion.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabIt1.IsSelected)
                {
                    //tab cap 1
                    if (m_sCurrentID.Trim() == "") return;
                    if (this.Check_IsChangeAble(m_sCurrentID))
                    {
                        if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                        try
                        {
                            objHockyBLL.Delete(m_sCurrentID);
                            gdvHocKy.Rows.Remove(gdvHocKy.CurrentRow);
                            gdvHocKy.Refresh();
                            this.ActiveControl = gdvDT;
                        }
                        catch (Exception objExp)
                        {
                            MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Dữ liệu không được xóa", "Thông báo");
                        return;
                    }
                }
                if (tabIt2.IsSelected)
                {
                    MessageBox.Show("Dữ liệu này không được xóa", "Thông báo");
                    return;
                }               
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btnLuu_Click(object sender, EventArgs e)
        {
            if (tabIt1.IsSelected)
            {
                //tab cap 1
                try
                {
                    // The duplicate check runs against the in-memory table before the BLL
                    // validates the entity. If validation fails, the method returns with the form
                    // still in edit mode.
                    if (Check_ID(txtMa.Text.Trim()))
                    {
                        objEntity = Create_Entity_From_ControlInput();
                        if (!objHockyBLL.CheckValidData(objEntity)) return;
                        objHockyBLL.Create_Update(objEntity, m_fNewEdit);
                      
                        // m_sCurrentID must hold the saved key before Refresh_DataGridView, which
                        // uses it both to find the row and as the new row's Hockyid.
                        m_sCurrentID = objEntity.Hockyid;
                        Refresh_DataGridView();

                        m_fNewEdit = "";
                        SetEnabledControl(false);
                        this.ActiveControl = gdvHocKy;
                        gdvHocKy.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Mã học kỳ đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                        
                    }
                }
                catch (Exception objExp)
                {
                    MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            if (tabIt2.IsSelected)
            {
                //tab cap 2
                try
                {
                    //kiem tra ngay bat dau va ngay ket thuc
                    if (NgayBatDau.Value >= NgayHoanThanh.Value)
                    {
                        MessageBox.Show("Ngày bắt đầu học kỳ phải nhỏ hơn ngày kết thúc học kỳ! ", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }                    
                    
                    objEntity = Create_Entity_From_ControlInputCT();
                    if (NgayBatDau.Value > NgayHoanThanh.Value)
                    {
                        MessageBox.Show("Ngày bắt đầu không được lớn hơn ngày kết thúc!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Detail records are always saved with mode "E", whatever m_fNewEdit holds.
                    objHockyBLL.UpdateDuLieuHocKy(objEntity, "E");

                    // The key is read back from the entity so that Refresh_DataGridViewCT patches
                    // the same row that was sent to the BLL.
                    m_sCurrentID1 = objEntity.Fk_Hockyid;
                    Refresh_DataGridViewCT();


                    btnMoi.Visible = false;
                    btnLuu.Enabled = false;
                    btnBoQua.Enabled = false;
                    btnSua.Enabled = true;
                    btnXoa.Enabled = false;
                    gdvDT.Enabled = true;

                    NgayBatDau.Enabled = false;
                    NgayHoanThanh.Enabled = false;

                    this.ActiveControl =gdvDT;
                    gdvDT.Refresh();
                }
                catch (Exception objExp)
                {
                    MessageBox.Show(objExp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion        
    }
}
