using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalnoTix.BLL;
using GalnoTix.Entity;
using Common;


namespace GalnoTix.GUI
{
    public class frmChiTietDanToc : DevComponents.DotNetBar.Office2007Form
    {
        public frmChiTietDanToc(string strConnection, string strdtid)
        {
            InitializeComponent();
            objDm_ChiTietDantocBLL = new Dm_ChitietdantocBLL(strConnection);
            strdantocid = strdtid;
        }
        #region private members
        private DataTable dtMain;
        private DataTable dtchitiet;
        private string chitietdtid = "";
        private Dm_ChitietdantocBLL objDm_ChiTietDantocBLL;
        private Dm_Chitietdantoc objEntity;
        private DevComponents.DotNetBar.ButtonX btnLuu;
        private DevComponents.DotNetBar.ButtonX btnBoQua;
        private DevComponents.DotNetBar.ButtonX btnXoa;
        private DevComponents.DotNetBar.ButtonX btnThoat;
        private DevComponents.DotNetBar.ButtonX btnSua;
        private DevComponents.DotNetBar.ButtonX btnMoi;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtmadtid;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMa;
        private BaseControlLib.gdvGridView gdvDT;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhiChu;
        private DevComponents.DotNetBar.LabelX labelX5;
        private string strdantocid="";
        private string m_fNewEdit = " ";
        private string strID1 = "";
        private string strID2 = "";
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region private functions
        private void frmChiTietDanToc_Load(object sender, EventArgs e)
        {
            try
            {
                CreateConfigGrid();
                SetEnabledControl(false);
                LoadDataFromDBToGrid(strdantocid);
            }
            catch (Exception ex)
            { Common.Messages.ShowDialog("Lỗi :" + ex.ToString()); }
        }
        private void CreateConfigGrid()
        {
            //Hàm cấu hình gridview để hiển thi danh sách DAn toc
            gdvDT.ModeColorRow = BaseControlLib.EModeColorRow.AlternatingRows;
            gdvDT.SetColorRow(System.Drawing.Color.AliceBlue);
            gdvDT.RowTemplate.Height = 25;
            gdvDT.AddColumns("TextBox", "FK_DanTocID", "Mã nhóm DT", 100, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "ChiTietDanTocID", "Mã DT", 100, true, true, "MC", "");
            gdvDT.AddColumns("TextBox", "TenChiTietDanToc", "Tên DT", 300, true, true, "ML", "");
            gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 300, true, true, "ML", "");
            gdvDT.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void SetEnabledControl(bool IsAddEdit)
        {
            //Set trạng thái enable và Disable của các control
            btnLuu.Enabled   = IsAddEdit;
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
            txtmadtid.ReadOnly = !IsAddEdit;
            txtGhiChu.ReadOnly = !IsAddEdit;
        }
        private void SetBlankControl()
        {
            //Ghi rỗng dữ liệu ô textbox
            txtTen.Text = "";
            txtMa.Text = TaoMaTuDong(strdantocid);
            txtmadtid.Text = strdantocid;
            txtGhiChu.Text = "";
        }
        private void LoadDataFromDBToGrid(string strmadt)
        {
            try
            {
                if (dtMain != null)
                    dtMain.Dispose();

                dtMain = new DataTable();
                dtMain = objDm_ChiTietDantocBLL.Load_Items_Into_List(" fk_dantocid='" + (strmadt ?? "").Replace("'", "''") + "'");

                if (dtMain != null)
                    gdvDT.DataSource = dtMain;

            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }
        #endregion

        #region evens for control
        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btnMoi_Click(object sender, EventArgs e)
        {
            try
            {
                m_fNewEdit = "N";
                SetEnabledControl(true);
                SetBlankControl();
                txtMa.ReadOnly = true;
                txtmadtid.ReadOnly = true;
                ActiveControl = txtTen;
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
                if (Check_ID(txtMa.Text.Trim(), txtmadtid.Text.Trim()))
                {
                    objEntity = Create_Entity_From_ControlInput();           // tạo object enetity từ control trên form
                    if (!objDm_ChiTietDantocBLL.CheckValidData(objEntity)) return;
                    objDm_ChiTietDantocBLL.Create_Update(objEntity, m_fNewEdit); // Thực hiện cập nhật hoặc thêm mới dữ liệu             
                    strID1 = objEntity.Chitietdantocid;
                    strID2 = objEntity.Fk_Dantocid;
                    Refresh_DataGridView();                                  // show dữ liệu vừa cập nhật/ thêm mới lên gridview
                    m_fNewEdit = "";
                    SetEnabledControl(false);
                    ActiveControl = gdvDT;
                    gdvDT.Refresh();
                }
                else
                {
                    MessageBox.Show("Mã dân tộc đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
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
            DisplayEntity(strID1, strID2);
            ActiveControl = gdvDT;
            gdvDT.Refresh();
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            if (strID1.Trim() == "") return;
            if (Check_IsChangeAble(strID1))
            {
                m_fNewEdit = "E";
                SetEnabledControl(true);
                txtMa.ReadOnly = true;
                txtmadtid.ReadOnly = true;
                ActiveControl = txtTen;
            }
            else
            {
                MessageBox.Show("Dữ liệu không được sửa đổi", "Thông báo", MessageBoxButtons.OK);
            }

        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (strID1.Trim() == "" || strID2.Trim() == "") return;

            if (Check_IsChangeAble(strID1))
            {
                if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No) return;
                try
                {
                    objDm_ChiTietDantocBLL.Delete(strID1, strID2);
                    gdvDT.Rows.Remove(gdvDT.CurrentRow);
                    gdvDT.Refresh();
                    ActiveControl = gdvDT;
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
        #endregion

        #region public Functions

        private void Refresh_DataGridView()
        {
            //Hàm này show dữ liệu vừa cập nhật hoặc thêm mới lên dataGridView
            try
            {
                DataRow myRow;
                if (m_fNewEdit == "N") myRow = dtMain.NewRow();
                else
                {
                    DataRow[] ArrRow = dtMain.Select("Chitietdantocid='" + strID1 + "'");
                    if (ArrRow.Length == 0) return;
                    myRow = ArrRow[0];
                }
                myRow["ChiTietDanTocID"] = strID1;
                myRow["TenChiTietDanToc"] = txtTen.Text.Trim();
                myRow["FK_DanTocID"] = strID2;
                myRow["ghichu"] = txtGhiChu.Text.Trim();
                myRow["Ischangeable"] = true;
                if (m_fNewEdit == "N") dtMain.Rows.Add(myRow);
                dtMain.AcceptChanges();
                if (m_fNewEdit == "N") gdvDT.CurrentCell = gdvDT["Chitietdantocid", (dtMain.DefaultView.Count - 1)];
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
            }
        }
        private Dm_Chitietdantoc Create_Entity_From_ControlInput()
        {
            try
            {
                Dm_Chitietdantoc objEnity = new Dm_Chitietdantoc();

                if (m_fNewEdit == "N")
                {
                    objEnity.Chitietdantocid = txtMa.Text.Trim();
                    objEnity.Fk_Dantocid =txtmadtid.Text.Trim();
                }
                else
                {
                    objEnity.Chitietdantocid = strID1;
                  objEnity.Fk_Dantocid  = strID2;
                }
                objEnity.Tenchitietdantoc =txtTen.Text.Trim();
                objEnity.Ghichu = txtGhiChu.Text.Trim();
                objEnity.Ischangeable = true;
                return objEnity;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
                return null;
            }
        }
        #endregion

        #region define event for gridview
        private void gdvDT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gdvDT.RowCount == 0)
                {
                    strID1 = "";
                    strID2= "";
                    return;
                }
                DataGridViewRow rowIndex = gdvDT.Rows[e.RowIndex];
                if (rowIndex != null)
                {
                    strID1 = rowIndex.Cells["ChiTietDanTocID"].Value.ToString();
                    strID2 = rowIndex.Cells["FK_DanTocID"].Value.ToString();
                }
                else
                {
                    strID1 = "";
                    strID2 = "";
                }
                DisplayEntity(strID1,strID2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void DisplayEntity(string ID1,string ID2)
        {
            try
            {
                if (ID1 == "" || ID2=="")
                {
                    SetBlankControl();
                    return;
                }
                objEntity = objDm_ChiTietDantocBLL.SelectOnlyOneEntityByID(ID1,ID2);
                //Hàm này thực hiện hiển thị dữ liệu và đưa vào control để thực hiện sửa trên Form
                txtMa.Text = objEntity.Chitietdantocid;
                txtTen.Text = objEntity.Tenchitietdantoc;
               txtmadtid.Text =objEntity.Fk_Dantocid;
                txtGhiChu.Text = objEntity.Ghichu;
            }
            catch (Exception ex)
            {
                Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
            }
        }
        #endregion
        #region Check cac dieu kien
        private bool Check_ID(string ID1, string ID2)
        {
            //Kiem tra id xem co bi trung lap trong gridview hay khong
            DataRow[] rowArr = dtMain.Select("ChiTietDantocid='" + ID1 + "'" + "AND FK_DanTocID='" + ID2 + "'");

            if (m_fNewEdit == "N")
            {
                if (rowArr.Length > 0) return false;
            }

            if (m_fNewEdit == "E")
            {
                if (rowArr.Length > 0)
                {
                    if (strID1 == ID1 && strID2==ID2) return true;
                    else return false;
                }
            }
            return true;
        }

        private bool Check_IsChangeAble(string Id)
        {
            DataRow[] rowArr = dtMain.Select("ChiTietDanTocID='" + Id + "'");
            if (rowArr.Length == 0) return false;
            if (rowArr[0]["Ischangeable"].ToString() == "True") return true;
            else return false;
        }

        private string TaoMaTuDong(string dantocid)
        {
            try
            {
                bool flag = false;
                string sql = "Select Chitietdantocid ";
                sql = sql + " from DM_ChiTietDanToc";
                sql = sql + " Where (FK_DanTocID ='" + (dantocid ?? "").Replace("'", "''") + "')";
                sql = sql + " order by chitietdantocid asc";
                dtchitiet = new DataTable();
                dtchitiet = objDm_ChiTietDantocBLL.SelectTable(sql);
                if (dtchitiet != null)
                {
                    for (int i = 0; i < dtchitiet.Rows.Count - 1; i++)
                    {
                        if (Convert.ToInt32(dtchitiet.Rows[i + 1][0].ToString().Substring(3)) - Convert.ToInt32(dtchitiet.Rows[i][0].ToString().Substring(3)) > 1)
                        {
                            if (Convert.ToInt32(dtchitiet.Rows[i][0].ToString().Substring(3)) < 9)
                            {
                                chitietdtid = dantocid + "0" + Convert.ToString(Convert.ToInt32(dtchitiet.Rows[i][0].ToString().Substring(3)) + 1);
                                flag = true;
                                break;
                            }
                            else
                            {
                                chitietdtid = dantocid + Convert.ToString(Convert.ToInt32(dtchitiet.Rows[i][0].ToString().Substring(3)) + 1);
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        if (dtchitiet.Rows.Count == 0)
                        { chitietdtid = dantocid + "01"; }
                        else if (Convert.ToInt32(dtchitiet.Rows[dtchitiet.Rows.Count - 1][0].ToString().Substring(3)) < 9)
                        { chitietdtid = dantocid + "0" + Convert.ToString(Convert.ToInt32(dtchitiet.Rows[dtchitiet.Rows.Count - 1][0].ToString().Substring(3)) + 1); }
                        else
                        { chitietdtid = dantocid + Convert.ToString(Convert.ToInt32(dtchitiet.Rows[dtchitiet.Rows.Count - 1][0].ToString().Substring(3)) + 1); }
                    }
                }
                else chitietdtid = "";

            }
            catch (Exception ex)
            {
                Common.Messages.ShowError("Lỗi : " + ex.ToString());
            }
            return chitietdtid;
        }

        #endregion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChiTietDanToc));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnLuu = new DevComponents.DotNetBar.ButtonX();
            this.btnBoQua = new DevComponents.DotNetBar.ButtonX();
            this.btnXoa = new DevComponents.DotNetBar.ButtonX();
            this.btnThoat = new DevComponents.DotNetBar.ButtonX();
            this.btnSua = new DevComponents.DotNetBar.ButtonX();
            this.btnMoi = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtmadtid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMa = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gdvDT = new BaseControlLib.gdvGridView();
            this.txtGhiChu = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLuu
            // 
            this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(390, 476);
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
            this.btnBoQua.Location = new System.Drawing.Point(458, 476);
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
            this.btnXoa.Location = new System.Drawing.Point(594, 476);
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
            this.btnThoat.Location = new System.Drawing.Point(681, 476);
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
            this.btnSua.Location = new System.Drawing.Point(526, 476);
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
            this.btnMoi.Location = new System.Drawing.Point(322, 476);
            this.btnMoi.Name = "btnMoi";
            this.btnMoi.Size = new System.Drawing.Size(63, 27);
            this.btnMoi.TabIndex = 35;
            this.btnMoi.Text = "&Mới";
            this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
            // 
            // labelX3
            // 
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelX3.Location = new System.Drawing.Point(40, 7);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(100, 23);
            this.labelX3.TabIndex = 29;
            this.labelX3.Text = "Mã nhóm dân tộc";
            // 
            // labelX2
            // 
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelX2.Location = new System.Drawing.Point(40, 61);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(111, 23);
            this.labelX2.TabIndex = 30;
            this.labelX2.Text = "Tên dân tộc";
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelX1.Location = new System.Drawing.Point(40, 34);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(100, 23);
            this.labelX1.TabIndex = 31;
            this.labelX1.Text = "Mã (*)";
            // 
            // txtmadtid
            // 
            this.txtmadtid.Border.Class = "TextBoxBorder";
            this.txtmadtid.Location = new System.Drawing.Point(153, 8);
            this.txtmadtid.Name = "txtmadtid";
            this.txtmadtid.ReadOnly = true;
            this.txtmadtid.Size = new System.Drawing.Size(100, 20);
            this.txtmadtid.TabIndex = 27;
            // 
            // txtTen
            // 
            this.txtTen.Border.Class = "TextBoxBorder";
            this.txtTen.Location = new System.Drawing.Point(153, 62);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(212, 20);
            this.txtTen.TabIndex = 26;
            // 
            // txtMa
            // 
            this.txtMa.Border.Class = "TextBoxBorder";
            this.txtMa.Location = new System.Drawing.Point(153, 35);
            this.txtMa.Name = "txtMa";
            this.txtMa.ReadOnly = true;
            this.txtMa.Size = new System.Drawing.Size(100, 20);
            this.txtMa.TabIndex = 28;
            this.txtMa.WatermarkColor = System.Drawing.SystemColors.Control;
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
            this.gdvDT.Location = new System.Drawing.Point(-4, 119);
            this.gdvDT.ModeColorRow = BaseControlLib.EModeColorRow.NoColor;
            this.gdvDT.MultiSelect = false;
            this.gdvDT.Name = "gdvDT";
            this.gdvDT.RowHeadersVisible = false;
            this.gdvDT.RowHeadersWidth = 15;
            this.gdvDT.RowHeight = 25;
            this.gdvDT.RowTemplate.Height = 25;
            this.gdvDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gdvDT.Size = new System.Drawing.Size(779, 344);
            this.gdvDT.TabIndex = 25;
            this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Border.Class = "TextBoxBorder";
            this.txtGhiChu.Location = new System.Drawing.Point(153, 89);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(495, 20);
            this.txtGhiChu.TabIndex = 27;
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelX5.Location = new System.Drawing.Point(40, 88);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(59, 23);
            this.labelX5.TabIndex = 29;
            this.labelX5.Text = "Ghi chú";
            // 
            // frmChiTietDanToc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 515);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnMoi);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.txtmadtid);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.gdvDT);
            this.Name = "frmChiTietDanToc";
            this.Text = "DANH MỤC HÀNH CHÍNH-DÂN TỘC";
            this.Load += new System.EventHandler(this.frmChiTietDanToc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdvDT)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
