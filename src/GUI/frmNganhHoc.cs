/*
 * Maintains a table of study-field records (code, name, note) through Dm_NganhhocBLL, with a grid
 * for browsing and text boxes for input. On load the grid columns are built, the inputs are locked
 * and dtMain is filled from the BLL and bound to the grid. Entering a grid row stores its code in
 * m_sCurrentID and reloads the text boxes from the BLL. New and Edit unlock the inputs and set
 * m_fNewEdit to "N" or "E". Save checks the code against dtMain, lets the BLL validate and write
 * the entity, then patches dtMain in place instead of reloading it. Edit and Delete are refused
 * for rows whose Ischangeable column is not true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using BaseControlLib;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Common;
using GalnoTix.Entity;
using GalnoTix.BLL;
namespace GalnoTix.GUI
{
    public class frmNganhHoc : DevComponents.DotNetBar.Office2007Form
    {
        #region khai bao bien
        private System.ComponentModel.IContainer components = null;
        private TextBoxX txtMa;
        private LabelX lblMa;
        private LabelX lblGhiChu;
        private LabelX lblTen;
        private TextBoxX txtTen;
        private TextBoxX txtGhiChu;
        private ButtonX btnMoi;
        private ButtonX btnSua;
        private ButtonX btnThoat;
        private ButtonX btnXoa;
        private gdvGridView gdvDT;
        private ButtonX btnBoQua;
        private ButtonX btnLuu;

        /// <summary>
        /// Mode flag: "N" while adding, "E" while editing, "" after save or cancel. The initial " "
        /// matches neither mode. Check_ID, Create_Entity_From_ControlInput, Refresh_DataGridView
        /// and Create_Update all branch on it, so it must still hold the mode while Save runs.
        /// </summary>
        string m_fNewEdit = " ";
        /// <summary>
        /// Code of the grid row last entered, or "" when the grid is empty. Edit, Delete, Cancel
        /// and Save all act on this value rather than on the text box.
        /// </summary>
        string m_sCurrentID = "";
        /// <summary>
        /// Grid data source, and also the local lookup used by Check_ID and Check_IsChangeAble.
        /// After a save it is patched by Refresh_DataGridView.
        /// </summary>
        DataTable dtMain;
        Dm_Nganhhoc objEntity;
        Dm_NganhhocBLL objNganhhocBLL;
       
        #endregion

        #region Ham khoi tao
        /// <summary>
        /// Only the BLL is created here; no data is read until the Load event.
        /// </summary>
        public frmNganhHoc(string strConnection)
        {
            InitializeComponent();
            objNganhhocBLL = new Dm_NganhhocBLL(strConnection);
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNganhHoc));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.txtMa = new TextBoxX();
            this.lblMa = new LabelX();
            this.lblGhiChu = new LabelX();
            this.lblTen = new LabelX();
            this.txtTen = new TextBoxX();
            this.txtGhiChu = new TextBoxX();
            this.btnSua = new ButtonX();
            this.btnThoat = new ButtonX();
            this.btnXoa = new ButtonX();
            this.gdvDT = new gdvGridView();
            this.btnBoQua = new ButtonX();
            this.btnLuu = new ButtonX();
            this.btnMoi = new ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new Point(111, 13);
            this.txtMa.MaxLength = 2;
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new Size(150, 20);
            this.txtMa.TabIndex = 0;
            // 
            // lblMa
            // 
            this.lblMa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMa.Location = new Point(9, 12);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new Size(96, 23);
            this.lblMa.TabIndex = 1;
            this.lblMa.Text = "Mã (*)";
            // 
            // lblGhiChu
            // 
            this.lblGhiChu.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGhiChu.Location = new Point(9, 68);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new Size(96, 23);
            this.lblGhiChu.TabIndex = 3;
            this.lblGhiChu.Text = "Ghi chú";
            // 
            // lblTen
            // 
            this.lblTen.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTen.Location = new Point(9, 40);
            this.lblTen.Name = "lblTen";
            this.lblTen.Size = new Size(96, 23);
            this.lblTen.TabIndex = 4;
            this.lblTen.Text = "Tên ngành học";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new Point(111, 41);
            this.txtTen.MaxLength = 30;
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new Size(294, 20);
            this.txtTen.TabIndex = 5;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.Location = new Point(111, 69);
            this.txtGhiChu.MaxLength = 50;
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new Size(447, 20);
            this.txtGhiChu.TabIndex = 6;
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = AccessibleRole.PushButton;
            this.btnSua.Image = ((Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new Point(427, 476);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(63, 27);
            this.btnSua.TabIndex = 0;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new EventHandler(this.btnSua_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = AccessibleRole.PushButton;
            this.btnThoat.Image = ((Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new Point(582, 476);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new Size(63, 27);
            this.btnThoat.TabIndex = 8;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = AccessibleRole.PushButton;
            this.btnXoa.Image = ((Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new Point(495, 476);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(63, 27);
            this.btnXoa.TabIndex = 0;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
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
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = AccessibleRole.PushButton;
            this.btnBoQua.Image = ((Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new Point(359, 476);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new Size(63, 27);
            this.btnBoQua.TabIndex = 11;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new EventHandler(this.btnBoQua_Click);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = AccessibleRole.PushButton;
            this.btnLuu.Image = ((Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new Point(291, 476);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new Size(63, 27);
            this.btnLuu.TabIndex = 0;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new EventHandler(this.btnLuu_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = AccessibleRole.PushButton;
            this.btnMoi.Image = ((Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new Point(223, 476);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new Size(63, 27);
            this.btnMoi.TabIndex = 7;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new EventHandler(this.btnMoi_Click);
            // 
            // frmNganhHoc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(667, 509);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.gdvDT);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.lblGhiChu);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmNganhHoc";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC NGÀNH HỌC";
            this.Load += new EventHandler(this.frmChiTiet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Cac ham xu ly su kien
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {   
                // Columns are added before data is bound, so the grid has its named columns when
                // rows arrive. The inputs are also locked before any row is displayed.
                CreateConfigGrid();
                SetEnabledControl(false);
                LoadDataFromDBToGrid();

            }
            catch (Exception exp)
            {
                Messages.ShowDialog("Lỗi :" + exp.ToString());
            }
        }
        /// <summary>
        /// Cau hinh cac thuoc tinh cho luoi
        /// </summary>
        private void CreateConfigGrid()
        {
            // Cau hinh cac thuoc tinh cho luoi
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;
            
            //Add cac cot vao luoi
            gdvDT.AddColumns("TextBox", "Nganhhocid", "Mã", 80, true,true,"ML","");
            gdvDT.AddColumns("TextBox", "Tennganhhoc", "Tên ngành học", 300, true,true,"ML","");
            gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 350, true, true, "ML", "");
            gdvDT.Columns["ghichu"].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
            
        }
        /// <summary>
        /// Co cho phep nhap lieu hay khong
        /// </summary>
        /// <param name="IsAddEdit">true Cho nhap</param>
        private void SetEnabledControl(bool IsAddEdit)
        {
            // true switches to input mode: Save and Cancel are on, New, Edit and Delete are off,
            // and the grid is disabled. Keeping the grid disabled stops RowEnter from replacing
            // m_sCurrentID and the text boxes in the middle of an edit.
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;

            btnMoi.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;

            SetReadOnlyControl(IsAddEdit);
            gdvDT.Enabled = !IsAddEdit;
        }
        /// <summary>
        /// Set readonly cac nut nhap lieu
        /// </summary>
        /// <param name="IsAddEdit"></param>
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            txtTen.ReadOnly = !IsAddEdit;
            txtMa.ReadOnly = !IsAddEdit;
            txtGhiChu.ReadOnly = !IsAddEdit;
        }
        /// <summary>
        /// Xoa noi dung nhap
        /// </summary>
        private void SetBlankControl()
        {
            txtTen.Text = "";
            txtMa.Text = "";
            txtGhiChu.Text = "";
        }
        /// <summary>
        /// Tai len luoi
        /// </summary>
        private void LoadDataFromDBToGrid()
        {
            try
            {
                // huy bo table
                if (dtMain != null)
                    dtMain.Dispose();
                dtMain = new DataTable();
                // Thuc hien tai len bo nho
                dtMain = objNganhhocBLL.Load_Items_Into_List("");
                // Do len luoi
                if (dtMain != null)
                    gdvDT.DataSource = dtMain;
            }
            catch (Exception exp)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " : " + exp.ToString());
            }
        }

        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                // m_sCurrentID is left unchanged, so Cancel can redisplay the record that was
                // selected before New.
                m_fNewEdit = "N";
                SetEnabledControl(true);
                SetBlankControl();
                this.ActiveControl = txtMa;
            }
            catch (Exception exp)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + exp.ToString());
            }
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            // Editing needs a selected row whose Ischangeable value is true.
            if (m_sCurrentID.Trim() == "")
                return;
            if (Check_IsChangeAble(m_sCurrentID))
            {
                m_fNewEdit = "E";
                SetEnabledControl(true);
                // SetEnabledControl(true) has just unlocked the code box, so it is locked again
                // here. In edit mode the code is the key, and Create_Entity_From_ControlInput
                // takes it from m_sCurrentID.
                txtMa.ReadOnly = true;
                this.ActiveControl = txtTen;
            }
            else
            {
                MessageBox.Show("Dữ liệu không được sửa đổi", "Thông báo", MessageBoxButtons.OK);
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (m_sCurrentID.Trim() == "")
                return;
            // Phải có xử lý điều kiện xóa dữ liệu 
            if (Check_IsChangeAble(m_sCurrentID))
            {
                // Dong y xoa hay khong
                if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                try
                {
                    // The database delete runs first. If it throws, the grid row is kept and only
                    // the error is shown.
                    objNganhhocBLL.Delete(m_sCurrentID);
                    //Xoa line hien tai
                    gdvDT.Rows.Remove(gdvDT.CurrentRow);
                    gdvDT.Refresh();
                    this.ActiveControl = gdvDT;
                }
                catch (Exception exp)
                {
                    Messages.ShowDialog(Messages.Msg_Error_DoDelete + " : " + exp.ToString());
                }
            }
            else
            {
                MessageBox.Show("Dữ liệu không được xóa", "Thông báo", MessageBoxButtons.OK);
            }
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Order of steps: duplicate check against dtMain, build the entity, BLL
                // validation, then write. If validation fails the method returns quietly and the
                // form stays in input mode. Example: adding code "AB" when dtMain already holds
                // "AB" makes Check_ID return false, and the message is shown.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    
                    objEntity = Create_Entity_From_ControlInput();
                    if (!objNganhhocBLL.CheckValidData(objEntity))
                        return;

                    objNganhhocBLL.Create_Update(objEntity, m_fNewEdit);
                    // The saved code must be in m_sCurrentID before Refresh_DataGridView writes it
                    // into the row. m_fNewEdit is cleared only after the refresh because the
                    // refresh branches on "N".
                    m_sCurrentID = objEntity.Nganhhocid;
                    Refresh_DataGridView();
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                    MessageBox.Show("Mã ngành học đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
            }
            catch (Exception exp)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + exp.ToString());
            }
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // Pending input is discarded by reloading m_sCurrentID's record from the BLL, or by
            // blanking the inputs when no row is selected.
            m_fNewEdit = "";
            SetEnabledControl(false);
            DisplayEntity(m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void Refresh_DataGridView()
        {
            try
            {
                // Copies the saved values into dtMain so the grid updates without a new query. In
                // add mode a new row is appended. In edit mode the existing row is found by code,
                // and if none matches nothing changes.
                DataRow drNew;
                if (m_fNewEdit == "N")
                    drNew = dtMain.NewRow();
                else
                {
                    // Single quotes are doubled for the Select filter, so code O'B becomes the
                    // filter Nganhhocid='O''B'.
                    DataRow[] arrInfor = dtMain.Select("Nganhhocid='" + m_sCurrentID.ToString().Replace("'", "''") + "'");
                    if (arrInfor.Length == 0)
                        return;
                    drNew = arrInfor[0];
                }
                drNew["Nganhhocid"] = m_sCurrentID;
                drNew["Tennganhhoc"] = txtTen.Text.Trim();
                drNew["ghichu"] = txtGhiChu.Text.Trim();
                drNew["Ischangeable"] = true;

                if (m_fNewEdit == "N")
                    dtMain.Rows.Add(drNew);
                // AcceptChanges marks the patched rows as unchanged, since the BLL has already
                // written them.
                dtMain.AcceptChanges();
                // After an add, the last row of DefaultView is selected. This is the new row as
                // long as the view is unsorted.
                if (m_fNewEdit == "N")
                    gdvDT.CurrentCell = gdvDT["Nganhhocid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception exp)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + exp.ToString());

            }


        }
        private Dm_Nganhhoc Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Nganhhoc entity = new Dm_Nganhhoc();
                // The code comes from the text box only when adding. When editing, it is the
                // selected row's code, so the key cannot change.
                if (m_fNewEdit=="N")
                    entity.Nganhhocid = txtMa.Text.Trim();
                else
                    entity.Nganhhocid = m_sCurrentID;
                entity.Tennganhhoc = txtTen.Text.Trim();
                entity.Ghichu = txtGhiChu.Text.Trim();
                entity.Ischangeable =true;
                return entity;
            }
            catch (Exception exp)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + exp.ToString());
                return null;
            }
        }

        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows there is nothing to select, so the current code is cleared.
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }

                // e.RowIndex is the row being entered. Its Nganhhocid cell becomes the current
                // code, and the record is then displayed.
                DataGridViewRow dgvRowItem = gdvDT.Rows[e.RowIndex];
                if (dgvRowItem != null)
                    m_sCurrentID = dgvRowItem.Cells["Nganhhocid"].Value.ToString();
                else
                    m_sCurrentID = "";
                DisplayEntity(m_sCurrentID);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DisplayEntity(string strID)
        {
            try
            {
                // An empty code blanks the inputs. Otherwise the record is fetched from the BLL
                // rather than copied from the grid row, so the boxes show the stored values.
                if (strID == "")
                {
                    SetBlankControl();
                    return;
                }

                objEntity = objNganhhocBLL.SelectOnlyOneEntityByID(strID);
                txtMa.Text = objEntity.Nganhhocid;
                txtTen.Text = objEntity.Tennganhhoc;
                txtGhiChu.Text = objEntity.Ghichu;
            }
            catch (Exception exp)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + exp.ToString());
            }
        }

        private bool Check_ID(string Id)
        {
            // Returns true when the typed code is acceptable for the current mode. In add mode any
            // match in dtMain rejects it. In edit mode a match is accepted only when it is the row
            // being edited. With no match, or in any other mode, it returns true. Example: editing
            // "AB" with the code still "AB" finds one row equal to m_sCurrentID, so it returns
            // true.
            DataRow[] arrInfor = dtMain.Select("Nganhhocid='" + Id.Replace("'", "''") + "'");
            if (m_fNewEdit == "N")
            {
                if (arrInfor.Length > 0)
                    return false;
            }
            if (m_fNewEdit == "E")
            {
                if (arrInfor.Length > 0)
                {
                    if (m_sCurrentID == Id)
                        return true;
                    else
                        return false;
                }
            }
            return true;
        }
        private bool Check_IsChangeAble(string Id)
        {
            // The check reads dtMain, not the database, so it reflects the grid's current copy of
            // the Ischangeable value.
            DataRow[] arrInfor = dtMain.Select("Nganhhocid='" + Id.Replace("'", "''") + "'");
            // The column is boolean, so ToString() gives "True" or "False". A code missing from
            // dtMain is treated as not changeable.
            if (arrInfor.Length == 0)
                return false;
            if (arrInfor[0]["Ischangeable"].ToString() == "True")
                return true;
            return false;
        }
        #endregion
    }
}
