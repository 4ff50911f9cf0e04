/*
 * A Windows Forms screen lists, adds, edits and deletes records that have an ID, a name and a
 * note, using a BLL object built from the connection string. On load it sets up the grid columns,
 * locks the input fields and binds every row the BLL returns, held in a DataTable, to the grid.
 * Entering a grid row stores its ID in m_sCurrentID and fills the text boxes from the BLL. New and
 * Edit set m_fNewEdit to "N" or "E" and unlock the fields. Save checks the input, calls
 * Create_Update with that flag, then patches the in-memory table instead of reloading it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GalnoTix.BLL;
using GalnoTix.Entity;
using BaseControlLib;
namespace GalnoTix.GUI
{
	public class frmLoaiDiem : Office2007Form
	{
		/// <summary>
		/// Mode flag: "N" while adding, "E" while editing, blank while browsing. Check_ID,
		/// Create_Entity_From_ControlInput and Refresh_DataGridView branch on it.
		/// </summary>
		private string m_fNewEdit = " ";
		private DataTable dtMain;
		private Dm_Loaidiem objEntity;
		private Dm_LoaidiemBLL objLoaidiemBLL = null;
		/// <summary>
		/// ID of the grid row last entered, or empty when none. Edit, Delete and Cancel act on this
		/// ID.
		/// </summary>
		private string m_sCurrentID = "";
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
		private System.ComponentModel.IContainer components = null;
		public frmLoaiDiem(string strConnection)
		{
			this.InitializeComponent();
			this.objLoaidiemBLL = new Dm_LoaidiemBLL(strConnection);
		}
		private void frmChiTiet_Load(object sender, EventArgs e)
		{
			try
			{
				this.CreateConfigGrid();
				// Fields are locked before data is bound, so RowEnter events raised by binding
				// show the record read-only.
				this.SetEnabledControl(false);
				this.LoadDataFromDBToGrid();
			}
			catch (Exception ex)
			{
				Messages.ShowDialog("Lỗi :" + ex.ToString());
			}
		}
		private void CreateConfigGrid()
		{
			this.gdvDT.ModeColorRow = 1;
			this.gdvDT.SetColorRow(Color.AliceBlue);
			this.gdvDT.RowTemplate.Height = 25;
			this.gdvDT.AddColumns("TextBox", "Loaidiemid", "Mã", 80, true, true, "ML", "");
			this.gdvDT.AddColumns("TextBox", "Tenloaidiem", "Tên loại điểm", 300, true, true, "ML", "");
			this.gdvDT.AddColumns("TextBox", "ghichu", "Ghi chú", 350, true, true, "ML", "");
			this.gdvDT.Columns["ghichu"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}
		/// <summary>
		/// True enables Save and Cancel, opens the text boxes and disables the grid, so the
		/// selection and m_sCurrentID cannot change mid-edit. False reverses every one of these.
		/// </summary>
		private void SetEnabledControl(bool IsAddEdit)
		{
			this.btnLuu.Enabled = IsAddEdit;
			this.btnBoQua.Enabled = IsAddEdit;
			this.btnMoi.Enabled = !IsAddEdit;
			this.btnSua.Enabled = !IsAddEdit;
			this.btnXoa.Enabled = !IsAddEdit;
			this.SetReadOnlyControl(IsAddEdit);
			this.gdvDT.Enabled = !IsAddEdit;
		}
		private void SetReadOnlyControl(bool IsAddEdit)
		{
			this.txtTen.ReadOnly = !IsAddEdit;
			this.txtMa.ReadOnly = !IsAddEdit;
			this.txtGhiChu.ReadOnly = !IsAddEdit;
		}
		private void SetBlankControl()
		{
			this.txtTen.Text = "";
			this.txtMa.Text = "";
			this.txtGhiChu.Text = "";
		}
		private void LoadDataFromDBToGrid()
		{
			try
			{
				if (this.dtMain != null)
				{
					this.dtMain.Dispose();
				}
				this.dtMain = new DataTable();
				// The BLL's table replaces the one just created. If it returns null, the grid
				// keeps its previous source.
				this.dtMain = this.objLoaidiemBLL.Load_Items_Into_List("");
				if (this.dtMain != null)
				{
					this.gdvDT.DataSource = this.dtMain;
				}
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
				this.m_fNewEdit = "N";
				this.SetEnabledControl(true);
				this.SetBlankControl();
				base.ActiveControl = this.txtMa;
			}
			catch (Exception ex)
			{
				Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
			}
		}
		private void btnSua_Click(object sender, EventArgs e)
		{
			if (this.m_sCurrentID.Trim() == "")
			{
				return;
			}
			if (this.Check_IsChangeAble(this.m_sCurrentID))
			{
				this.m_fNewEdit = "E";
				this.SetEnabledControl(true);
				// The ID stays locked during an edit, because Create_Entity_From_ControlInput
				// takes the ID from m_sCurrentID in this mode.
				this.txtMa.ReadOnly = true;
				base.ActiveControl = this.txtTen;
			}
			else
			{
				MessageBox.Show("Dữ liệu không được sửa đổi", "Thông báo", MessageBoxButtons.OK);
			}
		}
		private void btnXoa_Click(object sender, EventArgs e)
		{
			if (this.m_sCurrentID.Trim() == "")
			{
				return;
			}
			if (this.Check_IsChangeAble(this.m_sCurrentID))
			{
				if (MessageBox.Show("Xóa dữ liệu có thể ảnh hưởng tới các dữ liệu đã phát sinh, tiếp tục xóa?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				try
				{
					this.objLoaidiemBLL.Delete(this.m_sCurrentID);
					this.gdvDT.Rows.Remove(this.gdvDT.CurrentRow);
					// With the last row gone, RowEnter no longer fires, so the stale ID is cleared
					// here.
					if (this.gdvDT.RowCount == 0)
					{
						this.m_sCurrentID = "";
					}
					this.gdvDT.Refresh();
					base.ActiveControl = this.gdvDT;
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
				if (this.Check_ID(this.txtMa.Text.Trim()))
				{
					this.objEntity = this.Create_Entity_From_ControlInput();
					if (!this.objLoaidiemBLL.CheckValidData(this.objEntity))
					{
						return;
					}
					this.objLoaidiemBLL.Create_Update(this.objEntity, this.m_fNewEdit);
					// This runs before Refresh_DataGridView, which writes m_sCurrentID into the
					// row. m_fNewEdit is cleared only afterwards, because the refresh branches on
					// "N".
					this.m_sCurrentID = this.objEntity.Loaidiemid;
					this.Refresh_DataGridView();
					this.m_fNewEdit = "";
					this.SetEnabledControl(false);
					base.ActiveControl = this.gdvDT;
					this.gdvDT.Refresh();
				}
				else
				{
					MessageBox.Show("Mã loại điểm đã tồn tại, Nhập mã khác", "Thông báo", MessageBoxButtons.OK);
				}
			}
			catch (Exception ex)
			{
				Messages.ShowDialog(Messages.Msg_Error_DoSave + " : " + ex.ToString());
			}
		}
		private void btnBoQua_Click(object sender, EventArgs e)
		{
			// Reloads the fields from the database for the current ID and discards typed text.
			// After a cancelled add, the previously selected record shows again.
			this.m_fNewEdit = "";
			this.SetEnabledControl(false);
			this.DisplayEntity(this.m_sCurrentID);
			base.ActiveControl = this.gdvDT;
			this.gdvDT.Refresh();
		}
		private void btnThoat_Click(object sender, EventArgs e)
		{
			base.Close();
			base.Dispose();
		}
		/// <summary>
		/// In add mode a new DataRow is appended. Otherwise the row with m_sCurrentID is updated,
		/// and the method returns silently if it is not found. AcceptChanges marks the rows
		/// unchanged, since the database already holds the save.
		/// </summary>
		private void Refresh_DataGridView()
		{
			try
			{
				DataRow dataRow;
				if (this.m_fNewEdit == "N")
				{
					dataRow = this.dtMain.NewRow();
				}
				else
				{
					// Single quotes are doubled so that an ID such as O'K becomes 'O''K' in the
					// filter expression.
					DataRow[] array = this.dtMain.Select("Loaidiemid='" + this.m_sCurrentID.Replace("'", "''") + "'");
					if (array.Length == 0)
					{
						return;
					}
					dataRow = array[0];
				}
				dataRow["Loaidiemid"] = this.m_sCurrentID;
				dataRow["Tenloaidiem"] = this.txtTen.Text.Trim();
				dataRow["ghichu"] = this.txtGhiChu.Text.Trim();
				dataRow["Ischangeable"] = true;
				if (this.m_fNewEdit == "N")
				{
					this.dtMain.Rows.Add(dataRow);
				}
				this.dtMain.AcceptChanges();
				if (this.m_fNewEdit == "N")
				{
					// Selects the last row of the default view, which is the appended row when no
					// sort is applied. Entering it fires RowEnter, which reloads the fields.
					this.gdvDT.CurrentCell = this.gdvDT["Loaidiemid", this.dtMain.DefaultView.Count - 1];
				}
			}
			catch (Exception ex)
			{
				Messages.ShowDialog(Messages.Msg_Error_DoLoad + " :" + ex.ToString());
			}
		}
		/// <summary>
		/// In add mode the ID comes from the text box; otherwise it comes from the selected row. On
		/// an exception it returns null.
		/// </summary>
		private Dm_Loaidiem Create_Entity_From_ControlInput()
		{
			try
			{
				Dm_Loaidiem dm_Loaidiem = new Dm_Loaidiem();
				if (this.m_fNewEdit == "N")
				{
					dm_Loaidiem.Loaidiemid = this.txtMa.Text.Trim();
				}
				else
				{
					dm_Loaidiem.Loaidiemid = this.m_sCurrentID;
				}
				dm_Loaidiem.Tenloaidiem = this.txtTen.Text.Trim();
				dm_Loaidiem.Ghichu = this.txtGhiChu.Text.Trim();
				dm_Loaidiem.Ischangeable = true;
				return dm_Loaidiem;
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
				// An empty grid has no row at e.RowIndex, so the ID is cleared instead.
				if (this.gdvDT.RowCount == 0)
				{
					this.m_sCurrentID = "";
				}
				else
				{
					DataGridViewRow dataGridViewRow = this.gdvDT.Rows[e.RowIndex];
					if (dataGridViewRow != null)
					{
						this.m_sCurrentID = dataGridViewRow.Cells["Loaidiemid"].Value.ToString();
					}
					else
					{
						this.m_sCurrentID = "";
					}
					this.DisplayEntity(this.m_sCurrentID);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		private void DisplayEntity(string strID)
		{
			try
			{
				// An empty ID clears the fields without querying the BLL.
				if (strID == "")
				{
					this.SetBlankControl();
				}
				else
				{
					this.objEntity = this.objLoaidiemBLL.SelectOnlyOneEntityByID(strID);
					this.txtMa.Text = this.objEntity.Loaidiemid;
					this.txtTen.Text = this.objEntity.Tenloaidiem;
					this.txtGhiChu.Text = this.objEntity.Ghichu;
				}
			}
			catch (Exception ex)
			{
				Messages.ShowDialog(Messages.Msg_Error_DoView + " : " + ex.ToString());
			}
		}
		/// <summary>
		/// Example with "A1" already in dtMain: in add mode, "A1" gives false. In edit mode, "A1"
		/// gives true when m_sCurrentID is "A1", and false otherwise. In any other mode the result
		/// is true.
		/// </summary>
		private bool Check_ID(string Id)
		{
			DataRow[] array = this.dtMain.Select("Loaidiemid='" + Id.Replace("'", "''") + "'");
			return (!(this.m_fNewEdit == "N") || array.Length <= 0) && (!(this.m_fNewEdit == "E") || array.Length <= 0 || !(this.m_sCurrentID != Id));
		}
		/// <summary>
		/// Precondition: the ID must be present in dtMain, because element [0] is read directly. A
		/// boolean true in Ischangeable converts to the text "True".
		/// </summary>
		private bool Check_IsChangeAble(string Id)
		{
			return this.dtMain.Select("Loaidiemid='" + Id.Replace("'", "''") + "'")[0]["Ischangeable"].ToString() == "True";
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GalnoTix.GUI.frmLoaiDiem));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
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
			((System.ComponentModel.ISupportInitialize)this.gdvDT).BeginInit();
			this.SuspendLayout();
			this.txtMa.Border.Class = "TextBoxBorder";
			this.txtMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			this.txtMa.Location = new System.Drawing.Point(111, 13);
			this.txtMa.MaxLength = 2;
			this.txtMa.Name = "txtMa";
			this.txtMa.Size = new System.Drawing.Size(150, 20);
			this.txtMa.TabIndex = 0;
			this.lblMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblMa.Location = new System.Drawing.Point(9, 12);
			this.lblMa.Name = "lblMa";
			this.lblMa.Size = new System.Drawing.Size(96, 23);
			this.lblMa.TabIndex = 1;
			this.lblMa.Text = "Mã (*)";
			this.lblGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblGhiChu.Location = new System.Drawing.Point(9, 68);
			this.lblGhiChu.Name = "lblGhiChu";
			this.lblGhiChu.Size = new System.Drawing.Size(96, 23);
			this.lblGhiChu.TabIndex = 3;
			this.lblGhiChu.Text = "Ghi chú";
			this.lblTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblTen.Location = new System.Drawing.Point(9, 40);
			this.lblTen.Name = "lblTen";
			this.lblTen.Size = new System.Drawing.Size(96, 23);
			this.lblTen.TabIndex = 4;
			this.lblTen.Text = "Tên loại điểm";
			this.txtTen.Border.Class = "TextBoxBorder";
			this.txtTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			this.txtTen.Location = new System.Drawing.Point(111, 41);
			this.txtTen.MaxLength = 30;
			this.txtTen.Name = "txtTen";
			this.txtTen.Size = new System.Drawing.Size(294, 20);
			this.txtTen.TabIndex = 5;
			this.txtGhiChu.Border.Class = "TextBoxBorder";
			this.txtGhiChu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 163);
			this.txtGhiChu.Location = new System.Drawing.Point(111, 69);
			this.txtGhiChu.MaxLength = 50;
			this.txtGhiChu.Name = "txtGhiChu";
			this.txtGhiChu.Size = new System.Drawing.Size(447, 20);
			this.txtGhiChu.TabIndex = 6;
			this.btnSua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSua.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnSua.Image");
			this.btnSua.Location = new System.Drawing.Point(427, 476);
			this.btnSua.Name = "btnSua";
			this.btnSua.Size = new System.Drawing.Size(63, 27);
			this.btnSua.TabIndex = 0;
			this.btnSua.Text = "&Sửa";
			this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
			this.btnThoat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnThoat.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnThoat.Image");
			this.btnThoat.Location = new System.Drawing.Point(582, 476);
			this.btnThoat.Name = "btnThoat";
			this.btnThoat.Size = new System.Drawing.Size(63, 27);
			this.btnThoat.TabIndex = 8;
			this.btnThoat.Text = "&Thoát";
			this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
			this.btnXoa.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnXoa.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnXoa.Image");
			this.btnXoa.Location = new System.Drawing.Point(495, 476);
			this.btnXoa.Name = "btnXoa";
			this.btnXoa.Size = new System.Drawing.Size(63, 27);
			this.btnXoa.TabIndex = 0;
			this.btnXoa.Text = "&Xóa";
			this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
			this.gdvDT.AllowUserToAddRows = false;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gdvDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.gdvDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gdvDT.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.gdvDT.FontGrid = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
			this.gdvDT.TabIndex = 10;
			this.gdvDT.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gdvDT_RowEnter);
			this.btnBoQua.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnBoQua.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnBoQua.Image");
			this.btnBoQua.Location = new System.Drawing.Point(359, 476);
			this.btnBoQua.Name = "btnBoQua";
			this.btnBoQua.Size = new System.Drawing.Size(63, 27);
			this.btnBoQua.TabIndex = 11;
			this.btnBoQua.Text = "&Hủy";
			this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
			this.btnLuu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnLuu.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnLuu.Image");
			this.btnLuu.Location = new System.Drawing.Point(291, 476);
			this.btnLuu.Name = "btnLuu";
			this.btnLuu.Size = new System.Drawing.Size(63, 27);
			this.btnLuu.TabIndex = 0;
			this.btnLuu.Text = "&Lưu";
			this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
			this.btnMoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnMoi.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnMoi.Image");
			this.btnMoi.Location = new System.Drawing.Point(223, 476);
			this.btnMoi.Name = "btnMoi";
			this.btnMoi.Size = new System.Drawing.Size(63, 27);
			this.btnMoi.TabIndex = 7;
			this.btnMoi.Text = "&Mới";
			this.btnMoi.Click += new System.EventHandler(this.btnMoi_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
			base.ClientSize = new System.Drawing.Size(667, 509);
			base.Controls.Add(this.btnLuu);
			base.Controls.Add(this.btnBoQua);
			base.Controls.Add(this.gdvDT);
			base.Controls.Add(this.btnXoa);
			base.Controls.Add(this.btnThoat);
			base.Controls.Add(this.btnSua);
			base.Controls.Add(this.btnMoi);
			base.Controls.Add(this.txtGhiChu);
			base.Controls.Add(this.txtTen);
			base.Controls.Add(this.lblTen);
			base.Controls.Add(this.lblGhiChu);
			base.Controls.Add(this.lblMa);
			base.Controls.Add(this.txtMa);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			this.Name = "frmLoaiDiem";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DANH MỤC LOẠI ĐIỂM";
			base.Load += new System.EventHandler(this.frmChiTiet_Load);
			((System.ComponentModel.ISupportInitialize)this.gdvDT).EndInit();
			this.ResumeLayout(false);
		}
	}
}
