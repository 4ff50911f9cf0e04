/*
 * Maintains the DM_TonGiao table in a single form: a grid lists every record, and text boxes show
 * and edit the code, name and note of the selected row. Two fields carry the state between
 * handlers: m_fNewEdit holds the mode ("N" new, "E" edit, blank idle) and m_sCurrentID holds the
 * key of the selected row. Selecting a row fires RowEnter, which sets the key and loads the record
 * through the BLL. New fills in a generated code from xulyma. Save checks the code against dtMain,
 * validates and writes through the BLL, then patches dtMain in place instead of reloading it.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Common;
using BaseControlLib;
using GalnoTix.BLL;
using GalnoTix.Entity;
using DevComponents.DotNetBar;

#endregion

namespace GalnoTix.GUI
{
    public class frmTonGiao : Office2007Form
    {
        private ButtonX btnLuu;
        private ButtonX btnBoQua;
        private ButtonX btnXoa;
        private ButtonX btnThoat;
        private ButtonX btnSua;
        private ButtonX btnMoi;
        private DevComponents.DotNetBar.LabelX lblGhiChu;
        private DevComponents.DotNetBar.LabelX lblTenTonGiao;
        private DevComponents.DotNetBar.LabelX lblMa;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhiChu;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private gdvGridView gdvDT;
        /// <summary>
        /// Code proposed by xulyma; SetBlankControl copies it into txtMa.
        /// </summary>
        string strtongiao;

        #region Khai báo
        /// <summary>
        /// Data source of the grid, and the in-memory copy that Check_ID, Check_IsChangeAble and
        /// Refresh_DataGridView search by TonGiaoID.
        /// </summary>
        private DataTable dtMain;
        private DataTable dttongiao;
        /// <summary>
        /// Shared by Save and Display_Entity; each call overwrites it.
        /// </summary>
        private Dm_Tongiao objDm_TongiaoEntity;
        private Dm_TongiaoBLL objDm_TongiaoBLL;
        #endregion

        #region Custom Dispose
        /// <summary>
        /// Frees the designer's component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// txtMa allows at most 2 characters, so generated codes above 99 cannot be typed back into
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTonGiao));
            var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnSua = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            this.lblGhiChu = new DevComponents.DotNetBar.LabelX();
            this.lblTenTonGiao = new DevComponents.DotNetBar.LabelX();
            this.lblMa = new DevComponents.DotNetBar.LabelX();
            this.txtGhiChu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gdvDT = new BaseControlLib.gdvGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(362, 481);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.TabIndex = 34;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBoQua.Image = ((System.Drawing.Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new System.Drawing.Point(430, 481);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(63, 27);
            this.btnBoQua.TabIndex = 37;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXoa.Image = ((System.Drawing.Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new System.Drawing.Point(566, 481);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(63, 27);
            this.btnXoa.TabIndex = 32;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThoat.Image = ((System.Drawing.Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new System.Drawing.Point(653, 481);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(63, 27);
            this.btnThoat.TabIndex = 36;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSua.Image = ((System.Drawing.Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new System.Drawing.Point(498, 481);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(63, 27);
            this.btnSua.TabIndex = 33;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoi.Image = ((System.Drawing.Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new System.Drawing.Point(294, 481);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new System.Drawing.Size(63, 27);
            this.btnMoi.TabIndex = 35;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // lblGhiChu
            // 
            this.lblGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblGhiChu.Location = new System.Drawing.Point(14, 64);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new System.Drawing.Size(59, 23);
            this.lblGhiChu.TabIndex = 29;
            this.lblGhiChu.Text = "Ghi chú";
            // 
            // lblTenTonGiao
            // 
            this.lblTenTonGiao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblTenTonGiao.Location = new System.Drawing.Point(14, 38);
            this.lblTenTonGiao.Name = "lblTenTonGiao";
            this.lblTenTonGiao.Size = new System.Drawing.Size(73, 23);
            this.lblTenTonGiao.TabIndex = 30;
            this.lblTenTonGiao.Text = "Tên tôn giáo";
            // 
            // lblMa
            // 
            this.lblMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMa.Location = new System.Drawing.Point(14, 12);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new System.Drawing.Size(59, 23);
            this.lblMa.TabIndex = 31;
            this.lblMa.Text = "Mã (*)";
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Location = new System.Drawing.Point(112, 67);
            this.txtGhiChu.MaxLength = 50;
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(452, 20);
            this.txtGhiChu.TabIndex = 3;
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Location = new System.Drawing.Point(112, 41);
            this.txtTen.MaxLength = 50;
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(452, 20);
            this.txtTen.TabIndex = 2;
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Location = new System.Drawing.Point(112, 15);
            this.txtMa.MaxLength = 2;
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(103, 20);
            this.txtMa.TabIndex = 1;
            // 
            // gdvDT
            // 
            this.gdvDT.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gdvDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gdvDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvDT.Font = new System.Drawing.Font("Arial", 10F);
            this.gdvDT.FontGrid = new System.Drawing.Font("Arial", 10F);
            this.gdvDT.Location = new System.Drawing.Point(-3, 102);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(745, 370);
            this.gdvDT.TabIndex = 25;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // frmTonGiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 514);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.lblGhiChu);
            this.Controls.Add(this.lblTenTonGiao);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.gdvDT);
            this.Name = "frmTonGiao";
            this.Text = "DANH MỤC HÀNH CHÍNH-TÔN GIÁO";
            this.Load += new System.EventHandler(this.frmTonGiao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        #region New/Edit
        /// <summary>
        /// Starts as a single space, so until New or Edit is pressed none of the "N" or "E"
        /// branches run.
        /// </summary>
        String m_fNewEdit = " ";
        #endregion

        #region Vars
        String m_sCurrentID = "";
        #endregion Vars

        #region constructor
        /// <summary>
        /// The BLL gets the connection string here, but no data is read until the Load event.
        /// </summary>
        public frmTonGiao(string strConnection)
        {
            InitializeComponent();
            objDm_TongiaoBLL = new Dm_TongiaoBLL(strConnection);
        }
        #endregion constructor

        #region Frm Load
        private void frmTonGiao_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid columns must exist before the DataTable is bound, so that they bind by
                // name.
                CreateConfigGrid();
                SetEnabledControl(false);
                LoadDataFromDBToGrid();
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog("Lỗi :" + ex.ToString());
            }
        }
        #endregion Frm Load

        #region Common functions

        /*Cau hinh Grid*/
        private void CreateConfigGrid()
        {
            // ModeColorRow is set to 1 here, where the designer sets -1; the SetColorRow colour on
            // the next line goes with it.
            gdvDT.ModeColorRow = 1;//Color Enable
            gdvDT.SetColorRow(System.Drawing.Color.AliceBlue);
            /*Chieu cao header cell*/
            gdvDT.RowTemplate.Height = 25;

            // The second argument of each column is the DataTable column it binds to; these names
            // must match the ones Refresh_DataGridView writes.
            gdvDT.AddColumns("TextBox", "TonGiaoID", "Mã tôn giáo", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "TenTonGiao", "Tên tôn giáo", 300, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 300, true, true, "ML", "");
            gdvDT.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /*Thiet lap cac Button*/
        private void SetEnabledControl(bool IsAddEdit)
        {
            // Save and Cancel are only usable while adding or editing; New, Edit and Delete only
            // while idle.
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;
            btnMoi.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;
            SetReadOnlyControl(IsAddEdit);
            // The grid is disabled during an edit, so a click cannot fire RowEnter and change
            // m_sCurrentID mid-edit.
            gdvDT.Enabled = !IsAddEdit;
        }

        /*Thiet lap ReadOnly control du lieu*/
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            txtTen.ReadOnly = !IsAddEdit;
            txtMa.ReadOnly = !IsAddEdit;
            txtGhiChu.ReadOnly = !IsAddEdit;
        }
        /*Thiet lap du lieu rong*/
        private void SetBlankControl()
        {
            txtTen.Text = "";
            // Runs the code generator each time the controls are blanked, including from
            // Display_Entity with an empty ID.
            xulyma();
            txtMa.Text = strtongiao;
            txtGhiChu.Text = "";
        }

        #endregion

        #region Load_Items

        /*Load du lieu tren luoi*/
        private void LoadDataFromDBToGrid()
        {
            try
            {
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objDm_TongiaoBLL.Load_Items_Into_List("");
                // When the BLL returns null, the grid binding is left unchanged.
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }
        #endregion Load_Items

        #region Grid
        /*Xy ly thoat*/
        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Close is followed by an explicit Dispose, so the form cannot be shown again
            // afterwards.
            this.Close();
            this.Dispose();
        }

        /*Process New []*/
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                m_fNewEdit = "N";
                SetEnabledControl(true);
                SetBlankControl();
                // SetEnabledControl(true) has just made txtMa writable; this keeps the generated
                // code fixed.
                txtMa.ReadOnly = true;
                this.ActiveControl = txtTen;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + ex.ToString());

            }
        }
        /*Kiểm tra mã đã tồn tại chưa*/
        #region Kiem tra
        private bool Check_ID(string Id)
        {
            // Checks against dtMain only, so rows added elsewhere since the last load are not
            // seen.
            var objrow = dtMain.Select("TonGiaoID='" + Id + "'");
            if (m_fNewEdit == "N")
            {
                if (objrow.Length > 0) return false;
            }
            if (m_fNewEdit == "E")
            {
                if (objrow.Length > 0)
                {
                    // In edit mode a match is allowed only if it is the record being edited;
                    // editing "3" with "3" in txtMa passes.
                    if (m_sCurrentID == Id) return true;
                    return false;
                }
            }
            return true;
        }
        #endregion

        /*Process Save[]*/
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // The code is trimmed here and in Create_Entity_From_ControlInput, so both see the
                // same value.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    objDm_TongiaoEntity = Create_Entity_From_ControlInput();
                    // If validation fails the form stays in add or edit mode, so the user can
                    // correct the input.
                    if (!objDm_TongiaoBLL.CheckValidData(objDm_TongiaoEntity)) return;
                    objDm_TongiaoBLL.Create_Update(objDm_TongiaoEntity, m_fNewEdit);
                    // Refresh_DataGridView writes this key into the row, so it must be set first.
                    m_sCurrentID = objDm_TongiaoEntity.Tongiaoid;
                    // Must run while m_fNewEdit still holds "N" or "E", because that decides
                    // whether a row is appended or updated.
                    Refresh_DataGridView();
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã quỹ đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        /*Process Cancel[]*/
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // Clears the mode and restores the saved values of the current record; with no current
            // record the controls are blanked.
            m_fNewEdit = "";
            SetEnabledControl(false);
            Display_Entity(m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        /*Process Edit[]*/
        private void btnSua_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (m_sCurrentID.Trim() == "") return;
            if (Check_IsChangeAble(m_sCurrentID))
            {
                m_fNewEdit = "E";
                SetEnabledControl(true);
                // The key stays fixed during an edit; Create_Entity_From_ControlInput also takes
                // it from m_sCurrentID.
                txtMa.ReadOnly = true;
                this.ActiveControl = txtTen;
            }
            else
            {
                MessageBox.Show("Dữ liệu không được sửa đổi", "Thông báo", MessageBoxButtons.OK);
            }
        }

        /*Process Delete[]*/
        private void btnXoa_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (m_sCurrentID.Trim() == "") return;

            if (Check_IsChangeAble(m_sCurrentID))
            {
                if (
                    MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo",
                        MessageBoxButtons.YesNo) == DialogResult.No) return;
                try
                {
                    // The database delete runs first, so the grid row is removed only if Delete
                    // did not throw.
                    objDm_TongiaoBLL.Delete(m_sCurrentID);
                    gdvDT.Rows.Remove(gdvDT.CurrentRow);
                    gdvDT.Refresh();
                    this.ActiveControl = gdvDT;
                }
                catch (Exception ex)
                {
                    Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoDelete + " : " + ex.ToString());
                }
            }
            else
            {
                MessageBox.Show("Dữ liệu không được xóa", "Thông báo", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Grid_View
        /*Kiem tra ID da co du lieu hay chua*/
        private bool Check_IsChangeAble(string Id)
        {
            var objrow = dtMain.Select("TonGiaoID='" + Id + "'");
            // The check passes only when the value's text is "True". A null or DBNull value is
            // treated as locked, as is an ID that is no longer in dtMain.
            if (objrow.Length == 0) return false;
            if (objrow[0]["Ischangeable"].ToString() == "True") return true;
            return false;
        }
        /*Refresh Data on Datatable*/
        private void Refresh_DataGridView()
        {
            try
            {
                DataRow row;
                // A new record gets a fresh row; an edit updates the existing row in place, and
                // returns quietly if its key is no longer in dtMain.
                if (m_fNewEdit == "N")
                    row = dtMain.NewRow();
                else
                {
                    var arrrow = dtMain.Select("TonGiaoid='" + m_sCurrentID + "'");
                    if (arrrow.Length == 0) return;
                    row = arrrow[0];
                }
                row["TonGiaoid"] = m_sCurrentID;
                row["TenTonGiao"] = txtTen.Text.Trim();
                row["ghichu"] = txtGhiChu.Text.Trim();
                // Matches the entity built for saving, so the new or edited row can be changed or
                // deleted again at once.
                row["Ischangeable"] = true;
                if (m_fNewEdit == "N") dtMain.Rows.Add(row);
                // Commits the row locally so that dtMain holds no pending changes.
                dtMain.AcceptChanges();
                if (m_fNewEdit == "N")
                {
                    // Assumes the appended row is the last one in the default view; moving the
                    // current cell fires RowEnter, which shows the new record.
                    gdvDT.CurrentCell = gdvDT["TonGiaoid", dtMain.DefaultView.Count - 1]; //Set Focus When Add 
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        #endregion
        #region Create Entity
        /*Unit/Binding To Entity */
        private Dm_Tongiao Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Tongiao objDm_Tongiao = new Dm_Tongiao();
                // Only a new record takes its key from the text box; an edit keeps the selected
                // key.
                if (m_fNewEdit == "N")
                    objDm_Tongiao.Tongiaoid = txtMa.Text.Trim();
                else
                    objDm_Tongiao.Tongiaoid = m_sCurrentID;
                objDm_Tongiao.Tentongiao = txtTen.Text.Trim();
                objDm_Tongiao.Ghichu = txtGhiChu.Text.Trim();
                objDm_Tongiao.Ischangeable = true;
                return objDm_Tongiao;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + ex.ToString());
                return null;
            }
        }
        #endregion Create Entity

        #region RowEnter
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid leaves no current record, so Edit and Delete do nothing.
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }

                var row = gdvDT.Rows[e.RowIndex];
                // The key comes from the grid cell, and Display_Entity then reloads the full
                // record from the BLL.
                if (row != null) m_sCurrentID = row.Cells["TonGiaoID"].Value.ToString();
                else m_sCurrentID = "";
                Display_Entity(m_sCurrentID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /*Display Intity Details on Controls*/
        private void Display_Entity(string strID)
        {
            try
            {
                // An empty ID blanks the fields, and SetBlankControl also proposes a new code.
                if (strID == "")
                {
                    SetBlankControl();
                    return;
                }
                // The text boxes show the record as the BLL returns it, not the values in the grid
                // row.
                objDm_TongiaoEntity = objDm_TongiaoBLL.SelectOnlyOneEntityByID(strID);
                txtMa.Text = objDm_TongiaoEntity.Tongiaoid;
                txtTen.Text = objDm_TongiaoEntity.Tentongiao;
                txtGhiChu.Text = objDm_TongiaoEntity.Ghichu;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + ex.ToString());
            }
        }
        #endregion RowEnter

        #region tự động tạo id
        /// <summary>
        /// Picks the lowest free numeric code. The query sorts by the numeric value, so "10" comes
        /// after "9". The loop compares each pair of neighbours and takes the first gap; codes
        /// 1,2,4 give 3. With no gap, the last code plus one is used, so 1,2,3 give 4. With no rows
        /// at all, the first code is 1.
        /// </summary>
        void xulyma()
        {
            try
            {
                bool ck = false;
                // Column 0 is the stored code and STT its integer form; only the sort uses STT.
                string sql = "Select TonGiaoID,Convert(int,tongiaoid) as STT ";
                sql += " from DM_TonGiao";
                sql += " order by STT asc";
                dttongiao = new DataTable();
                dttongiao = objDm_TongiaoBLL.SelectTable(sql);
                if (dttongiao != null)
                {
                    // Stops one short of the last row, so Rows[i + 1] is always valid; with 0 or 1
                    // rows the loop does not run.
                    for (int i = 0; i < dttongiao.Rows.Count-1; i++)
                    {
                        // Each code is parsed from its text, so "04" and "4" count as the same
                        // number.
                        if (Convert.ToInt32(dttongiao.Rows[i + 1][0].ToString()) -
                            Convert.ToInt32(dttongiao.Rows[i][0].ToString()) > 1)
                        {
                            strtongiao =
                                Convert.ToString(Convert.ToInt32(dttongiao.Rows[i][0].ToString()) + 1);
                            ck = true;
                            break;
                        }
                    }
                    // Checked after the loop: a table with rows but no gap leaves ck false and
                    // falls to the last-plus-one branch.
                    if (dttongiao.Rows.Count == 0)
                        strtongiao = "1";
                    else if (!ck)
                    {
                        strtongiao =
                            Convert.ToString(Convert.ToInt32(dttongiao.Rows[dttongiao.Rows.Count - 1][0].ToString()) + 1);
                    }

                }
                else
                    strtongiao = "";

            }
            catch (Exception ex)
            {
                // After an error strtongiao keeps whatever value it had before.
                Messages.ShowError("Lỗi : " + ex.ToString());
            }
        }
        #endregion
    }

}
