/*
 * A Windows Forms screen for maintaining a list of reason records, each with a code, a name and a
 * note, shown in a grid with text boxes above it. On load it configures the grid columns, locks
 * the inputs and fills the grid from the business-logic object. Entering a grid row stores its
 * code in m_sCurrentID and fills the text boxes from a fresh lookup. New and Edit set m_fNewEdit
 * and unlock the inputs. Save checks the code against dtMain, writes through the business-logic
 * object and patches dtMain in place rather than reloading it. Cancel relocks the inputs and
 * redisplays the current record.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using GalnoTix.Entity;
using GalnoTix.BLL;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace GalnoTix.GUI
{
    public class frmLyDoThoiHoc : Office2007Form
    {
        /// <summary>
        /// In-memory copy of the loaded records that the grid is bound to. Check_ID and
        /// Check_IsChangeAble both query it, so it must stay in step with the grid.
        /// </summary>
        private DataTable dtMain;
        private Dm_Lydothoihoc objEntity;
        private Dm_LydothoihocBLL objLydothoihocBLL;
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
        /// Mode flag: "N" while adding and "E" while editing. Any other value, including the
        /// initial single space, means idle, which Check_ID treats as always valid.
        /// </summary>
        private string m_fNewEdit = " ";
        private string m_sCurrentID = "";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent runs first so every control exists before any event can fire.
        /// </summary>
        public frmLyDoThoiHoc(string strConnection)
        {
            InitializeComponent();
            objLydothoihocBLL = new Dm_LydothoihocBLL(strConnection);
        }
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                CreateConfigGrid();
                SetEnabledControl(false);
                LoadDataFromDBToGrid();
            }
            catch (Exception ex)
            {
                Messages.ShowDialog("Lỗi :" + ex.ToString());
            }
        }
        /// <summary>
        /// The column names must match the DataTable columns and the names used by RowEnter and
        /// Refresh_DataGridView. The notes column fills whatever width remains.
        /// </summary>
        private void CreateConfigGrid()
        {
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;

            gdvDT.AddColumns("TextBox", "Lydothoihocid", "Mã", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tenlydothoihoc", "Tên lý do", 300, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 350, true, true, "ML", "");
            gdvDT.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// The grid is disabled while adding or editing, so the user cannot move to another row and
        /// change m_sCurrentID before saving or cancelling.
        /// </summary>
        private void SetEnabledControl(bool IsAddEdit)
        {
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;
            btnMoi.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;
            SetReadOnlyControl(IsAddEdit);
            gdvDT.Enabled = !IsAddEdit;
        }
        private void SetReadOnlyControl(bool IsAddEdit)
        {
            txtTen.ReadOnly = !IsAddEdit;
            txtMa.ReadOnly = !IsAddEdit;
            txtGhiChu.ReadOnly = !IsAddEdit;
        }
        private void SetBlankControl()
        {
            txtTen.Text = "";
            txtMa.Text = "";
            txtGhiChu.Text = "";
        }
        private void LoadDataFromDBToGrid()
        {
            try
            {
                // The previous table is disposed and replaced. The grid is rebound only when the
                // load returns a table.
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objLydothoihocBLL.Load_Items_Into_List("");
                if (dtMain != null) gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                m_fNewEdit = "N";
                SetEnabledControl(true);
                SetBlankControl();
                // Focus goes to the code box, because a new record is the only case where the code
                // can be typed.
                this.ActiveControl = txtMa;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }
        private void btnSua_Click(object sender, EventArgs e)
        {
            if (m_sCurrentID.Trim() == "") return;
            if (Check_IsChangeAble(m_sCurrentID))
            {
                m_fNewEdit = "E";
                SetEnabledControl(true);
                // SetEnabledControl unlocks all three boxes, so the code box is locked again here.
                // The key cannot change during an edit.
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
            if (m_sCurrentID.Trim() == "") return;
            if (Check_IsChangeAble(m_sCurrentID))
            {
                // Answering No leaves the record and the grid untouched.
                if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No) return;
                try
                {
                    // The store is deleted first. If Delete throws, the grid row stays in place.
                    objLydothoihocBLL.Delete(m_sCurrentID);
                    gdvDT.Rows.Remove(gdvDT.CurrentRow);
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
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // A duplicate code leaves the form in its current mode so the user can correct it.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    objEntity = Create_Entity_From_ControlInput();
                    // When validation fails the method returns early, which keeps the inputs
                    // unlocked.
                    if (objLydothoihocBLL.CheckValidData(objEntity) == false) return;
                    objLydothoihocBLL.Create_Update(objEntity, m_fNewEdit);
                    // m_sCurrentID and m_fNewEdit are both read by Refresh_DataGridView. The ID
                    // must be set before the call, and the flag cleared only after it.
                    m_sCurrentID = objEntity.Lydothoihocid;
                    Refresh_DataGridView();
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã  lý do thôi học đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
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
            // Reloading the current record discards anything typed. If no row is current, the
            // boxes are blanked instead.
            DisplayEntity(m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }
        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        /// <summary>
        /// Mirrors a save into dtMain without a database reload. In add mode a new row is appended.
        /// In edit mode the matching row is overwritten, and if no row matches, nothing changes.
        /// </summary>
        private void Refresh_DataGridView()
        {
            try
            {
                DataRow drNew;
                if (m_fNewEdit == "N")
                    drNew = dtMain.NewRow();
                else
                {
                    // Single quotes are doubled for the DataTable filter syntax, so a code such as
                    // O'B becomes the filter value 'O''B'.
                    DataRow[] drs = dtMain.Select("Lydothoihocid='" + m_sCurrentID.Replace("'", "''") + "'");
                    if (drs.Length == 0) return;
                    drNew = drs[0];
                }
                drNew["Lydothoihocid"] = m_sCurrentID;
                drNew["Tenlydothoihoc"] = txtTen.Text.Trim();
                drNew["ghichu"] = txtGhiChu.Text.Trim();
                drNew["Ischangeable"] = true;
                if (m_fNewEdit == "N") dtMain.Rows.Add(drNew);
                // AcceptChanges marks the edited rows as unchanged, so the table holds no pending
                // changes after the patch.
                dtMain.AcceptChanges();
                // Selects the appended row. For example, with three rows already listed, the view
                // count becomes 4 and the current cell moves to row index 3.
                if (m_fNewEdit == "N") gdvDT.CurrentCell = gdvDT["Lydothoihocid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        private Dm_Lydothoihoc Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Lydothoihoc objDm = new Dm_Lydothoihoc();
                // In add mode the code comes from the text box. In edit mode it comes from the
                // stored current ID, so the entity always keys the row the user entered.
                if (m_fNewEdit == "N") objDm.Lydothoihocid = txtMa.Text.Trim();
                else objDm.Lydothoihocid = m_sCurrentID;
                objDm.Tenlydothoihoc = txtTen.Text.Trim();
                objDm.Ghichu = txtGhiChu.Text.Trim();
                objDm.Ischangeable = true;
                return objDm;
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
                // An empty grid clears the current ID so that Edit and Delete return immediately.
                if (gdvDT.RowCount == 0)
                {
                    m_sCurrentID = "";
                    return;
                }
                DataGridViewRow dr = gdvDT.Rows[e.RowIndex];
                if (dr != null) m_sCurrentID = dr.Cells["Lydothoihocid"].Value.ToString();
                else m_sCurrentID = "";
                DisplayEntity(m_sCurrentID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void DisplayEntity(string strID)
        {
            try
            {
                // An empty ID blanks the boxes without a store lookup.
                if (strID == "")
                {
                    SetBlankControl();
                    return;
                }
                objEntity = objLydothoihocBLL.SelectOnlyOneEntityByID(strID);
                txtMa.Text = objEntity.Lydothoihocid;
                txtTen.Text = objEntity.Tenlydothoihoc;
                txtGhiChu.Text = objEntity.Ghichu;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
            }
        }
        /// <summary>
        /// Returns false only for a conflicting code. In add mode any existing match conflicts; for
        /// example, typing "01" when "01" is listed is rejected. In edit mode a match is allowed
        /// only when it is the record being edited.
        /// </summary>
        private bool Check_ID(string Id)
        {
            DataRow[] drs = dtMain.Select("Lydothoihocid='" + Id.Replace("'", "''") + "'");
            if (m_fNewEdit == "N")
            {
                if (drs.Length > 0) return false;
            }
            if (m_fNewEdit == "E")
            {
                if (drs.Length > 0)
                {
                    if (m_sCurrentID == Id) return true;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Edit and Delete both call this before acting, so it decides whether a record can be
        /// modified at all.
        /// </summary>
        private bool Check_IsChangeAble(string Id)
        {
            DataRow[] drs = dtMain.Select("Lydothoihocid='" + Id.Replace("'", "''") + "'");
            // Boolean.ToString yields "True", so only a stored true counts as changeable. A false
            // or DBNull value locks the row, as does an id that is no longer in dtMain.
            if (drs.Length == 0) return false;
            if (drs[0]["Ischangeable"].ToString() == "True") return true;
            return false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets the code box to 2 characters and the name and note boxes to 50 each. It also wires
        /// the button clicks, the grid's RowEnter and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLyDoThoiHoc));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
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
            this.lblTen.Text = "Tên lý do";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new Point(111, 41);
            this.txtTen.MaxLength = 50;
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new Size(294, 20);
            this.txtTen.TabIndex = 2;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.Location = new Point(111, 69);
            this.txtGhiChu.MaxLength = 50;
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new Size(447, 20);
            this.txtGhiChu.TabIndex = 3;
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = AccessibleRole.PushButton;
            this.btnSua.Image = ((Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new Point(427, 476);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(63, 27);
            this.btnSua.TabIndex = 8;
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
            this.btnThoat.TabIndex = 10;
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
            this.btnXoa.TabIndex = 9;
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
            this.gdvDT.TabIndex = 4;
            this.gdvDT.RowEnter += new DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // btnBoQua
            // 
            this.btnBoQua.AccessibleRole = AccessibleRole.PushButton;
            this.btnBoQua.Image = ((Image)(resources.GetObject("btnBoQua.Image")));
            this.btnBoQua.Location = new Point(359, 476);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Size = new Size(63, 27);
            this.btnBoQua.TabIndex = 7;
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
            this.btnLuu.TabIndex = 6;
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
            this.btnMoi.TabIndex = 5;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new EventHandler(this.btnMoi_Click);
            // 
            // frmLyDoThoiHoc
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
            this.Name = "frmLyDoThoiHoc";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC LÝ DO BỎ HỌC";
            this.Load += new EventHandler(this.frmChiTiet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
