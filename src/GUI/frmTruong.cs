/*
 * Keeps a catalogue of schools in a Windows form, limited by a department code and a group code
 * passed to the constructor. A grid is bound to a DataTable loaded through Dm_TruongBLL with the
 * filter from Get_Filter. Each list is bound to a DataView over a CommonTable catalogue, and the
 * province, district and ward lists cascade by setting RowFilter on dvHuyen and dvPhuongXa.
 * Entering a row stores its code in m_sCurrentID, and DisplayEntity reloads every input from the
 * database. btnLuu checks the code both locally and in the database, parses the numeric boxes,
 * saves, and patches the six grid columns in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Data;
using GalnoTix.BLL;
using GalnoTix.Entity;
using Common;
using BaseControlLib;

namespace GalnoTix.GUI
{
    public class frmTruong : DevComponents.DotNetBar.Office2007Form
    {
        private LabelX lblPhongGD;
        private TextBoxX txtPhongGD;
        private LabelX lblDonVi;
        private ComboBox cboDonVi;
        private LabelX lblMa;
        private TextBoxX txtMa;
        private LabelX lblTen;
        private TextBoxX txtTen;
        private LabelX lblNhomCapHoc;
        private ComboBox cboNhomCapHoc;
        private LabelX lblHeThongGD;
        private ComboBox cboHeThongGD;
        private LabelX lblLoaiHinh;
        private ComboBox cboLoaiHinh;
        private LabelX lblHangTruong;
        private ComboBox cboHangTruong;
        private LabelX lblTruongChuyenBiet;
        private ComboBox cboTruongChuyenBiet;
        private LabelX lblLoaiLopNho;
        private ComboBox cboLoaiLopNho;
        private LabelX lblTinh;
        private ComboBox cboTinh;
        private LabelX lblHuyen;
        private ComboBox cboHuyen;
        private LabelX lblPhuongXa;
        private ComboBox cboPhuongXa;
        private LabelX lblDiaChi;
        private TextBoxX txtDiaChi;
        private LabelX lblDienThoai;
        private TextBoxX txtDienThoai;
        private LabelX lblFax;
        private TextBoxX txtFax;
        private LabelX lblEmail;
        private TextBoxX txtEmail;
        private LabelX lblWebsite;
        private TextBoxX txtWebsite;
        private LabelX lblHieuTruong;
        private TextBoxX txtHieuTruong;
        private LabelX lblNamThanhLap;
        private TextBoxX txtNamThanhLap;
        private LabelX lblToaDoX;
        private TextBoxX txtToaDoX;
        private LabelX lblToaDoY;
        private TextBoxX txtToaDoY;
        private CheckBox ckbTrangThai;
        private CheckBox ckbThanhThi;
        private CheckBox ckbCLCao;
        private CheckBox ckbDBKK;
        private CheckBox ckbBienGioi;
        private gdvGridView gdvDT;
        private ButtonX btnLuu;
        private ButtonX btnBoQua;
        private ButtonX btnXoa;
        private ButtonX btnThoat;
        private ButtonX btnSua;
        private ButtonX btnMoi;
        private DataTable dtMain;
        /// <summary>
        /// Kept as a field because Get_Filter lists the unit codes it holds when building the grid
        /// filter.
        /// </summary>
        private DataView dvDonVi;
        /// <summary>
        /// cboHuyen is bound to this same view, so setting its RowFilter in
        /// cboTinh_SelectedIndexChanged changes the district list directly.
        /// </summary>
        private DataView dvHuyen;
        /// <summary>
        /// cboPhuongXa is bound to this view, and cboHuyen_SelectedIndexChanged filters it by the
        /// selected district.
        /// </summary>
        private DataView dvPhuongXa;
        /// <summary>
        /// Refresh_DataGridView copies grid values from here, not from the inputs, so it must be
        /// the entity that was just saved.
        /// </summary>
        private Dm_Truong objEntity;
        private Dm_TruongBLL objTruongBLL;

        private IContainer components = null;// Required designer variable.
        /// <summary>
        /// "N" means adding, "E" means editing. Any other value means the form is only browsing.
        /// </summary>
        private string m_fNewEdit = " ";
        /// <summary>
        /// Code of the row the grid last entered, or "" when the grid is empty. Sửa, Xóa and Hủy
        /// act on it, and it is fixed during an edit because the grid is disabled.
        /// </summary>
        private string m_sCurrentID = "";
        /// <summary>
        /// Codes from the catalogue browser: both "" on the root unit, only the department on a
        /// first-level unit, both on a second-level unit. The group is then the schools' unit.
        /// </summary>
        private string strMaPhongGiaoDuc = "";
        private string strMaKhoiQuanLy = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MaxLength limits the school code and the year to 10 characters, the name, email, website
        /// and principal to 100, the address to 255, and phone, fax and coordinates to 20.
        /// txtPhongGD is always read-only and only shows the department code. The lists are
        /// DropDownList, so only catalogue rows can be chosen. Only cboTinh and cboHuyen have
        /// SelectedIndexChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTruong));
            this.lblPhongGD = new LabelX();
            this.txtPhongGD = new TextBoxX();
            this.lblDonVi = new LabelX();
            this.cboDonVi = new ComboBox();
            this.lblMa = new LabelX();
            this.txtMa = new TextBoxX();
            this.lblTen = new LabelX();
            this.txtTen = new TextBoxX();
            this.lblNhomCapHoc = new LabelX();
            this.cboNhomCapHoc = new ComboBox();
            this.lblHeThongGD = new LabelX();
            this.cboHeThongGD = new ComboBox();
            this.lblLoaiHinh = new LabelX();
            this.cboLoaiHinh = new ComboBox();
            this.lblHangTruong = new LabelX();
            this.cboHangTruong = new ComboBox();
            this.lblTruongChuyenBiet = new LabelX();
            this.cboTruongChuyenBiet = new ComboBox();
            this.lblLoaiLopNho = new LabelX();
            this.cboLoaiLopNho = new ComboBox();
            this.lblTinh = new LabelX();
            this.cboTinh = new ComboBox();
            this.lblHuyen = new LabelX();
            this.cboHuyen = new ComboBox();
            this.lblPhuongXa = new LabelX();
            this.cboPhuongXa = new ComboBox();
            this.lblDiaChi = new LabelX();
            this.txtDiaChi = new TextBoxX();
            this.lblDienThoai = new LabelX();
            this.txtDienThoai = new TextBoxX();
            this.lblFax = new LabelX();
            this.txtFax = new TextBoxX();
            this.lblEmail = new LabelX();
            this.txtEmail = new TextBoxX();
            this.lblWebsite = new LabelX();
            this.txtWebsite = new TextBoxX();
            this.lblHieuTruong = new LabelX();
            this.txtHieuTruong = new TextBoxX();
            this.lblNamThanhLap = new LabelX();
            this.txtNamThanhLap = new TextBoxX();
            this.lblToaDoX = new LabelX();
            this.txtToaDoX = new TextBoxX();
            this.lblToaDoY = new LabelX();
            this.txtToaDoY = new TextBoxX();
            this.ckbTrangThai = new CheckBox();
            this.ckbThanhThi = new CheckBox();
            this.ckbCLCao = new CheckBox();
            this.ckbDBKK = new CheckBox();
            this.ckbBienGioi = new CheckBox();
            this.gdvDT = new gdvGridView();
            this.btnLuu = new ButtonX();
            this.btnBoQua = new ButtonX();
            this.btnXoa = new ButtonX();
            this.btnThoat = new ButtonX();
            this.btnSua = new ButtonX();
            this.btnMoi = new ButtonX();
            ((ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPhongGD
            // 
            this.lblPhongGD.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhongGD.Location = new Point(10, 10);
            this.lblPhongGD.Name = "lblPhongGD";
            this.lblPhongGD.Size = new Size(112, 23);
            this.lblPhongGD.TabIndex = 40;
            this.lblPhongGD.Text = "Phòng GD";
            // 
            // txtPhongGD
            // 
            this.txtPhongGD.Border.Class = "TextBoxBorder";
            this.txtPhongGD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtPhongGD.Location = new Point(125, 11);
            this.txtPhongGD.MaxLength = 10;
            this.txtPhongGD.Name = "txtPhongGD";
            this.txtPhongGD.ReadOnly = true;
            this.txtPhongGD.Size = new Size(190, 20);
            this.txtPhongGD.TabIndex = 0;
            // 
            // lblDonVi
            // 
            this.lblDonVi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDonVi.Location = new Point(330, 10);
            this.lblDonVi.Name = "lblDonVi";
            this.lblDonVi.Size = new Size(105, 23);
            this.lblDonVi.TabIndex = 41;
            this.lblDonVi.Text = "Đơn vị (*)";
            // 
            // cboDonVi
            // 
            this.cboDonVi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDonVi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboDonVi.Location = new Point(439, 11);
            this.cboDonVi.Name = "cboDonVi";
            this.cboDonVi.Size = new Size(326, 21);
            this.cboDonVi.TabIndex = 1;
            // 
            // lblMa
            // 
            this.lblMa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMa.Location = new Point(10, 36);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new Size(112, 23);
            this.lblMa.TabIndex = 42;
            this.lblMa.Text = "Mã trường (*)";
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new Point(125, 37);
            this.txtMa.MaxLength = 10;
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new Size(190, 20);
            this.txtMa.TabIndex = 2;
            // 
            // lblTen
            // 
            this.lblTen.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTen.Location = new Point(330, 36);
            this.lblTen.Name = "lblTen";
            this.lblTen.Size = new Size(105, 23);
            this.lblTen.TabIndex = 43;
            this.lblTen.Text = "Tên trường (*)";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new Point(439, 37);
            this.txtTen.MaxLength = 100;
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new Size(326, 20);
            this.txtTen.TabIndex = 3;
            // 
            // lblNhomCapHoc
            // 
            this.lblNhomCapHoc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNhomCapHoc.Location = new Point(10, 62);
            this.lblNhomCapHoc.Name = "lblNhomCapHoc";
            this.lblNhomCapHoc.Size = new Size(112, 23);
            this.lblNhomCapHoc.TabIndex = 44;
            this.lblNhomCapHoc.Text = "Nhóm cấp học";
            // 
            // cboNhomCapHoc
            // 
            this.cboNhomCapHoc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboNhomCapHoc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboNhomCapHoc.Location = new Point(125, 63);
            this.cboNhomCapHoc.Name = "cboNhomCapHoc";
            this.cboNhomCapHoc.Size = new Size(190, 21);
            this.cboNhomCapHoc.TabIndex = 4;
            // 
            // lblHeThongGD
            // 
            this.lblHeThongGD.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeThongGD.Location = new Point(330, 62);
            this.lblHeThongGD.Name = "lblHeThongGD";
            this.lblHeThongGD.Size = new Size(105, 23);
            this.lblHeThongGD.TabIndex = 45;
            this.lblHeThongGD.Text = "Hệ thống GD";
            // 
            // cboHeThongGD
            // 
            this.cboHeThongGD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboHeThongGD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboHeThongGD.Location = new Point(439, 63);
            this.cboHeThongGD.Name = "cboHeThongGD";
            this.cboHeThongGD.Size = new Size(326, 21);
            this.cboHeThongGD.TabIndex = 5;
            // 
            // lblLoaiHinh
            // 
            this.lblLoaiHinh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLoaiHinh.Location = new Point(10, 88);
            this.lblLoaiHinh.Name = "lblLoaiHinh";
            this.lblLoaiHinh.Size = new Size(112, 23);
            this.lblLoaiHinh.TabIndex = 46;
            this.lblLoaiHinh.Text = "Loại hình";
            // 
            // cboLoaiHinh
            // 
            this.cboLoaiHinh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLoaiHinh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboLoaiHinh.Location = new Point(125, 89);
            this.cboLoaiHinh.Name = "cboLoaiHinh";
            this.cboLoaiHinh.Size = new Size(190, 21);
            this.cboLoaiHinh.TabIndex = 6;
            // 
            // lblHangTruong
            // 
            this.lblHangTruong.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHangTruong.Location = new Point(330, 88);
            this.lblHangTruong.Name = "lblHangTruong";
            this.lblHangTruong.Size = new Size(105, 23);
            this.lblHangTruong.TabIndex = 47;
            this.lblHangTruong.Text = "Hạng trường";
            // 
            // cboHangTruong
            // 
            this.cboHangTruong.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboHangTruong.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboHangTruong.Location = new Point(439, 89);
            this.cboHangTruong.Name = "cboHangTruong";
            this.cboHangTruong.Size = new Size(326, 21);
            this.cboHangTruong.TabIndex = 7;
            // 
            // lblTruongChuyenBiet
            // 
            this.lblTruongChuyenBiet.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTruongChuyenBiet.Location = new Point(10, 114);
            this.lblTruongChuyenBiet.Name = "lblTruongChuyenBiet";
            this.lblTruongChuyenBiet.Size = new Size(112, 23);
            this.lblTruongChuyenBiet.TabIndex = 48;
            this.lblTruongChuyenBiet.Text = "Trường chuyên biệt";
            // 
            // cboTruongChuyenBiet
            // 
            this.cboTruongChuyenBiet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTruongChuyenBiet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboTruongChuyenBiet.Location = new Point(125, 115);
            this.cboTruongChuyenBiet.Name = "cboTruongChuyenBiet";
            this.cboTruongChuyenBiet.Size = new Size(190, 21);
            this.cboTruongChuyenBiet.TabIndex = 8;
            // 
            // lblLoaiLopNho
            // 
            this.lblLoaiLopNho.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLoaiLopNho.Location = new Point(330, 114);
            this.lblLoaiLopNho.Name = "lblLoaiLopNho";
            this.lblLoaiLopNho.Size = new Size(105, 23);
            this.lblLoaiLopNho.TabIndex = 49;
            this.lblLoaiLopNho.Text = "Loại lớp nhỏ";
            // 
            // cboLoaiLopNho
            // 
            this.cboLoaiLopNho.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLoaiLopNho.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboLoaiLopNho.Location = new Point(439, 115);
            this.cboLoaiLopNho.Name = "cboLoaiLopNho";
            this.cboLoaiLopNho.Size = new Size(326, 21);
            this.cboLoaiLopNho.TabIndex = 9;
            // 
            // lblTinh
            // 
            this.lblTinh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTinh.Location = new Point(10, 140);
            this.lblTinh.Name = "lblTinh";
            this.lblTinh.Size = new Size(112, 23);
            this.lblTinh.TabIndex = 50;
            this.lblTinh.Text = "Tỉnh/Thành";
            // 
            // cboTinh
            // 
            this.cboTinh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTinh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboTinh.Location = new Point(125, 141);
            this.cboTinh.Name = "cboTinh";
            this.cboTinh.Size = new Size(190, 21);
            this.cboTinh.TabIndex = 10;
            this.cboTinh.SelectedIndexChanged += new EventHandler(this.cboTinh_SelectedIndexChanged);
            // 
            // lblHuyen
            // 
            this.lblHuyen.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHuyen.Location = new Point(330, 140);
            this.lblHuyen.Name = "lblHuyen";
            this.lblHuyen.Size = new Size(105, 23);
            this.lblHuyen.TabIndex = 51;
            this.lblHuyen.Text = "Quận/Huyện";
            // 
            // cboHuyen
            // 
            this.cboHuyen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboHuyen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboHuyen.Location = new Point(439, 141);
            this.cboHuyen.Name = "cboHuyen";
            this.cboHuyen.Size = new Size(326, 21);
            this.cboHuyen.TabIndex = 11;
            this.cboHuyen.SelectedIndexChanged += new EventHandler(this.cboHuyen_SelectedIndexChanged);
            // 
            // lblPhuongXa
            // 
            this.lblPhuongXa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhuongXa.Location = new Point(10, 166);
            this.lblPhuongXa.Name = "lblPhuongXa";
            this.lblPhuongXa.Size = new Size(112, 23);
            this.lblPhuongXa.TabIndex = 52;
            this.lblPhuongXa.Text = "Phường/Xã";
            // 
            // cboPhuongXa
            // 
            this.cboPhuongXa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPhuongXa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.cboPhuongXa.Location = new Point(125, 167);
            this.cboPhuongXa.Name = "cboPhuongXa";
            this.cboPhuongXa.Size = new Size(190, 21);
            this.cboPhuongXa.TabIndex = 12;
            // 
            // lblDiaChi
            // 
            this.lblDiaChi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDiaChi.Location = new Point(330, 166);
            this.lblDiaChi.Name = "lblDiaChi";
            this.lblDiaChi.Size = new Size(105, 23);
            this.lblDiaChi.TabIndex = 53;
            this.lblDiaChi.Text = "Địa chỉ";
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Border.Class = "TextBoxBorder";
            this.txtDiaChi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDiaChi.Location = new Point(439, 167);
            this.txtDiaChi.MaxLength = 255;
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new Size(326, 20);
            this.txtDiaChi.TabIndex = 13;
            // 
            // lblDienThoai
            // 
            this.lblDienThoai.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDienThoai.Location = new Point(10, 192);
            this.lblDienThoai.Name = "lblDienThoai";
            this.lblDienThoai.Size = new Size(112, 23);
            this.lblDienThoai.TabIndex = 54;
            this.lblDienThoai.Text = "Điện thoại";
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.Border.Class = "TextBoxBorder";
            this.txtDienThoai.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDienThoai.Location = new Point(125, 193);
            this.txtDienThoai.MaxLength = 20;
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new Size(190, 20);
            this.txtDienThoai.TabIndex = 14;
            // 
            // lblFax
            // 
            this.lblFax.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFax.Location = new Point(330, 192);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new Size(105, 23);
            this.lblFax.TabIndex = 55;
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.Border.Class = "TextBoxBorder";
            this.txtFax.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtFax.Location = new Point(439, 193);
            this.txtFax.MaxLength = 20;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(326, 20);
            this.txtFax.TabIndex = 15;
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new Point(10, 218);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(112, 23);
            this.lblEmail.TabIndex = 56;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Border.Class = "TextBoxBorder";
            this.txtEmail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtEmail.Location = new Point(125, 219);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(190, 20);
            this.txtEmail.TabIndex = 16;
            // 
            // lblWebsite
            // 
            this.lblWebsite.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWebsite.Location = new Point(330, 218);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new Size(105, 23);
            this.lblWebsite.TabIndex = 57;
            this.lblWebsite.Text = "Website";
            // 
            // txtWebsite
            // 
            this.txtWebsite.Border.Class = "TextBoxBorder";
            this.txtWebsite.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtWebsite.Location = new Point(439, 219);
            this.txtWebsite.MaxLength = 100;
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new Size(326, 20);
            this.txtWebsite.TabIndex = 17;
            // 
            // lblHieuTruong
            // 
            this.lblHieuTruong.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHieuTruong.Location = new Point(10, 244);
            this.lblHieuTruong.Name = "lblHieuTruong";
            this.lblHieuTruong.Size = new Size(112, 23);
            this.lblHieuTruong.TabIndex = 58;
            this.lblHieuTruong.Text = "Hiệu trưởng";
            // 
            // txtHieuTruong
            // 
            this.txtHieuTruong.Border.Class = "TextBoxBorder";
            this.txtHieuTruong.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtHieuTruong.Location = new Point(125, 245);
            this.txtHieuTruong.MaxLength = 100;
            this.txtHieuTruong.Name = "txtHieuTruong";
            this.txtHieuTruong.Size = new Size(190, 20);
            this.txtHieuTruong.TabIndex = 18;
            // 
            // lblNamThanhLap
            // 
            this.lblNamThanhLap.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNamThanhLap.Location = new Point(330, 244);
            this.lblNamThanhLap.Name = "lblNamThanhLap";
            this.lblNamThanhLap.Size = new Size(105, 23);
            this.lblNamThanhLap.TabIndex = 59;
            this.lblNamThanhLap.Text = "Năm thành lập";
            // 
            // txtNamThanhLap
            // 
            this.txtNamThanhLap.Border.Class = "TextBoxBorder";
            this.txtNamThanhLap.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtNamThanhLap.Location = new Point(439, 245);
            this.txtNamThanhLap.MaxLength = 10;
            this.txtNamThanhLap.Name = "txtNamThanhLap";
            this.txtNamThanhLap.Size = new Size(326, 20);
            this.txtNamThanhLap.TabIndex = 19;
            // 
            // lblToaDoX
            // 
            this.lblToaDoX.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblToaDoX.Location = new Point(10, 270);
            this.lblToaDoX.Name = "lblToaDoX";
            this.lblToaDoX.Size = new Size(112, 23);
            this.lblToaDoX.TabIndex = 60;
            this.lblToaDoX.Text = "Tọa độ X";
            // 
            // txtToaDoX
            // 
            this.txtToaDoX.Border.Class = "TextBoxBorder";
            this.txtToaDoX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtToaDoX.Location = new Point(125, 271);
            this.txtToaDoX.MaxLength = 20;
            this.txtToaDoX.Name = "txtToaDoX";
            this.txtToaDoX.Size = new Size(190, 20);
            this.txtToaDoX.TabIndex = 20;
            // 
            // lblToaDoY
            // 
            this.lblToaDoY.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblToaDoY.Location = new Point(330, 270);
            this.lblToaDoY.Name = "lblToaDoY";
            this.lblToaDoY.Size = new Size(105, 23);
            this.lblToaDoY.TabIndex = 61;
            this.lblToaDoY.Text = "Tọa độ Y";
            // 
            // txtToaDoY
            // 
            this.txtToaDoY.Border.Class = "TextBoxBorder";
            this.txtToaDoY.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtToaDoY.Location = new Point(439, 271);
            this.txtToaDoY.MaxLength = 20;
            this.txtToaDoY.Name = "txtToaDoY";
            this.txtToaDoY.Size = new Size(326, 20);
            this.txtToaDoY.TabIndex = 21;
            // 
            // ckbTrangThai
            // 
            this.ckbTrangThai.AutoSize = true;
            this.ckbTrangThai.Location = new Point(125, 298);
            this.ckbTrangThai.Name = "ckbTrangThai";
            this.ckbTrangThai.TabIndex = 22;
            this.ckbTrangThai.Text = "Đang hoạt động";
            this.ckbTrangThai.UseVisualStyleBackColor = true;
            // 
            // ckbThanhThi
            // 
            this.ckbThanhThi.AutoSize = true;
            this.ckbThanhThi.Location = new Point(253, 298);
            this.ckbThanhThi.Name = "ckbThanhThi";
            this.ckbThanhThi.TabIndex = 23;
            this.ckbThanhThi.Text = "Thành thị";
            this.ckbThanhThi.UseVisualStyleBackColor = true;
            // 
            // ckbCLCao
            // 
            this.ckbCLCao.AutoSize = true;
            this.ckbCLCao.Location = new Point(381, 298);
            this.ckbCLCao.Name = "ckbCLCao";
            this.ckbCLCao.TabIndex = 24;
            this.ckbCLCao.Text = "Chất lượng cao";
            this.ckbCLCao.UseVisualStyleBackColor = true;
            // 
            // ckbDBKK
            // 
            this.ckbDBKK.AutoSize = true;
            this.ckbDBKK.Location = new Point(509, 298);
            this.ckbDBKK.Name = "ckbDBKK";
            this.ckbDBKK.TabIndex = 25;
            this.ckbDBKK.Text = "Đặc biệt khó khăn";
            this.ckbDBKK.UseVisualStyleBackColor = true;
            // 
            // ckbBienGioi
            // 
            this.ckbBienGioi.AutoSize = true;
            this.ckbBienGioi.Location = new Point(637, 298);
            this.ckbBienGioi.Name = "ckbBienGioi";
            this.ckbBienGioi.TabIndex = 26;
            this.ckbBienGioi.Text = "Biên giới";
            this.ckbBienGioi.UseVisualStyleBackColor = true;
            // 
            // gdvDT
            // 
            this.gdvDT.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gdvDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gdvDT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvDT.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gdvDT.FontGrid = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gdvDT.Location = new Point(0, 326);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new Size(790, 300);
            this.gdvDT.TabIndex = 30;
            this.gdvDT.RowEnter += new DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = AccessibleRole.PushButton;
            this.btnLuu.Image = ((Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new Point(404, 636);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new Size(63, 27);
            this.btnLuu.TabIndex = 32;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new EventHandler(this.btnLuu_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = AccessibleRole.PushButton;
            this.btnBoQua.Image = ((Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new Point(472, 636);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new Size(63, 27);
            this.btnBoQua.TabIndex = 33;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = AccessibleRole.PushButton;
            this.btnXoa.Image = ((Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new Point(608, 636);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(63, 27);
            this.btnXoa.TabIndex = 35;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = AccessibleRole.PushButton;
            this.btnThoat.Image = ((Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new Point(695, 636);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new Size(63, 27);
            this.btnThoat.TabIndex = 36;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = AccessibleRole.PushButton;
            this.btnSua.Image = ((Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new Point(540, 636);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(63, 27);
            this.btnSua.TabIndex = 34;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new EventHandler(this.btnSua_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = AccessibleRole.PushButton;
            this.btnMoi.Image = ((Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new Point(335, 636);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new Size(63, 27);
            this.btnMoi.TabIndex = 31;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new EventHandler(this.btnMoi_Click);
            // 
            // frmTruong
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(787, 672);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.gdvDT);
            this.Controls.Add(this.txtPhongGD);
            this.Controls.Add(this.lblPhongGD);
            this.Controls.Add(this.cboDonVi);
            this.Controls.Add(this.lblDonVi);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.cboNhomCapHoc);
            this.Controls.Add(this.lblNhomCapHoc);
            this.Controls.Add(this.cboHeThongGD);
            this.Controls.Add(this.lblHeThongGD);
            this.Controls.Add(this.cboLoaiHinh);
            this.Controls.Add(this.lblLoaiHinh);
            this.Controls.Add(this.cboHangTruong);
            this.Controls.Add(this.lblHangTruong);
            this.Controls.Add(this.cboTruongChuyenBiet);
            this.Controls.Add(this.lblTruongChuyenBiet);
            this.Controls.Add(this.cboLoaiLopNho);
            this.Controls.Add(this.lblLoaiLopNho);
            this.Controls.Add(this.cboTinh);
            this.Controls.Add(this.lblTinh);
            this.Controls.Add(this.cboHuyen);
            this.Controls.Add(this.lblHuyen);
            this.Controls.Add(this.cboPhuongXa);
            this.Controls.Add(this.lblPhuongXa);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.lblDiaChi);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.lblDienThoai);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.lblFax);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtWebsite);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.txtHieuTruong);
            this.Controls.Add(this.lblHieuTruong);
            this.Controls.Add(this.txtNamThanhLap);
            this.Controls.Add(this.lblNamThanhLap);
            this.Controls.Add(this.txtToaDoX);
            this.Controls.Add(this.lblToaDoX);
            this.Controls.Add(this.txtToaDoY);
            this.Controls.Add(this.lblToaDoY);
            this.Controls.Add(this.ckbTrangThai);
            this.Controls.Add(this.ckbThanhThi);
            this.Controls.Add(this.ckbCLCao);
            this.Controls.Add(this.ckbDBKK);
            this.Controls.Add(this.ckbBienGioi);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmTruong";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC TRƯỜNG";
            this.Load += new EventHandler(this.frmChiTiet_Load);
            ((ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The two codes decide which units and schools the form offers and shows; see
        /// LoadDataToCombo and Get_Filter.
        /// </summary>
        public frmTruong(string strConnection, string MaPhongGiaoDuc, string MaKhoiQuanLy)
        {
            InitializeComponent(); // Required for Windows Form Designer support
            objTruongBLL = new Dm_TruongBLL(strConnection);
            // Null codes become "", so later comparisons with "" and the Replace calls never
            // receive null.
            strMaPhongGiaoDuc = MaPhongGiaoDuc ?? "";
            strMaKhoiQuanLy = MaKhoiQuanLy ?? "";
            txtPhongGD.Text = strMaPhongGiaoDuc;
        }
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before the data is bound, because the grid and later lookups
                // refer to them by name. The lists must be filled before a row is shown.
                CreateConfigGrid();
                // Must also run before LoadDataFromDBToGrid, because Get_Filter reads the unit
                // codes from dvDonVi, which is built here.
                LoadDataToCombo();
                SetEnabledControl(false);
                LoadDataFromDBToGrid();
            }
            catch (Exception ex)
            {
                Messages.ShowDialog("Lỗi :" + ex.ToString());
            }
        }

        /// <summary>
        /// The grid shows six columns only. Every other field reaches the inputs through
        /// DisplayEntity on RowEnter.
        /// </summary>
        private void CreateConfigGrid()
        {
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;
            gdvDT.AddColumns("TextBox", "Truongid", "Mã trường", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tentruong", "Tên trường", 220, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Fk_Donviid", "Đơn vị", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Diachi", "Địa chỉ", 200, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Dienthoai", "Điện thoại", 90, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Hieutruong", "Hiệu trưởng", 100, true, true, "ML", "");

            // The principal column takes the width the others leave, so the columns fill the grid.
            gdvDT.Columns["Hieutruong"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Each list gets its own DataView over the cached catalogue, so the browser's RowFilter on
        /// the DefaultView stays as it is. The unit list holds the fixed group only, or the units
        /// under the department, or every unit.
        /// </summary>
        private void LoadDataToCombo()
        {
            string strFilter = "";
            // Example: group "K1" gives "ma = 'K1'", one unit. Department "P1" without a group
            // gives "macha = 'P1'", the units under it. Both empty gives "", every unit.
            if (strMaKhoiQuanLy != "") strFilter = "ma = '" + strMaKhoiQuanLy.Replace("'", "''") + "'";
            else if (strMaPhongGiaoDuc != "") strFilter = "macha = '" + strMaPhongGiaoDuc.Replace("'", "''") + "'";
            // The view shows only current rows, sorted by code. The shared table itself is not
            // filtered.
            dvDonVi = new DataView(CommonTable.dt_DM_DonVi, strFilter, "ma", DataViewRowState.CurrentRows);
            dvHuyen = new DataView(CommonTable.dt_DM_Huyen);
            dvPhuongXa = new DataView(CommonTable.dt_DM_PhuongXa);
            BindCombo(cboDonVi, dvDonVi);
            BindCombo(cboNhomCapHoc, new DataView(CommonTable.dt_DM_NhomCapHoc));
            BindCombo(cboHeThongGD, new DataView(CommonTable.dt_DM_HeThongGiaoDuc));
            BindCombo(cboLoaiHinh, new DataView(CommonTable.dt_DM_LoaiHinhTruong));
            BindCombo(cboHangTruong, new DataView(CommonTable.dt_DM_HangTruong));
            BindCombo(cboTruongChuyenBiet, new DataView(CommonTable.dt_DM_TruongChuyenBiet));
            BindCombo(cboLoaiLopNho, new DataView(CommonTable.dt_DM_LoaiLopNho));
            BindCombo(cboPhuongXa, dvPhuongXa);
            BindCombo(cboHuyen, dvHuyen);
            // cboTinh is bound last, after both dependent lists exist. Any selection change raised
            // by its binding reaches handlers whose views are already set.
            BindCombo(cboTinh, new DataView(CommonTable.dt_DM_Tinh));
        }

        /// <summary>
        /// Every catalogue view passed here must have a "ma" code column and a "ten" name column.
        /// </summary>
        private void BindCombo(ComboBox cbo, DataView dv)
        {
            // The members are set before the source, so SelectedValue is a code from the start.
            cbo.DisplayMember = "ten";
            cbo.ValueMember = "ma";
            cbo.DataSource = dv;
        }

        /// <summary>
        /// true enters add/edit mode: only Lưu and Hủy work and the inputs are editable. false is
        /// the reverse, which is browse mode.
        /// </summary>
        private void SetEnabledControl(bool IsAddEdit)
        {
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;
            btnMoi.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;
            SetReadOnlyControl(IsAddEdit);
            // The grid is disabled while adding or editing so RowEnter cannot replace m_sCurrentID
            // or the inputs mid-edit.
            gdvDT.Enabled = !IsAddEdit;
        }

        /// <summary>
        /// btnSua_Click locks txtMa again after this call, because the school code is the key.
        /// </summary>
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            txtMa.ReadOnly = !IsAddEdit;
            txtTen.ReadOnly = !IsAddEdit;
            txtDiaChi.ReadOnly = !IsAddEdit;
            txtDienThoai.ReadOnly = !IsAddEdit;
            txtFax.ReadOnly = !IsAddEdit;
            txtEmail.ReadOnly = !IsAddEdit;
            txtWebsite.ReadOnly = !IsAddEdit;
            txtHieuTruong.ReadOnly = !IsAddEdit;
            txtNamThanhLap.ReadOnly = !IsAddEdit;
            txtToaDoX.ReadOnly = !IsAddEdit;
            txtToaDoY.ReadOnly = !IsAddEdit;
            // A group given by the browser is the schools' unit and cannot be changed.
            cboDonVi.Enabled = IsAddEdit && strMaKhoiQuanLy == "";
            cboNhomCapHoc.Enabled = IsAddEdit;
            cboHeThongGD.Enabled = IsAddEdit;
            cboLoaiHinh.Enabled = IsAddEdit;
            cboHangTruong.Enabled = IsAddEdit;
            cboTruongChuyenBiet.Enabled = IsAddEdit;
            cboLoaiLopNho.Enabled = IsAddEdit;
            cboTinh.Enabled = IsAddEdit;
            cboHuyen.Enabled = IsAddEdit;
            cboPhuongXa.Enabled = IsAddEdit;
            ckbTrangThai.Enabled = IsAddEdit;
            ckbThanhThi.Enabled = IsAddEdit;
            ckbCLCao.Enabled = IsAddEdit;
            ckbDBKK.Enabled = IsAddEdit;
            ckbBienGioi.Enabled = IsAddEdit;
        }

        /// <summary>
        /// Text boxes are emptied, lists are set to no selection, and every check box is cleared.
        /// </summary>
        private void SetBlankControl()
        {
            txtMa.Text = "";
            txtTen.Text = "";
            txtDiaChi.Text = "";
            txtDienThoai.Text = "";
            txtFax.Text = "";
            txtEmail.Text = "";
            txtWebsite.Text = "";
            txtHieuTruong.Text = "";
            txtNamThanhLap.Text = "";
            txtToaDoX.Text = "";
            txtToaDoY.Text = "";
            // With a fixed group the unit list keeps its one entry selected, since that unit
            // cannot be changed.
            if (strMaKhoiQuanLy == "") Select_Value(cboDonVi, "");
            Select_Value(cboNhomCapHoc, "");
            Select_Value(cboHeThongGD, "");
            Select_Value(cboLoaiHinh, "");
            Select_Value(cboHangTruong, "");
            Select_Value(cboTruongChuyenBiet, "");
            Select_Value(cboLoaiLopNho, "");
            // Clearing the province runs the cascade handler, which filters the district view by
            // an empty parent code.
            Select_Value(cboTinh, "");
            ckbTrangThai.Checked = false;
            ckbThanhThi.Checked = false;
            ckbCLCao.Checked = false;
            ckbDBKK.Checked = false;
            ckbBienGioi.Checked = false;
        }

        /// <summary>
        /// The schools of the fixed group, or of the units in the unit list under the department,
        /// or all schools on the root unit. Quotes inside codes are doubled; the leading '' keeps
        /// an empty list valid.
        /// </summary>
        private string Get_Filter()
        {
            // Example: group "K1" gives "Fk_Donviid='K1'".
            if (strMaKhoiQuanLy != "") return "Fk_Donviid='" + strMaKhoiQuanLy.Replace("'", "''") + "'";
            if (strMaPhongGiaoDuc == "") return "";
            string strList = "''";
            // Example: department "P1" with units "A" and "B" gives "Fk_Donviid in ('','A','B')".
            // With no units the result is "Fk_Donviid in ('')".
            foreach (DataRowView dr in dvDonVi) strList += ",'" + dr["ma"].ToString().Replace("'", "''") + "'";
            return "Fk_Donviid in (" + strList + ")";
        }

        /// <summary>
        /// Disposes the previous table and passes Get_Filter's text to the BLL. The grid is rebound
        /// only when a table comes back.
        /// </summary>
        private void LoadDataFromDBToGrid()
        {
            try
            {
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objTruongBLL.Load_Items_Into_List(Get_Filter());
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// m_sCurrentID is left as it was, so Hủy after Mới shows the previously selected school
        /// again.
        /// </summary>
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                m_fNewEdit = "N";
                SetEnabledControl(true);
                // Blanks the inputs after unlocking them, then puts the cursor in the code box.
                SetBlankControl();
                this.ActiveControl = txtMa;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }
        /// <summary>
        /// Steps run in this order: duplicate check, build and parse, BLL validation, database
        /// save, then the local grid update. An exception at any step is shown, and the form stays
        /// in its current mode.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: in add mode a code found in the loaded table or in the database fails
                // here and shows the message below. In edit mode txtMa holds the current code, so
                // the check passes.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    objEntity = Create_Entity_From_ControlInput();
                    // A number that does not parse has been reported already. Here and on failed
                    // validation the form stays in add/edit mode, so the user can correct it.
                    if (objEntity == null) return;
                    if (!objTruongBLL.CheckValidData(objEntity)) return;//kiem tra du lieu nhap vao
                    objTruongBLL.Create_Update(objEntity, m_fNewEdit);
                    // Must be set before Refresh_DataGridView, which writes this ID into the grid
                    // row and looks rows up by it.
                    m_sCurrentID = objEntity.Truongid;
                    // Runs before m_fNewEdit is cleared because it reads the mode to choose
                    // between appending a row and updating one in place.
                    Refresh_DataGridView();
                    // The form goes back to browse mode only after the save and the grid update
                    // have both run.
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã trường đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Discards the typed values by reloading the current school from the database. If no row
        /// was selected, this blanks the inputs instead.
        /// </summary>
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            m_fNewEdit = "";
            SetEnabledControl(false);
            DisplayEntity(m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        /// <summary>
        /// Does nothing when no row is selected.
        /// </summary>
        private void btnSua_Click(object sender, EventArgs e)
        {
            if (m_sCurrentID.Trim() == "") return;
            m_fNewEdit = "E";
            SetEnabledControl(true);
            // SetEnabledControl(true) has just unlocked every box, so the key box is locked again
            // here.
            txtMa.ReadOnly = true;
            this.ActiveControl = txtTen;
        }

        /// <summary>
        /// Deletes the selected school after a Yes/No confirmation; answering No leaves everything
        /// unchanged.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (m_sCurrentID.Trim() == "") return;
            if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No) return;
            try
            {
                objTruongBLL.Delete(m_sCurrentID);
                // The grid row is removed only after the database delete returns without
                // throwing.
                gdvDT.Rows.Remove(gdvDT.CurrentRow);
                gdvDT.Refresh();
                this.ActiveControl = gdvDT;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoDelete + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Leaves without saving any add or edit that is still pending.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Patches dtMain from objEntity instead of reloading, so the grid shows the saved values
        /// at once. In add mode a row is appended; otherwise the row with code m_sCurrentID is
        /// overwritten.
        /// </summary>
        private void Refresh_DataGridView()
        {
            try
            {
                DataRow dContent;
                if (m_fNewEdit == "N") dContent = dtMain.NewRow();
                else
                {
                    // Doubling single quotes keeps a code containing a quote valid inside the
                    // DataTable filter expression.
                    DataRow[] arrCurrentDR = dtMain.Select("Truongid='" + m_sCurrentID.Replace("'", "''") + "'");
                    // If the edited row is no longer in the table, the grid is left unchanged.
                    if (arrCurrentDR.Length == 0) return;
                    dContent = arrCurrentDR[0];
                }
                dContent["Truongid"] = m_sCurrentID;
                dContent["Tentruong"] = objEntity.Tentruong;
                dContent["Fk_Donviid"] = objEntity.Fk_Donviid;
                dContent["Diachi"] = objEntity.Diachi;
                dContent["Dienthoai"] = objEntity.Dienthoai;
                dContent["Hieutruong"] = objEntity.Hieutruong;

                if (m_fNewEdit == "N") dtMain.Rows.Add(dContent);
                // Clears the pending row states, so dtMain holds the patched values as its
                // original data.
                dtMain.AcceptChanges();
                // Assumes the appended row is the last row of the default view, so the grid moves
                // to it and RowEnter reloads the inputs.
                if (m_fNewEdit == "N") this.gdvDT.CurrentCell = gdvDT["Truongid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        /// <summary>
        /// Parses the three numeric boxes before building anything. The order is X, then Y, then
        /// the year. The first box that fails gets the focus, the later boxes are not checked, and
        /// null is returned.
        /// </summary>
        private Dm_Truong Create_Entity_From_ControlInput()
        {
            try
            {
                float fToadox, fToadoy, fNamthanhlap;
                if (!Parse_Number(txtToaDoX, lblToaDoX, out fToadox)) return null;
                if (!Parse_Number(txtToaDoY, lblToaDoY, out fToadoy)) return null;
                if (!Parse_Number(txtNamThanhLap, lblNamThanhLap, out fNamthanhlap)) return null;

                Dm_Truong objEntiti = new Dm_Truong();
                // In edit mode the key always comes from the selected row, not from txtMa, which
                // Sửa makes read-only.
                if (m_fNewEdit == "N") objEntiti.Truongid = txtMa.Text.Trim();
                else objEntiti.Truongid = m_sCurrentID;
                objEntiti.Tentruong = txtTen.Text.Trim();
                // A list with nothing chosen gives "" (Convert.ToString of null).
                objEntiti.Fk_Donviid = Convert.ToString(cboDonVi.SelectedValue);
                objEntiti.Fk_Nhomcaphocid = Convert.ToString(cboNhomCapHoc.SelectedValue);
                objEntiti.Fk_Hethonggiaoducid = Convert.ToString(cboHeThongGD.SelectedValue);
                objEntiti.Fk_Loaihinhtruongid = Convert.ToString(cboLoaiHinh.SelectedValue);
                objEntiti.Fk_Hangtruongid = Convert.ToString(cboHangTruong.SelectedValue);
                objEntiti.Truongchuyenbietid = Convert.ToString(cboTruongChuyenBiet.SelectedValue);
                objEntiti.Fk_Loailopnhoid = Convert.ToString(cboLoaiLopNho.SelectedValue);
                objEntiti.Fk_Tinhid = Convert.ToString(cboTinh.SelectedValue);
                // The district and ward codes come from lists already narrowed to the chosen
                // province and district.
                objEntiti.Fk_Quanhuyenid = Convert.ToString(cboHuyen.SelectedValue);
                objEntiti.Fk_Phuongxaid = Convert.ToString(cboPhuongXa.SelectedValue);
                objEntiti.Diachi = txtDiaChi.Text.Trim();
                objEntiti.Dienthoai = txtDienThoai.Text.Trim();
                objEntiti.Fax = txtFax.Text.Trim();
                objEntiti.Email = txtEmail.Text.Trim();
                objEntiti.Website = txtWebsite.Text.Trim();
                objEntiti.Hieutruong = txtHieuTruong.Text.Trim();
                // An empty coordinate or year box is stored as 0.
                objEntiti.Toadox = fToadox;
                objEntiti.Toadoy = fToadoy;
                objEntiti.Namthanhlap = fNamthanhlap;
                objEntiti.Trangthai = ckbTrangThai.Checked;
                objEntiti.Thanhthi = ckbThanhThi.Checked;
                objEntiti.Clcao = ckbCLCao.Checked;
                objEntiti.Dbkk = ckbDBKK.Checked;
                objEntiti.Biengioi = ckbBienGioi.Checked;
                return objEntiti;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// An empty box counts as 0. Any other text must be a number in the current culture, the
        /// same culture DisplayEntity writes it in; otherwise the user is told and false returned.
        /// </summary>
        private bool Parse_Number(TextBoxX txt, LabelX lbl, out float fValue)
        {
            fValue = 0;
            // Example: "" gives true and 0. "abc" fails TryParse, which sets fValue to 0, and then
            // the message and focus below follow.
            if (txt.Text.Trim() == "" || float.TryParse(txt.Text.Trim(), out fValue)) return true;
            MessageBox.Show(lbl.Text + " phải là số", "Thông báo", MessageBoxButtons.OK);
            this.ActiveControl = txt;
            return false;
        }

        /// <summary>
        /// e.RowIndex is the row being entered. Its Truongid cell becomes m_sCurrentID, and
        /// DisplayEntity fills the inputs from the database, not from the grid cells.
        /// </summary>
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid clears the current ID, so Sửa and Xóa do nothing.
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }
                DataGridViewRow Row = gdvDT.Rows[e.RowIndex];
                if (Row != null)
                    m_sCurrentID = Row.Cells["Truongid"].Value.ToString();
                else m_sCurrentID = "";
                DisplayEntity(m_sCurrentID);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Also replaces objEntity. If the lookup throws, the error is shown and inputs already set
        /// keep their new values.
        /// </summary>
        private void DisplayEntity(string strID)
        {
            try
            {
                // An empty ID only blanks the inputs and skips the database lookup.
                if (strID == "")
                {
                    SetBlankControl();
                    return;
                }

                objEntity = objTruongBLL.SelectOnlyOneEntityByID(strID);
                txtMa.Text = objEntity.Truongid;
                txtTen.Text = objEntity.Tentruong;
                // Lists are set through Select_Value, so a code missing from a list leaves that
                // list with nothing selected.
                Select_Value(cboDonVi, objEntity.Fk_Donviid);
                Select_Value(cboNhomCapHoc, objEntity.Fk_Nhomcaphocid);
                Select_Value(cboHeThongGD, objEntity.Fk_Hethonggiaoducid);
                Select_Value(cboLoaiHinh, objEntity.Fk_Loaihinhtruongid);
                Select_Value(cboHangTruong, objEntity.Fk_Hangtruongid);
                Select_Value(cboTruongChuyenBiet, objEntity.Truongchuyenbietid);
                Select_Value(cboLoaiLopNho, objEntity.Fk_Loailopnhoid);
                // Province first: choosing it filters the districts, and the district the wards.
                Select_Value(cboTinh, objEntity.Fk_Tinhid);
                Select_Value(cboHuyen, objEntity.Fk_Quanhuyenid);
                // The ward code is matched only after the district selection has filtered the ward
                // view.
                Select_Value(cboPhuongXa, objEntity.Fk_Phuongxaid);
                txtDiaChi.Text = objEntity.Diachi;
                txtDienThoai.Text = objEntity.Dienthoai;
                txtFax.Text = objEntity.Fax;
                txtEmail.Text = objEntity.Email;
                txtWebsite.Text = objEntity.Website;
                txtHieuTruong.Text = objEntity.Hieutruong;
                // The year and coordinates are written with the number's default text, which
                // Parse_Number reads back in the same culture.
                txtNamThanhLap.Text = objEntity.Namthanhlap.ToString();
                txtToaDoX.Text = objEntity.Toadox.ToString();
                txtToaDoY.Text = objEntity.Toadoy.ToString();
                ckbTrangThai.Checked = objEntity.Trangthai;
                ckbThanhThi.Checked = objEntity.Thanhthi;
                ckbCLCao.Checked = objEntity.Clcao;
                ckbDBKK.Checked = objEntity.Dbkk;
                ckbBienGioi.Checked = objEntity.Biengioi;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
            }

        }

        /// <summary>
        /// Selects the list row whose code is strValue, or nothing when no row has it. Going
        /// through -1 raises SelectedIndexChanged even when the index stays the same, so the
        /// district and ward lists always follow.
        /// </summary>
        private void Select_Value(ComboBox cbo, string strValue)
        {
            // The cast relies on a DataView source, which BindCombo supplies for every list of
            // this form.
            DataView dv = (DataView)cbo.DataSource;
            int iIndex = -1;
            for (int i = 0; i < dv.Count; i++)
            {
                // Codes are compared as text. Example: searching "05" in a list holding "04", "05"
                // gives index 1. A null strValue never matches, so it gives -1.
                if (dv[i]["ma"].ToString() == strValue)
                {
                    iIndex = i;
                    break;
                }
            }
            cbo.SelectedIndex = -1;
            cbo.SelectedIndex = iIndex;
        }

        private void cboTinh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The districts of the chosen province (DM_vwHuyen.macha); then the wards follow.
            if (dvHuyen == null) return;
            // Example: province "01" gives "macha = '01'". No province selected gives "macha =
            // ''".
            dvHuyen.RowFilter = "macha = '" + Convert.ToString(cboTinh.SelectedValue).Replace("'", "''") + "'";
            // Runs the ward handler directly, so the wards follow whatever district is selected
            // once the district view has changed.
            cboHuyen_SelectedIndexChanged(sender, e);
        }

        private void cboHuyen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The wards of the chosen district (DM_vwPhuongXa.macha).
            if (dvPhuongXa == null) return;
            dvPhuongXa.RowFilter = "macha = '" + Convert.ToString(cboHuyen.SelectedValue).Replace("'", "''") + "'";
        }

        /// <summary>
        /// In add mode a code already loaded, or already in the database (only this unit's schools
        /// are loaded), is a duplicate. In edit mode a match is allowed only when it is the row
        /// being edited. Any other mode accepts the code.
        /// </summary>
        private bool Check_ID(string Id)
        {
            // The same quote doubling as in Refresh_DataGridView keeps any code valid in the
            // filter.
            DataRow[] arrDr = dtMain.Select("Truongid='" + Id.Replace("'", "''") + "'");
            if (m_fNewEdit == "N")
            {
                // Example: "T9" is not in this grid but belongs to a school of another unit in the
                // database. CheckIDExitsInDB returns more than 0, so the result is false.
                if (arrDr.Length > 0 || objTruongBLL.CheckIDExitsInDB(Id) > 0) return false;
            }
            if (m_fNewEdit == "E")
            {
                if (arrDr.Length > 0)
                {
                    if (m_sCurrentID == Id) return true;
                    return false;
                }
            }
            return true;
        }
    }
}
