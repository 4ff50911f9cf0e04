/*
 * Lists the Tinhid records in a grid and lets the user view, add, edit or delete them through text
 * boxes, with all storage going through Dm_TinhBLL. On load the grid columns are set up, the form
 * enters browse mode and the table from the BLL is bound to the grid. Entering a row stores its
 * key in m_sCurrentID and refills the boxes from a fresh BLL lookup. Sửa or Mới switch to edit
 * mode and set m_fNewEdit, which Lưu, Check_ID, Create_Entity_From_ControlInput and
 * Refresh_DataGridView all read. After a save, the bound table is patched in place rather than
 * reloaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.ComponentModel;

namespace GalnoTix.GUI
{
    public class frmTinhThanh : Office2007Form
    {
        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private DevComponents.DotNetBar.LabelX lblMa;
        private DevComponents.DotNetBar.LabelX lblTenTinhVT;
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
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaVungDL;
        private DevComponents.DotNetBar.LabelX lblVungDL;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaVungKT;
        private DevComponents.DotNetBar.LabelX lblVungKT;
        /// <summary>
        /// Table returned by the BLL and bound to the grid; saves update its rows locally and call
        /// AcceptChanges, and Check_ID searches it for duplicate keys.
        /// </summary>
        private System.Data.DataTable dtMain;
        /// <summary>
        /// Entity most recently built for saving or fetched for display.
        /// </summary>
        private GalnoTix.Entity.Dm_Tinh objEntity;
        private GalnoTix.BLL.Dm_TinhBLL objBLL;
        /// <summary> 
        /// Clean up any resources being used.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTinhThanh));
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMa = new DevComponents.DotNetBar.LabelX();
            this.lblTenTinhVT = new DevComponents.DotNetBar.LabelX();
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
            this.txtMaVungDL = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblVungDL = new DevComponents.DotNetBar.LabelX();
            this.txtMaVungKT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblVungKT = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Enabled = false;
            this.txtMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new System.Drawing.Point(111, 13);
            this.txtMa.MaxLength = 3;
            this.txtMa.Name = "txtMa";
            this.txtMa.ReadOnly = true;
            this.txtMa.Size = new System.Drawing.Size(117, 20);
            this.txtMa.TabIndex = 1;
            // 
            // lblMa
            // 
            this.lblMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMa.Location = new System.Drawing.Point(9, 12);
            this.lblMa.Name = "lblMa";
            this.lblMa.Size = new System.Drawing.Size(96, 23);
            this.lblMa.TabIndex = 1;
            this.lblMa.Text = "Mã (*)";
            // 
            // lblTenTinhVT
            // 
            this.lblTenTinhVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenTinhVT.Location = new System.Drawing.Point(371, 38);
            this.lblTenTinhVT.Name = "lblTenTinhVT";
            this.lblTenTinhVT.Size = new System.Drawing.Size(105, 23);
            this.lblTenTinhVT.TabIndex = 3;
            this.lblTenTinhVT.Text = "Tên tỉnh/thành VT";
            // 
            // lblTen
            // 
            this.lblTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTen.Location = new System.Drawing.Point(9, 40);
            this.lblTen.Name = "lblTen";
            this.lblTen.Size = new System.Drawing.Size(96, 23);
            this.lblTen.TabIndex = 4;
            this.lblTen.Text = "Tên tỉnh/thành";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Location = new System.Drawing.Point(111, 41);
            this.txtTen.MaxLength = 60;
            this.txtTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(248, 20);
            this.txtTen.TabIndex = 2;
            // 
            // txtTenVT
            // 
            this.txtTenVT.Border.Class = "TextBoxBorder";
            this.txtTenVT.Location = new System.Drawing.Point(482, 38);
            this.txtTenVT.MaxLength = 10;
            this.txtTenVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenVT.Name = "txtTenVT";
            this.txtTenVT.Size = new System.Drawing.Size(122, 20);
            this.txtTenVT.TabIndex = 3;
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
            this.gdvDT.Location = new System.Drawing.Point(0, 108);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(667, 356);
            this.gdvDT.TabIndex = 6;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(350, 476);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.TabIndex = 8;
            this.btnLuu.Text = "&Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBoQua.Image = ((System.Drawing.Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new System.Drawing.Point(418, 476);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new System.Drawing.Size(63, 27);
            this.btnBoQua.TabIndex = 9;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXoa.Image = ((System.Drawing.Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new System.Drawing.Point(282, 476);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(63, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Visible = false;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThoat.Image = ((System.Drawing.Image)(resources.GetObject("btnThoat.Image")));
            this.btnThoat.Location = new System.Drawing.Point(579, 476);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(63, 27);
            this.btnThoat.TabIndex = 12;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSua.Image = ((System.Drawing.Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new System.Drawing.Point(486, 476);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(63, 27);
            this.btnSua.TabIndex = 10;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoi.Image = ((System.Drawing.Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new System.Drawing.Point(214, 476);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new System.Drawing.Size(63, 27);
            this.btnMoi.TabIndex = 7;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Visible = false;
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // txtMaVungDL
            // 
            this.txtMaVungDL.Border.Class = "TextBoxBorder";
            this.txtMaVungDL.Location = new System.Drawing.Point(111, 70);
            this.txtMaVungDL.MaxLength = 2;
            this.txtMaVungDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaVungDL.Name = "txtMaVungDL";
            this.txtMaVungDL.Size = new System.Drawing.Size(117, 20);
            this.txtMaVungDL.TabIndex = 4;
            // 
            // lblVungDL
            // 
            this.lblVungDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVungDL.Location = new System.Drawing.Point(9, 70);
            this.lblVungDL.Name = "lblVungDL";
            this.lblVungDL.Size = new System.Drawing.Size(96, 23);
            this.lblVungDL.TabIndex = 18;
            this.lblVungDL.Text = "Mã vùng địa lý";
            // 
            // txtMaVungKT
            // 
            this.txtMaVungKT.Border.Class = "TextBoxBorder";
            this.txtMaVungKT.Location = new System.Drawing.Point(482, 70);
            this.txtMaVungKT.MaxLength = 3;
            this.txtMaVungKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaVungKT.Name = "txtMaVungKT";
            this.txtMaVungKT.Size = new System.Drawing.Size(122, 20);
            this.txtMaVungKT.TabIndex = 5;
            // 
            // lblVungKT
            // 
            this.lblVungKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVungKT.Location = new System.Drawing.Point(371, 70);
            this.lblVungKT.Name = "lblVungKT";
            this.lblVungKT.Size = new System.Drawing.Size(96, 23);
            this.lblVungKT.TabIndex = 20;
            this.lblVungKT.Text = "Mã vùng kinh tế";
            // 
            // frmTinhThanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(667, 509);
            this.Controls.Add(this.txtMaVungKT);
            this.Controls.Add(this.lblVungKT);
            this.Controls.Add(this.txtMaVungDL);
            this.Controls.Add(this.lblVungDL);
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
            this.Controls.Add(this.lblTenTinhVT);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmTinhThanh";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC HÀNH CHÍNH - TỈNH/THÀNH";
            this.Load += new System.EventHandler(this.frmChiTiet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Variables

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Mode flag: "N" while adding, "E" while editing; it is set to "" after a save or cancel,
        /// and the starting " " matches neither mode.
        /// </summary>
        private string m_fNewEdit = " ";
        /// <summary>
        /// Key of the row the grid last entered; Sửa and Xóa do nothing while it is blank.
        /// </summary>
        private string m_sCurrentID = "";
        #endregion
        public frmTinhThanh(string strConnection)
        {
            InitializeComponent();
            // InitializeComponent runs first so the controls exist before the load handler uses
            // them; the connection string is used only to build the BLL.
            objBLL = new BLL.Dm_TinhBLL(strConnection);
        }

        //----------------------------------
        private void frmChiTiet_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Columns are configured before the table is bound, and the form starts in browse
                // mode with the input boxes read-only.
                CreateConfigGrid();
                SetEnabledControl(false);
                LoadDataFromDBToGrid();
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog("Lỗi :" + ex.ToString());
            }
        }
        //===========================================
        private void CreateConfigGrid()
        {
            // Odd-row colouring is switched on here, which overrides the -1 set by the designer.
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;

            gdvDT.AddColumns("TextBox", "Tinhid", "Mã", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tentinh", "Tên tỉnh-thành", 250, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tentinh_vt", "Tên viết tắt", 120, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "vungdialyid", "Mã vùng ĐL", 100, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "vungkt", "Mã vùng KT", 100, true, true, "ML", "");
            // The last column fills the remaining grid width, so the earlier fixed widths add up
            // to 650.
            gdvDT.Columns["vungkt"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        //=============================================
        private void SetEnabledControl(bool IsAddEdit)
        {
            // Save and Cancel are active only while editing, and New, Edit and Delete only while
            // browsing, so the two groups never work at the same time.
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;

            btnMoi.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;

            //Khoa cac control nhap rieng
            SetReadOnlyControl(IsAddEdit);
            //Grid
            gdvDT.Enabled = !IsAddEdit;
        }
        //===============================================
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            //Khoa cac control nhap rieng
            txtTen.ReadOnly = !IsAddEdit;
            // txtMa is also disabled in the designer, so making it writable here does not on its
            // own allow typing into it.
            txtMa.ReadOnly = !IsAddEdit;
            txtTenVT.ReadOnly = !IsAddEdit;
            txtMaVungDL.ReadOnly = !IsAddEdit;
            txtMaVungKT.ReadOnly = !IsAddEdit;
        }
        //===============================================
        private void SetBlankControl()
        {
            txtTen.Text = "";
            txtMa.Text = "";
            txtTenVT.Text = "";
            txtMaVungDL.Text = "";
            txtMaVungKT.Text = "";
        }
        //---------------------------------------------------
        private void LoadDataFromDBToGrid()
        {
            try
            {
                // The previous table is disposed before it is replaced; the result is bound only
                // when the BLL returns a non-null table, otherwise the grid keeps its old source.
                if (dtMain != null) dtMain.Dispose();
                dtMain = new System.Data.DataTable();
                dtMain = objBLL.Load_Items_Into_List("");
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }
        // events handling region
        #region Events Handle

        private void btnMoi_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Clearing the boxes leaves m_sCurrentID untouched, so cancelling a new entry
                // redisplays the row that was selected before.
                m_fNewEdit = "N";

                this.SetEnabledControl(true);
                this.SetBlankControl();
                this.ActiveControl = txtMa;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }
        //----------------------------------------------
        private void btnLuu_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The key is checked against the loaded table before the entity is built; a
                // duplicate shows the message below and leaves the form in edit mode.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    objEntity = Create_Entity_From_ControlInput();
                    // If the BLL rejects the data, the method returns while still in edit mode so
                    // the user can correct the input.
                    if (!objBLL.CheckValidData(objEntity)) return;

                    objBLL.Create_Update(objEntity, m_fNewEdit);
                    // The saved key becomes current before Refresh_DataGridView runs, because that
                    // method uses it to find or fill the grid row.
                    m_sCurrentID = objEntity.Tinhid;
                    Refresh_DataGridView();
                    // The flag is cleared only after the grid refresh, which needs "N" to tell
                    // whether to append a row or update an existing one.
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    //--------------------
                    this.ActiveControl = gdvDT;
                    //--------------------
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã tỉnh đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }
        //--------------------------------------------------
        private void btnBoQua_Click(object sender, System.EventArgs e)
        {
            //--------------------
            m_fNewEdit = "";
            SetEnabledControl(false);
            // Reloads the stored values for the current key, which throws away any unsaved typing;
            // a blank key just clears the boxes.
            DisplayEntity(m_sCurrentID);
            //--------------------
            this.ActiveControl = gdvDT;
            //--------------------
            gdvDT.Refresh();
        }
        //---------------------------------------------------
        private void btnSua_Click(object sender, System.EventArgs e)
        {
            //----------------
            if (m_sCurrentID.Trim() == "") return;
            //-----------------			
            m_fNewEdit = "E";
            // The key is kept in m_sCurrentID, so an edit saves under the original key even if the
            // text box changes.
            SetEnabledControl(true);
            //---------------
            this.ActiveControl = txtMa;
        }
        //-------------------------------------------------
        private void btnXoa_Click(object sender, System.EventArgs e)
        {
            //----------------
            if (m_sCurrentID.Trim() == "") return;
            //-----------------
            if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            try
            {
                // The database delete runs first; the grid row is then removed directly, with no
                // reload.
                objBLL.Delete(m_sCurrentID);
                gdvDT.Rows.Remove(gdvDT.CurrentRow);
                gdvDT.Refresh();
                this.ActiveControl = gdvDT;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoDelete + " : " + ex.ToString());
            }
        }
        //--------------------------------------------------
        private void btnThoat_Click(object sender, System.EventArgs e)
        {
            this.Close();
            // Dispose after Close frees the form even when it was shown modally, where Close alone
            // only hides it.
            this.Dispose();
        }
        //----------------------------------------------
        private void Refresh_DataGridView()
        {
            try
            {
                DataRow dr;

                // New mode builds a fresh row; edit mode looks up the existing row, doubling any
                // single quote so the filter string stays valid (A'B becomes Tinhid='A''B').
                if (m_fNewEdit == "N")
                    dr = dtMain.NewRow();
                else
                {
                    //-------------------				
                    DataRow[] r = dtMain.Select("Tinhid='" + m_sCurrentID.Replace("'", "''") + "'");
                    // If the key is not in the loaded table, nothing in the grid changes.
                    if (r.Length == 0) return;
                    dr = r[0];
                }

                //-------------------
                dr["Tinhid"] = m_sCurrentID;
                dr["Tentinh"] = txtTen.Text.Trim();
                dr["Tentinh_vt"] = txtTenVT.Text.Trim();
                dr["Vungdialyid"] = txtMaVungDL.Text.Trim();
                dr["Vungkt"] = txtMaVungKT.Text.Trim();
                //-------------------
                if (m_fNewEdit == "N") dtMain.Rows.Add(dr);

                // AcceptChanges keeps the patched row from staying in an added or modified state
                // in the table.
                dtMain.AcceptChanges();
                //-----------------
                if (m_fNewEdit == "N")
                    gdvDT.CurrentCell = gdvDT["Tinhid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        //=========================================
        private GalnoTix.Entity.Dm_Tinh Create_Entity_From_ControlInput()
        {
            try
            {
                GalnoTix.Entity.Dm_Tinh objEntity = new GalnoTix.Entity.Dm_Tinh();
                // Only a new record takes its key from the text box; an edit keeps the stored key.
                if (m_fNewEdit == "N")
                    objEntity.Tinhid = txtMa.Text.Trim();
                else
                    objEntity.Tinhid = m_sCurrentID;

                objEntity.Tentinh = txtTen.Text.Trim();
                objEntity.Tentinh_Vt = txtTenVT.Text.Trim();
                objEntity.Vungdialyid = txtMaVungDL.Text.Trim();
                objEntity.Vungkt = txtMaVungKT.Text.Trim();
                return objEntity;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + ex.ToString());
                // On failure the user sees the error and the caller gets null.
                return null;
            }
        }

        //-------------------------------
        private void gdvDT_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // With an empty grid, no row is current and the key is cleared.
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }

                DataGridViewRow dr = gdvDT.Rows[e.RowIndex];
                if (dr != null)
                    m_sCurrentID = dr.Cells["Tinhid"].Value.ToString();
                else
                    m_sCurrentID = "";

                DisplayEntity(m_sCurrentID);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }
        //-------------------------------------
        private void DisplayEntity(string strID)
        {
            try
            {
                // An empty key means no selection, so the boxes are blanked and no lookup is made.
                if (strID == "")
                {
                    SetBlankControl();
                    return;
                }

                //---------------------------				
                objEntity = objBLL.SelectOnlyOneEntityByID(strID);
                txtMa.Text = objEntity.Tinhid;
                txtTen.Text = objEntity.Tentinh;
                txtTenVT.Text = objEntity.Tentinh_Vt;
                txtMaVungDL.Text = objEntity.Vungdialyid;
                txtMaVungKT.Text = objEntity.Vungkt;
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoView + " : " + ex.ToString());
            }
        }

        #endregion
        //--------------------------------------------
        private bool Check_ID(string Id)
        {			
			// Looks up the key in the loaded table, escaping quotes. New mode: an existing key
			// such as "HN" gives false. Edit mode: a match is allowed only if it equals
			// m_sCurrentID. Any other mode returns true.
			DataRow[] dr = dtMain.Select("Tinhid='" + Id.Replace("'", "''") + "'");
			if (m_fNewEdit == "N")
			{
				if (dr.Length > 0)return false;			
			}
				
			if (m_fNewEdit == "E")
			{
				if (dr.Length > 0)
				{
					// Keeping the same key while editing counts as valid, even though the table
					// lookup finds that row.
					if (m_sCurrentID == Id) return true;
					return false;					
				}
			}
			return true;			
		}

        //----------------------------------------
    }
}
