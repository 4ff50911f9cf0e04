/*
 * Runs a WinForms editor for the records that pair a subject code (FK_MonHocID) with the grade
 * code passed to the constructor (FK_KhoiLopID), showing them in gdvDT and saving them through
 * Dm_MonhockhoilopBLL. The Load handler builds the grid columns, fills the semester combo and
 * loads the rows for that grade. Entering a row stores its key in strID1/strID2 and calls
 * DisplayEntity, which copies the stored entity into the inputs. New, Edit, Save and Cancel switch
 * the mode flag m_fNewEdit between "N", "E" and empty, and SetEnabledControl locks the grid while
 * inputs are editable. A save writes the entity, and for a new row also a zeroed
 * Dm_Sotietchuanmonhoc record, then reloads the grid and reselects the saved subject.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GalnoTix.GUI
{
    public class frmMonHocKhoiLop : Office2007Form
    {
        #region Khai báo biến
        /// <summary>
        /// Edit mode: "N" while adding, "E" while editing, empty after save or cancel. It starts as
        /// a single space, so Check_ID and Refresh_DataGridView treat the start state as neither
        /// add nor edit.
        /// </summary>
        string m_fNewEdit = " ";
        /// <summary>
        /// Rows currently bound to gdvDT; Check_ID searches it for duplicates and
        /// Refresh_DataGridView patches it in place.
        /// </summary>
        DataTable dtMain;
        //các biến khóa chính
        private string strID1 = "";
        /// <summary>
        /// strID1 (the row's FK_MonHocID) and strID2 (the grade) hold the selected key.
        /// gdvDT_RowEnter sets them, btnLuu_Click overwrites them with the saved key, and Edit and
        /// Delete do nothing while either is blank.
        /// </summary>
        private string strID2 = "";
        private DataTable dtKhoiLop = new DataTable();
        private DataTable dtMonHoc = new DataTable();
        /// <summary>
        /// Bound to cbChonHocKy, and the combo's SelectedIndex is used as a row index into this
        /// table, so that lookup relies on the combo listing rows in this table's order.
        /// </summary>
        private DataTable dtHocKy = new DataTable();
        DTutility.BLL.DsqlBLL objDT;
        GalnoTix.Entity.Dm_Monhockhoilop objEntity;
        GalnoTix.BLL.Dm_MonhockhoilopBLL objMonhockhoilopBLL;
        GalnoTix.Entity.Dm_Sotietchuanmonhoc objSotietchuanEntity;
        GalnoTix.BLL.Dm_SotietchuanmonhocBLL objSotietchuanBLL;
        /// <summary>
        /// Grade code fixed for the form's lifetime: "01" to "05" change the isTongKet wording and
        /// the ckbTongKet behaviour, and "09" adds the rules for subjects "25"/"26".
        /// </summary>
        string strKhoiLop = "";
        #endregion
        #region Khởi tạo form
        /// <summary>
        /// Every BLL helper gets the same connection string; strKhoi is stored before Load runs,
        /// because CreateConfigGrid and the queries read strKhoiLop.
        /// </summary>
        public frmMonHocKhoiLop(string strConnection, string strKhoi)
        {
            InitializeComponent();
            objMonhockhoilopBLL = new GalnoTix.BLL.Dm_MonhockhoilopBLL(strConnection);
            objSotietchuanBLL = new GalnoTix.BLL.Dm_SotietchuanmonhocBLL(strConnection);
            objDT = new DTutility.BLL.DsqlBLL(strConnection);
            strKhoiLop = strKhoi;
            txtKhoiLop.Text = strKhoiLop;
        }
        #endregion        
        #region Load form    
        /// <summary>
        /// Order matters: columns must exist before the table is bound, and dtHocKy must be filled
        /// before binding can raise RowEnter, whose DisplayEntity searches it.
        /// </summary>
        private void frmChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                
                CreateConfigGrid();//Cấu hình cho Datagrid 
                SetEnabledControl(false);//vô hiệu các control
                Load_Cobo();
                LoadDataFromDBToGrid(strKhoiLop);//Đưa dữ liệu vào grid
                lbThongBaoThem.Text = "";
                // The options panel holding ckbTongKet is shown only by New and Edit, and hidden
                // again after Save or Cancel.
                btChonTongKet.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region LoadDataToCombo
        private void Load_Cobo()
        {
            try
            {
                // The shared semester table is bound directly, with "ma" as the value and "ten" as
                // the display text.
                dtHocKy = CommonTable.dt_DM_HocKy;
                cbChonHocKy.DataSource = dtHocKy;
                cbChonHocKy.DisplayMember = "ten";
                cbChonHocKy.ValueMember = "ma";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
        }
        #endregion
        #region Xây dựng Datagrid
        /// <summary>
        /// The code later looks columns up by the names passed second here ("FK_MonHocID",
        /// "TenHocKy"), so those names must stay in step with the rest of the form.
        /// </summary>
        void CreateConfigGrid()
        {            
            gdvDT.ModeColorRow = 1;
            gdvDT.SetColorRow(System.Drawing.Color.AliceBlue);
           
            gdvDT.RowTemplate.Height = 25;
            //
            gdvDT.AddColumns("TextBox", "FK_MonHocID", "Mã môn", 80, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "TenMonHoc", "Tên môn", 200, true, true, "ML", "");
            

            gdvDT.AddColumns("CheckBox", "CachChoDiem", "Tính điểm", 80, true, true, "MC", "");
            // Grades "01" to "05" label isTongKet "Xét học lực", which matches the ckbTongKet text
            // set in ckbTinhDiem_CheckedChanged; every other grade uses "Tổng kết".
            if (strKhoiLop == "01" || strKhoiLop == "02" || strKhoiLop == "03" || strKhoiLop == "04" || strKhoiLop == "05")
            {
                gdvDT.AddColumns("CheckBox", "isTongKet", "Xét học lực", 80, true, true, "MC", "");    
            }
            else
            {
                gdvDT.AddColumns("CheckBox", "isTongKet", "Tổng kết", 80, true, true, "MC", "");                
            }
            
            gdvDT.AddColumns("TextBox", "TenHocKy", "Học kỳ học", 80, true, true, "MC", "");

            gdvDT.Columns["TenHocKy"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion
        #region Set Enable cho control
        /// <summary>
        /// true enters add/edit mode: Save and Cancel on, New/Delete/Edit off, inputs writable, and
        /// the grid disabled so RowEnter cannot change the key being edited. false reverses all of
        /// it.
        /// </summary>
        void SetEnabledControl(bool IsAddEdit)
        {
            btnLuu.Enabled = IsAddEdit;
            btnBoQua.Enabled = IsAddEdit;
            btnMoi.Enabled = !IsAddEdit;
            btnXoa.Enabled = !IsAddEdit;
            btnSua.Enabled = !IsAddEdit;
            SetReadOnlyControl(IsAddEdit);
            gdvDT.Enabled = !IsAddEdit;
        }
        /// <summary>
        /// ckbDKyTheoLop is hidden in the designer, but it is still enabled here and its value is
        /// saved as Islophochocsinh.
        /// </summary>
        void SetReadOnlyControl(bool IsAddEdit)
        {
            txtMa.ReadOnly = !IsAddEdit;
            txtTen.ReadOnly = !IsAddEdit;
            cbChonHocKy.Enabled = IsAddEdit;
            ckbDKyTheoLop.Enabled = IsAddEdit;
            ckbTinhDiem.Enabled = IsAddEdit;
        }

        /// <summary>
        /// Leaves the semester combo and ckbTongKet as they were. If ckbTinhDiem was unchecked,
        /// checking it raises ckbTinhDiem_CheckedChanged.
        /// </summary>
        void SetBlankControl()
        {
            lbThongBaoThem.Text = "";
            txtMa.Text = "";
            txtTen.Text = "";
            ckbDKyTheoLop.Checked = true;
            ckbTinhDiem.Checked = true;
        }
        #endregion
        #region LoadData to Datatable
        /// <summary>
        /// Replaces dtMain with the rows returned for the given grade and rebinds the grid; when
        /// the call returns null, the grid keeps its previous DataSource.
        /// </summary>
        void LoadDataFromDBToGrid(string KhoiID)
        {
            try
            {
                if (dtMain != null && dtMain.Rows.Count > 0)
                    dtMain.Dispose();
                dtMain = new DataTable();

                dtMain = objMonhockhoilopBLL.Load_Items_Into_List(KhoiID);
                if (dtMain != null)
                    gdvDT.DataSource = dtMain;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Sự kiện của Button      
        /// <summary>
        /// Enters add mode with empty inputs and focus on the code box, and ckbTongKet starts
        /// checked.
        /// </summary>
        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                m_fNewEdit = "N";
                SetEnabledControl(true);//bật control
                SetBlankControl();//làm trống các control
                this.ActiveControl = txtMa;
                btChonTongKet.Visible = true;
                ckbTongKet.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs the duplicate check, builds the entity, validates and writes it.
        /// Refresh_DataGridView patches dtMain while m_fNewEdit is still set, then a full reload
        /// follows, and the saved subject's row is made current.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // Check_ID reads m_fNewEdit, so it must run before the mode is reset; false means
                // the key already exists in dtMain.
                if (Check_ID(txtMa.Text.Trim(), strKhoiLop))
                {
                    objEntity = new GalnoTix.Entity.Dm_Monhockhoilop();
                    // The built entity replaces the empty one; in edit mode its key comes from
                    // strID1/strID2, not from the textboxes.
                    objEntity = Create_Entity_From_ControlInput(); //Tạo entity từ các control nhập liệu
                    
                    if (!objMonhockhoilopBLL.CheckValidData(objEntity))
                        return;

                    // For grade "09", subjects "25" and "26" are refused when the selected
                    // semester value is "03", whether adding or editing.
                    if (strKhoiLop == "09")
                    {
                        if ((m_fNewEdit == "N" || m_fNewEdit == "E") && (txtMa.Text.Trim() == "25" || txtMa.Text.Trim() == "26") && cbChonHocKy.SelectedValue.ToString() == "03")
                        {
                            MessageBox.Show("Môn học chỉ được đăng ký trong một học kỳ...");
                            return;
                        }
                    }

                    objMonhockhoilopBLL.Create_Update(objEntity, m_fNewEdit);//Gọi hàm Cập nhật dữ liệu vào CSDL

                    //luôn luôn thêm mới
                    if (m_fNewEdit == "N")
                    {
                        // Only new rows also create a Dm_Sotietchuanmonhoc record, with its three
                        // counts set to 0.
                        objSotietchuanEntity = new GalnoTix.Entity.Dm_Sotietchuanmonhoc();
                        objSotietchuanEntity = Create_Entity_From_ControlInput_SoTietChuan();
                        objSotietchuanBLL.Create_Update(objSotietchuanEntity, m_fNewEdit);
                    }

                    // The saved key is copied before the reload so that the matching row can be
                    // found again and strID1/strID2 point at the saved record.
                    String strMon = objEntity.Fk_Monhocid;
                    strID1 = objEntity.Fk_Monhocid;
                    strID2 = objEntity.Fk_Khoilopid;
                    // Must run before m_fNewEdit is cleared, because the flag decides whether a
                    // row is added or updated.
                    Refresh_DataGridView();
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    this.ActiveControl = gdvDT;
                    gdvDT.Refresh();//cho Datagridview refresh lại
                    // The reload uses the saved grade and replaces dtMain, so the rows patched
                    // above give way to fresh data.
                    LoadDataFromDBToGrid(strID2);
                    // Every row whose FK_MonHocID equals the saved code becomes current in turn;
                    // the loop does not stop, so the last match wins.
                    for (int i = 0; i < gdvDT.Rows.Count; i++)
                    {
                        if (strMon == gdvDT.Rows[i].Cells["FK_MonHocID"].Value.ToString())
                        {
                            gdvDT.CurrentCell = gdvDT["FK_MonHocID", i];
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Mã môn học đã tồn tại, Nhập mã khác", "Thông báo", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            finally
            {

                // Runs on every exit, including the early returns after validation.
                btChonTongKet.Visible = false;
            }
        }

        /// <summary>
        /// Leaves add/edit mode and redisplays the last selected key, which discards typed values;
        /// with a blank key DisplayEntity clears the inputs instead.
        /// </summary>
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            m_fNewEdit = "";
            SetEnabledControl(false);
            DisplayEntity(strID1, strID2);
            this.ActiveControl = gdvDT;
            gdvDT.Refresh();
            btChonTongKet.Visible = false;
        }

        /// <summary>
        /// Code and name stay read-only, so only the semester and flags can change and the key that
        /// Create_Entity_From_ControlInput uses stays fixed.
        /// </summary>
        private void btnSua_Click(object sender, EventArgs e)
        {
            if (strID1.Trim() == "" || strID2.Trim() == "")
                return;
            m_fNewEdit = "E";
            SetEnabledControl(true);
            txtMa.ReadOnly=true;
            txtTen.ReadOnly = true;
            btChonTongKet.Visible = true;
        }

        /// <summary>
        /// After a Yes/No prompt, deletes the Dm_Monhockhoilop and Dm_Sotietchuanmonhoc records for
        /// the selected key, then removes the current grid row without a reload.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (strID1.Trim() == "" || strID2.Trim() == "") return;
            if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
            {                
                return;
            }
            else
            {
                try
                {
                    // These are two separate calls: if the second throws, the first has already
                    // run and the grid row stays.
                    objMonhockhoilopBLL.Delete(strID1, strID2);
                    objSotietchuanBLL.Delete(strID1, strID2);
                    gdvDT.Rows.Remove(gdvDT.CurrentRow);
                    gdvDT.Refresh();
                    this.ActiveControl = gdvDT;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        #endregion
        #region Method

        /// <summary>
        /// Writes the inputs into dtMain in memory: a new DataRow in mode "N", otherwise the row
        /// matching strID1/strID2, with a silent return when none matches. AcceptChanges leaves no
        /// pending edits.
        /// </summary>
        void Refresh_DataGridView()
        {
            try
            {
                DataRow r;
                if (m_fNewEdit == "N")//Edit=false -> add mới
                    r = dtMain.NewRow();//tạo ra dòng mới
                else
                {
                    //tìm xem id nằm ở dòng nào trong datagridview
                    DataRow[] dr = dtMain.Select("FK_MonHocID='" + strID1 + "' AND FK_KhoiLopID= '" + strID2 + "'");
                    if (dr.Length == 0) return;
                    r = dr[0];
                }
                r["FK_MonHocID"] = strID1;
                r["FK_KhoiLopID"] = strID2;
                r["CachChoDiem"] = ckbTinhDiem.Checked;
                // TenHocKy receives the semester code ("ma") at the combo's index, not its display
                // text.
                r["TenHocKy"] = dtHocKy.Rows[cbChonHocKy.SelectedIndex]["ma"].ToString();
                r["isLopHocHocSinh"] = ckbDKyTheoLop.Checked;
                r["Istongket"] = ckbTongKet.Checked;
                
                if (m_fNewEdit == "N")
                    dtMain.Rows.Add(r);

                dtMain.AcceptChanges();
            
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        //Tạo entity từ các control nhập liệu
        GalnoTix.Entity.Dm_Monhockhoilop Create_Entity_From_ControlInput()
        {
            try
            {
                // The local shadows the objEntity field, so the field stays untouched until the
                // caller assigns the result.
                GalnoTix.Entity.Dm_Monhockhoilop objEntity = new GalnoTix.Entity.Dm_Monhockhoilop();
                // Adding takes the key from the code box and the form's grade; editing takes it
                // from the selected row.
                if (m_fNewEdit == "N")
                {
                    objEntity.Fk_Monhocid = txtMa.Text.Trim();
                    objEntity.Fk_Khoilopid = strKhoiLop;
                }
                else
                {
                    objEntity.Fk_Monhocid = strID1;
                    objEntity.Fk_Khoilopid = strID2;

                }
                
                objEntity.Cachchodiem = ckbTinhDiem.Checked;
                // SelectedIndex is used as the row index; if the index is -1 this throws, and the
                // catch returns null.
                objEntity.Hockyhoc = dtHocKy.Rows[cbChonHocKy.SelectedIndex]["ma"].ToString();
                objEntity.Islophochocsinh = ckbDKyTheoLop.Checked;
                // Every entity built here is marked Ischangeable.
                objEntity.Ischangeable = true;
                objEntity.Istongket = ckbTongKet.Checked;
                return objEntity;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Builds the companion record keyed by the typed code and the trimmed grade, with
        /// Sotuanhoc, Sotietchuan and Sotietchuannangcao all 0.
        /// </summary>
        GalnoTix.Entity.Dm_Sotietchuanmonhoc Create_Entity_From_ControlInput_SoTietChuan()
        {
            try
            {
                GalnoTix.Entity.Dm_Sotietchuanmonhoc objEntity = new GalnoTix.Entity.Dm_Sotietchuanmonhoc();

                objEntity.Fk_Monhocid = txtMa.Text.Trim();
                objEntity.Fk_Khoilopid = strKhoiLop.Trim();
                objEntity.Sotuanhoc = 0;
                objEntity.Sotietchuan = 0;
                objEntity.Sotietchuannangcao = 0;

                return objEntity;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return null;
            }
        }

        #endregion
        #region Sự kiện của Datagrid
        /// <summary>
        /// Records the entered row's subject code, paired with the form's grade, and loads the full
        /// entity into the inputs; an empty grid clears the key.
        /// </summary>
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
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
                    // The grade comes from strKhoiLop rather than the row; the grid is loaded with
                    // that grade's code.
                    strID2 = strKhoiLop;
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
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The parameters shadow the fields of the same names. The subject name comes from
        /// CommonTable.dt_DM_MonHoc; the semester is matched by code in dtHocKy, and the combo is
        /// left unchanged when no code matches.
        /// </summary>
        void DisplayEntity(string strID1, string strID2)
        {
            try
            {
                if (strID1 == "" || strID2 == "")
                {
                    SetBlankControl();
                    return;
                }
                // The result goes into the objEntity field, which btnLuu_Click later replaces.
                objEntity = objMonhockhoilopBLL.SelectOnlyOneEntityByID(strID1, strID2);
                //------Get data from entity to show on the control (validating here if you need)-----------                
                txtMa.Text = objEntity.Fk_Monhocid;
                lbThongBaoThem.Text = "";
                // This is the same grade "09" notice as in txtMonHoc_Leave, shown in red by
                // lbThongBaoThem.
                if (strKhoiLop == "09")
                {
                    if (txtMa.Text.Trim() == "25" || txtMa.Text.Trim() == "26")
                    {
                        lbThongBaoThem.Text = "Môn học này không đăng ký học cả năm";
                    }
                }
                ckbTinhDiem.Checked = objEntity.Cachchodiem;
                ckbDKyTheoLop.Checked = objEntity.Islophochocsinh;

                dtMonHoc = CommonTable.dt_DM_MonHoc;
                // The scan does not stop at a match, so the last matching row sets the name; with
                // no match, the previous name stays.
                for (int i = 0; i < dtMonHoc.Rows.Count; i++)
                    if (dtMonHoc.Rows[i]["ma"].ToString() == objEntity.Fk_Monhocid)
                        txtTen.Text = dtMonHoc.Rows[i]["ten"].ToString();

                for (int j = 0; j < dtHocKy.Rows.Count; j++)
                {
                    if (dtHocKy.Rows[j]["ma"].ToString() == objEntity.Hockyhoc)
                    {
                        cbChonHocKy.SelectedIndex = j;
                        break;
                    }
                }

                ckbTongKet.Checked = objEntity.Istongket;          
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// Returns false when the key would duplicate a row in dtMain. In mode "N" any match fails;
        /// in mode "E" a match passes only if it is the selected key itself; other modes return
        /// true. Example: editing "07"/"06" finds its own row and passes, while adding "07" to
        /// grade "06" again fails.
        /// </summary>
        bool Check_ID(string Id1, string Id2)
        {
            // Quotes in the subject code are doubled for DataTable filter syntax; the grade is
            // inserted as is.
            DataRow[] dr = dtMain.Select("FK_MonHocID='" + Id1.Replace("'", "''") + "' AND FK_KhoiLopID= '" + Id2 + "'", "FK_MonHocID");            
            if (m_fNewEdit == "N")
            {
                if (dr.Length > 0) return false;
            }
            if (m_fNewEdit == "E")
            {
                if (dr.Length > 0)
                {
                    if (strID1 == Id1 && strID2 == Id2)
                        return true;
                    else
                        return false;                        
                }
            }
            return true;
        }

        /// <summary>
        /// Looks the typed code up in DM_vwMonHoc: a match fills the name. Otherwise a FrmGetValue
        /// picker writes a code into txtMa and a name into a throwaway TextBox, and that name is
        /// copied into txtTen. With focus on Exit or Cancel, nothing is done.
        /// </summary>
        private void txtMonHoc_Leave(object sender, EventArgs e)
        {
            try
            {
                if (btnThoat.Focused || btnBoQua.Focused)
                {
                    return;
                }
                DataTable dt = new DataTable();
                dt = objDT.Load_DT_to_DMselect("DM_vwMonHoc", "");

                DataRow[] r = dt.Select("ma = '" + txtMa.Text.Trim().Replace("'", "''") + "'");
                if (r.Length < 1)
                {
                    TextBox txt = new TextBox();
                    // The picker is filtered to the form's grade through this constraint.
                    string Constraint = "FK_KhoiLopID ='" + strKhoiLop + "'";                    
                    DTutility.FrmGetValue frmGV = new DTutility.FrmGetValue(txtMa, txt, AppVariable.g_strConnection_GalnoTix, "DM_MonHoc", "DM_MonHocKhoiLop", "MonHocID", "FK_MonHocID", "TenMonHoc", "", Constraint);
                    frmGV._Col1Header = "Mã môn học";
                    frmGV._Col2Header = "Tên môn học";
                    frmGV.ShowDialog();
                    txtTen.Text = txt.Text;

                    lbThongBaoThem.Text = "";
                    if (strKhoiLop == "09")
                    {
                        if (txtMa.Text.Trim() == "25" || txtMa.Text.Trim() == "26")
                        {
                            lbThongBaoThem.Text = "Môn học này không đăng ký học cả năm";
                        }
                    }
                }
                else
                {
                    txtTen.Text = r[0]["ten"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// For grades "01" to "05", the options stay enabled and the checkbox is relabelled
        /// whatever ckbTinhDiem holds. For other grades, ckbTongKet follows ckbTinhDiem, and
        /// unchecking it also disables the options panel.
        /// </summary>
        private void ckbTinhDiem_CheckedChanged(object sender, EventArgs e)
        {
            if (strKhoiLop == "01" || strKhoiLop == "02" || strKhoiLop == "03" || strKhoiLop == "04" || strKhoiLop == "05")
            {
                btChonTongKet.Enabled = true;
                ckbTongKet.Enabled = true;
                ckbTongKet.Text = "Xét học lực";   
            }
            else
            {
                if (ckbTinhDiem.Checked == false)
                {
                    btChonTongKet.Enabled = false;
                    ckbTongKet.Checked = false;
                }
                else
                {
                    btChonTongKet.Enabled = true;
                    ckbTongKet.Checked = true;
                }
            }
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private DevComponents.DotNetBar.LabelX lblMonHoc;
        /// <summary>
        /// Columns come from CreateConfigGrid rather than from the designer.
        /// </summary>
        private BaseControlLib.gdvGridView gdvDT;
        private DevComponents.DotNetBar.ButtonX btnLuu;
        private DevComponents.DotNetBar.ButtonX btnBoQua;
        private DevComponents.DotNetBar.ButtonX btnXoa;
        private DevComponents.DotNetBar.ButtonX btnThoat;
        private DevComponents.DotNetBar.ButtonX btnMoi;
        private DevComponents.DotNetBar.LabelX lblKhoiLop;
        private DevComponents.DotNetBar.LabelX lblTenMon;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTen;
        private System.Windows.Forms.CheckBox ckbTinhDiem;
        private DevComponents.DotNetBar.LabelX lblHoKyHoc;
        private System.Windows.Forms.CheckBox ckbDKyTheoLop;
        private DevComponents.DotNetBar.ButtonX btnSua;
        private System.Windows.Forms.ComboBox cbChonHocKy;
        private System.Windows.Forms.Label lbThongBaoThem;
        /// <summary>
        /// Collapsible ExpandablePanel that contains ckbTongKet; the form toggles its Visible and
        /// Enabled.
        /// </summary>
        private DevComponents.DotNetBar.ExpandablePanel btChonTongKet;
        private System.Windows.Forms.CheckBox ckbTongKet;
        private DevComponents.DotNetBar.Controls.TextBoxX txtKhoiLop;

        /// <summary>
        /// Disposes the designer container when called with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires txtMa.Leave, gdvDT.RowEnter, the button clicks, ckbTinhDiem.CheckedChanged and
        /// Load; txtMa accepts at most 2 characters, and ckbDKyTheoLop starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonHocKhoiLop));
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMonHoc = new DevComponents.DotNetBar.LabelX();
            this.gdvDT = new BaseControlLib.gdvGridView();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            this.lblKhoiLop = new DevComponents.DotNetBar.LabelX();
            this.lblTenMon = new DevComponents.DotNetBar.LabelX();
            this.txtTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ckbTinhDiem = new System.Windows.Forms.CheckBox();
            this.lblHoKyHoc = new DevComponents.DotNetBar.LabelX();
            this.ckbDKyTheoLop = new System.Windows.Forms.CheckBox();
            this.btnSua = new DevComponents.DotNetBar.ButtonX();
            this.cbChonHocKy = new System.Windows.Forms.ComboBox();
            this.lbThongBaoThem = new System.Windows.Forms.Label();
            this.btChonTongKet = new DevComponents.DotNetBar.ExpandablePanel();
            this.ckbTongKet = new System.Windows.Forms.CheckBox();
            this.txtKhoiLop = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.btChonTongKet.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMa.Location = new System.Drawing.Point(136, 38);
            this.txtMa.MaxLength = 2;
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(139, 20);
            this.txtMa.TabIndex = 2;
            this.txtMa.Leave += new System.EventHandler(this.txtMonHoc_Leave);
            // 
            // lblMonHoc
            // 
            this.lblMonHoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonHoc.Location = new System.Drawing.Point(54, 37);
            this.lblMonHoc.Name = "lblMonHoc";
            this.lblMonHoc.Size = new System.Drawing.Size(64, 23);
            this.lblMonHoc.TabIndex = 1;
            this.lblMonHoc.Text = "Mã môn";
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
            this.gdvDT.Location = new System.Drawing.Point(0, 126);
            this.gdvDT.ModeColorRow = -1;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(667, 338);
            this.gdvDT.TabIndex = 7;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(288, 476);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(63, 27);
            this.btnLuu.TabIndex = 9;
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
            this.btnBoQua.TabIndex = 10;
            this.btnBoQua.Text = "&Hủy";
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXoa.Image = ((System.Drawing.Image)(resources.GetObject("btnXoa.Image")));
            this.btnXoa.Location = new System.Drawing.Point(492, 476);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(63, 27);
            this.btnXoa.TabIndex = 12;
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
            this.btnThoat.TabIndex = 14;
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
            this.btnMoi.TabIndex = 8;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // lblKhoiLop
            // 
            this.lblKhoiLop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblKhoiLop.Location = new System.Drawing.Point(54, 11);
            this.lblKhoiLop.Name = "lblKhoiLop";
            this.lblKhoiLop.Size = new System.Drawing.Size(62, 23);
            this.lblKhoiLop.TabIndex = 18;
            this.lblKhoiLop.Text = "Khối lớp";
            // 
            // lblTenMon
            // 
            this.lblTenMon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenMon.Location = new System.Drawing.Point(54, 63);
            this.lblTenMon.Name = "lblTenMon";
            this.lblTenMon.Size = new System.Drawing.Size(64, 23);
            this.lblTenMon.TabIndex = 23;
            this.lblTenMon.Text = "Tên môn";
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTen.Location = new System.Drawing.Point(136, 64);
            this.txtTen.MaxLength = 40;
            this.txtTen.Name = "txtTen";
            this.txtTen.ReadOnly = true;
            this.txtTen.Size = new System.Drawing.Size(395, 20);
            this.txtTen.TabIndex = 3;
            // 
            // ckbTinhDiem
            // 
            this.ckbTinhDiem.AccessibleDescription = "";
            this.ckbTinhDiem.AccessibleName = "";
            this.ckbTinhDiem.AutoSize = true;
            this.ckbTinhDiem.Location = new System.Drawing.Point(321, 92);
            this.ckbTinhDiem.Name = "ckbTinhDiem";
            this.ckbTinhDiem.Size = new System.Drawing.Size(75, 17);
            this.ckbTinhDiem.TabIndex = 5;
            this.ckbTinhDiem.Tag = "";
            this.ckbTinhDiem.Text = "Tính điểm";
            this.ckbTinhDiem.UseVisualStyleBackColor = true;
            this.ckbTinhDiem.CheckedChanged += new System.EventHandler(this.ckbTinhDiem_CheckedChanged);
            // 
            // lblHoKyHoc
            // 
            this.lblHoKyHoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblHoKyHoc.Location = new System.Drawing.Point(54, 89);
            this.lblHoKyHoc.Name = "lblHoKyHoc";
            this.lblHoKyHoc.Size = new System.Drawing.Size(76, 23);
            this.lblHoKyHoc.TabIndex = 26;
            this.lblHoKyHoc.Text = "Học kỳ học";
            // 
            // ckbDKyTheoLop
            // 
            this.ckbDKyTheoLop.AutoSize = true;
            this.ckbDKyTheoLop.Location = new System.Drawing.Point(435, 92);
            this.ckbDKyTheoLop.Name = "ckbDKyTheoLop";
            this.ckbDKyTheoLop.Size = new System.Drawing.Size(107, 17);
            this.ckbDKyTheoLop.TabIndex = 6;
            this.ckbDKyTheoLop.Text = "Đăng ký theo lớp";
            this.ckbDKyTheoLop.UseVisualStyleBackColor = true;
            this.ckbDKyTheoLop.Visible = false;
            // 
            // btnSua
            // 
            this.btnSua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSua.Image = ((System.Drawing.Image)(resources.GetObject("btnSua.Image")));
            this.btnSua.Location = new System.Drawing.Point(424, 476);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(63, 27);
            this.btnSua.TabIndex = 11;
            this.btnSua.Text = "&Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // cbChonHocKy
            // 
            this.cbChonHocKy.FormattingEnabled = true;
            this.cbChonHocKy.Location = new System.Drawing.Point(136, 90);
            this.cbChonHocKy.Name = "cbChonHocKy";
            this.cbChonHocKy.Size = new System.Drawing.Size(139, 21);
            this.cbChonHocKy.TabIndex = 4;
            // 
            // lbThongBaoThem
            // 
            this.lbThongBaoThem.AutoSize = true;
            this.lbThongBaoThem.ForeColor = System.Drawing.Color.Red;
            this.lbThongBaoThem.Location = new System.Drawing.Point(300, 42);
            this.lbThongBaoThem.Name = "lbThongBaoThem";
            this.lbThongBaoThem.Size = new System.Drawing.Size(67, 13);
            this.lbThongBaoThem.TabIndex = 30;
            this.lbThongBaoThem.Text = "lblThongBao";
            // 
            // btChonTongKet
            // 
            this.btChonTongKet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btChonTongKet.CanvasColor = System.Drawing.SystemColors.Control;
            this.btChonTongKet.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.TopToBottom;
            this.btChonTongKet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btChonTongKet.Controls.Add(this.ckbTongKet);
            this.btChonTongKet.Expanded = false;
            this.btChonTongKet.ExpandedBounds = new System.Drawing.Rectangle(0, 464, 116, 53);
            this.btChonTongKet.Location = new System.Drawing.Point(0, 491);
            this.btChonTongKet.Name = "btChonTongKet";
            this.btChonTongKet.Size = new System.Drawing.Size(116, 26);
            this.btChonTongKet.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.btChonTongKet.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.btChonTongKet.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.btChonTongKet.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.btChonTongKet.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.btChonTongKet.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.btChonTongKet.Style.GradientAngle = 90;
            this.btChonTongKet.TabIndex = 13;
            this.btChonTongKet.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.btChonTongKet.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.btChonTongKet.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.btChonTongKet.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.btChonTongKet.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.btChonTongKet.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.btChonTongKet.TitleStyle.GradientAngle = 90;
            this.btChonTongKet.TitleText = "Tùy chọn";
            // 
            // ckbTongKet
            // 
            this.ckbTongKet.AutoSize = true;
            this.ckbTongKet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTongKet.ForeColor = System.Drawing.Color.DarkGreen;
            this.ckbTongKet.Location = new System.Drawing.Point(3, 31);
            this.ckbTongKet.Name = "ckbTongKet";
            this.ckbTongKet.Size = new System.Drawing.Size(104, 19);
            this.ckbTongKet.TabIndex = 115;
            this.ckbTongKet.Text = "Tổng kết điểm";
            this.ckbTongKet.UseVisualStyleBackColor = true;
            // 
            // txtKhoiLop
            // 
            this.txtKhoiLop.Border.Class = "TextBoxBorder";
            this.txtKhoiLop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtKhoiLop.Location = new System.Drawing.Point(136, 12);
            this.txtKhoiLop.MaxLength = 2;
            this.txtKhoiLop.Name = "txtKhoiLop";
            this.txtKhoiLop.ReadOnly = true;
            this.txtKhoiLop.Size = new System.Drawing.Size(139, 20);
            this.txtKhoiLop.TabIndex = 31;
            // 
            // frmMonHocKhoiLop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(667, 516);
            this.Controls.Add(this.txtKhoiLop);
            this.Controls.Add(this.btChonTongKet);
            this.Controls.Add(this.lbThongBaoThem);
            this.Controls.Add(this.cbChonHocKy);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.ckbDKyTheoLop);
            this.Controls.Add(this.lblHoKyHoc);
            this.Controls.Add(this.ckbTinhDiem);
            this.Controls.Add(this.lblTenMon);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblKhoiLop);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.gdvDT);
            this.Controls.Add(this.lblMonHoc);
            this.Controls.Add(this.txtMa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMonHocKhoiLop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DANH MỤC MÔN HỌC-KHỐI LỚP";
            this.Load += new System.EventHandler(this.frmChiTiet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.btChonTongKet.ResumeLayout(false);
            this.btChonTongKet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
