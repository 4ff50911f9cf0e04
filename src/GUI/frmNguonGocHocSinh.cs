/*
 * Maintains a catalogue of student origins (code, name, note) through a Dm_NguongochocsinhBLL
 * object, shown in a grid bound to the DataTable dtMain. On load the grid columns are built, the
 * form enters browse mode and the list is fetched. Entering a grid row records its code in
 * m_sCurrentID and refills the textboxes from the BLL. Mới or Sửa sets strNewEdit to "N" or "E"
 * and unlocks editing. Lưu checks the code against dtMain, saves through the BLL and then patches
 * dtMain in place, while Hủy restores the textboxes from the selected record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GalnoTix.BLL;
using GalnoTix.Entity;
using DevComponents.DotNetBar;
namespace GalnoTix.GUI
{
    public class frmNguonGocHocSinh : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// In-memory copy of the list returned by the BLL. The grid is bound to it, and Check_ID
        /// and Check_IsChangeAble search it, so it only reflects saves and deletes made through
        /// this form.
        /// </summary>
        private DataTable dtMain;
        private Dm_Nguongochocsinh objEntity;
        private Dm_NguongochocsinhBLL objNguongochocsinhBLL;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private DevComponents.DotNetBar.LabelX lblMa;
        private DevComponents.DotNetBar.LabelX lblGhiChu;
        private DevComponents.DotNetBar.LabelX lblTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhiChu;
        private DevComponents.DotNetBar.ButtonX btnMoi;
        private DevComponents.DotNetBar.ButtonX btnSua;
        private DevComponents.DotNetBar.ButtonX btnThoat;
        private DevComponents.DotNetBar.ButtonX btnXoa;
        private BaseControlLib.gdvGridView gdvDT;
        private DevComponents.DotNetBar.ButtonX btnBoQua;
        private DevComponents.DotNetBar.ButtonX btnLuu;
        /// <summary>
        /// Holds "N" while adding, "E" while editing and blank after a save or cancel. Its initial
        /// single space matches neither mode, so Check_ID accepts any code in that state.
        /// </summary>
        private string strNewEdit = " ";
        /// <summary>
        /// Code of the grid row last entered. It is empty when the grid has no rows, and Sửa and
        /// Xóa do nothing while it is empty.
        /// </summary>
        private string m_sCurrentID = "";

        private IContainer components = null;

        #region Khởi tạo
        /// <summary>
        /// Khởi tạo form với chuỗi kết nối
        /// </summary>
        public frmNguonGocHocSinh(string strConnection)
        {
            InitializeComponent();
            //Tạo đối tượng Business Logic Layer
            objNguongochocsinhBLL = new Dm_NguongochocsinhBLL(strConnection);
        }

        /// <summary>
        /// Columns must exist before LoadDataFromDBToGrid binds the table, and the form starts in
        /// browse mode with editing locked.
        /// </summary>
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                //Tạo tiêu đề cho grid
                CreateConfigGrid();
                //Thiết lập giá trị mặc đinh
                SetEnabledControl(false);              

                LoadDataFromDBToGrid();
            }
            catch (Exception E)
            {
                Common.Messages.ShowDialog("Lỗi :" + E.ToString());
            }

        }

        private void CreateConfigGrid()
        {
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            // Set height for each data lalbe on each row
            gdvDT.RowTemplate.Height = 25;            
            //Tạo dữ liệu cho grid
            gdvDT.AddColumns("TextBox", "Nguongochocsinhid", "Mã", 80, true, true, "ML", "");
            // These column names are the same keys used for cell lookups in gdvDT_RowEnter and for
            // DataRow fields in Refresh_DataGridView, so they must change together.
            gdvDT.AddColumns("TextBox", "Tennguongochocsinh", "Tên nguồn gốc học sinh", 300, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 350, true, true, "ML", "");
            // The note column takes whatever width remains after the fixed-width columns.
            gdvDT.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            
        }

        //Thiết lập các giá trị ban đầu cho các control
        private void SetEnabledControl(bool IsAddEdit)
        {
            //Các button
            this.btnLuu.Enabled = IsAddEdit;
            this.btnBoQua.Enabled = IsAddEdit;
            this.btnMoi.Enabled = !IsAddEdit;
            this.btnSua.Enabled = !IsAddEdit;
            // The grid is disabled during add or edit, so RowEnter cannot change m_sCurrentID or
            // overwrite the textboxes while the user is typing.
            this.btnXoa.Enabled = !IsAddEdit;
            //Các textbox
            SetReadOnlyControl(IsAddEdit);
            //Grid, Note:Phải là thuộc tính Enabled
            this.gdvDT.Enabled = !IsAddEdit;

        }

        //Thiết lập chế độ chỉ đọc cho các textbox
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            // The textboxes are writable exactly when editing. btnSua_Click locks txtMa again
            // afterwards.
            this.txtTen.ReadOnly = !IsAddEdit;
            this.txtMa.ReadOnly = !IsAddEdit;
            this.txtGhiChu.ReadOnly = !IsAddEdit;
        }

        //Thiết lập giá trị rông cho các textbox
        private void SetBlankControl()
        {
            this.txtTen.Text = "";
            this.txtMa.Text = "";
            this.txtGhiChu.Text = "";
        }
        #endregion

        #region Các hàm xử lý sự kiện
        //Load dữ liệu từ DB To List
        private void LoadDataFromDBToGrid()
        {
            try
            {
                // The previous table is disposed before it is replaced. The empty filter string is
                // passed to the BLL, and if the BLL returns null, the grid's DataSource is left
                // unchanged.
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objNguongochocsinhBLL.Load_Items_Into_List("");
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception E)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " : " + E.ToString());
            }
        }

        //Nhấn nút Mới
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                // In "N" mode, Check_ID rejects any code already in dtMain, and the new entity's
                // code is taken from txtMa.
                strNewEdit = "N";
                SetEnabledControl(true);
                SetBlankControl();
                this.ActiveControl = txtMa;
            }
            catch (Exception E)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + E.ToString());
            }
        }

        //Nhấn nút Sửa
        private void btnSua_Click(object sender, EventArgs e)
        {
            // Nothing happens if no row is selected.
            if (m_sCurrentID.Trim() == "") return; //Thoát
            //Kiểm tra dữ liệu cần sửa xem có được phép sửa ?
            if (Check_IsChangeAble(m_sCurrentID))
            {
                strNewEdit = "E";
                SetEnabledControl(true);
                // The code is the record key and stays fixed while editing.
                // Create_Entity_From_ControlInput also takes it from m_sCurrentID rather than from
                // txtMa.
                txtMa.ReadOnly = true;
                this.ActiveControl = txtTen;
            }
            else
            {
                MessageBox.Show("Dữ liệu không được sửa đổi", "Thông báo", MessageBoxButtons.OK);
            }
        }

        //Nhấn nút Xóa
        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (m_sCurrentID.Trim() == "") return; //Thoát
            //Kiểm tra dữ liệu cần xóa xem có được phép xóa ?
            if (Check_IsChangeAble(m_sCurrentID))
            {
                // Answering No cancels before anything is deleted.
                if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo",
                    MessageBoxButtons.YesNo) == DialogResult.No) return; //Thoát
                try
                {
                    objNguongochocsinhBLL.Delete(m_sCurrentID);
                    // The grid row is removed only after the BLL delete returns, so a failing
                    // delete leaves the list as it was.
                    gdvDT.Rows.Remove(gdvDT.CurrentRow);
                    gdvDT.Refresh();
                    this.ActiveControl = gdvDT;
                }
                catch (Exception E)
                {
                    Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoDelete + " : " + E.ToString());
                }
            }
            else
            {
                MessageBox.Show("Dữ liệu không được xóa", "Thông báo", MessageBoxButtons.OK);
            }
        }

        //Nhấn nút Lưu
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                //Kiem tra Id trùng lặp
                if (Check_ID(txtMa.Text.Trim()))
                {
                    //Tạo Entity
                    objEntity = Create_Entity_From_ControlInput();
                    //Kiem tra dữ liệu
                    if (!objNguongochocsinhBLL.CheckValidData(objEntity))
                        return;
                    //Cập nhật dữ liệu
                    objNguongochocsinhBLL.Create_Update(objEntity, strNewEdit);
                    // For a new record this becomes the typed code, so Refresh_DataGridView writes
                    // that code into the new row and later edits find it.
                    m_sCurrentID = objEntity.Nguongochocsinhid;

                    // This must run before strNewEdit is cleared, because Refresh_DataGridView
                    // branches on "N" to decide between adding a row and updating one.
                    Refresh_DataGridView();
                    strNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã nguồn gốc học sinh đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception E)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + E.ToString());
            }
        }

        //Nhấn nút Bỏ qua
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // The textboxes are refilled from the selected record, discarding whatever was typed.
            DisplayEntity(m_sCurrentID);
            // Clearing the mode and relocking the controls returns the form to browse mode without
            // touching the database.
            strNewEdit = ""; //Xóa chế độ New- Update
            SetEnabledControl(false);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        //Nhấn nút Thoát
        private void btnThoat_Click(object sender, EventArgs e)
        {
            // The form is closed first and then disposed explicitly.
            this.Close();
            this.Dispose();
        }

        //Update dữ liệu vào Gridview
        private void Refresh_DataGridView()
        {
            try
            {
                DataRow objRow;
                // Adding builds a new row. Editing looks up the existing row by code, with single
                // quotes doubled for the Select filter; for example, the code A' becomes the
                // filter Nguongochocsinhid='A'''.
                if (strNewEdit == "N") objRow = dtMain.NewRow();
                else
                {
                    DataRow[] dtTemp = dtMain.Select("Nguongochocsinhid='" + m_sCurrentID.Replace("'", "''") + "'");
                    // If the edited code is no longer in dtMain, the grid is left untouched.
                    if (dtTemp.Length == 0) return;
                    objRow = dtTemp[0];
                }

                objRow["Nguongochocsinhid"] = m_sCurrentID;
                objRow["Tennguongochocsinh"] = txtTen.Text.Trim();
                objRow["ghichu"] = txtGhiChu.Text.Trim();                                
                // A row saved here is marked changeable, so Check_IsChangeAble lets it be edited
                // or deleted again.
                objRow["Ischangeable"] = true;//Send data to list
                if (strNewEdit == "N") dtMain.Rows.Add(objRow);//Add the data            	                
                // The database write has already happened through Create_Update. AcceptChanges
                // only marks dtMain's rows as unchanged.
                dtMain.AcceptChanges();
                // The added row is taken to be the last row of the default view, which holds while
                // the view is unsorted.
                if (strNewEdit == "N") gdvDT.CurrentCell = gdvDT["Nguongochocsinhid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception E)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " :" + E.ToString());
            }
        }

        //Tạo đối tượng từ dữ liệu nhập vao
        private Dm_Nguongochocsinh Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Nguongochocsinh objEntity = new Dm_Nguongochocsinh();
                // Adding uses the typed code, and editing keeps the selected record's code.
                if (strNewEdit == "N") objEntity.Nguongochocsinhid = txtMa.Text.Trim();
                else objEntity.Nguongochocsinhid = m_sCurrentID;
                objEntity.Tennguongochocsinh = txtTen.Text.Trim();
                objEntity.Ghichu = txtGhiChu.Text.Trim();                
                objEntity.Ischangeable = true;               
                return objEntity;
            }
            catch (Exception E)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + E.ToString());
                // On failure, the error is shown and null is returned to btnLuu_Click.
                return null;
            }
        }

        //Hiển thị dữ liệu từ Gridview lên Control
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows there is nothing to show, so the current code is cleared.
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }
                DataGridViewRow objRow = gdvDT.Rows[e.RowIndex];
                // The code is read from the grid cell, and the full record is then fetched from
                // the BLL rather than from the other cells.
                if (objRow != null) m_sCurrentID = objRow.Cells["Nguongochocsinhid"].Value.ToString();
                else m_sCurrentID = "";

                DisplayEntity(m_sCurrentID);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       
        
        //Select dữ liệu từ DB ra Control
        private void DisplayEntity(String strID)
        {
            try
            {
                // An empty code blanks the textboxes without calling the BLL.
                if(strID=="")
                {
                    SetBlankControl();
                    return;
                }
                objEntity = objNguongochocsinhBLL.SelectOnlyOneEntityByID(strID);
                txtMa.Text = objEntity.Nguongochocsinhid;
                txtTen.Text = objEntity.Tennguongochocsinh;                
                txtGhiChu.Text = objEntity.Ghichu;                
            }
            catch (Exception E)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + E.ToString());
            }
        }
        
        //Kiểm tra xem Id có trùng không khi Add
        private bool Check_ID(string Id)
        {
            // In add mode, any match is a duplicate. In edit mode, a match is accepted only when
            // it is the record being edited; for example, editing A1 with code A1 returns true. In
            // any other mode the method returns true.
            DataRow[] objRow = dtMain.Select("Nguongochocsinhid='" + Id.Replace("'", "''") + "'");
            if (strNewEdit == "N")
            {               
                if (objRow.Length > 0) return false;
            }            
            if (strNewEdit == "E")
            {                                     
                if (objRow.Length > 0)
                {
                    if (m_sCurrentID == Id) return true;
                    return false;
                }
            }
            return true;
        }

        //Kiểm tra dữ liệu có được sửa đổi, có được xóa ?
        private bool Check_IsChangeAble(string Id)
        {
            DataRow[] objRow = dtMain.Select("Nguongochocsinhid='" + Id.Replace("'", "''") + "'");
            // A code no longer in the table is not changeable. A row counts as changeable only when
            // its value prints as "True".
            if (objRow.Length == 0) return false;
            if (objRow[0]["Ischangeable"].ToString() == "True") return true;
            else return false;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer's component container before the base form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The designer caps input at 2 characters for the code, 30 for the name and 50 for the
        /// note, and wires each button and the grid's RowEnter to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNguonGocHocSinh));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMa = new DevComponents.DotNetBar.LabelX();
            this.lblGhiChu = new DevComponents.DotNetBar.LabelX();
            this.lblTen = new DevComponents.DotNetBar.LabelX();
            this.txtTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtGhiChu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSua = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.gdvDT = new BaseControlLib.gdvGridView();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            ((ISupportInitialize)(this.gdvDT)).BeginInit();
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
            this.lblTen.Text = "Tên nguồn gốc";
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
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.gdvDT.ColumnHeadersDefaultCellStyle = headerStyle;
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
            // frmNguonGocHocSinh
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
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
            this.Name = "frmNguonGocHocSinh";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC NGUỒN GỐC HỌC SINH";
            this.Load += new EventHandler(this.frmChiTiet_Load);
            ((ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
