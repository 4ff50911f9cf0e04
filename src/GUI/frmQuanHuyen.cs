/*
 * Lists the districts of the province taken from AppVariable, shows the selected row's fields
 * below the grid, and saves edits through Dm_QuanhuyenBLL. The form's state is kept in fields.
 * m_fNewEdit is the mode flag, and strMaTinh and m_sCurrentID are the keys of the current row;
 * RowEnter sets them and saving overwrites them. Sửa or Mới switch the form into editing. Lưu then
 * checks the code against dtMain, writes the entity, patches dtMain in place instead of reloading
 * it, and locks the form again. Hủy reloads the current row from the database.
 */
using System;
using System.Data;
using Common;
using System.Drawing;
using System.Windows.Forms;
using GalnoTix.Entity;
using GalnoTix.BLL;


namespace GalnoTix.GUI
{
    public partial class frmQuanHuyen : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Rows loaded for one province and bound to the grid. Check_ID searches it, and
        /// Refresh_DataGridView edits it directly after each save.
        /// </summary>
        DataTable dtMain;
        Dm_Quanhuyen objEntity;
        Dm_QuanhuyenBLL objBLL;
        /// <summary>
        /// "N" while adding and "E" while editing; any other value, such as the initial space or
        /// the empty string set after save or cancel, means browsing.
        /// </summary>
        string m_fNewEdit = " ";
        /// <summary>
        /// Keys of the selected row, set by gdvDT_RowEnter and read by edit, delete, cancel and
        /// Refresh_DataGridView.
        /// </summary>
        string m_sCurrentID = "";
        string strMaTinh="";
        
        /// <summary>
        /// The province code becomes the filter for every load, and its text box stays read-only
        /// because it is never meant to be typed.
        /// </summary>
        public frmQuanHuyen(string strConnection)
        {
            InitializeComponent();
            objBLL = new Dm_QuanhuyenBLL(strConnection);
            txtMaTinh.Text = AppVariable.g_strMaTinh; 
            lblTenTinh.Text = AppVariable.g_strTenTinh;
            strMaTinh = AppVariable.g_strMaTinh; txtMaTinh.ReadOnly =true;
        }

        /// <summary>
        /// Columns are added before the data is bound, and controls are locked first so the detail
        /// fields are already read-only when binding selects a row.
        /// </summary>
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

        private void CreateConfigGrid()
        {
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;
            gdvDT.AddColumns("TextBox", "Fk_Tinhid", "Mã Tỉnh", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Quanhuyenid", "Mã Huyện", 80, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tenquanhuyen", "Tên Huyện", 330, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "Tenquanhuyen_vt", "Tên viết tắt", 110, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "vungdialyid", "Mã vùng ĐL", 100, true, true, "ML", "");
            // The last column takes whatever width the fixed-width columns leave.
            gdvDT.Columns["vungdialyid"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// While editing, the grid is disabled so the selection cannot change; a row change would
        /// fire RowEnter and overwrite the keys the save depends on.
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
            txtTenVT.ReadOnly = !IsAddEdit;
            txtMaVungDL.ReadOnly = !IsAddEdit;
        }

        private void SetBlankControl()
        {            
            txtMa.Text = "";
            txtTen.Text = "";
            txtTenVT.Text = "";
            txtMaVungDL.Text = "";
        }

        private void LoadDataFromDBToGrid()
        {
            try
            {
                if (dtMain != null) dtMain.Dispose();
                dtMain = new DataTable();

                // Single quotes in the province code are doubled so they stay inside the filter
                // literal, and a null code is treated as empty.
                dtMain = objBLL.Load_Items_Into_List("fk_tinhid='" + (strMaTinh ?? "").Replace("'", "''") + "'");
                // If the BLL returns null, the grid keeps whatever source it had.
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
                // "N" makes Check_ID reject any code already in dtMain and makes
                // Refresh_DataGridView append a row rather than update one.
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
              
                // Check_ID returns false only when the trimmed code duplicates another row under
                // the current mode.
                if (Check_ID(txtMa.Text.Trim()))
                {
                    objEntity = Create_Entity_From_ControlInput(txtMaTinh.Text.Trim(),txtMa.Text.Trim());
                    // When validation fails, the method returns with the mode unchanged so the
                    // user can correct the fields and save again.
                    if (!objBLL.CheckValidData(objEntity)) return;
                    objBLL.Create_Update(objEntity, m_fNewEdit);
                    // The keys are copied from the entity before Refresh_DataGridView writes them
                    // into the table row. When adding they are the typed codes; when editing they
                    // are the unchanged existing keys.
                    strMaTinh = objEntity.Fk_Tinhid;
                    m_sCurrentID = objEntity.Quanhuyenid;                   
                    // This must run before m_fNewEdit is reset, because it reads the mode to
                    // choose between appending and updating.
                    Refresh_DataGridView();
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else {
                    MessageBox.Show("Mã huyện đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
            }
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            // Typed values are discarded by re-reading the current row from the database; after a
            // cancelled add, this is the row that was selected before Mới.
            m_fNewEdit = "";            
            SetEnabledControl(false);
            DisplayEntity(strMaTinh, m_sCurrentID);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            // With no row selected there is nothing to edit.
            if (m_sCurrentID.Trim() == "") return;
            m_fNewEdit = "E";
            SetEnabledControl(true);
            this.ActiveControl = txtMa;
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (m_sCurrentID.Trim() == "") return;
            if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            try
            {                
                // The grid row is removed only after the database delete returns without throwing.
                objBLL.Delete(strMaTinh,m_sCurrentID);
                gdvDT.Rows.Remove(gdvDT.CurrentRow);
                gdvDT.Refresh();
                this.ActiveControl = gdvDT;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoDelete + " : " + ex.ToString());
            }
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Dispose is called after Close.
            this.Close();
            this.Dispose();
        }

        private void Refresh_DataGridView()
        {
            try
            {
                DataRow dr;
                // For example, after adding district "005", m_fNewEdit is "N", so a fresh row is
                // filled and appended; in edit mode the existing row is found and overwritten
                // instead.
                if (m_fNewEdit == "N")
                {
                    dr = dtMain.NewRow();
                }
                else
                {

                    DataRow[] drFind = dtMain.Select("Fk_Tinhid='" + strMaTinh + "'and Quanhuyenid='" + m_sCurrentID + "'");
                    // If the edited row is not in dtMain, the table is left unchanged even though
                    // the database was updated.
                    if (drFind.Length == 0) return;
                    dr = drFind[0];
                }
                dr["Fk_Tinhid"] = strMaTinh;
                dr["Quanhuyenid"] = m_sCurrentID;
                dr["Tenquanhuyen"] = txtTen.Text.Trim();
                dr["Tenquanhuyen_vt"] = txtTenVT.Text.Trim();
                dr["Vungdialyid"] = txtMaVungDL.Text.Trim();
                if (m_fNewEdit == "N") dtMain.Rows.Add(dr);
                // AcceptChanges marks the patched row as unchanged so the table holds no pending
                // edits.
                dtMain.AcceptChanges();
                // Selecting the last row of the default view (where the appended row sits when the
                // view is unsorted) fires RowEnter, which reloads the fields for the new keys.
                if (m_fNewEdit == "N")
                    gdvDT.CurrentCell = gdvDT["Quanhuyenid", dtMain.DefaultView.Count - 1];
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }

        /// <summary>
        /// When building the entity throws, a message is shown and null is returned.
        /// </summary>
        private Dm_Quanhuyen Create_Entity_From_ControlInput(string MaTinh, string MaHuyen)
        {
            try
            {
                Dm_Quanhuyen objEntity = new Dm_Quanhuyen();

                // When adding, the keys come from the text boxes; otherwise they are the keys of
                // the row being edited, so the update targets that row.
                if (m_fNewEdit == "N")
                {
                    objEntity.Fk_Tinhid = txtMaTinh.Text.Trim();
                    objEntity.Quanhuyenid = txtMa.Text.Trim();
                }
                else
                {
                    objEntity.Fk_Tinhid = strMaTinh;
                    objEntity.Quanhuyenid = m_sCurrentID;
                }
                objEntity.Tenquanhuyen = txtTen.Text.Trim();
                objEntity.Tenquanhuyen_Vt = txtTenVT.Text.Trim();
                objEntity.Vungdialyid = txtMaVungDL.Text.Trim();
                
                return objEntity;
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
                // An empty grid clears both keys, so edit and delete return early.
                if (gdvDT.RowCount == 0)
                {
                    strMaTinh = "";
                    m_sCurrentID = "";
                    return;
                }
                DataGridViewRow r = gdvDT.Rows[e.RowIndex];
                if (r != null)
                {                   
                    strMaTinh = r.Cells["Fk_Tinhid"].Value.ToString();
                    m_sCurrentID = r.Cells["Quanhuyenid"].Value.ToString();
                }
                else
                {
                    strMaTinh = ""; m_sCurrentID = "";
                }
                
                DisplayEntity(strMaTinh, m_sCurrentID);
            }
            catch (Exception ex)
            {
                // Errors, including a missing cell value, are shown in a message box and are not
                // thrown to the caller.
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A blank key clears the fields without a database call; otherwise the values are fetched
        /// fresh from the BLL, not from the grid row.
        /// </summary>
        private void DisplayEntity(string MaTinh, string MaHuyen)
        {
            try
            {
                if (MaTinh == "" || MaHuyen == "")
                {
                    SetBlankControl();
                    return;
                }

                objEntity = objBLL.SelectOnlyOneEntityByID(MaTinh, MaHuyen);
               
                txtMaTinh.Text = MaTinh;
                txtMa.Text = MaHuyen;
                txtTen.Text = objEntity.Tenquanhuyen;
                txtTenVT.Text = objEntity.Tenquanhuyen_Vt;
                txtMaVungDL.Text = objEntity.Vungdialyid;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// The search covers only the district code, since dtMain holds one province. When adding,
        /// any match fails. When editing, a match passes only if it is the current row: editing
        /// "001" with Id "001" gives true, but Id "002" when "002" exists gives false. In any other
        /// mode the result is true.
        /// </summary>
        bool Check_ID(string Id)
        {
            DataRow[] dr = dtMain.Select("Quanhuyenid='" + Id + "'");
            if (m_fNewEdit == "N")
            {
                if (dr.Length > 0) return false;
            }
            if (m_fNewEdit == "E")
            {
                if (dr.Length > 0)
                {
                    if (m_sCurrentID == Id) return true;
                    else return false;
                }
            }
            return true;
        }
    }
}
