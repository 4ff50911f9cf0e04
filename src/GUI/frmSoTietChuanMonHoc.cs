/*
 * Shows, for one grade fixed at construction, each subject's weeks of study and standard and
 * advanced period counts, and lets the user change those three counts for one subject at a time.
 * Load builds the grid columns, switches to browse mode and fills dtMain from the BLL. Entering a
 * row stores its MonHocID in m_sCurrentID and copies that row from dtMain into the text boxes. Sửa
 * turns on edit mode; Lưu checks the input, saves an entity keyed by subject and grade through
 * Create_Update, then writes the saved counts into the matching dtMain row instead of reloading.
 * Hủy leaves edit mode and shows the stored row again.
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
    public class frmSoTietChuanMonHoc : DevComponents.DotNetBar.Office2007Form
    {
        private LabelX lblKhoiLop;
        private TextBoxX txtKhoiLop;
        private TextBoxX txtMa;
        private LabelX lblMa;
        private LabelX lblTen;
        private TextBoxX txtTen;
        private LabelX lblSoTuanHoc;
        private TextBoxX txtSoTuanHoc;
        private LabelX lblSoTietChuan;
        private TextBoxX txtSoTietChuan;
        private LabelX lblSoTietChuanNangCao;
        private TextBoxX txtSoTietChuanNangCao;
        private gdvGridView gdvDT;
        private ButtonX btnLuu;
        private ButtonX btnBoQua;
        private ButtonX btnThoat;
        private ButtonX btnSua;
        /// <summary>
        /// Rows for strKhoiLop, bound to the grid; DisplayEntity and Refresh_DataGridView look rows
        /// up here by MonHocID, so the text boxes show this table, not a fresh database read.
        /// </summary>
        private DataTable dtMain;
        /// <summary>
        /// Last entity built by Lưu; Refresh_DataGridView copies its counts, so it must be set
        /// before that call.
        /// </summary>
        private Dm_Sotietchuanmonhoc objEntity;
        private Dm_SotietchuanmonhocBLL objSotietchuanmonhocBLL;
        /// <summary>
        /// Grade given to the constructor; it filters the load and becomes Fk_Khoilopid of every
        /// saved entity.
        /// </summary>
        private string strKhoiLop = "";

        private IContainer components = null;// Required designer variable.
        /// <summary>
        /// "E" means editing. Any other value means the form is only browsing: the rows are
        /// created by frmMonHocKhoiLop when a subject is added to a grade.
        /// </summary>
        private string m_fNewEdit = " ";
        /// <summary>
        /// MonHocID of the row last entered in the grid, or empty when the grid has no rows.
        /// </summary>
        private string m_sCurrentID = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The subject code and name are always read-only; each count takes at most 4 digits.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSoTietChuanMonHoc));
            this.lblKhoiLop = new LabelX();
            this.txtKhoiLop = new TextBoxX();
            this.txtMa = new TextBoxX();
            this.lblMa = new LabelX();
            this.lblTen = new LabelX();
            this.txtTen = new TextBoxX();
            this.lblSoTuanHoc = new LabelX();
            this.txtSoTuanHoc = new TextBoxX();
            this.lblSoTietChuan = new LabelX();
            this.txtSoTietChuan = new TextBoxX();
            this.lblSoTietChuanNangCao = new LabelX();
            this.txtSoTietChuanNangCao = new TextBoxX();
            this.gdvDT = new gdvGridView();
            this.btnLuu = new ButtonX();
            this.btnBoQua = new ButtonX();
            this.btnThoat = new ButtonX();
            this.btnSua = new ButtonX();
            ((ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKhoiLop
            // 
            this.lblKhoiLop.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblKhoiLop.Location = new Point(9, 12);
            this.lblKhoiLop.Name = "lblKhoiLop";
            this.lblKhoiLop.Size = new Size(96, 23);
            this.lblKhoiLop.TabIndex = 11;
            this.lblKhoiLop.Text = "Khối lớp";
            // 
            // txtKhoiLop
            // 
            this.txtKhoiLop.Border.Class = "TextBoxBorder";
            this.txtKhoiLop.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtKhoiLop.Location = new Point(111, 13);
            this.txtKhoiLop.Name = "txtKhoiLop";
            this.txtKhoiLop.ReadOnly = true;
            this.txtKhoiLop.Size = new Size(80, 20);
            this.txtKhoiLop.TabIndex = 12;
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new Point(111, 41);
            this.txtMa.Name = "txtMa";
            this.txtMa.ReadOnly = true;
            this.txtMa.Size = new Size(80, 20);
            this.txtMa.TabIndex = 13;
            // 
            // lblMa
            // 
            this.lblMa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMa.Location = new Point(9, 40);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new Size(96, 23);
            this.lblMa.TabIndex = 14;
            this.lblMa.Text = "Mã môn";
            // 
            // lblTen
            // 
            this.lblTen.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTen.Location = new Point(210, 40);
            this.lblTen.Name = "lblTen";
            this.lblTen.Size = new Size(70, 23);
            this.lblTen.TabIndex = 15;
            this.lblTen.Text = "Tên môn";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new Point(285, 41);
            this.txtTen.Name = "txtTen";
            this.txtTen.ReadOnly = true;
            this.txtTen.Size = new Size(315, 20);
            this.txtTen.TabIndex = 16;
            // 
            // lblSoTuanHoc
            // 
            this.lblSoTuanHoc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSoTuanHoc.Location = new Point(9, 68);
            this.lblSoTuanHoc.Name = "lblSoTuanHoc";
            this.lblSoTuanHoc.Size = new Size(96, 23);
            this.lblSoTuanHoc.TabIndex = 17;
            this.lblSoTuanHoc.Text = "Số tuần học";
            // 
            // txtSoTuanHoc
            // 
            this.txtSoTuanHoc.Border.Class = "TextBoxBorder";
            this.txtSoTuanHoc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtSoTuanHoc.Location = new Point(111, 69);
            this.txtSoTuanHoc.MaxLength = 4;
            this.txtSoTuanHoc.Name = "txtSoTuanHoc";
            this.txtSoTuanHoc.Size = new Size(80, 20);
            this.txtSoTuanHoc.TabIndex = 0;
            this.txtSoTuanHoc.KeyPress += new KeyPressEventHandler(this.txtSo_KeyPress);
            // 
            // lblSoTietChuan
            // 
            this.lblSoTietChuan.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSoTietChuan.Location = new Point(210, 68);
            this.lblSoTietChuan.Name = "lblSoTietChuan";
            this.lblSoTietChuan.Size = new Size(90, 23);
            this.lblSoTietChuan.TabIndex = 18;
            this.lblSoTietChuan.Text = "Số tiết chuẩn";
            // 
            // txtSoTietChuan
            // 
            this.txtSoTietChuan.Border.Class = "TextBoxBorder";
            this.txtSoTietChuan.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtSoTietChuan.Location = new Point(305, 69);
            this.txtSoTietChuan.MaxLength = 4;
            this.txtSoTietChuan.Name = "txtSoTietChuan";
            this.txtSoTietChuan.Size = new Size(60, 20);
            this.txtSoTietChuan.TabIndex = 1;
            this.txtSoTietChuan.KeyPress += new KeyPressEventHandler(this.txtSo_KeyPress);
            // 
            // lblSoTietChuanNangCao
            // 
            this.lblSoTietChuanNangCao.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSoTietChuanNangCao.Location = new Point(385, 68);
            this.lblSoTietChuanNangCao.Name = "lblSoTietChuanNangCao";
            this.lblSoTietChuanNangCao.Size = new Size(150, 23);
            this.lblSoTietChuanNangCao.TabIndex = 19;
            this.lblSoTietChuanNangCao.Text = "Số tiết chuẩn nâng cao";
            // 
            // txtSoTietChuanNangCao
            // 
            this.txtSoTietChuanNangCao.Border.Class = "TextBoxBorder";
            this.txtSoTietChuanNangCao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtSoTietChuanNangCao.Location = new Point(540, 69);
            this.txtSoTietChuanNangCao.MaxLength = 4;
            this.txtSoTietChuanNangCao.Name = "txtSoTietChuanNangCao";
            this.txtSoTietChuanNangCao.Size = new Size(60, 20);
            this.txtSoTietChuanNangCao.TabIndex = 2;
            this.txtSoTietChuanNangCao.KeyPress += new KeyPressEventHandler(this.txtSo_KeyPress);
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
            this.gdvDT.Location = new Point(0, 108);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new Size(667, 356);
            this.gdvDT.TabIndex = 10;
            this.gdvDT.RowEnter += new DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = AccessibleRole.PushButton;
            this.btnLuu.Image = ((Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new Point(281, 474);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new Size(63, 27);
            this.btnLuu.TabIndex = 20;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new EventHandler(this.btnLuu_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = AccessibleRole.PushButton;
            this.btnBoQua.Image = ((Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new Point(349, 474);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new Size(63, 27);
            this.btnBoQua.TabIndex = 23;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new EventHandler(this.btnBoQua_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = AccessibleRole.PushButton;
            this.btnThoat.Image = ((Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new Point(572, 474);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new Size(63, 27);
            this.btnThoat.TabIndex = 22;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = AccessibleRole.PushButton;
            this.btnSua.Image = ((Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new Point(417, 474);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(63, 27);
            this.btnSua.TabIndex = 19;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new EventHandler(this.btnSua_Click);
            // 
            // frmSoTietChuanMonHoc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(667, 509);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.gdvDT);
            this.Controls.Add(this.txtSoTietChuanNangCao);
            this.Controls.Add(this.lblSoTietChuanNangCao);
            this.Controls.Add(this.txtSoTietChuan);
            this.Controls.Add(this.lblSoTietChuan);
            this.Controls.Add(this.txtSoTuanHoc);
            this.Controls.Add(this.lblSoTuanHoc);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtKhoiLop);
            this.Controls.Add(this.lblKhoiLop);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSoTietChuanMonHoc";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC SỐ TIẾT CHUẨN MÔN HỌC";
            this.Load += new EventHandler(this.frmChiTiet_Load);
            ((ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// strConnection goes only to the BLL; the grade stays the same for the life of the form.
        /// </summary>
        public frmSoTietChuanMonHoc(string strConnection, string strKhoiLop)
        {
            InitializeComponent(); // Required for Windows Form Designer support
            objSotietchuanmonhocBLL = new Dm_SotietchuanmonhocBLL(strConnection);
            this.strKhoiLop = strKhoiLop;
            txtKhoiLop.Text = strKhoiLop;
        }
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are created before LoadDataFromDBToGrid binds the table.
                CreateConfigGrid();
                // Browse mode: counts read-only, only Sửa usable.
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
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;
            // The column name MonHocID is what gdvDT_RowEnter reads from the entered row.
            gdvDT.AddColumns("TextBox", "MonHocID", "Mã môn", 80, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "TenMonHoc", "Tên môn học", 250, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "SoTuanHoc", "Số tuần học", 100, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "SoTietChuan", "Số tiết chuẩn", 100, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "SoTietChuanNangCao", "Số tiết chuẩn nâng cao", 130, true, true, "MC", "");

            // The last column takes the width left over.
            gdvDT.Columns["SoTietChuanNangCao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        private void SetEnabledControl(bool IsAddEdit)
        {
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;
            // Sửa is always the opposite of Lưu and Hủy, so only one mode's buttons work at a
            // time.
            btnSua.Enabled = !IsAddEdit;
            SetReadOnlyControl(IsAddEdit);
            // The grid is disabled while editing so RowEnter cannot replace m_sCurrentID or the
            // text boxes mid-edit.
            gdvDT.Enabled = !IsAddEdit;
        }

        private void SetReadOnlyControl(bool IsAddEdit)
        {
            txtSoTuanHoc.ReadOnly = !IsAddEdit;
            txtSoTietChuan.ReadOnly = !IsAddEdit;
            txtSoTietChuanNangCao.ReadOnly = !IsAddEdit;
        }

        private void SetBlankControl()
        {
            txtMa.Text = "";
            txtTen.Text = "";
            txtSoTuanHoc.Text = "";
            txtSoTietChuan.Text = "";
            txtSoTietChuanNangCao.Text = "";
        }

        private void LoadDataFromDBToGrid()
        {
            try
            {
                // The previous table is disposed before a new one replaces it.
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objSotietchuanmonhocBLL.LoadSoTietChuanMonHoc(strKhoiLop);
                // A null result from the BLL leaves the grid on whatever source it had before.
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // A count that is not a whole number keeps the form in edit mode.
                if (!int.TryParse(txtSoTuanHoc.Text.Trim(), out _) || !int.TryParse(txtSoTietChuan.Text.Trim(), out _)
                    || !int.TryParse(txtSoTietChuanNangCao.Text.Trim(), out _))
                {
                    MessageBox.Show("Số tuần học và số tiết chuẩn phải là số", "Thông báo", MessageBoxButtons.OK);
                    return;
                }
                objEntity = Create_Entity_From_ControlInput();
                // When CheckValidData returns false, the handler returns and the form stays in
                // edit mode.
                if (!objSotietchuanmonhocBLL.CheckValidData(objEntity)) return;//kiem tra du lieu nhap vao
                objSotietchuanmonhocBLL.Create_Update(objEntity, m_fNewEdit);
                // Runs before m_fNewEdit is cleared, like the other editors.
                Refresh_DataGridView();
                // Clearing the flag and calling SetEnabledControl(false) returns to browse mode
                // and re-enables the grid.
                m_fNewEdit = "";
                SetEnabledControl(false);
                this.ActiveControl = gdvDT;
                gdvDT.Refresh();
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            m_fNewEdit = "";
            SetEnabledControl(false);
            // Shows the stored counts again in place of the discarded input.
            DisplayEntity(m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            // With no selected row there is nothing to edit, so the form stays in browse mode.
            if (m_sCurrentID.Trim() == "") return;
            m_fNewEdit = "E";
            SetEnabledControl(true);
            // Focus goes to the first count.
            this.ActiveControl = txtSoTuanHoc;
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            // Close is followed by Dispose.
            this.Dispose();
        }

        private void Refresh_DataGridView()
        {
            try
            {
                // Single quotes are doubled for the filter expression, e.g. ID A'B gives
                // MonHocID='A''B'.
                DataRow[] arrCurrentDR = dtMain.Select("MonHocID='" + m_sCurrentID.Replace("'", "''") + "'");
                // With no matching row, the grid keeps its old values.
                if (arrCurrentDR.Length == 0) return;
                DataRow dContent = arrCurrentDR[0];
                dContent["SoTuanHoc"] = objEntity.Sotuanhoc;
                dContent["SoTietChuan"] = objEntity.Sotietchuan;
                dContent["SoTietChuanNangCao"] = objEntity.Sotietchuannangcao;
                // AcceptChanges marks the edited row unchanged, because the values were already
                // saved through the BLL.
                dtMain.AcceptChanges();
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        private Dm_Sotietchuanmonhoc Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Sotietchuanmonhoc objEntiti = new Dm_Sotietchuanmonhoc();
                // The key is the selected row's subject and this form's grade.
                objEntiti.Fk_Monhocid = m_sCurrentID;
                objEntiti.Fk_Khoilopid = strKhoiLop;
                // The text already passed int.TryParse in btnLuu_Click, e.g. "035" becomes 35.
                objEntiti.Sotuanhoc = int.Parse(txtSoTuanHoc.Text.Trim());
                objEntiti.Sotietchuan = int.Parse(txtSoTietChuan.Text.Trim());
                objEntiti.Sotietchuannangcao = int.Parse(txtSoTietChuanNangCao.Text.Trim());
                return objEntiti;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
                return null;
            }
        }

        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid clears the current ID, so Sửa does nothing.
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }
                // e.RowIndex is the row being entered, which can differ from CurrentRow while the
                // event runs.
                DataGridViewRow Row = gdvDT.Rows[e.RowIndex];
                if (Row != null)
                    m_sCurrentID = Row.Cells["MonHocID"].Value.ToString();
                else m_sCurrentID = "";
                // Fills the inputs from dtMain for the new ID, or blanks them if it is not found.
                DisplayEntity(m_sCurrentID);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Reads the loaded row: the BLL's SelectOnlyOneEntityByID takes the subject alone and
        /// could return the row of another grade.
        /// </summary>
        private void DisplayEntity(string strID)
        {
            try
            {
                // Quotes are escaped as in Refresh_DataGridView.
                DataRow[] arrDr = dtMain.Select("MonHocID='" + strID.Replace("'", "''") + "'");
                // An empty or unknown ID only blanks the inputs.
                if (strID == "" || arrDr.Length == 0)
                {
                    SetBlankControl();
                    return;
                }
                // Only the first match is used; the grade filter at load leaves at most one row
                // per subject in the shown cases.
                txtMa.Text = arrDr[0]["MonHocID"].ToString();
                txtTen.Text = arrDr[0]["TenMonHoc"].ToString();
                txtSoTuanHoc.Text = arrDr[0]["SoTuanHoc"].ToString();
                txtSoTietChuan.Text = arrDr[0]["SoTietChuan"].ToString();
                txtSoTietChuanNangCao.Text = arrDr[0]["SoTietChuanNangCao"].ToString();
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
            }

        }

        /// <summary>
        /// Lets only digits and control keys (Backspace, copy, paste) into a count.
        /// </summary>
        private void txtSo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the key, e.g. "a" or "-" is refused while "7" and Backspace
            // get through.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
        }
    }
}
