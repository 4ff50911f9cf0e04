/*
 * A dialog that loads the stored system-parameter row (unit code and name, province, current
 * school year, term and server) through ThamsohethongBLL, shows it, and saves edits back. The
 * constructor loads the row and records the loaded unit code in MaDonViHienTai. btnLuu_Click
 * compares the edited code with it to choose a plain edit ("E") or a unit change ("N"), which
 * first runs the Delete_DataBase stored procedure and then deletes the old unit's row. The
 * school-year, term and server inputs stay locked until their "Sửa" checkbox is ticked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using GalnoTix.BLL;
using GalnoTix.Entity;
using System.Data.SqlClient;

namespace GalnoTix.GUI
{
    public class frmThamSoHeThong : DevComponents.DotNetBar.Office2007Form
    {
        private System.Windows.Forms.ComboBox cbNamHocHienThoi;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaDonVi;
        private DevComponents.DotNetBar.LabelX lblMaDonVi;
        private DevComponents.DotNetBar.LabelX lblTenDonVi;
        private DevComponents.DotNetBar.LabelX lblTinhThanh;
        private DevComponents.DotNetBar.LabelX lblNamHocHienThoi;
        private DevComponents.DotNetBar.LabelX lblHocKy;
        private System.Windows.Forms.ComboBox cbHocKy;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTenDonVi;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTinhThanh;
        private DevComponents.DotNetBar.ButtonX btnLuu;
        private DevComponents.DotNetBar.ButtonX btnThoat;
        private DevComponents.DotNetBar.ButtonX btnSelectDonVi;
        private DevComponents.DotNetBar.LabelX lblTenTinhThanh;
        private System.Windows.Forms.CheckBox ckbNamHoc;
        private System.Windows.Forms.CheckBox ckbHocKy;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMayChu;
        private DevComponents.DotNetBar.LabelX lblMayChu;
        private System.Windows.Forms.CheckBox ckbMayChu;
        private System.Windows.Forms.Panel panel1;
        private DataTable dtMain;
        private Thamsohethong objEntity;
        private ThamsohethongBLL objThamSoHeThongBLL;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// btnSelectDonVi_Click reads these after the unit picker closes. Being static, they are
        /// shared by every instance of this form and keep their values for the life of the process.
        /// </summary>
        public static string MaDonViSuDung = "";
        public static string TenDonViSuDung = "";
        public static string MaTinhThanh = "";
        public static string TenTinhThanh = ""; 
        /// <summary>
        /// Trimmed unit code as loaded, or "" when no row exists; btnLuu_Click treats any
        /// difference from it as a change of unit.
        /// </summary>
        public static string MaDonViHienTai = ""; 
        private string Conn = "";
        /// <summary>
        /// Load_ThongTinDangKi must run before the two captures below, so MaDonViHienTai and
        /// MaTinhThanh hold the loaded values rather than empty text.
        /// </summary>
        public frmThamSoHeThong(string strConnection)
        {
            InitializeComponent();
            objThamSoHeThongBLL = new ThamsohethongBLL(strConnection);
            Conn = strConnection;  
            Load_ThongTinDangKi();
            MaDonViHienTai = txtMaDonVi.Text.Trim();
            MaTinhThanh = txtTinhThanh.Text.Trim();
            
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThamSoHeThong));
            this.cbNamHocHienThoi = new System.Windows.Forms.ComboBox();
            this.txtMaDonVi = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMaDonVi = new DevComponents.DotNetBar.LabelX();
            this.lblTenDonVi = new DevComponents.DotNetBar.LabelX();
            this.lblTinhThanh = new DevComponents.DotNetBar.LabelX();
            this.lblNamHocHienThoi = new DevComponents.DotNetBar.LabelX();
            this.lblHocKy = new DevComponents.DotNetBar.LabelX();
            this.cbHocKy = new System.Windows.Forms.ComboBox();
            this.txtTenDonVi = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTinhThanh = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectDonVi = new DevComponents.DotNetBar.ButtonX();
            this.lblTenTinhThanh = new DevComponents.DotNetBar.LabelX();
            this.ckbNamHoc = new System.Windows.Forms.CheckBox();
            this.ckbHocKy = new System.Windows.Forms.CheckBox();
            this.txtMayChu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMayChu = new DevComponents.DotNetBar.LabelX();
            this.ckbMayChu = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbNamHocHienThoi
            // 
            this.cbNamHocHienThoi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNamHocHienThoi.Enabled = false;
            this.cbNamHocHienThoi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNamHocHienThoi.Location = new System.Drawing.Point(132, 107);
            this.cbNamHocHienThoi.Name = "cbNamHocHienThoi";
            this.cbNamHocHienThoi.Size = new System.Drawing.Size(216, 24);
            this.cbNamHocHienThoi.TabIndex = 5;
            // 
            // txtMaDonVi
            // 
            this.txtMaDonVi.Border.Class = "TextBoxBorder";
            this.txtMaDonVi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaDonVi.Location = new System.Drawing.Point(132, 26);
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.Size = new System.Drawing.Size(194, 22);
            this.txtMaDonVi.TabIndex = 1;
            this.txtMaDonVi.Leave += new System.EventHandler(this.txtMaDonVi_Leave);
            // 
            // lblMaDonVi
            // 
            this.lblMaDonVi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaDonVi.Location = new System.Drawing.Point(10, 25);
            this.lblMaDonVi.Name = "lblMaDonVi";
            this.lblMaDonVi.Size = new System.Drawing.Size(114, 23);
            this.lblMaDonVi.TabIndex = 75;
            this.lblMaDonVi.Text = "Mã đơn vị";
            // 
            // lblTenDonVi
            // 
            this.lblTenDonVi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenDonVi.Location = new System.Drawing.Point(10, 53);
            this.lblTenDonVi.Name = "lblTenDonVi";
            this.lblTenDonVi.Size = new System.Drawing.Size(114, 23);
            this.lblTenDonVi.TabIndex = 77;
            this.lblTenDonVi.Text = "Tên đơn vị";
            // 
            // lblTinhThanh
            // 
            this.lblTinhThanh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTinhThanh.Location = new System.Drawing.Point(10, 81);
            this.lblTinhThanh.Name = "lblTinhThanh";
            this.lblTinhThanh.Size = new System.Drawing.Size(114, 23);
            this.lblTinhThanh.TabIndex = 78;
            this.lblTinhThanh.Text = "Tỉnh thành";
            // 
            // lblNamHocHienThoi
            // 
            this.lblNamHocHienThoi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNamHocHienThoi.Location = new System.Drawing.Point(10, 109);
            this.lblNamHocHienThoi.Name = "lblNamHocHienThoi";
            this.lblNamHocHienThoi.Size = new System.Drawing.Size(114, 23);
            this.lblNamHocHienThoi.TabIndex = 79;
            this.lblNamHocHienThoi.Text = "Năm học hiện thời";
            // 
            // lblHocKy
            // 
            this.lblHocKy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHocKy.Location = new System.Drawing.Point(10, 137);
            this.lblHocKy.Name = "lblHocKy";
            this.lblHocKy.Size = new System.Drawing.Size(114, 23);
            this.lblHocKy.TabIndex = 80;
            this.lblHocKy.Text = "Học kỳ";
            // 
            // cbHocKy
            // 
            this.cbHocKy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHocKy.Enabled = false;
            this.cbHocKy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbHocKy.Location = new System.Drawing.Point(132, 136);
            this.cbHocKy.Name = "cbHocKy";
            this.cbHocKy.Size = new System.Drawing.Size(216, 24);
            this.cbHocKy.TabIndex = 6;
            // 
            // txtTenDonVi
            // 
            this.txtTenDonVi.Border.Class = "TextBoxBorder";
            this.txtTenDonVi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenDonVi.Location = new System.Drawing.Point(132, 53);
            this.txtTenDonVi.Name = "txtTenDonVi";
            this.txtTenDonVi.ReadOnly = true;
            this.txtTenDonVi.Size = new System.Drawing.Size(293, 22);
            this.txtTenDonVi.TabIndex = 3;
            // 
            // txtTinhThanh
            // 
            this.txtTinhThanh.Border.Class = "TextBoxBorder";
            this.txtTinhThanh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTinhThanh.Location = new System.Drawing.Point(132, 80);
            this.txtTinhThanh.Name = "txtTinhThanh";
            this.txtTinhThanh.ReadOnly = true;
            this.txtTinhThanh.Size = new System.Drawing.Size(63, 22);
            this.txtTinhThanh.TabIndex = 4;
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(278, 10);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnLuu.TabIndex = 7;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThoat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThoat.Image = ((System.Drawing.Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new System.Drawing.Point(351, 10);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(63, 27);
            this.btnThoat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnThoat.TabIndex = 8;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnSelectDonVi
            // 
            this.btnSelectDonVi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectDonVi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDonVi.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnSelectDonVi.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectDonVi.Image")));
            this.btnSelectDonVi.Location = new System.Drawing.Point(341, 26);
            this.btnSelectDonVi.Name = "btnSelectDonVi";
            this.btnSelectDonVi.Size = new System.Drawing.Size(84, 22);
            this.btnSelectDonVi.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnSelectDonVi.TabIndex = 2;
            this.btnSelectDonVi.Text = "Chọn";
            this.btnSelectDonVi.Click += new System.EventHandler(this.btnSelectDonVi_Click);
            // 
            // lblTenTinhThanh
            // 
            this.lblTenTinhThanh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenTinhThanh.Location = new System.Drawing.Point(201, 80);
            this.lblTenTinhThanh.Name = "lblTenTinhThanh";
            this.lblTenTinhThanh.Size = new System.Drawing.Size(224, 23);
            this.lblTenTinhThanh.TabIndex = 87;
            this.lblTenTinhThanh.Text = "lblTenTinhThanh";
            // 
            // ckbNamHoc
            // 
            this.ckbNamHoc.AutoSize = true;
            this.ckbNamHoc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbNamHoc.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ckbNamHoc.Location = new System.Drawing.Point(359, 109);
            this.ckbNamHoc.Name = "ckbNamHoc";
            this.ckbNamHoc.Size = new System.Drawing.Size(52, 20);
            this.ckbNamHoc.TabIndex = 88;
            this.ckbNamHoc.Text = "Sửa";
            this.ckbNamHoc.UseVisualStyleBackColor = true;
            this.ckbNamHoc.CheckedChanged += new System.EventHandler(this.ckbNamHoc_CheckedChanged);
            // 
            // ckbHocKy
            // 
            this.ckbHocKy.AutoSize = true;
            this.ckbHocKy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbHocKy.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ckbHocKy.Location = new System.Drawing.Point(359, 140);
            this.ckbHocKy.Name = "ckbHocKy";
            this.ckbHocKy.Size = new System.Drawing.Size(52, 20);
            this.ckbHocKy.TabIndex = 89;
            this.ckbHocKy.Text = "Sửa";
            this.ckbHocKy.UseVisualStyleBackColor = true;
            this.ckbHocKy.CheckedChanged += new System.EventHandler(this.ckbHocKy_CheckedChanged);
            // 
            // txtMayChu
            // 
            this.txtMayChu.Border.Class = "TextBoxBorder";
            this.txtMayChu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMayChu.Location = new System.Drawing.Point(132, 165);
            this.txtMayChu.Name = "txtMayChu";
            this.txtMayChu.ReadOnly = true;
            this.txtMayChu.Size = new System.Drawing.Size(216, 22);
            this.txtMayChu.TabIndex = 90;
            // 
            // lblMayChu
            // 
            this.lblMayChu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMayChu.Location = new System.Drawing.Point(10, 165);
            this.lblMayChu.Name = "lblMayChu";
            this.lblMayChu.Size = new System.Drawing.Size(114, 23);
            this.lblMayChu.TabIndex = 91;
            this.lblMayChu.Text = "Máy chủ";
            // 
            // ckbMayChu
            // 
            this.ckbMayChu.AutoSize = true;
            this.ckbMayChu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbMayChu.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ckbMayChu.Location = new System.Drawing.Point(359, 166);
            this.ckbMayChu.Name = "ckbMayChu";
            this.ckbMayChu.Size = new System.Drawing.Size(52, 20);
            this.ckbMayChu.TabIndex = 92;
            this.ckbMayChu.Text = "Sửa";
            this.ckbMayChu.UseVisualStyleBackColor = true;
            this.ckbMayChu.CheckedChanged += new System.EventHandler(this.ckbMayChu_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLuu);
            this.panel1.Controls.Add(this.btnThoat);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 193);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 48);
            this.panel1.TabIndex = 93;
            // 
            // frmThamSoHeThong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 241);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ckbMayChu);
            this.Controls.Add(this.lblMayChu);
            this.Controls.Add(this.txtMayChu);
            this.Controls.Add(this.ckbHocKy);
            this.Controls.Add(this.ckbNamHoc);
            this.Controls.Add(this.lblTenTinhThanh);
            this.Controls.Add(this.btnSelectDonVi);
            this.Controls.Add(this.txtTinhThanh);
            this.Controls.Add(this.txtTenDonVi);
            this.Controls.Add(this.cbHocKy);
            this.Controls.Add(this.lblHocKy);
            this.Controls.Add(this.lblNamHocHienThoi);
            this.Controls.Add(this.lblTinhThanh);
            this.Controls.Add(this.lblTenDonVi);
            this.Controls.Add(this.txtMaDonVi);
            this.Controls.Add(this.lblMaDonVi);
            this.Controls.Add(this.cbNamHocHienThoi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmThamSoHeThong";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KHAI BÁO THAM SỐ HỆ THỐNG";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        /// <summary>
        /// Both combos are bound to CommonTable lists with "ma" as value and "ten" as display; only
        /// the first returned row fills the inputs, and with no rows they stay empty.
        /// </summary>
        private void Load_ThongTinDangKi()
        {
            dtMain = objThamSoHeThongBLL.Load_Items_Into_List("");
            cbNamHocHienThoi.DataSource = CommonTable.dt_DM_NamHoc;
            cbNamHocHienThoi.ValueMember = "ma";
            cbNamHocHienThoi.DisplayMember = "ten";
            cbHocKy.DataSource = CommonTable.dt_DM_HocKy;
            cbHocKy.ValueMember = "ma";
            cbHocKy.DisplayMember = "ten";
            if (dtMain.Rows.Count > 0)
            {
                txtMaDonVi.Text = dtMain.Rows[0]["DonViSuDungID"].ToString();
                txtTenDonVi.Text = dtMain.Rows[0]["TenDonViSuDung"].ToString();
                // The province code is the first two characters of the unit code, e.g. "01234567"
                // gives "01".
                txtTinhThanh.Text = txtMaDonVi.Text.Trim().Substring(0, 2);
                // Quotes are doubled so the value cannot break the filter expression; the result
                // is indexed at [0], so the province code must exist in dt_DM_Tinh.
                DataRow[] ArrTemp = CommonTable.dt_DM_Tinh.Select("ma = '" + txtTinhThanh.Text.Trim().Replace("'", "''") + "'");
                lblTenTinhThanh.Text = ArrTemp[0]["ten"].ToString();
                // Steps the selection through each item until its value matches NamHocID; if none
                // matches, the last item stays selected. The term loop below works the same way.
                for (int cnt = 0; cnt < cbNamHocHienThoi.Items.Count; cnt++)
                {
                    cbNamHocHienThoi.SelectedIndex = cnt;
                    if (cbNamHocHienThoi.SelectedValue.ToString().Trim() == dtMain.Rows[0]["NamHocID"].ToString())
                        break;

                }
                for (int cnt = 0; cnt < cbHocKy.Items.Count; cnt++)
                {
                    cbHocKy.SelectedIndex = cnt;
                    if (cbHocKy.SelectedValue.ToString().Trim() == dtMain.Rows[0]["HocKyID"].ToString())
                        break;

                }
                txtMayChu.Text = dtMain.Rows[0]["MayChu"].ToString();

            }
        }
        /// <summary>
        /// The picker is modal, so the static fields are read only after it closes, and copied in
        /// only when MaDonViSuDung is non-blank.
        /// </summary>
        private void btnSelectDonVi_Click(object sender, EventArgs e)
        {
            frmLuaChonDonVi objfrmLuaChonDonVi = new frmLuaChonDonVi(Conn);
            objfrmLuaChonDonVi.ShowDialog();
            if (MaDonViSuDung.Trim() != "")
            {
                txtMaDonVi.Text = MaDonViSuDung;
                txtTenDonVi.Text = TenDonViSuDung;
                txtTinhThanh.Text = MaTinhThanh;
                lblTenTinhThanh.Text = TenTinhThanh;
            }

        }
        /// <summary>
        /// Ticking unlocks the school-year combo; unticking locks it again without undoing a
        /// changed selection.
        /// </summary>
        private void ckbNamHoc_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbNamHoc.Checked)
                cbNamHocHienThoi.Enabled = true;
            else
                cbNamHocHienThoi.Enabled = false;
        }
        private void ckbHocKy_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbHocKy.Checked)
                cbHocKy.Enabled = true;
            else
                cbHocKy.Enabled = false;
        }

        /// <summary>
        /// Toggles ReadOnly rather than Enabled, so the server text stays selectable while locked.
        /// </summary>
        private void ckbMayChu_CheckedChanged(object sender, EventArgs e)
        {
            if(ckbMayChu.Checked)
                txtMayChu.ReadOnly  = false;
            else
                txtMayChu.ReadOnly = true;
        }
        #region [Luu tham so he thong]
        /// <summary>
        /// Rejects codes of at least eight characters whose characters 5 to 7 are "000": "01234000"
        /// gives Substring(5,3) = "000", so a warning shows and nothing is saved.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            if (txtMaDonVi.Text.Length >= 8 && txtMaDonVi.Text.Substring(5, 3) == "000")
            {
                MessageBox.Show("Phần mềm V.EMIS chỉ dùng cho cấp trường, không phù hợp với đơn vị mới được chọn là cấp Phòng/Sở GD-ĐT.", "Cảnh báo", MessageBoxButtons.OK);
                return;
            }
            // Compares the trimmed text with MaDonViHienTai, which was also trimmed, so surrounding
            // spaces alone do not count as a unit change.
            if (txtMaDonVi.Text.Trim() != MaDonViHienTai)
                if (MessageBox.Show("Thay đổi đơn vị sử dụng toàn bộ cơ sở dữ liệu các phân hệ hiện hành sẽ bị xóa, tiếp tục?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            // Validation comes before any deletion, so a record rejected by CheckValidData leaves
            // the database untouched.
            try
            {
                objEntity = Create_Entity_From_ControlInput();
                if (objThamSoHeThongBLL.CheckValidData(objEntity) == false)
                    return;
                if (txtMaDonVi.Text.Trim() != MaDonViHienTai)
                {
                    // The stored procedure runs on AppVariable.g_strConnection_VEMIS_Student, not
                    // on the connection string passed to this form; the using blocks dispose the
                    // command and connection even if execution throws.
                    using (SqlConnection cn = new SqlConnection(AppVariable.g_strConnection_VEMIS_Student))
                    using (SqlCommand cmd = new SqlCommand("Delete_DataBase", cn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    // The new unit's row is written before the old one is removed, and global
                    // variables are then reloaded from the database.
                    objThamSoHeThongBLL.Create_Update(objEntity, "N");
                    // Deletes by the old code held in MaDonViHienTai, not by the code just saved.
                    objThamSoHeThongBLL.Delete(MaDonViHienTai);
                    AppVariable.Load_GlobalVar_FromDB();
                    MessageBox.Show("Lưu lại thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    objThamSoHeThongBLL.Create_Update(objEntity, "E");
                    MessageBox.Show("Lưu lại thành công!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Reached only after a successful save; an exception goes to the handler below,
                // which shows it and leaves the form open.
                this.Close();
                this.Dispose();
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }
        /// <summary>
        /// Builds the entity from trimmed inputs; if a combo has no selection,
        /// SelectedValue.ToString() throws, the error is shown and null is returned.
        /// </summary>
        private Thamsohethong Create_Entity_From_ControlInput()
        {
            try
            {
                Thamsohethong objThamSoHeThong = new Thamsohethong();
                objThamSoHeThong.Donvisudungid = txtMaDonVi.Text.Trim();
                objThamSoHeThong.Tendonvisudung = txtTenDonVi.Text.Trim();
                objThamSoHeThong.Namhocid = cbNamHocHienThoi.SelectedValue.ToString().Trim();
                objThamSoHeThong.Hockyid = cbHocKy.SelectedValue.ToString().Trim();
                objThamSoHeThong.Maychu = txtMayChu.Text.Trim();
                return objThamSoHeThong;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + ex.ToString());
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Re-queries the stored rows: with none, Application.Exit ends the whole application
        /// instead of just closing this form.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            if (objThamSoHeThongBLL.Load_Items_Into_List("").Rows.Count < 1)
            {
                Application.Exit();
            }
            else
            {
                this.Close();
                this.Dispose();
            }

        }
        /// <summary>
        /// Looks the code up in both dt_DM_DonVi and dt_DM_Truong; if it is in both, the school
        /// table's name wins because it is assigned second.
        /// </summary>
        private void txtMaDonVi_Leave(object sender, EventArgs e)
        {
            DataRow[] arrTemp = CommonTable.dt_DM_DonVi.Select("ma = '" + txtMaDonVi.Text.Trim().Replace("'", "''") + "'");
            DataRow[] arrTemp1 = CommonTable.dt_DM_Truong.Select("ma = '" + txtMaDonVi.Text.Trim().Replace("'", "''") + "'");
            // The emptiness test uses the untrimmed text, so "  " is looked up as "" yet still
            // counts as non-empty and is rejected.
            if (arrTemp.Length <= 0 && arrTemp1.Length <= 0 && txtMaDonVi.Text != "")
            {
                txtMaDonVi.Text = "";
                txtTenDonVi.Text = "";
                MessageBox.Show("Sai mã đơn vị sử dụng");
            }
            else
            {
                if (arrTemp.Length > 0)
                {
                    txtTenDonVi.Text = arrTemp[0]["ten"].ToString();
                }
                if (arrTemp1.Length > 0)
                {
                    txtTenDonVi.Text = arrTemp1[0]["ten"].ToString();
                }
            }

        }       
    }
}
