/*
 * Dialog that lists the subject rows of one stream key, strBanHoc, and lets the user add or delete
 * them. On load it locks the input, binds the picker to its own view of CommonTable.dt_DM_MonHoc,
 * then fills dtMain through Dm_ChitietbanhocBLL and binds it to the grid. Entering a row stores
 * its keys in strID1 and strID2 and shows its subject. Moi switches to add mode, Luu saves through
 * the BLL and appends the row to dtMain without reloading, Hủy returns to browsing, and Xoa
 * deletes in the database and then in dtMain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;

namespace GalnoTix.GUI
{
    public class frmChiTietBanHoc : Office2007Form
    {
        #region Khai báo biến
        /// <summary>
        /// Holds "N" while adding and "" otherwise. Its starting value " " is neither, so until the
        /// first Moi both Check_ID and Refresh_DataGridView behave as they do when not adding.
        /// </summary>
        string m_fNewEdit = " ";
        /// <summary>
        /// Rows of this stream as returned by the BLL and bound to the grid. The duplicate check,
        /// the picker filter, the changeability lookup and the local adds and deletes all work on
        /// this table.
        /// </summary>
        DataTable dtMain;
        //các biến khóa chính
        private string strID1 = "";
        /// <summary>
        /// strID1 holds the selected row's subject key and strID2 the stream key. Both are "" when
        /// no row is selected, which makes Xoa return at once.
        /// </summary>
        private string strID2 = "";
        /// <summary>
        /// Filtered while adding, so the picker hides the subjects already present.
        /// </summary>
        private DataView dvMonHoc;
        GalnoTix.Entity.Dm_Chitietbanhoc objEntity;
        GalnoTix.BLL.Dm_ChitietbanhocBLL objChitietbanhocBLL;
        /// <summary>
        /// Stream key fixed for the form's lifetime: it limits the load, fills every new entity and
        /// is shown read-only in txtBanHoc.
        /// </summary>
        string strBanHoc = "";
        #endregion
        #region Khởi tạo form
        /// <summary>
        /// Only builds the BLL on the given connection string and shows the stream key; no data is
        /// read until the Load event.
        /// </summary>
        public frmChiTietBanHoc(string strConnection, string strBanHoc)
        {
            InitializeComponent();
            objChitietbanhocBLL = new GalnoTix.BLL.Dm_ChitietbanhocBLL(strConnection);
            this.strBanHoc = strBanHoc;
            txtBanHoc.Text = strBanHoc;
        }
        #endregion
        #region Load form
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                CreateConfigGrid();//Cấu hình cho Datagrid
                SetEnabledControl(false);//vô hiệu các control
                // The subject list is bound before the grid data, because binding the grid fires
                // RowEnter, and DisplayEntity selects the row's subject in it.
                Load_Cobo();
                LoadDataFromDBToGrid(strBanHoc);//Đưa dữ liệu vào grid
            }
            catch (Exception ex)
            {
                // Any failure during loading is reported and swallowed, so the form still opens.
                Messages.ShowDialog("Lỗi :" + ex.ToString());
            }
        }
        #endregion
        #region LoadDataToCombo
        /// <summary>
        /// A view of its own, because the catalogue browser sets row filters on the table's
        /// DefaultView.
        /// </summary>
        private void Load_Cobo()
        {
            dvMonHoc = new DataView(CommonTable.dt_DM_MonHoc);
            cboMonHoc.DataSource = dvMonHoc;
            // "ma" is the value the picker returns through SelectedValue, and it is that value
            // that gets compared with FK_MonHocID in dtMain.
            cboMonHoc.DisplayMember = "ten";
            cboMonHoc.ValueMember = "ma";
        }

        /// <summary>
        /// While adding, the list leaves out the subjects already in the stream; otherwise it
        /// shows them all.
        /// </summary>
        private void SetFilterMonHoc(bool IsAdd)
        {
            string strList = "";
            // Select() skips the rows deleted from the grid.
            if (IsAdd)
                foreach (DataRow r in dtMain.Select())
                    strList += (strList == "" ? "'" : ",'") + r["FK_MonHocID"].ToString().Replace("'", "''") + "'";
            // Example: rows with FK_MonHocID A and O'B give the filter ma NOT IN ('A','O''B'),
            // with quotes doubled so the expression parses. With no rows, or when not adding, the
            // filter is cleared.
            dvMonHoc.RowFilter = strList == "" ? "" : "ma NOT IN (" + strList + ")";
        }
        #endregion
        #region Xây dựng Datagrid
        void CreateConfigGrid()
        {
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(System.Drawing.Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;
            gdvDT.AddColumns("TextBox", "FK_MonHocID", "Mã môn", 80, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "TenMonHoc", "Tên môn", 300, true, true, "ML", "");

            // Fill lets the name column take the width left over after the fixed-width key column.
            gdvDT.Columns["TenMonHoc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion
        #region Set Enable cho control
        /// <summary>
        /// true means adding: Luu and Huy on, Moi and Xoa off, the subject picker on, grid locked
        /// so the selected row cannot change mid-add.
        /// </summary>
        void SetEnabledControl(bool IsAddEdit)
        {
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;
            btnMoi.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;
            SetReadOnlyControl(IsAddEdit);
            gdvDT.Enabled = !IsAddEdit;
        }
        /// <summary>
        /// Only the subject picker takes input on this form, so this single toggle is the whole
        /// read-only state.
        /// </summary>
        void SetReadOnlyControl(bool IsAddEdit)
        {
            cboMonHoc.Enabled = IsAddEdit;
        }

        void SetBlankControl()
        {
            // With no selection SelectedValue is null, which Convert.ToString turns into "" for
            // Check_ID and for the new entity.
            cboMonHoc.SelectedIndex = -1;
        }
        #endregion
        #region LoadData to Datatable
        void LoadDataFromDBToGrid(string BanHocID)
        {
            try
            {
                // The previous table is disposed before the reload replaces it.
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objChitietbanhocBLL.Load_Items_Into_List(BanHocID);
                // The grid is rebound only when the BLL returns a table.
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }
        #endregion

        #region Sự kiện của Button
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode is set first because Check_ID and Refresh_DataGridView read it later,
                // during Luu.
                m_fNewEdit = "N";
                SetEnabledControl(true);//bật control
                SetFilterMonHoc(true);
                // Blanked after the filter is applied, so the picker starts with no subject even
                // if filtering moved its selection.
                SetBlankControl();//làm trống các control
                this.ActiveControl = cboMonHoc;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Adds the chosen subject to the stream; a row has nothing to edit besides its key, so
        /// there is no edit mode.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects a subject already in dtMain for this stream. An empty selection arrives
                // as "" and passes this check.
                if (Check_ID(Convert.ToString(cboMonHoc.SelectedValue), strBanHoc))
                {
                    objEntity = Create_Entity_From_ControlInput(); //Tạo entity từ các control nhập liệu
                    // When validation fails nothing is saved and the form stays in add mode.
                    if (!objChitietbanhocBLL.CheckValidData(objEntity)) return;
                    // The mode string is passed through, so the BLL receives "N" for this insert.
                    objChitietbanhocBLL.Create_Update(objEntity, m_fNewEdit);//Gọi hàm Cập nhật dữ liệu vào CSDL
                    // Keys of the saved row, reused by DisplayEntity below and by Xoa.
                    strID1 = objEntity.Fk_Monhocid;
                    strID2 = objEntity.Fk_Banhocid;
                    // Runs before m_fNewEdit is cleared because it reads the mode.
                    Refresh_DataGridView();
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    // The filter is lifted after leaving add mode, so the picker can show the
                    // newly added subject.
                    SetFilterMonHoc(false);
                    DisplayEntity(strID1, strID2);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();//cho Datagridview refresh lại
                }
                else
                {
                    MessageBox.Show("Môn học đã có trong ban học, Chọn môn khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // Nothing has been written while in add mode, so cancelling only restores browse mode
            // and clears the filter.
            m_fNewEdit = "";
            SetEnabledControl(false);
            SetFilterMonHoc(false);
            // Shows the selected row's subject again.
            DisplayEntity(strID1, strID2);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            // With no selected row there is nothing to delete.
            if (strID1.Trim() == "" || strID2.Trim() == "") return;
            // Rows missing from dtMain or flagged as not changeable are refused with a message.
            if (Check_IsChangeAble(strID1) == true)
            {
                // Answering No stops before any database call is made.
                if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No) return;
                try
                {
                    objChitietbanhocBLL.Delete(strID1, strID2);
                    // The table row is removed only after the database delete returns without
                    // throwing; the grid follows it (under Mono, gdvDT.Rows.Remove would leave it
                    // in dtMain, and the subject out of the picker).
                    dtMain.Rows.Remove(dtMain.Select("FK_MonHocID='" + strID1.Replace("'", "''") + "'")[0]);
                    // Repaints the grid after the row leaves the bound table.
                    gdvDT.Refresh();
                    this.ActiveControl = gdvDT;
                }
                catch (Exception ex)
                {
                    Messages.ShowDialog(Messages.Msg_Error_DoDelete + " : " + ex.ToString());
                }
            }
            else
            {
                MessageBox.Show("Dữ liệu không được xóa", "Thông báo", MessageBoxButtons.OK);
            }
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Dispose follows Close so the form and its controls are released even when the form
            // was shown modally.
            this.Close();
            this.Dispose();
        }
        #endregion
        #region Method
        void Refresh_DataGridView()
        {
            try
            {
                // Only an insert appends a row; outside add mode the call does nothing.
                if (m_fNewEdit != "N") return;
                DataRow r = dtMain.NewRow();//tạo ra dòng mới
                r["FK_BanHocID"] = strID2;
                r["FK_MonHocID"] = strID1;
                r["TenMonHoc"] = cboMonHoc.Text;
                // Matches the flag saved by Create_Entity_From_ControlInput.
                r["isChangeable"] = true;
                dtMain.Rows.Add(r);
                // AcceptChanges marks the new row as unchanged, matching the database without a
                // reload, and dtMain.Select still returns it.
                dtMain.AcceptChanges();
                // The appended row is the last row of the default view; moving to it makes
                // RowEnter select it.
                this.gdvDT.CurrentCell = gdvDT["FK_MonHocID", dtMain.DefaultView.Count - 1];
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        //Tạo entity từ các control nhập liệu
        GalnoTix.Entity.Dm_Chitietbanhoc Create_Entity_From_ControlInput()
        {
            try
            {
                // This local hides the field of the same name; the caller stores the result.
                GalnoTix.Entity.Dm_Chitietbanhoc objEntity = new GalnoTix.Entity.Dm_Chitietbanhoc();
                objEntity.Fk_Monhocid = Convert.ToString(cboMonHoc.SelectedValue);
                objEntity.Fk_Banhocid = strBanHoc;
                // New rows are always saved as changeable, so Xoa will allow deleting them later.
                objEntity.Ischangeable = true;
                return objEntity;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
                // On failure the caller receives null.
                return null;
            }
        }
        #endregion
        #region Sự kiện của Datagrid
        /// <summary>
        /// Fires when the grid is bound and whenever the current row changes, keeping strID1 and
        /// strID2 in step with the selection.
        /// </summary>
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows both keys are cleared, so Xoa does nothing.
                if (gdvDT.RowCount == 0)
                {
                    strID1 = "";
                    strID2 = "";
                    return;
                }
                DataGridViewRow row = gdvDT.Rows[e.RowIndex];
                if (row != null)
                {
                    strID1 = row.Cells["FK_MonHocID"].Value.ToString();
                    // Every row in dtMain belongs to this form's stream, so the stream key is
                    // taken from strBanHoc rather than from the row.
                    strID2 = strBanHoc;
                }
                else
                {
                    strID1 = "";
                    strID2 = "";
                }
                DisplayEntity(strID1, strID2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// The parameters hide the fields of the same names; callers pass those fields in.
        /// </summary>
        void DisplayEntity(string strID1, string strID2)
        {
            try
            {
                // Empty keys blank the picker instead of querying.
                if (strID1 == "" || strID2 == "")
                {
                    SetBlankControl();
                    return;
                }
                // The subject is read from the database through the BLL each time, not from
                // dtMain.
                objEntity = objChitietbanhocBLL.SelectOnlyOneEntityByID(strID1, strID2);
                // A row no longer in the database comes back empty and blanks the picker.
                if (objEntity.Fk_Monhocid == null) SetBlankControl();
                else cboMonHoc.SelectedValue = objEntity.Fk_Monhocid;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Returns false when the subject is already in this stream.
        /// </summary>
        bool Check_ID(string Id1, string Id2)
        {
            // Both keys are matched with quotes doubled; for example, subject O'B in stream S
            // gives FK_MonHocID='O''B' AND FK_BanHocID='S'.
            DataRow[] dr = dtMain.Select("FK_MonHocID='" + Id1.Replace("'", "''") + "' AND FK_BanHocID='" + Id2.Replace("'", "''") + "'");
            // A match counts as a duplicate only in add mode; in any other mode the check passes.
            if (m_fNewEdit == "N")
            {
                if (dr.Length > 0) return false;
            }
            return true;
        }
        bool Check_IsChangeAble(string Id)
        {
            // Searched by subject alone, because every row in dtMain shares the same stream.
            DataRow[] arrDr = dtMain.Select("FK_MonHocID='" + Id.Replace("'", "''") + "'");
            if (arrDr.Length == 0) return false;
            // A boolean true renders as "True"; false and an empty database value both count as
            // not changeable.
            if ((arrDr[0]["isChangeable"].ToString()) == "True")
                return true;
            else return false;
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cboMonHoc;
        private DevComponents.DotNetBar.LabelX lblMonHoc;
        private BaseControlLib.gdvGridView gdvDT;
        private DevComponents.DotNetBar.ButtonX btnLuu;
        private DevComponents.DotNetBar.ButtonX btnBoQua;
        private DevComponents.DotNetBar.ButtonX btnXoa;
        private DevComponents.DotNetBar.ButtonX btnThoat;
        private DevComponents.DotNetBar.ButtonX btnMoi;
        private DevComponents.DotNetBar.LabelX lblBanHoc;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBanHoc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the Load, RowEnter and button Click handlers. The grid
        /// refuses user-added rows and selects one whole row at a time, and txtBanHoc is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChiTietBanHoc));
            this.cboMonHoc = new System.Windows.Forms.ComboBox();
            this.lblMonHoc = new DevComponents.DotNetBar.LabelX();
            this.gdvDT = new BaseControlLib.gdvGridView();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            this.lblBanHoc = new DevComponents.DotNetBar.LabelX();
            this.txtBanHoc = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // cboMonHoc
            // 
            this.cboMonHoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonHoc.FormattingEnabled = true;
            this.cboMonHoc.Location = new System.Drawing.Point(136, 38);
            this.cboMonHoc.Name = "cboMonHoc";
            this.cboMonHoc.Size = new System.Drawing.Size(395, 21);
            this.cboMonHoc.TabIndex = 2;
            // 
            // lblMonHoc
            // 
            this.lblMonHoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonHoc.Location = new System.Drawing.Point(54, 37);
            this.lblMonHoc.Name = "lblMonHoc";
            this.lblMonHoc.Size = new System.Drawing.Size(76, 23);
            this.lblMonHoc.TabIndex = 1;
            this.lblMonHoc.Text = "Môn học (*)";
            // 
            // gdvDT
            // 
            this.gdvDT.AllowUserToAddRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gdvDT.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gdvDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gdvDT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gdvDT.FontGrid = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gdvDT.Location = new System.Drawing.Point(0, 72);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(667, 392);
            this.gdvDT.TabIndex = 3;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(288, 476);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.TabIndex = 5;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBoQua.Image = ((System.Drawing.Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new System.Drawing.Point(356, 476);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(63, 27);
            this.btnBoQua.TabIndex = 6;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXoa.Image = ((System.Drawing.Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new System.Drawing.Point(424, 476);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(63, 27);
            this.btnXoa.TabIndex = 7;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThoat.Image = ((System.Drawing.Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new System.Drawing.Point(579, 476);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(63, 27);
            this.btnThoat.TabIndex = 8;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoi.Image = ((System.Drawing.Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new System.Drawing.Point(220, 476);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new System.Drawing.Size(63, 27);
            this.btnMoi.TabIndex = 4;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // lblBanHoc
            // 
            this.lblBanHoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblBanHoc.Location = new System.Drawing.Point(54, 11);
            this.lblBanHoc.Name = "lblBanHoc";
            this.lblBanHoc.Size = new System.Drawing.Size(76, 23);
            this.lblBanHoc.TabIndex = 9;
            this.lblBanHoc.Text = "Ban học";
            // 
            // txtBanHoc
            // 
            this.txtBanHoc.Border.Class = "TextBoxBorder";
            this.txtBanHoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtBanHoc.Location = new System.Drawing.Point(136, 12);
            this.txtBanHoc.MaxLength = 20;
            this.txtBanHoc.Name = "txtBanHoc";
            this.txtBanHoc.ReadOnly = true;
            this.txtBanHoc.Size = new System.Drawing.Size(139, 20);
            this.txtBanHoc.TabIndex = 0;
            // 
            // frmChiTietBanHoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(667, 516);
            this.Controls.Add(this.txtBanHoc);
            this.Controls.Add(this.lblBanHoc);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.gdvDT);
            this.Controls.Add(this.lblMonHoc);
            this.Controls.Add(this.cboMonHoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmChiTietBanHoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC CHI TIẾT BAN HỌC";
            this.Load += new System.EventHandler(this.frmChiTiet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
