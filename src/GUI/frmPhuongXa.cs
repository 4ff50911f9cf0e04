/*
 * Maintains the ward/commune list for one province and district in a WinForms form. On load it
 * builds the grid columns, switches to browse mode and fills the grid with the rows filtered by
 * those two codes. Entering a grid row stores the row's three keys in form fields and reloads the
 * record through the business layer into the input controls. Sửa switches to edit mode, and Lưu
 * builds an entity from the inputs, validates it, saves it and patches the cached DataTable in
 * place rather than reloading. The mode flag, the three key fields and the last entity are shared
 * state that must be set before the save and refresh steps read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using BaseControlLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using Common;
using GalnoTix.Entity;
using GalnoTix.BLL;

namespace GalnoTix.GUI
{
    public class frmPhuongXa : Office2007Form
    {
        #region "Khai bao bien"
        private DevComponents.DotNetBar.LabelX lblMaHuyen;
        private DevComponents.DotNetBar.LabelX lblTenPhuongXaVT;
        private DevComponents.DotNetBar.LabelX lblTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTenVT;
        private BaseControlLib.gdvGridView gdvDT;
        private DevComponents.DotNetBar.ButtonX btnLuu;
        private DevComponents.DotNetBar.ButtonX btnBoQua;
        private DevComponents.DotNetBar.ButtonX btnXoa;
        private DevComponents.DotNetBar.ButtonX btnThoat;
        private DevComponents.DotNetBar.ButtonX btnSua;
        private DevComponents.DotNetBar.ButtonX btnMoi;
        private DevComponents.DotNetBar.LabelX lblMaTinh;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaTinh;
        private DevComponents.DotNetBar.LabelX lblMa;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private System.Windows.Forms.CheckBox ckbKhoKhan;
        private System.Windows.Forms.CheckBox ckbBienGioi;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHeSoPhuCapKV;
        private DevComponents.DotNetBar.LabelX lblHSpcKvuc;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaVungDL;
        private DevComponents.DotNetBar.LabelX lblMaVungDL;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaHuyen;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Data.DataTable dtMain;
        /// <summary>
        /// Mode flag read by save, refresh and ID check: "N" means adding and "E" means editing;
        /// any other value, such as the initial " " or "", means browsing. m_sCurrentID holds the
        /// ward key of the selected row, or "" when no row is selected.
        /// </summary>
        private string m_fNewEdit = " ",m_sCurrentID="";
        private string strMaTinh = "";
        private string strMaHuyen = "";

        /// <summary>
        /// Holds the entity last loaded by DisplayEntity or built for saving; Refresh_DataGridView
        /// reads its coefficient after a save.
        /// </summary>
        private GalnoTix.Entity.Dm_Phuongxa objEntity;
        private GalnoTix.BLL.Dm_PhuongxaBLL objBLL;
        #endregion

        #region "Khoi tao & thiet lap control"
        /// <summary>
        /// The district code comes from the caller and the province code from the global
        /// application setting. Both are copied into the filter fields used by LoadDataFromDBToGrid
        /// and shown read-only, so the form only ever lists one district.
        /// </summary>
        public frmPhuongXa(string strConnection, string MaHuyen)
        {
            InitializeComponent();
            objBLL = new GalnoTix.BLL.Dm_PhuongxaBLL(strConnection);
            this.txtMaTinh.Text = AppVariable.g_strMaTinh;
            this.txtMaHuyen.Text = MaHuyen;
            this.strMaTinh = AppVariable.g_strMaTinh;
            this.strMaHuyen = MaHuyen;
            this.txtMaTinh.ReadOnly = true;
            this.txtMaHuyen.ReadOnly = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container is released only on an explicit dispose,
            // not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPhuongXa));
            this.lblMaHuyen = new DevComponents.DotNetBar.LabelX();
            this.lblTenPhuongXaVT = new DevComponents.DotNetBar.LabelX();
            this.lblTen = new DevComponents.DotNetBar.LabelX();
            this.txtTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTenVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gdvDT = new BaseControlLib.gdvGridView();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnSua = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            this.lblMaTinh = new DevComponents.DotNetBar.LabelX();
            this.txtMaTinh = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMa = new DevComponents.DotNetBar.LabelX();
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ckbKhoKhan = new System.Windows.Forms.CheckBox();
            this.ckbBienGioi = new System.Windows.Forms.CheckBox();
            this.txtHeSoPhuCapKV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblHSpcKvuc = new DevComponents.DotNetBar.LabelX();
            this.txtMaVungDL = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMaVungDL = new DevComponents.DotNetBar.LabelX();
            this.txtMaHuyen = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMaHuyen
            // 
            this.lblMaHuyen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaHuyen.Location = new System.Drawing.Point(330, 7);
            this.lblMaHuyen.Name = "lblMaHuyen";
            this.lblMaHuyen.Size = new System.Drawing.Size(102, 23);
            this.lblMaHuyen.TabIndex = 1;
            this.lblMaHuyen.Text = "Mã Quận/Huyện";
            // 
            // lblTenPhuongXaVT
            // 
            this.lblTenPhuongXaVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenPhuongXaVT.Location = new System.Drawing.Point(9, 60);
            this.lblTenPhuongXaVT.Name = "lblTenPhuongXaVT";
            this.lblTenPhuongXaVT.Size = new System.Drawing.Size(112, 23);
            this.lblTenPhuongXaVT.TabIndex = 3;
            this.lblTenPhuongXaVT.Text = "Tên Phường/Xã VT";
            // 
            // lblTen
            // 
            this.lblTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTen.Location = new System.Drawing.Point(330, 34);
            this.lblTen.Name = "lblTen";
            this.lblTen.Size = new System.Drawing.Size(96, 23);
            this.lblTen.TabIndex = 4;
            this.lblTen.Text = "Tên Phường/Xã";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new System.Drawing.Point(439, 36);
            this.txtTen.MaxLength = 60;
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(326, 20);
            this.txtTen.TabIndex = 4;
            // 
            // txtTenVT
            // 
            this.txtTenVT.Border.Class = "TextBoxBorder";
            this.txtTenVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenVT.Location = new System.Drawing.Point(125, 62);
            this.txtTenVT.MaxLength = 10;
            this.txtTenVT.Name = "txtTenVT";
            this.txtTenVT.Size = new System.Drawing.Size(111, 20);
            this.txtTenVT.TabIndex = 5;
            // 
            // gdvDT
            // 
            this.gdvDT.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gdvDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gdvDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvDT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gdvDT.FontGrid = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gdvDT.Location = new System.Drawing.Point(0, 116);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(790, 368);
            this.gdvDT.TabIndex = 8;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(475, 494);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.TabIndex = 10;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBoQua.Image = ((System.Drawing.Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new System.Drawing.Point(543, 494);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(63, 27);
            this.btnBoQua.TabIndex = 11;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXoa.Image = ((System.Drawing.Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new System.Drawing.Point(407, 494);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(63, 27);
            this.btnXoa.TabIndex = 13;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Visible = false;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThoat.Image = ((System.Drawing.Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new System.Drawing.Point(698, 494);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(63, 27);
            this.btnThoat.TabIndex = 14;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSua.Image = ((System.Drawing.Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new System.Drawing.Point(611, 494);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(63, 27);
            this.btnSua.TabIndex = 12;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoi.Image = ((System.Drawing.Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new System.Drawing.Point(339, 494);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new System.Drawing.Size(63, 27);
            this.btnMoi.TabIndex = 9;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Visible = false;
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // lblMaTinh
            // 
            this.lblMaTinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaTinh.Location = new System.Drawing.Point(10, 10);
            this.lblMaTinh.Name = "lblMaTinh";
            this.lblMaTinh.Size = new System.Drawing.Size(93, 23);
            this.lblMaTinh.TabIndex = 22;
            this.lblMaTinh.Text = "Mã Tỉnh/Thành";
            // 
            // txtMaTinh
            // 
            this.txtMaTinh.Border.Class = "TextBoxBorder";
            this.txtMaTinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaTinh.Location = new System.Drawing.Point(125, 10);
            this.txtMaTinh.MaxLength = 3;
            this.txtMaTinh.Name = "txtMaTinh";
            this.txtMaTinh.ReadOnly = true;
            this.txtMaTinh.Size = new System.Drawing.Size(111, 20);
            this.txtMaTinh.TabIndex = 0;
            // 
            // lblMa
            // 
            this.lblMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMa.Location = new System.Drawing.Point(10, 35);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new System.Drawing.Size(96, 23);
            this.lblMa.TabIndex = 26;
            this.lblMa.Text = "Mã Phường/Xã";
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Enabled = false;
            this.txtMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new System.Drawing.Point(125, 36);
            this.txtMa.MaxLength = 6;
            this.txtMa.Name = "txtMa";
            this.txtMa.ReadOnly = true;
            this.txtMa.Size = new System.Drawing.Size(111, 20);
            this.txtMa.TabIndex = 3;
            // 
            // ckbKhoKhan
            // 
            this.ckbKhoKhan.AutoSize = true;
            this.ckbKhoKhan.Location = new System.Drawing.Point(125, 91);
            this.ckbKhoKhan.Name = "ckbKhoKhan";
            this.ckbKhoKhan.Size = new System.Drawing.Size(72, 17);
            this.ckbKhoKhan.TabIndex = 7;
            this.ckbKhoKhan.Text = "Khó khăn";
            this.ckbKhoKhan.UseVisualStyleBackColor = true;
            // 
            // ckbBienGioi
            // 
            this.ckbBienGioi.AutoSize = true;
            this.ckbBienGioi.Location = new System.Drawing.Point(208, 91);
            this.ckbBienGioi.Name = "ckbBienGioi";
            this.ckbBienGioi.Size = new System.Drawing.Size(66, 17);
            this.ckbBienGioi.TabIndex = 8;
            this.ckbBienGioi.Text = "Biên giới";
            this.ckbBienGioi.UseVisualStyleBackColor = true;
            // 
            // txtHeSoPhuCapKV
            // 
            this.txtHeSoPhuCapKV.Border.Class = "TextBoxBorder";
            this.txtHeSoPhuCapKV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtHeSoPhuCapKV.Location = new System.Drawing.Point(439, 88);
            this.txtHeSoPhuCapKV.MaxLength = 5;
            this.txtHeSoPhuCapKV.Name = "txtHeSoPhuCapKV";
            this.txtHeSoPhuCapKV.Size = new System.Drawing.Size(110, 20);
            this.txtHeSoPhuCapKV.TabIndex = 9;
            this.txtHeSoPhuCapKV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHeSoPhuCapKV_KeyDown);
            // 
            // lblHSpcKvuc
            // 
            this.lblHSpcKvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSpcKvuc.Location = new System.Drawing.Point(330, 87);
            this.lblHSpcKvuc.Name = "lblHSpcKvuc";
            this.lblHSpcKvuc.Size = new System.Drawing.Size(108, 23);
            this.lblHSpcKvuc.TabIndex = 29;
            this.lblHSpcKvuc.Text = "Hệ số phụ cấp KV";
            // 
            // txtMaVungDL
            // 
            this.txtMaVungDL.Border.Class = "TextBoxBorder";
            this.txtMaVungDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaVungDL.Location = new System.Drawing.Point(439, 62);
            this.txtMaVungDL.MaxLength = 2;
            this.txtMaVungDL.Name = "txtMaVungDL";
            this.txtMaVungDL.Size = new System.Drawing.Size(110, 20);
            this.txtMaVungDL.TabIndex = 6;
            // 
            // lblMaVungDL
            // 
            this.lblMaVungDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaVungDL.Location = new System.Drawing.Point(330, 61);
            this.lblMaVungDL.Name = "lblMaVungDL";
            this.lblMaVungDL.Size = new System.Drawing.Size(103, 23);
            this.lblMaVungDL.TabIndex = 30;
            this.lblMaVungDL.Text = "Mã vùng địa lý";
            // 
            // txtMaHuyen
            // 
            this.txtMaHuyen.Border.Class = "TextBoxBorder";
            this.txtMaHuyen.Enabled = false;
            this.txtMaHuyen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaHuyen.Location = new System.Drawing.Point(438, 10);
            this.txtMaHuyen.MaxLength = 3;
            this.txtMaHuyen.Name = "txtMaHuyen";
            this.txtMaHuyen.ReadOnly = true;
            this.txtMaHuyen.Size = new System.Drawing.Size(111, 20);
            this.txtMaHuyen.TabIndex = 2;
            // 
            // frmPhuongXa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(787, 532);
            this.Controls.Add(this.txtMaHuyen);
            this.Controls.Add(this.txtMaVungDL);
            this.Controls.Add(this.lblMaVungDL);
            this.Controls.Add(this.txtHeSoPhuCapKV);
            this.Controls.Add(this.lblHSpcKvuc);
            this.Controls.Add(this.ckbBienGioi);
            this.Controls.Add(this.ckbKhoKhan);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.lblMaTinh);
            this.Controls.Add(this.txtMaTinh);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.gdvDT);
            this.Controls.Add(this.txtTenVT);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.lblTenPhuongXaVT);
            this.Controls.Add(this.lblMaHuyen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmPhuongXa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC HÀNH CHÍNH - XÃ/PHƯỜNG";
            this.Load += new System.EventHandler(this.frmChiTiet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                // The columns must exist before data is bound, and browse mode is set before
                // loading so Lưu/Hủy start disabled.
                CreateConfigGrid();
                SetEnabledControl(false);
                LoadDataFromDBToGrid();
            }
            catch (Exception ex)
            {
                Messages.ShowDialog("Lỗi :" + ex.ToString());
            }
        }

        private void CreateConfigGrid()
        {
            // The column names given here are the keys that RowEnter and Refresh_DataGridView use
            // to read and write cells and rows, so renaming one means changing those lookups too.
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);

            gdvDT.RowTemplate.Height = 25;

            gdvDT.AddColumns("TextBox", "Fk_Tinhid", "Mã Tỉnh", 60, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Fk_Quanhuyenid", "Mã Huyện", 60, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Phuongxaid", "Mã Phường/Xã", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tenphuongxa", "Tên Phương/Xã", 250, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tenphuongxa_vt", "Tên viết tắt", 110, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Vungdialyid", "Mã vùng ĐL", 60, true, true, "MC", "");
            gdvDT.AddColumns("CheckBox", "Khokhan", "Khó khăn", 50, true, true, "MC", "");
            gdvDT.AddColumns("CheckBox", "Biengioi", "Biên giới", 50, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "Hspckvuc", "HSPCKV", 100, true, true, "MC", "");

            gdvDT.Columns["Hspckvuc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Thiết lập trạng thái các nút khi ở chế độ thêm hoac sua
        /// </summary>
        private void SetEnabledControl(bool IsAddEdit)
        {
            // Two mutually exclusive modes: in edit mode only Lưu/Hủy work, and in browse mode
            // only Mới/Sửa/Xóa do. The grid is disabled while editing, so a row change cannot
            // replace the stored keys before the save uses them.
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;

            btnMoi.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;
            SetReadOnlyControl(IsAddEdit);
            gdvDT.Enabled = !IsAddEdit;
        }

        /// <summary>
        /// Thiết lập trạng thái các control khi thêm hoặc sửa
        /// </summary>
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            // Inputs are read-only in browse mode and editable in edit mode; the province and
            // district boxes are left out and stay read-only.
            txtMa.ReadOnly = !IsAddEdit;
            txtTen.ReadOnly = !IsAddEdit;
            txtTenVT.ReadOnly = !IsAddEdit;
            txtMaVungDL.ReadOnly = !IsAddEdit;
            ckbKhoKhan.Enabled = IsAddEdit;
            ckbBienGioi.Enabled = IsAddEdit;
            txtHeSoPhuCapKV.ReadOnly = !IsAddEdit;
        }

        /// <summary>
        /// Xoá trắng các control
        /// </summary>
        private void SetBlankControl()
        {
            txtMa.Text = "";
            txtTen.Text = "";
            txtTenVT.Text = "";
            txtMaVungDL.Text = "";
            ckbKhoKhan.Checked = false;
            ckbBienGioi.Checked = false;
            txtHeSoPhuCapKV.Text = "";
        }
        #endregion

        #region "Load dữ liệu vào grid"
        /// <summary>
        /// Load dữ liệu vào grid
        /// </summary>
        private void LoadDataFromDBToGrid()
        {
            try
            {
                // The previous table is disposed before the reload; the filter doubles single
                // quotes so a code such as O'X becomes O''X inside the literal.
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objBLL.Load_Items_Into_List("fk_tinhid='" + (strMaTinh ?? "").Replace("'", "''") + "' and fk_quanhuyenid='" + (strMaHuyen ?? "").Replace("'", "''") + "'");
                for (int i = 0; i < dtMain.Rows.Count; i++)
                {

                    // Coefficients are rounded to two decimals for display. For example, a stored
                    // float 0.7 arrives as 0.699999988…, and Math.Round(…, 2) turns it back into
                    // 0.7.
                    dtMain.Rows[i]["hspckvuc"] = Math.Round((float)Convert.ToDouble(dtMain.Rows[i]["hspckvuc"].ToString()), 2);
                }
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }
        #endregion

        #region "Thêm; sửa; xoá dữ liệu"

        /// <summary>
        /// Thao tác thêm mới
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets add mode before clearing the inputs; save, ID check and refresh all branch
                // on this flag. The Mới button itself is hidden in the designer.
                m_fNewEdit = "N";
                SetEnabledControl(true);
                SetBlankControl();
                this.ActiveControl = this.txtMaHuyen;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks for a duplicate ward code against the rows already loaded into dtMain,
                // not against the database.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    objEntity = Create_Entity_From_ControlInput(txtMaTinh.Text.Trim(), txtMaHuyen.Text.Trim(), txtMa.Text.Trim());
                    if (!objBLL.CheckValidData(objEntity)) return;
                    objBLL.Create_Update(objEntity, m_fNewEdit);
                    // The key fields are updated before Refresh_DataGridView, which reads them to
                    // find or fill the row. The mode flag is cleared only after the refresh,
                    // because the refresh branches on "N" versus edit.
                    strMaTinh = objEntity.Fk_Tinhid;
                    strMaHuyen = objEntity.Fk_Quanhuyenid;
                    m_sCurrentID = objEntity.Phuongxaid;
                    Refresh_DataGridView();
                    m_fNewEdit = "";

                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã phường/xã đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Bỏ qua thao tác
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // Cancelling discards typed values by reloading the record for the stored keys; after
            // a cancelled add these are still the keys of the row selected before Mới.
            m_fNewEdit = "";
            SetEnabledControl(false);
            DisplayEntity(strMaTinh, strMaHuyen, m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        /// <summary>
        /// Sửa dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSua_Click(object sender, EventArgs e)
        {
            // Editing needs a selected row; the ward code stays fixed because
            // Create_Entity_From_ControlInput takes it from the stored key in edit mode.
            if (m_sCurrentID.Trim() == "") return;

            m_fNewEdit = "E";
            SetEnabledControl(true);
            this.ActiveControl = this.txtTen;
        }

        /// <summary>
        /// Xoá dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selected row or if the user answers No; the grid row is
            // removed only after the business-layer delete returns without throwing. The Xóa
            // button is hidden in the designer.
            if (m_sCurrentID.Trim() == "") return;


            if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            try
            {
                objBLL.Delete(strMaTinh, strMaHuyen, m_sCurrentID);
                gdvDT.Rows.Remove(gdvDT.CurrentRow);
                gdvDT.Refresh();
                this.ActiveControl = gdvDT;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoDelete + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Thoát form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Disposes the form right after closing it.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Refresh datagridview
        /// </summary>
        private void Refresh_DataGridView()
        {
            try
            {
                DataRow drv;
                // In add mode a fresh row is filled and appended. In edit mode the row matching
                // all three keys is updated, and nothing changes if no row matches.
                if (m_fNewEdit == "N") drv = dtMain.NewRow();
                else
                {
                    DataRow[] dr = dtMain.Select("Fk_Tinhid='" + strMaTinh + "'and Fk_Quanhuyenid='" + strMaHuyen + "'and Phuongxaid='" + m_sCurrentID + "'");
                    if (dr.Length == 0) return;
                    drv = dr[0];
                }
                drv["Fk_Tinhid"] = strMaTinh;
                drv["Fk_Quanhuyenid"] = strMaHuyen;
                drv["Phuongxaid"] = m_sCurrentID;
                drv["Tenphuongxa"] = txtTen.Text.Trim();
                drv["Tenphuongxa_vt"] = txtTenVT.Text.Trim();
                drv["Vungdialyid"] = txtMaVungDL.Text.Trim();
                drv["Khokhan"] = ckbKhoKhan.Checked;
                drv["Biengioi"] = ckbBienGioi.Checked;
                // The coefficient is the value just saved, not rounded as it is at load time.
                drv["Hspckvuc"] = objEntity.Hspckvuc;
                if (m_fNewEdit == "N") dtMain.Rows.Add(drv);
                // AcceptChanges marks the patched table as unchanged so it matches what was just
                // saved.
                dtMain.AcceptChanges();
                // Moving the current cell to the last view row selects the added row in an
                // unsorted view; this raises RowEnter, which reloads that record into the inputs.
                if (m_fNewEdit == "N") gdvDT.CurrentCell = gdvDT["Phuongxaid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }

        /// <summary>
        /// Tạo entity từ control input
        /// </summary>
        private GalnoTix.Entity.Dm_Phuongxa Create_Entity_From_ControlInput(string MaTinh, string MaHuyen, string MaXa)
        {
            try
            {

                GalnoTix.Entity.Dm_Phuongxa ett = new GalnoTix.Entity.Dm_Phuongxa();
                // In add mode the keys come from the text boxes; otherwise they come from the
                // arguments, which the caller passes from the same text boxes.
                if (m_fNewEdit == "N")
                {
                    ett.Fk_Tinhid = txtMaTinh.Text.Trim();
                    ett.Fk_Quanhuyenid = txtMaHuyen.Text.Trim();
                    ett.Phuongxaid = txtMa.Text.Trim();
                }
                else
                {
                    ett.Fk_Tinhid = MaTinh;
                    ett.Fk_Quanhuyenid = MaHuyen;
                    ett.Phuongxaid = MaXa;
                }
                ett.Tenphuongxa = txtTen.Text.Trim();
                ett.Tenphuongxa_Vt = txtTenVT.Text.Trim();
                ett.Vungdialyid = txtMaVungDL.Text.Trim();
                ett.Khokhan = ckbKhoKhan.Checked;
                ett.Biengioi = ckbBienGioi.Checked;
                // Commas become dots and are parsed with the invariant culture, so "0,7" and "0.7"
                // both give 0.7. Empty or non-numeric text throws, shows the error and returns
                // null.
                ett.Hspckvuc = (float)Convert.ToDouble(txtHeSoPhuCapKV.Text.Trim().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                return ett;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + ex.ToString());
                return null;
            }
        }

        #endregion

        #region "Hiển thị dữ liệu lên control"

        /// <summary>
        /// Gọi hàm hiển thị dữ liệu ra control từ Entity
        /// </summary>
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid clears the keys, so Sửa and Xóa return at once.
                if (gdvDT.RowCount == 0)
                {
                    strMaTinh = "";
                    strMaHuyen = "";
                    m_sCurrentID = "";
                    return;
                }

                DataGridViewRow dgv = gdvDT.Rows[e.RowIndex];
                if (dgv != null)
                {
                    // Reads the keys through grid cells by column name and then reloads the full
                    // record from the business layer, not from the grid row.
                    strMaTinh = dgv.Cells["Fk_Tinhid"].Value.ToString();
                    strMaHuyen = dgv.Cells["Fk_Quanhuyenid"].Value.ToString();
                    m_sCurrentID = dgv.Cells["Phuongxaid"].Value.ToString();
                }
                else
                {
                    strMaTinh = "";
                    strMaHuyen = "";
                    m_sCurrentID = "";
                }
                DisplayEntity(strMaTinh, strMaHuyen, m_sCurrentID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DisplayEntity(string MaTinh, string MaHuyen, string MaXa)
        {
            try
            {
                // Any missing key clears the inputs instead of querying.
                if (MaTinh == "" || MaHuyen == "" || MaXa == "")
                {
                    SetBlankControl();
                    return;
                }

                // All displayed fields come from a fresh database read. txtHeSoPhuCapKV shows the
                // unrounded stored value, while the grid shows the two-decimal value.
                objEntity = objBLL.SelectOnlyOneEntityByID(MaTinh, MaHuyen, MaXa);
                txtMaTinh.Text = MaTinh;
                txtMaHuyen.Text = MaHuyen;
                txtMa.Text = MaXa;
                txtTen.Text = objEntity.Tenphuongxa;
                txtTenVT.Text = objEntity.Tenphuongxa_Vt;
                txtMaVungDL.Text = objEntity.Vungdialyid.ToString();
                ckbKhoKhan.Checked = objEntity.Khokhan;
                ckbBienGioi.Checked = objEntity.Biengioi;
                txtHeSoPhuCapKV.Text = objEntity.Hspckvuc.ToString();
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + ex.ToString());
            }
        }

        #endregion

        #region "Hàm kiểm tra hợp lệ tham số nhập"
        private bool Check_ID(string Id)
        {
            // Matches the ward code only, across all loaded rows of this district. In add mode any
            // match rejects the code. In edit mode a match is accepted only when it is the record
            // being edited, e.g. editing "001" with "001" passes.
            DataRow[] rowdemo = dtMain.Select("Phuongxaid='" + Id + "'");
            if (m_fNewEdit == "N") { if (rowdemo.Length > 0) return false; }
            if (m_fNewEdit == "E") { if (rowdemo.Length > 0) { if (m_sCurrentID == Id) return true; return false; } }
            return true;
        }
        #endregion
        #region "Các sự kiện"
        private void txtHeSoPhuCapKV_KeyDown(object sender, KeyEventArgs e)
        {
            // Key codes 188 and 190 are the comma and period keys; either one is blocked once the
            // text already contains a comma. For example, "1,5" followed by a comma key is
            // suppressed.
            if (e.KeyValue == 188 || e.KeyValue == 190)
            {
                // Dau phay
                if (txtHeSoPhuCapKV.Text.Contains(","))
                {
                    e.SuppressKeyPress = true;
                }
            }
            else
            {
                // Other keys are allowed only if they are the top-row digits 0–9 (48–57), Delete
                // (46), Backspace (8), Left (37) or Right (39); numeric-keypad digits and
                // everything else are suppressed.
                if (!(((e.KeyValue >= 48) && (e.KeyValue <= 57)) || (e.KeyValue == 46) || (e.KeyValue == 8) || (e.KeyValue == 37) || (e.KeyValue == 39)))
                {
                    e.SuppressKeyPress = true;
                }
            }
        }
        #endregion
    }
}
