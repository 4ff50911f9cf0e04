/*
 * Maintains a list of records with a code, a name and a note, kept in a grid bound to a DataTable
 * that Dm_HoclucBLL loads from the database. On load the form builds the grid columns, enters
 * browse mode and fills the table. Entering a row sets m_sCurrentID and reloads the text boxes
 * from the database. Mới and Sửa switch to add or edit mode through m_fNewEdit. Lưu checks the
 * code against the in-memory table, validates and saves through the BLL, then patches dtMain in
 * place instead of reloading it. Hủy and Xóa act on the same m_sCurrentID.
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
    /// <summary>
    /// Every button handler and grid event reads or writes the shared state held by m_fNewEdit,
    /// m_sCurrentID and dtMain.
    /// </summary>
    public class frmHocLuc : DevComponents.DotNetBar.Office2007Form
    {
        private TextBoxX txtMa;
        private LabelX lblMa;
        private LabelX lblGhiChu;
        private LabelX lblTen;
        private TextBoxX txtTen;
        private TextBoxX txtGhiChu;
        private gdvGridView gdvDT;
        private ButtonX btnLuu;
        private ButtonX btnBoQua;
        private ButtonX btnXoa;
        private ButtonX btnThoat;
        private ButtonX btnSua;
        private ButtonX btnMoi;
        /// <summary>
        /// In-memory copy of the list shown in gdvDT. Duplicate and changeable checks search this
        /// table, not the database, so it must stay in step with every save and delete.
        /// </summary>
        private DataTable dtMain;
        /// <summary>
        /// Holds the entity most recently built for a save or loaded by DisplayEntity.
        /// </summary>
        private Dm_Hocluc objEntity;
        private Dm_HoclucBLL objHoclucBLL;

        private IContainer components = null;// Required designer variable.
        /// <summary>
        /// "N" means adding, "E" means editing. Any other value means the form is only browsing.
        /// </summary>
        private string m_fNewEdit = " ";
        /// <summary>
        /// Code of the selected row. An empty value means no row is selected, and Sửa and Xóa then
        /// return at once.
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
        /// txtMa.MaxLength is 10, so a code is at most ten characters. The name is limited to 100
        /// characters and the note to 255.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmHocLuc));
            this.txtMa = new TextBoxX();
            this.lblMa = new LabelX();
            this.lblGhiChu = new LabelX();
            this.lblTen = new LabelX();
            this.txtTen = new TextBoxX();
            this.txtGhiChu = new TextBoxX();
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
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new Point(111, 13);
            this.txtMa.MaxLength = 10;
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
            this.lblTen.Text = "Tên học lực";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new Point(111, 41);
            this.txtTen.MaxLength = 100;
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new Size(294, 20);
            this.txtTen.TabIndex = 5;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.Location = new Point(111, 69);
            this.txtGhiChu.MaxLength = 255;
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new Size(447, 20);
            this.txtGhiChu.TabIndex = 6;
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
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = AccessibleRole.PushButton;
            this.btnXoa.Image = ((Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new Point(485, 474);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(63, 27);
            this.btnXoa.TabIndex = 18;
            this.btnXoa.Text = "&Xóa";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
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
            // btnMoi
            // 
            this.btnMoi.AccessibleRole = AccessibleRole.PushButton;
            this.btnMoi.Image = ((Image)(resources.GetObject("btnMoi.Image")));
            this.btnMoi.Location = new Point(212, 474);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new Size(63, 27);
            this.btnMoi.TabIndex = 21;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new EventHandler(this.btnMoi_Click);
            // 
            // frmHocLuc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(667, 509);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.gdvDT);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.lblGhiChu);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmHocLuc";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC HỌC LỰC";
            this.Load += new EventHandler(this.frmChiTiet_Load);
            ((ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
        }

        public frmHocLuc(string strConnection)
        {
            InitializeComponent(); // Required for Windows Form Designer support
            // Every load, lookup, save and delete on this form goes through this one BLL instance.
            objHoclucBLL = new Dm_HoclucBLL(strConnection);
        }
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before the data is bound, because the grid and later lookups
                // refer to them by name.
                CreateConfigGrid();
                // The form opens in browse mode, with read-only inputs and only Mới, Sửa and Xóa
                // enabled.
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
            // The second argument is the column name that later code uses with Columns[...] and
            // with row cells, for example "Hoclucid" in RowEnter and in Refresh_DataGridView.
            gdvDT.AddColumns("TextBox", "Hoclucid", "Mã", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tenhocluc", "Tên học lực", 300, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 350, true, true, "ML", "");
            
            // The note column takes whatever width the two fixed columns leave free.
            gdvDT.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Switches between browse mode (false) and add or edit mode (true). The save and cancel
        /// buttons are enabled exactly when the others are not.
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
            // or the text boxes mid-edit.
            gdvDT.Enabled = !IsAddEdit;
        }

        private void SetReadOnlyControl(bool IsAddEdit)
        {
            txtTen.ReadOnly = !IsAddEdit;
            txtMa.ReadOnly = !IsAddEdit;
            txtGhiChu.ReadOnly = !IsAddEdit;
        }

        /// <summary>
        /// Empties the three inputs. Mới uses it, and so does DisplayEntity when there is no
        /// current ID.
        /// </summary>
        private void SetBlankControl()
        {
            txtTen.Text = "";
            txtMa.Text = "";
            txtGhiChu.Text = "";

        }

        /// <summary>
        /// Replaces dtMain with a fresh list from the BLL and binds it. If the BLL returns null,
        /// the grid keeps its old data source.
        /// </summary>
        private void LoadDataFromDBToGrid()
        {
            try
            {
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();
                dtMain = objHoclucBLL.Load_Items_Into_List("");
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
                // "N" makes Check_ID reject any existing code and makes Lưu append a new row.
                m_fNewEdit = "N";
                SetEnabledControl(true);
                SetBlankControl();
                this.ActiveControl = txtMa;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Duplicate check runs first. For example, adding code "A1" when dtMain already
                // holds "A1" ends in the message below, and nothing is saved.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    objEntity = Create_Entity_From_ControlInput();
                    // If validation fails the form stays in add/edit mode, so the user can correct
                    // the input and save again.
                    if (!objHoclucBLL.CheckValidData(objEntity)) return;//kiem tra du lieu nhap vao
                    // The mode flag is passed on, so the BLL call receives "N" for a new record or
                    // "E" for an edit.
                    objHoclucBLL.Create_Update(objEntity, m_fNewEdit);
                    // Must be set before Refresh_DataGridView, which writes this ID into the grid
                    // row and looks rows up by it.
                    m_sCurrentID = objEntity.Hoclucid;
                    // Runs before m_fNewEdit is cleared because it reads the mode to choose
                    // between appending a row and updating one in place.
                    Refresh_DataGridView();
                    // An empty flag puts the form back into browse mode for Check_ID and
                    // Refresh_DataGridView.
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã học lực đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // Cancelling discards typed text by reloading the selected record from the database.
            // After cancelling an add with no row selected, m_sCurrentID is empty and the inputs
            // are simply blanked.
            m_fNewEdit = "";
            SetEnabledControl(false);
            DisplayEntity(m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            if (m_sCurrentID.Trim() == "") return;
            if (Check_IsChangeAble(m_sCurrentID) == true)
            {
                m_fNewEdit = "E";
                SetEnabledControl(true);
                // SetEnabledControl has just made txtMa writable. Locking it again keeps the key
                // fixed while editing.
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
            // Only rows whose Ischangeable flag reads true in dtMain may be deleted.
            if (Check_IsChangeAble(m_sCurrentID) == true)
            {
                // Choosing No ends the handler before anything is deleted.
                if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No) return;
                try
                {
                    objHoclucBLL.Delete(m_sCurrentID);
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
            else
            {
                MessageBox.Show("Dữ liệu không được xóa", "Thông báo", MessageBoxButtons.OK);
            }

        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            // The form disposes itself straight after closing.
            this.Dispose();
        }

        /// <summary>
        /// Brings dtMain up to date after a save without a database reload. Add mode appends a row
        /// and edit mode overwrites the matching row with the trimmed input.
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
                    DataRow[] arrCurrentDR = dtMain.Select("Hoclucid='" + m_sCurrentID.Replace("'", "''") + "'");
                    // If the edited row is no longer in the table, the grid is left unchanged.
                    if (arrCurrentDR.Length == 0) return;
                    dContent = arrCurrentDR[0];
                }
                dContent["Hoclucid"] = m_sCurrentID;
                dContent["Tenhocluc"] = txtTen.Text.Trim();
                dContent["ghichu"] = txtGhiChu.Text.Trim();
                // Matches the flag saved by Create_Entity_From_ControlInput, so Check_IsChangeAble
                // allows the new or edited row.
                dContent["Ischangeable"] = true;
                
                if (m_fNewEdit == "N") dtMain.Rows.Add(dContent);
                // Marks the patched rows as unchanged. The database write has already been done by
                // Create_Update.
                dtMain.AcceptChanges();
                // Assumes the appended row is the last row of the default view, so the grid moves
                // to it and RowEnter reloads the text boxes.
                if (m_fNewEdit == "N") this.gdvDT.CurrentCell = gdvDT["Hoclucid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        /// <summary>
        /// Builds the entity to save from the text boxes and the current mode. It returns null if
        /// building it throws.
        /// </summary>
        private Dm_Hocluc Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Hocluc objEntiti = new Dm_Hocluc();
                // In edit mode the key always comes from the selected row, not from txtMa, which
                // Sửa makes read-only.
                if (m_fNewEdit == "N") objEntiti.Hoclucid = txtMa.Text.Trim();
                else objEntiti.Hoclucid = m_sCurrentID;
                objEntiti.Tenhocluc = txtTen.Text.Trim();
                objEntiti.Ghichu = txtGhiChu.Text.Trim();

                // Entries saved from this form are always marked changeable, so they can be edited
                // and deleted later.
                objEntiti.Ischangeable = true;
                return objEntiti;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Keeps m_sCurrentID and the text boxes in step with the grid row the user moves to.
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
                // The code cell becomes the current ID that Sửa, Xóa and Hủy act on.
                if (Row != null)
                    m_sCurrentID = Row.Cells["Hoclucid"].Value.ToString();
                else m_sCurrentID = "";
                DisplayEntity(m_sCurrentID);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Fills the inputs from the database rather than from the grid row, so they show the
        /// stored values.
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

                // If this lookup or the assignments below throw, the error is shown and the text
                // boxes keep their earlier values.
                objEntity = objHoclucBLL.SelectOnlyOneEntityByID(strID);
                txtMa.Text = objEntity.Hoclucid;
                txtTen.Text = objEntity.Tenhocluc;
                txtGhiChu.Text = objEntity.Ghichu;
                
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
            }

        }

        /// <summary>
        /// In add mode any existing row with this code is a duplicate. In edit mode a match is
        /// allowed only when it is the row being edited. Any other mode accepts the code.
        /// </summary>
        private bool Check_ID(string Id)
        {
            // Quotes are doubled so the code can sit inside the filter expression. For example, in
            // edit mode with m_sCurrentID "A1" and Id "A1", one row matches and the method returns
            // true.
            DataRow[] arrDr = dtMain.Select("Hoclucid='" + Id.Replace("'", "''") + "'");
            if (m_fNewEdit == "N")
            {
                if (arrDr.Length > 0) return false;
            }
            if (m_fNewEdit == "E")
            {
                if (arrDr.Length > 0)
                {
                    // A match on any other code in edit mode counts as a duplicate.
                    if (m_sCurrentID == Id) return true;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Decides whether Sửa and Xóa may act on a code, using only the flag stored in dtMain.
        /// </summary>
        private bool Check_IsChangeAble(string Id)
        {
            // For example, a row with Ischangeable set to true gives "True" and the code may be
            // changed. A row with false gives "False" and is refused.
            DataRow[] arrDr = dtMain.Select("Hoclucid='" + Id.Replace("'", "''") + "'");
            // A code that is not in the loaded table is treated as not changeable.
            if (arrDr.Length == 0) return false;
            // A bool column reads "True" through ToString. A null or missing flag gives another
            // string and counts as not changeable.
            if ((arrDr[0]["Ischangeable"].ToString()) == "True")
                return true;
            else return false;
        }
    }
}
