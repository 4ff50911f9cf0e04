/*
 * Windows Forms screen that lists records in a grid and lets the user add, edit or delete one at a
 * time through a Dm_DantocBLL object. On load it sets up the grid columns, locks the inputs and
 * fills dtMain, which the grid is bound to. Entering a grid row stores its code in m_sCurrentID
 * and reloads that record into the text boxes. m_fNewEdit holds the mode ("N" new, "E" edit, empty
 * for viewing) and is read by Check_ID, Create_Entity_From_ControlInput and Refresh_DataGridView.
 * New and Edit must set it before Save, which writes through the BLL and then patches dtMain in
 * place rather than reloading it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalnoTix.BLL;
using DevComponents.DotNetBar;

using GalnoTix.Entity;
using System.Data.SqlClient;
using Common;


namespace GalnoTix.GUI
{
    public class frmDanToc :DevComponents.DotNetBar.Office2007Form    {
        /// <summary>
        /// Last code produced by xulyma; because it is a field, a failed run of xulyma returns
        /// whatever value an earlier run left here, or null on the first run.
        /// </summary>
        string strdantoc;
        /// <summary>
        /// In-memory copy of the rows shown in the grid; Check_ID and Check_IsChangeAble search
        /// this table, not the database.
        /// </summary>
        DataTable dtMain;
        /// <summary>
        /// Code list read by xulyma on each call.
        /// </summary>
        DataTable dtdantoc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it wires RowEnter, every button's Click and the form's Load to the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDanToc));
            this.gdvDT = new BaseControlLib.gdvGridView();
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtGhiChu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnSua = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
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
            this.gdvDT.Font = new System.Drawing.Font("Arial", 10F);
            this.gdvDT.FontGrid = new System.Drawing.Font("Arial", 10F);
            this.gdvDT.Location = new System.Drawing.Point(-3, 101);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(767, 361);
            this.gdvDT.TabIndex = 0;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Location = new System.Drawing.Point(152, 14);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(109, 20);
            this.txtMa.TabIndex = 2;
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Location = new System.Drawing.Point(152, 43);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(297, 20);
            this.txtTen.TabIndex = 2;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Location = new System.Drawing.Point(152, 72);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(452, 20);
            this.txtGhiChu.TabIndex = 2;
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelX1.Location = new System.Drawing.Point(36, 14);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(59, 23);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "Mã (*)";
            // 
            // labelX2
            // 
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelX2.Location = new System.Drawing.Point(36, 43);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(110, 23);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "Tên nhóm dân tộc";
            // 
            // labelX3
            // 
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelX3.Location = new System.Drawing.Point(36, 72);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(59, 23);
            this.labelX3.TabIndex = 3;
            this.labelX3.Text = "Ghi chú";
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(386, 478);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.TabIndex = 20;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBoQua.Image = ((System.Drawing.Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new System.Drawing.Point(454, 478);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(63, 27);
            this.btnBoQua.TabIndex = 23;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXoa.Image = ((System.Drawing.Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new System.Drawing.Point(590, 478);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(63, 27);
            this.btnXoa.TabIndex = 18;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThoat.Image = ((System.Drawing.Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new System.Drawing.Point(677, 478);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(63, 27);
            this.btnThoat.TabIndex = 22;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSua.Image = ((System.Drawing.Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new System.Drawing.Point(522, 478);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(63, 27);
            this.btnSua.TabIndex = 19;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoi.Image = ((System.Drawing.Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new System.Drawing.Point(318, 478);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new System.Drawing.Size(63, 27);
            this.btnMoi.TabIndex = 21;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // frmDanToc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 517);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.gdvDT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDanToc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC HÀNH CHÍNH-NHÓM DÂN TỘC";
            this.Load += new System.EventHandler(this.frmDanToc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private BaseControlLib.gdvGridView gdvDT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhiChu;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private ButtonX btnLuu;
        private ButtonX btnBoQua;
        private ButtonX btnXoa;
        private ButtonX btnThoat;
        private ButtonX btnSua;
        private ButtonX btnMoi;

        /// <summary>
        /// Starts as a single space, which equals neither "N" nor "E", so until New or Edit is
        /// pressed Check_ID returns true and Create_Entity_From_ControlInput takes the edit branch.
        /// </summary>
        private string m_fNewEdit = " ";
        /// <summary>
        /// Code of the row last entered in the grid; empty means nothing is selected, and Edit and
        /// Delete then return at once.
        /// </summary>
        private string m_sCurrentID = "";


        BLL.Dm_DantocBLL objDm_DantocBLL;
        Dm_Dantoc objDm_DantocEntity;

        /// <summary>
        /// Khoi tao form
        /// </summary>
        /// <param name="strConnection"></param>
        public frmDanToc(string strConnection)
        {
            InitializeComponent();
            // Every database call on this form goes through this BLL object.
            objDm_DantocBLL = new BLL.Dm_DantocBLL(strConnection);
        }

        /// <summary>
        /// Form load de goi cac method: cau hinh grid, khoa cac control, load du lieu len grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDanToc_Load(object sender, EventArgs e)
        {
            try
            {
                this.CreateConfigGrid();
                // Starts in view mode: Save and Cancel off, text boxes read-only, grid usable.
                this.SetEnabledControl(false);
                this.LoadDataFromDBToGrid();
            }
            catch (Exception Ex)
            {
                Messages.ShowDialog("Lỗi :" + Ex.ToString());
            }
        }

        /// <summary>
        /// Cau hinh grid
        /// </summary>
        private void CreateConfigGrid()
        {
            this.gdvDT.ModeColorRow = 1;
            this.gdvDT.SetColorRow(Color.AliceBlue);

            this.gdvDT.RowTemplate.Height = 25;
            // Refresh_DataGridView and gdvDT_RowEnter read cells by these column names, so
            // renaming one breaks them.
            this.gdvDT.AddColumns("TextBox", "DanTocID", "Mã dân tộc", 120, true, true, "ML", "");
            this.gdvDT.AddColumns("TextBox", "TenDanToc", "Tên dân tộc", 200, true, true, "ML", "");
            this.gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 400, true, true, "ML", "");

            // The note column takes whatever width the first two leave.
            this.gdvDT.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lam mo/hien cac control
        /// </summary>
        /// <param name="IsAddEdit">boolean trang thai add hay edit</param>
        private void SetEnabledControl(bool IsAddEdit)
        {
            // true means editing: Save and Cancel on, New, Edit and Delete off, text boxes
            // writable and the grid disabled, so the selected row and m_sCurrentID cannot change
            // until Save or Cancel.
            this.btnLuu.Enabled = IsAddEdit;
            this.btnBoQua.Enabled = IsAddEdit;
            this.btnMoi.Enabled = !IsAddEdit;
            this.btnSua.Enabled = !IsAddEdit;
            this.btnXoa.Enabled = !IsAddEdit;
            this.SetReadOnlyControl(IsAddEdit);
            this.gdvDT.Enabled = !IsAddEdit;
        }

        /// <summary>
        /// Disable va enable cac control
        /// </summary>
        /// <param name="IsAddEdit"></param>
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            // Unlocks all three boxes; New and Edit lock txtMa again after calling this.
            this.txtTen.ReadOnly = !IsAddEdit;
            this.txtMa.ReadOnly =  !IsAddEdit;
            this.txtGhiChu.ReadOnly = !IsAddEdit;

        }

        /// <summary>
        /// Xoa noi dung textbox
        /// </summary>
        private void SetBlankControl()
        {
            this.txtTen.Text = "";
            // The code box is filled with a generated code instead of being cleared, so each
            // blanking runs a database query through xulyma.
            this.txtMa.Text = xulyma();
            this.txtGhiChu.Text = "";
        }

        /// <summary>
        /// Load len dt
        /// </summary>
        private void LoadDataFromDBToGrid()
        {
            try
            {
                if (this.dtMain != null) this.dtMain.Dispose();
                this.dtMain = new DataTable();
                this.dtMain = this.objDm_DantocBLL.Load_Items_Into_List("");
                // The grid is bound only when the BLL returns a table.
                if (this.dtMain != null) this.gdvDT.DataSource = dtMain;
            }
            catch (Exception Ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " : " + Ex.ToString());
            }
        }

        /// <summary>
        /// thoát/đóng from
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Hàm cho phép thêm mới dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode must be "N" before Save, since Check_ID, entity building and the grid
                // update all branch on it.
                this.m_fNewEdit = "N";
                this.SetEnabledControl(true);
                this.SetBlankControl();
                // SetEnabledControl made txtMa writable; locking it again keeps the code that
                // SetBlankControl generated.
                this.txtMa.ReadOnly = true;
                this.ActiveControl = this.txtTen;
            }
            catch (Exception Ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + Ex.ToString());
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
                // Duplicates are checked against dtMain, so only codes loaded into the grid are
                // detected.
                if (this.Check_ID(this.txtMa.Text.Trim()))
                {
                    this.objDm_DantocEntity = this.Create_Entity_From_ControlInput();
                    // When validation fails the save stops here and the form stays in the current
                    // mode so the user can correct the input.
                    if (!this.objDm_DantocBLL.CheckValidData(this.objDm_DantocEntity)) return;
                    this.objDm_DantocBLL.Create_Update(this.objDm_DantocEntity, this.m_fNewEdit);
                    // Set before the grid update, which writes this value into the DanTocID cell
                    // of the new or edited row.
                    this.m_sCurrentID = this.objDm_DantocEntity.Dantocid;
                    this.Refresh_DataGridView();
                    // Cleared only after Refresh_DataGridView, because that method reads "N" to
                    // decide between adding and updating a row.
                    this.m_fNewEdit = ""; //Đưa thành trang thái xem chi tiết
                    this.SetEnabledControl(false);
                    this.ActiveControl = this.gdvDT;
                    this.gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã quỹ đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception Ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + Ex.ToString());
            }
        }

        /// <summary>
        /// Thoat edit data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // Cancel reloads the record for m_sCurrentID from the database, discarding typed text;
            // after a cancelled New this shows the row selected before New was pressed.
            this.m_fNewEdit = "";
            this.SetEnabledControl(false);
            this.DisplayEntity(this.m_sCurrentID);
            this.ActiveControl = this.gdvDT;
            this.gdvDT.Refresh();
        }

        /// <summary>
        /// Kiểm tra nếu dữ liệu không thể sửa đổi thì thông báo tắt không cho sửa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSua_Click(object sender, EventArgs e)
        {
            if (this.m_sCurrentID.Trim() == "") return;

            // Editing is allowed only when the row's Ischangeable value in dtMain is true.
            if (this.Check_IsChangeAble(this.m_sCurrentID))
            {
                this.m_fNewEdit = "E";
                this.SetEnabledControl(true);
                // The code stays locked while editing; Create_Entity_From_ControlInput uses
                // m_sCurrentID, not txtMa, for edits.
                this.txtMa.ReadOnly = true;
                this.ActiveControl = this.txtTen;
            }
            else
            {
                MessageBox.Show("Dữ liệu không được sửa đổi", "Thông báo", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Kiểm tra dữ liệu có thề xóa đi hay 
        /// Neu du lieu khong the xoa thi thong bao xoa ko dc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (this.m_sCurrentID.Trim() == "") return;

            if (this.Check_IsChangeAble(this.m_sCurrentID))
            {
                if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No) return;
                try
                {
                    // The database delete runs first; if it throws, the catch runs and the grid
                    // row is kept.
                    this.objDm_DantocBLL.Delete(this.m_sCurrentID);
                    this.gdvDT.Rows.Remove(this.gdvDT.CurrentRow);
                    this.gdvDT.Refresh();
                    this.ActiveControl = this.gdvDT;
                }
                catch (Exception Ex)
                {
                    Messages.ShowDialog(Messages.Msg_Error_DoDelete + " : " + Ex.ToString());
                }
            }
            else
            {
                MessageBox.Show("Dữ liệu không được xóa", "Thông báo", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Up dl cho grid
        /// </summary>
        private void Refresh_DataGridView()
        {
            try
            {
                DataRow dtRow;
                // "N" creates a new DataRow; any other mode updates the existing row found by
                // code.
                if (this.m_fNewEdit == "N")
                    dtRow = this.dtMain.NewRow();
                else
                {
                    DataRow[] objData = this.dtMain.Select("Dantocid='" + this.m_sCurrentID + "'");
                    // If the edited code is not in dtMain, the grid is left as it is.
                    if (objData.Length == 0) return;
                    dtRow = objData[0];
                }

                dtRow["DanTocID"] = this.m_sCurrentID;
                dtRow["TenDanToc"] = txtTen.Text.Trim();
                dtRow["ghichu"] = txtGhiChu.Text.Trim();
                // Matches Create_Entity_From_ControlInput, which always saves Ischangeable as
                // true, so a saved row can be edited and deleted again.
                dtRow["Ischangeable"] = true;

                if (this.m_fNewEdit == "N") dtMain.Rows.Add(dtRow);
                // Marks the patched row as unchanged, so dtMain holds no pending edits for rows
                // already saved.
                dtMain.AcceptChanges();
                // After an add, moves the current cell to the last row of the view, which raises
                // RowEnter and reloads that row into the text boxes.
                if (this.m_fNewEdit == "N")
                    this.gdvDT.CurrentCell = this.gdvDT["DanTocID", this.dtMain.DefaultView.Count - 1];
            }
            catch (Exception Ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + Ex.ToString());
            }
        }

        /// <summary>
        /// Tao entity dan toc tu du lieu vua nhap
        /// </summary>
        /// <returns>Dm_Dantoc</returns>
        private Dm_Dantoc Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Dantoc objEntity = new Dm_Dantoc();
                // A new record takes the generated code from txtMa; an edited one keeps the
                // selected code.
                if (this.m_fNewEdit == "N") objEntity.Dantocid = this.txtMa.Text.Trim(); else objEntity.Dantocid = this.m_sCurrentID;
                objEntity.Tendantoc = this.txtTen.Text.Trim();
                objEntity.Ghichu = this.txtGhiChu.Text.Trim();
                objEntity.Ischangeable = true;
                return objEntity;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
                // On failure returns null, which is then handed to CheckValidData.
                return null;
            }
        }

        /// <summary>
        /// Sinh du lieu khi chon vao 1 row cua grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid leaves no selection.
                if (this.gdvDT.RowCount == 0)
                {
                    this.m_sCurrentID = "";
                    return;
                }
                DataGridViewRow rowSelected = this.gdvDT.Rows[e.RowIndex];
                // The cell value is converted with ToString before being stored.
                if (rowSelected != null) this.m_sCurrentID = rowSelected.Cells["DanTocID"].Value.ToString(); else this.m_sCurrentID = "";
                this.DisplayEntity(m_sCurrentID);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// To entity
        /// </summary>
        /// <param name="strID"></param>
        private void DisplayEntity(string strID)
        {
            try
            {
                // With no code selected, the boxes are blanked and a fresh code is generated.
                if (strID == "")
                {
                    this.SetBlankControl();
                    return;
                }
                // Reads the record from the BLL instead of from the grid cells.
                this.objDm_DantocEntity = this.objDm_DantocBLL.SelectOnlyOneEntityByID(strID);
                this.txtMa.Text = this.objDm_DantocEntity.Dantocid;
                this.txtTen.Text = this.objDm_DantocEntity.Tendantoc;
                this.txtGhiChu.Text = this.objDm_DantocEntity.Ghichu;
            }
            catch (Exception Ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + Ex.ToString());
            }
        }

        /// <summary>
        /// Kiem tra ma dan toc
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        private bool Check_ID(string Id)
        {
            // Apostrophes are doubled so the code can sit inside the quoted Select filter. In "N"
            // mode any match fails; in "E" mode a match passes only when it is the row being
            // edited (editing "03" with Id "03" gives true); any other mode passes.
            DataRow[] rowlst = this.dtMain.Select("Dantocid='" + Id.Replace("'", "''") + "'");
            if (this.m_fNewEdit == "N")
            {
                if (rowlst.Length > 0) return false;
            }
            if (this.m_fNewEdit == "E")
            {
                if (rowlst.Length > 0)
                {
                    if (this.m_sCurrentID == Id) return true;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// check du lieu cho phep xoa
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        private bool Check_IsChangeAble(string Id)
        {
            // Returns false when the code is not in dtMain; the flag is compared as text because a
            // true boolean converts to the string "True".
            DataRow[] rowlst = this.dtMain.Select("DanTocID='" + Id + "'");
            if (rowlst.Length == 0) return false;
            if (rowlst[0]["Ischangeable"].ToString() == "True")
                 return true;
            else return false;   
        }

        /// <summary>
        /// Xu ly ma tu dong
        /// </summary>
        /// <returns></returns>
        private string xulyma()
        {
            // Reads all codes in the order the query sorts them and returns the first free number
            // after a gap, two digits when below 10. Example: 01, 02, 04 gives a gap at 02, so
            // "03"; 01, 02, 03 has no gap, so last plus one, "04"; 01 to 09 with no gap gives
            // "10".
            try
            {
                bool bcheck=false;
                string strnoidung = "Select dantocid ";
                strnoidung +=" from DM_DanToc";
                strnoidung += " order by dantocid asc";

                dtdantoc = new DataTable();
                dtdantoc = objDm_DantocBLL.SelectTable(strnoidung);
                if (dtdantoc != null)
                {
                
                    // Stops one row early so that Rows[i + 1] stays in range; a table with one row
                    // skips the loop.
                    for (int i = 0; i < dtdantoc.Rows.Count - 1; i++)
                    {
                         if (Convert.ToInt32(dtdantoc.Rows[i + 1][0].ToString()) - Convert.ToInt32(dtdantoc.Rows[i][0].ToString()) > 1)
                         {
                             // Below 9 the next number is at most 9, a single digit, so a leading
                             // zero is added.
                             if (Convert.ToInt32(dtdantoc.Rows[i][0].ToString()) < 9)
                            {
                                strdantoc = "0" + Convert.ToString(Convert.ToInt32(dtdantoc.Rows[i][0].ToString()) + 1);
                                bcheck = true;
                                break;
                            }
                            else
                            {
                                strdantoc = Convert.ToString(Convert.ToInt32(dtdantoc.Rows[i][0].ToString()) + 1);
                                bcheck = true;
                                break;
                            }
                        }
                    }
                    // An empty table starts numbering at "01".
                    if (dtdantoc.Rows.Count == 0)
                        strdantoc = "01";
                    else if (bcheck == false)
                    {
                        if (Convert.ToInt32(dtdantoc.Rows[dtdantoc.Rows.Count - 1][0].ToString()) < 9)
                        {
                            strdantoc = "0" + Convert.ToString(Convert.ToInt32(dtdantoc.Rows[dtdantoc.Rows.Count - 1][0].ToString()) + 1);
                        }
                        else
                        {
                            strdantoc = Convert.ToString(Convert.ToInt32(dtdantoc.Rows[dtdantoc.Rows.Count - 1][0].ToString()) + 1);
                        }

                    }
                }
                else
                    strdantoc = "";
            }
            catch (Exception Ex)
            {
                // A code that Convert.ToInt32 cannot parse lands here; the message is shown and
                // strdantoc keeps its earlier value.
                Messages.ShowError("Lỗi : " + Ex.ToString());
            }
            return strdantoc;
        }
    }
}
