/*
 * Shows a tree of lookup categories on the left and, in the grid, the rows of the selected
 * category taken from the shared CommonTable data tables. The detail button opens the editor form
 * for that category. Selecting a node runs four steps in order: Load_ThongTinDanhMuc maps the node
 * to a view name, column captions, parent code, editor name and a show flag, all kept in the
 * form's fields; ConfigGrid rebuilds the columns; LoadDataToGrid binds the table, filtered by
 * parent code when one is set; ThongTinDM fills the footer labels. btnDetail_Click reads the same
 * fields to pick the editor, then reloads the edited table from the database into CommonTable and
 * rebuilds the tree children that come from it. Node keys such as "HC" or "QLHS", and the codes
 * taken from the tables, are looked up by key in several methods, so they must match everywhere
 * they appear.
 */
using System;
using System.Data;
using Common;
using Common.BLL;
using System.Windows.Forms;
using System.Drawing;

namespace GalnoTix.GUI
{
    public partial class frmDanhMucChung : DevComponents.DotNetBar.Office2007Form
    {
        #region ---Khai bao thuoc tinh Local
        /// <summary>
        /// View name of the current category, for example "DM_vwTinh". ConfigGrid uses it to add
        /// extra columns, LoadDataToGrid uses it to pick the shared table, and GiaTriBien sets it.
        /// It starts empty, so the constructor's ConfigGrid call builds only the code and name
        /// columns.
        /// </summary>
        private string strTen_BangDM = "";
        /// <summary>
        /// Caption for grid column 0, the code column. GiaTriBien sets it and LoadDataToGrid
        /// applies it after binding.
        /// </summary>
        private string strID = "";
        /// <summary>
        /// Caption for grid column 1, the name column. It is set and applied together with strID.
        /// </summary>
        private string strName = "";
        /// <summary>
        /// Parent code used in the "macha" row filter. An empty value sends LoadDataToGrid to the
        /// unfiltered switch, and ThongTinDM then leaves the node key off the footer label.
        /// </summary>
        private string strMaCha_DM = "";
        /// <summary>
        /// Name of the editor form btnDetail_Click opens. It is compared there against literal form
        /// names, so a value with no matching branch makes the button do nothing.
        /// </summary>
        private string strFormName = "";
        private string strTieuDe = "";
        /// <summary>
        /// Table last bound to the grid. It holds the same object as the CommonTable field it came
        /// from, so a later replacement of that field does not change what the grid shows.
        /// </summary>
        private DataTable dtDM;
        /// <summary>
        /// Gates btnDetail_Click. It is false until a category is chosen, and Load_ThongTinDanhMuc
        /// sets it false for the parent "SOTIETCHUAN" node.
        /// </summary>
        private bool Form_Show = false;
        /// <summary>
        /// Reloads a category from the database after its editor closes. It is built from the first
        /// connection string in the constructor.
        /// </summary>
        private Sys_MenuBLL objSysBLL_Common;
        /// <summary>
        /// Department code passed to frmTruong. It is set from the selected unit node in the "DVT"
        /// branch and emptied when the education office node itself is selected.
        /// </summary>
        private string strMaPhongGiaoDuc = "";
        /// <summary>
        /// Unit code passed to frmTruong. It is filled only when a node two levels under the
        /// education office node is selected, and emptied otherwise in that branch.
        /// </summary>
        private string strMaKhoiQuanLy = "";
        /// <summary>
        /// Grade code of the selected child of "MONHOC" or "SOTIETCHUAN". It picks the flag column
        /// caption in ConfigGrid and is passed to frmMonHocKhoiLop and frmSoTietChuanMonHoc.
        /// </summary>
        private string strKhoiLop = "";
        /// <summary>
        /// Code of the selected study-stream node under "BANHOC", passed to frmChiTietBanHoc. It is
        /// emptied when the "BANHOC" node itself is selected.
        /// </summary>
        private string strBanHoc = "";
        #endregion

        #region --- Khai bao phuong thuc khoi tao
        /// <summary>
        /// Constructor
        /// </summary>
        public frmDanhMucChung(string strConnect1, string strConnect2)
        {
            // An exception from any step below is shown in a dialog and construction goes on. The
            // steps after the failing one are skipped, so objSysBLL_Common is created only if the
            // tree and the grid were built without error.
            try
            {
                // Creates the designer controls that CreateTreeView and ConfigGrid fill, and wires
                // the form events. It has to run before both.
                InitializeComponent();
                // Builds the whole category tree from CommonTable data already in memory, so those
                // tables must be loaded before this form is created.
                CreateTreeView();
                // strTen_BangDM is still empty here, so this gives just the code and name columns
                // until a node is selected.
                ConfigGrid(strTen_BangDM);
                // btnDetail_Click uses this object only to reload tables. The editor forms
                // themselves receive AppVariable.g_strConnection_GalnoTix, not this string.
                objSysBLL_Common = new Sys_MenuBLL(strConnect1);
            }
            catch (Exception ex)
            {
                // Uses ToString rather than Message, so the dialog shows the exception type and
                // stack trace as well.
                Common.Messages.ShowDialog("Lỗi : " + ex.ToString());
            }
        }
        #endregion

        #region --- Xu ly su kien Load cua Form
        /// <summary>
        /// Handles the form's Load event, wired in the designer.
        /// </summary>
        private void frmCommon_Danh_Muc_Chung_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedNode raises AfterSelect, so the province list opens at start-up.
                // A missing key makes the lookup return null and the chained access throw; the
                // empty catch discards that and leaves no node selected.
                tvwList.SelectedNode = tvwList.Nodes["HC"].Nodes["TINH"];
            }
            catch
            {
            }
        }
        #endregion

        #region --- Phuong thuc



        /// <summary>
        /// Cau hinh grid
        /// </summary>
        /// <param name="tbl">Ten bang DM</param>
        private void ConfigGrid(string tbl)
        {
            // Removes the previous category's columns first, so every selection starts from the
            // same two base columns and no extra column from another view remains.
            gdvData.Columns.Clear();
            // Turns row colouring on with AliceBlue and raises the row height above the designer's
            // 25 pixels.
            gdvData.ModeColorRow = BaseControlLib.gdvGridView.ColorRow.ON;
            gdvData.SetColorRow(Color.AliceBlue);
            gdvData.RowTemplate.Height = 30;
            //thiết lập columns
            gdvData.AddColumns("TextBox", "ma", "Mã", 150, true, true, "ML", "");
            // The code column is added just above and this name column second. LoadDataToGrid sets
            // captions by index 0 and 1, so these two must stay first.
            gdvData.AddColumns("TextBox", "ten", "Tên", 200, true, true, "ML", "");
            // The term list gets centred start-date and end-date columns after the base columns.
            if (tbl == "DM_vwHocKy")
            {
                gdvData.AddColumns("TextBox", "NgayBatDau", "Ngày bắt đầu", 120, true, true, "MC", "");
                gdvData.AddColumns("TextBox", "NgayKetThuc", "Ngày kết thúc", 120, true, true, "MC", "");
            }
            // The per-grade subject list gets two flag columns and a term column. The caption of
            // "isTongKet" depends on strKhoiLop, which Load_ThongTinDanhMuc sets before
            // tvwList_AfterSelect calls this method.
            if (tbl == "DM_vwMonHocKhoiLop")
            {
                gdvData.AddColumns("CheckBox", "Cachchodiem", "Tính Điểm", 80, true, true, "MC", "");
                // Exact string tests on the grade code. For example, "03" gives the caption "Xét
                // học lực", while "10" or an empty code gives "Tổng kết". A code written without
                // its leading zero, such as "3", falls to the else branch.
                if (strKhoiLop == "01" || strKhoiLop == "02" || strKhoiLop == "03" || strKhoiLop == "04" || strKhoiLop == "05")
                    gdvData.AddColumns("CheckBox", "isTongKet", "Xét học lực", 80, true, true, "MC", "");
                else
                    gdvData.AddColumns("CheckBox", "isTongKet", "Tổng kết", 80, true, true, "MC", "");
                gdvData.AddColumns("TextBox", "HocKyHoc", "Học kỳ học", 100, true, true, "MC", "");
            }
            // The standard-period list gets the week count and the two period-count columns, all
            // left-aligned.
            if (tbl == "DM_vwSoTietChuanMonHoc")
            {
                gdvData.AddColumns("TextBox", "Sotuanhoc", "Số tuần học", 120, true, true, "ML", "");
                gdvData.AddColumns("TextBox", "sotietchuan", "Số tiết chuẩn", 120, true, true, "ML", "");
                gdvData.AddColumns("TextBox", "sotietchuannangcao", "Số tiết chuẩn (NC)", 120, true, true, "ML", "");
            }
            //Cell tu giang.
            gdvData.Columns["ten"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Tao ra TreeView Danh muc chung
        /// </summary>
        private void CreateTreeView()
        {
            #region -- Danh mục hành chính
            // Root keys "HC", "DVT", "QLHS" and "QLGD" are looked up by Load_ThongTinDanhMuc,
            // btnDetail_Click and the Load handler. The second argument is only display text.
            tvwList.Nodes.Add("HC", "DANH MỤC HÀNH CHÍNH");

            tvwList.Nodes["HC"].Nodes.Add("TINH", "Danh mục tỉnh");
            // Adds the single province node, keyed by the province code in AppVariable.
            // Load_ThongTinDanhMuc finds districts by walking this node's children.
            tvwList.Nodes["HC"].Nodes["TINH"].Nodes.Add(AppVariable.g_strMaTinh, AppVariable.g_strTenTinh);
            // Adds that province's districts under it, each keyed by its own code.
            DM_HuyenTreeView(AppVariable.g_strMaTinh, tvwList.Nodes["HC"].Nodes["TINH"].Nodes[AppVariable.g_strMaTinh]);

            tvwList.Nodes["HC"].Nodes.Add("DANTOC", "Danh mục dân tộc");
            // Adds one child per ethnic group row. Selecting one of them opens the filtered detail
            // list.
            DM_DanTocTreeView(tvwList.Nodes["HC"].Nodes["DANTOC"]);

            // Religion has no children; its list is shown unfiltered.
            tvwList.Nodes["HC"].Nodes.Add("TONGIAO", "Danh mục tôn giáo");
            #endregion

            #region - Danh muc don vi truong
            tvwList.Nodes.Add("DVT", "DANH MỤC ĐƠN VỊ/TRƯỜNG");
            // Adds one node for the education office, keyed by its code. The unit hierarchy below
            // it is built recursively from dt_DM_DonVi.
            tvwList.Nodes["DVT"].Nodes.Add(AppVariable.g_strMaSoGD, AppVariable.g_strTenSoGD);
            DM_DonViTruongTreeView(AppVariable.g_strMaSoGD, tvwList.Nodes["DVT"].Nodes[AppVariable.g_strMaSoGD]);
            #endregion

            #region - Danh muc quan ly HS
            tvwList.Nodes.Add("QLHS", "DANH MỤC QUẢN LÝ HỌC SINH");
            // Adds the flat student-management categories plus the stream and grade sub-branches.
            DM_QLHocSinhTreeView(tvwList.Nodes["QLHS"]);
            #endregion

            #region - Danh muc quan ly giang day
            tvwList.Nodes.Add("QLGD", "DANH MỤC QUẢN LÝ GIẢNG DẠY");
            // Adds the teaching categories, including grade children for standard periods.
            DM_QLGiangDayTreeView(tvwList.Nodes["QLGD"]);
            #endregion

            // Runs last because it marks only the root nodes that already exist.
            Load_IconTreeView();
        }

        /// <summary>
        /// Tao ra TreeView Danh muc dan toc
        /// </summary>
        /// <param name="node"></param>
        private void DM_DanTocTreeView(TreeNode node)
        {
            // Adds one node per row, keyed by column "ma" and labelled by column "ten", in table
            // order. An empty table adds no children.
            for (int i = 0; i < CommonTable.dt_DM_DanToc.Rows.Count; i++)
            {
                TreeNode objNode = node.Nodes.Add(CommonTable.dt_DM_DanToc.Rows[i]["ma"].ToString(), CommonTable.dt_DM_DanToc.Rows[i]["ten"].ToString());
            }
        }

        /// <summary>
        /// Tao ra TreeView Danh muc Huyện
        /// </summary>
        private void DM_HuyenTreeView(string Id, TreeNode node)
        {
            // DataTable.Select filters the table's own rows and ignores any RowFilter that
            // LoadDataToGrid puts on the DefaultView, so the tree lists every district of the
            // province. For example, Id "01" returns the rows whose "macha" is '01'.
            DataRow[] dr = CommonTable.dt_DM_Huyen.Select("macha = '" + Id + "'");
            for (int i = 0; i < dr.Length; i++)
            {
                TreeNode objNode = node.Nodes.Add(dr[i]["ma"].ToString(), dr[i]["ten"].ToString());
            }
        }

        /// <summary>
        /// Tao ra TreeView Danh muc don vi, truong
        /// </summary>
        private void DM_DonViTruongTreeView(string Id, TreeNode node)
        {
            // Works depth-first. Every unit whose parent is Id becomes a node, and a unit that at
            // least one other row names as parent gets the same call. For example, with office S
            // holding units A and B, and unit C under A, S gets A and B, A gets C, and B gets no
            // call.
            DataRow[] drTemp;
            DataRow[] dr = CommonTable.dt_DM_DonVi.Select("macha = '" + Id + "'");
            for (int i = 0; i < dr.Length; i++)
            {
                TreeNode objNode = node.Nodes.Add(dr[i]["ma"].ToString(), dr[i]["ten"].ToString());
                // This query only tests whether the unit has children; the recursive call runs the
                // same query again to add them.
                drTemp = CommonTable.dt_DM_DonVi.Select("macha = '" + dr[i]["ma"].ToString() + "'");
                if (drTemp.Length >= 1)
                {
                    DM_DonViTruongTreeView(dr[i]["ma"].ToString(), objNode);
                }
            }
        }

        /// <summary>
        /// Tao ra TreeView Danh muc quan ly hoc sinh
        /// </summary>
        /// <param name="node"></param>
        private void DM_QLHocSinhTreeView(TreeNode node)
        {
            // Adds to the "QLHS" root looked up by key, which is the node the caller passes in.
            // These child keys are the literal names Load_ThongTinDanhMuc tests.
            tvwList.Nodes["QLHS"].Nodes.Add("NGANHHOC", "Hệ thống giáo dục");
            tvwList.Nodes["QLHS"].Nodes.Add("CAPHOC", "Cấp học");
            tvwList.Nodes["QLHS"].Nodes.Add("CAPTRUONG", "Cấp trường");
            tvwList.Nodes["QLHS"].Nodes.Add("CAPQUANLY", "Cấp quản lý");
            tvwList.Nodes["QLHS"].Nodes.Add("HANGTRUONG", "Hạng trường");
            tvwList.Nodes["QLHS"].Nodes.Add("LOAIHINHTRUONG", "Loại hình trường");
            tvwList.Nodes["QLHS"].Nodes.Add("TRUONGCHUYENBIET", "Trường chuyên biệt");
            tvwList.Nodes["QLHS"].Nodes.Add("BANHOC", "Ban học");
            // Study-stream children come from dt_DM_BanHoc. The key of the selected one becomes
            // strBanHoc.
            DM_ChiTietBanHocTreeView(tvwList.Nodes["QLHS"].Nodes["BANHOC"]);
            tvwList.Nodes["QLHS"].Nodes.Add("MONHOC", "Môn học");
            // Adds grade nodes under "MONHOC". The key of the selected grade becomes strKhoiLop
            // and the parent filter of the per-grade subject list.
            DM_MonHocTreeView(tvwList.Nodes["QLHS"].Nodes["MONHOC"]);
            tvwList.Nodes["QLHS"].Nodes.Add("BUOIHOC", "Buổi học");
            tvwList.Nodes["QLHS"].Nodes.Add("CAPTHIHOCSINHGIOI", "Cấp thi học sinh giỏi");
            tvwList.Nodes["QLHS"].Nodes.Add("CHUCVUDOANTHE", "Chức vụ đoàn thể");
            tvwList.Nodes["QLHS"].Nodes.Add("CHUCVULOP", "Chức vụ lớp");
            tvwList.Nodes["QLHS"].Nodes.Add("CHUYENCAN", "Chuyên cần");
            tvwList.Nodes["QLHS"].Nodes.Add("DANGDOANDOI", "Đảng đoàn đội");
            tvwList.Nodes["QLHS"].Nodes.Add("DANHHIEU", "Danh hiệu");
            tvwList.Nodes["QLHS"].Nodes.Add("DIEMDANHGIATIEUHOC", "Điểm đánh giá tiểu học");
            tvwList.Nodes["QLHS"].Nodes.Add("DIEMDANHGIATRENTIEUHOC", "Điểm đánh giá trên tiểu học");
            tvwList.Nodes["QLHS"].Nodes.Add("DIENUUDAI", "Diện ưu đãi");
            tvwList.Nodes["QLHS"].Nodes.Add("DIENUUTIEN", "Diện ưu tiên");
            tvwList.Nodes["QLHS"].Nodes.Add("DOTUOIHOCSINH", "Độ tuổi học sinh");
            tvwList.Nodes["QLHS"].Nodes.Add("GIOITINH", "Giới tính");
            tvwList.Nodes["QLHS"].Nodes.Add("HANHKIEMTIEUHOC", "Hạnh kiểm tiểu học");
            tvwList.Nodes["QLHS"].Nodes.Add("HANHKIEMTRENTIEUHOC", "Hạnh kiểm trên tiểu học");
            tvwList.Nodes["QLHS"].Nodes.Add("HENGOAINGU", "Hệ ngoại ngữ");
            tvwList.Nodes["QLHS"].Nodes.Add("HINHTHUCKYLUAT", "Hình thức kỷ luật");
            tvwList.Nodes["QLHS"].Nodes.Add("HOCKY", "Học kỳ");
            tvwList.Nodes["QLHS"].Nodes.Add("HOCLUC", "Học lực");
            tvwList.Nodes["QLHS"].Nodes.Add("KHOILOP", "Khối lớp");
            tvwList.Nodes["QLHS"].Nodes.Add("KHUYETTAT", "Khuyết tật");
            tvwList.Nodes["QLHS"].Nodes.Add("KYBAOCAO", "Kỳ báo cáo");
            tvwList.Nodes["QLHS"].Nodes.Add("KYTHI", "Kỳ thi");
            tvwList.Nodes["QLHS"].Nodes.Add("LOAIDIEM", "Loại điểm");
            tvwList.Nodes["QLHS"].Nodes.Add("LOAIHOCSINHNHAPTRUONG", "Loại học sinh nhập trường");
            tvwList.Nodes["QLHS"].Nodes.Add("LOAILOPNHO", "Loại lớp nhô");
            tvwList.Nodes["QLHS"].Nodes.Add("LOAIMUCPHI", "Loại mức phí");
            tvwList.Nodes["QLHS"].Nodes.Add("LOPDACBIET", "Lớp đặc biệt");
            tvwList.Nodes["QLHS"].Nodes.Add("LYDOTHOIHOC", "Lý do bỏ học");
            tvwList.Nodes["QLHS"].Nodes.Add("MONCHUYEN", "Môn chuyên");
            tvwList.Nodes["QLHS"].Nodes.Add("MONHOCNGHEPHOTHONG", "Môn học nghề phổ thông");
            tvwList.Nodes["QLHS"].Nodes.Add("NAMHOC", "Năm học");
            tvwList.Nodes["QLHS"].Nodes.Add("NANGKHIEU", "Năng khiếu");
            tvwList.Nodes["QLHS"].Nodes.Add("NGHENGHIEP", "Nghề nghiệp");
            tvwList.Nodes["QLHS"].Nodes.Add("NGUONGOCHOCSINH", "Nguồn gốc học sinh");
            tvwList.Nodes["QLHS"].Nodes.Add("NHOMMAU", "Nhóm máu");
            tvwList.Nodes["QLHS"].Nodes.Add("NHOMNGHEPHOTHONG", "Nhóm nghề phổ thông");
            tvwList.Nodes["QLHS"].Nodes.Add("QUANHEGIADINH", "Quan hệ gia đình");
            tvwList.Nodes["QLHS"].Nodes.Add("THILUC", "Thị lực");
            tvwList.Nodes["QLHS"].Nodes.Add("TINHTRANGHOCSINH", "Tình trạng học sinh");
            tvwList.Nodes["QLHS"].Nodes.Add("TINHTRANGHONNHAN", "Tình trạng hôn nhân");
            tvwList.Nodes["QLHS"].Nodes.Add("XEPLOAINGHE", "Xếp loại nghề");
            tvwList.Nodes["QLHS"].Nodes.Add("XEPLOAITOTNGHIEP", "Xếp loại tốt nghiệp");
        }
        /// <summary>
        /// Adds grades from dt_DM_KhoiLop, not subjects. Selecting one shows the subjects for that
        /// grade.
        /// </summary>
        private void DM_MonHocTreeView(TreeNode node)
        {
            for (int i = 0; i < CommonTable.dt_DM_KhoiLop.Rows.Count; i++)
            {
                TreeNode objNode = node.Nodes.Add(CommonTable.dt_DM_KhoiLop.Rows[i]["ma"].ToString(), CommonTable.dt_DM_KhoiLop.Rows[i]["ten"].ToString());
            }
        }
        /// <summary>
        /// Adds one child per study-stream row. btnDetail_Click clears and rebuilds these children
        /// after frmBanHoc closes.
        /// </summary>
        private void DM_ChiTietBanHocTreeView(TreeNode node)
        {
            for (int i = 0; i < CommonTable.dt_DM_BanHoc.Rows.Count; i++)
            {
                TreeNode objNode = node.Nodes.Add(CommonTable.dt_DM_BanHoc.Rows[i]["ma"].ToString(), CommonTable.dt_DM_BanHoc.Rows[i]["ten"].ToString());
            }
        }
        /// <summary>
        /// Tao TreeView tủ danh mục quản lý giảng dạy
        /// </summary>
        /// <param name="node"></param>
        private void DM_QLGiangDayTreeView(TreeNode node)
        {
            // Adds to the "QLGD" root looked up by key.
            tvwList.Nodes["QLGD"].Nodes.Add("NGAYTRONGTUAN", "Thời gian làm việc");
            tvwList.Nodes["QLGD"].Nodes.Add("TOBOMON", "Tổ bộ môn");
            tvwList.Nodes["QLGD"].Nodes.Add("SOTIETCHUAN", "Số tiết chuẩn các môn học");
            // Adds grade children so standard periods can be listed per grade.
            DM_SoTietChuanMonHocTreeView(tvwList.Nodes["QLGD"].Nodes["SOTIETCHUAN"]);
        }
        /// <summary>
        /// So tiet chuan mon hoc
        /// </summary>
        /// <param name="node"></param>
        private void DM_SoTietChuanMonHocTreeView(TreeNode node)
        {
            // Uses the same grade rows as DM_MonHocTreeView, so both branches hold nodes with
            // identical keys. Load_ThongTinDanhMuc tells them apart by walking each parent's own
            // children.
            for (int i = 0; i < CommonTable.dt_DM_KhoiLop.Rows.Count; i++)
            {
                TreeNode objNode = node.Nodes.Add(CommonTable.dt_DM_KhoiLop.Rows[i]["ma"].ToString(), CommonTable.dt_DM_KhoiLop.Rows[i]["ten"].ToString());
            }
        }

        /// <summary>
        /// Gán icon cho TreeView
        /// </summary>
        private void Load_IconTreeView()
        {
            // Image order from the designer is 0 Root.ico, 1 Node.ico and 2 Selected.ICO.
            tvwList.ImageList = imageListTreeview;
            // Default image for every node that sets no index of its own, including nodes
            // btnDetail_Click adds later when it rebuilds children.
            tvwList.ImageIndex = 1;
            // Walks only the top level, so the four root nodes get the root image and all deeper
            // nodes keep the default.
            foreach (TreeNode node in tvwList.Nodes)
            {
                node.ImageIndex = 0;
            }
            // Every node shows the selected image while it is selected.
            tvwList.SelectedImageIndex = 2;
        }

        /// <summary>
        /// Gán giá trị cho các tham số
        /// </summary>
        /// <param name="TenBangDM"></param>
        /// <param name="ID"></param>
        /// <param name="Name"></param>
        /// <param name="MaCha"></param>
        /// <param name="Form_Name"></param>
        /// <param name="Show"></param>
        private void GiaTriBien(string TenBangDM, string ID, string Name, string MaCha, string Form_Name, bool Show)
        {
            // Stores the six values that describe the chosen category. strMaPhongGiaoDuc,
            // strMaKhoiQuanLy, strKhoiLop and strBanHoc are left alone; callers set them after
            // this call where the category needs them.
            Form_Show = Show;
            strTen_BangDM = TenBangDM;
            strID = ID;
            strName = Name;
            strMaCha_DM = MaCha;
            strFormName = Form_Name;
        }

        /// <summary>
        /// Load thông tin Danh mục theo từng bảng
        /// </summary>
        private void Load_ThongTinDanhMuc()
        {
            //Danh muc hanh chinh
            if (tvwList.SelectedNode.Name == "TINH")
            {
                // Every test in this method runs: they are separate ifs, not an if-else chain. A
                // node that matches more than one test keeps the values of the last one. A node
                // that matches none, such as a root node, keeps the previous category's values, so
                // the grid shows that category again.
                GiaTriBien("DM_vwTinh", "Mã tỉnh", "Tên tỉnh", "", "frmTinhThanh", true);
            }
            // The parent check limits the match to the province node under "TINH". A node
            // elsewhere that happens to carry the province code as its key does not select the
            // district list.
            if (tvwList.SelectedNode.Name == AppVariable.g_strMaTinh && tvwList.SelectedNode.Parent.Name.ToString() == "TINH")
            {
                GiaTriBien("DM_vwHuyen", "Mã huyện", "Tên huyện", AppVariable.g_strMaTinh.Trim(), "frmQuanHuyen", true);
            }
            // Nodes are compared by reference, not by key, so a district code that also appears in
            // another branch does not match here. For example, selecting district "001" makes
            // '001' the parent code, so the grid lists the wards whose "macha" is '001'. This
            // lookup chain needs the province node that CreateTreeView adds.
            foreach (TreeNode node1 in tvwList.Nodes["HC"].Nodes["TINH"].Nodes[AppVariable.g_strMaTinh].Nodes)
            {
                if (node1 == tvwList.SelectedNode)
                {
                    GiaTriBien("DM_vwPhuongXa", "Mã xã", "Tên xã", node1.Name.Trim(), "frmPhuongXa", true);
                    break;
                }
            }
            if (tvwList.SelectedNode.Name == "DANTOC")
            {
                GiaTriBien("DM_vwDanToc", "Mã nhóm dân tộc", "Tên nhóm dân tộc", "", "frmDanToc", true);
            }
            // A selected ethnic group lists its detail rows, filtered by the group's code.
            foreach (TreeNode node1 in tvwList.Nodes["HC"].Nodes["DANTOC"].Nodes)
            {
                if (node1 == tvwList.SelectedNode)
                {
                    GiaTriBien("DM_vwChiTietDanToc", "Mã dân tộc ", "Tên dân tộc", node1.Name.Trim(), "frmChiTietDanToc", true);
                    break;
                }
            }
            if (tvwList.SelectedNode.Name == "TONGIAO")
            {
                GiaTriBien("DM_vwTonGiao", "Mã tôn giáo", "Tên tôn giáo", "", "frmTonGiao", true);
            }
            // Selecting the education office node lists its direct units and clears both codes
            // passed to frmTruong. This test is by key only, without a parent check.
            if (tvwList.SelectedNode.Name == AppVariable.g_strMaSoGD)
            {
                GiaTriBien("DM_vwDonVi", "Mã đơn vị", "Tên đơn vị", AppVariable.g_strMaSoGD.Trim(), "frmTruong", true);
                strMaPhongGiaoDuc = "";
                strMaKhoiQuanLy = "";
            }
            // Only the office's children and grandchildren are tested. Deeper units that
            // DM_DonViTruongTreeView adds match no branch here.
            foreach (TreeNode node2 in tvwList.Nodes["DVT"].Nodes[AppVariable.g_strMaSoGD].Nodes)
            {
                if (node2 == tvwList.SelectedNode)
                {
                    // A direct unit lists its own child units from DM_vwDonVi and becomes the
                    // department code for frmTruong.
                    GiaTriBien("DM_vwDonVi", "Mã đơn vị", "Tên đơn vị", node2.Name, "frmTruong", true);
                    strMaPhongGiaoDuc = node2.Name;
                    strMaKhoiQuanLy = "";
                    break;
                }
                foreach (TreeNode node3 in node2.Nodes)
                {
                    if (node3 == tvwList.SelectedNode)
                    {
                        // A grandchild lists schools from DM_vwTruong filtered by its code. Its
                        // parent becomes the department code and the node itself the unit code.
                        GiaTriBien("DM_vwTruong", "Mã trường", "Tên trường", node3.Name, "frmTruong", true);
                        strMaPhongGiaoDuc = node3.Parent.Name;
                        strMaKhoiQuanLy = node3.Name;
                        // Leaves only the inner loop. The outer loop keeps going but finds no
                        // further match, since the selected node sits in one place.
                        break;
                    }
                }
            }
            //DANH MỤC QUẢN LÝ HỌC SINH
            if (tvwList.SelectedNode.Name == "BANHOC")
            {
                // The stream root lists all streams unfiltered and clears strBanHoc, so the detail
                // editor gets no stream code.
                GiaTriBien("DM_vwBanHoc", "Mã ban học", "Tên ban học", "", "frmBanHoc", true);
                strBanHoc = "";
            }
            foreach (TreeNode node2 in tvwList.Nodes["QLHS"].Nodes["BANHOC"].Nodes)
            {
                if (node2 == tvwList.SelectedNode)
                {
                    // A stream child lists its subjects, filtered by the stream code, and records
                    // that code for frmChiTietBanHoc.
                    GiaTriBien("DM_vwChiTietBanHoc", "Mã môn   ", "Tên môn ", node2.Name.Trim(), "frmChiTietBanHoc", true);
                    strBanHoc = node2.Name.ToString();
                    break;
                }
            }
            // From here on, each flat "QLHS" child is matched by its literal key to an unfiltered
            // view with an empty parent code.
            if (tvwList.SelectedNode.Name == "BUOIHOC")
            {
                GiaTriBien("DM_vwBuoiHoc", "Mã buổi học", "Tên buổi học", "", "frmBuoiHoc", true);
            }
            if (tvwList.SelectedNode.Name == "CAPHOC")
            {
                GiaTriBien("DM_vwCapHoc", "Mã cấp học", "Tên cấp học", "", "frmCapHoc", true);
            }
            if (tvwList.SelectedNode.Name == "CAPQUANLY")
            {
                GiaTriBien("DM_vwCapQuanLy", "Mã cấp quản lý", "Tên cấp quản lý", "", "frmCapQuanLy", true);
            }
            if (tvwList.SelectedNode.Name == "CAPTHIHOCSINHGIOI")
            {
                GiaTriBien("DM_vwCapThiHocSinhGioi", "Mã cấp thi", "Tên cấp thi", "", "frmCapThiHocSinhGioi", true);
            }
            if (tvwList.SelectedNode.Name == "CAPTRUONG")
            {
                GiaTriBien("DM_vwCapTruong", "Mã cấp trường", "Tên cấp trường", "", "frmCapTruong", true);
            }
            if (tvwList.SelectedNode.Name == "CHUCVUDOANTHE")
            {
                GiaTriBien("DM_vwChucVuDoanThe", "Mã chức vụ", "Tên chức vụ", "", "frmChucVuDoanThe", true);
            }
            if (tvwList.SelectedNode.Name == "CHUCVULOP")
            {
                GiaTriBien("DM_vwChucVuLop", "Mã chức vụ", "Tên chức vụ", "", "frmChucVuLop", true);
            }
            if (tvwList.SelectedNode.Name == "CHUYENCAN")
            {
                GiaTriBien("DM_vwChuyenCan", "Mã chuyên cần", "Tên chuyên cần", "", "frmChuyenCan", true);
            }
            if (tvwList.SelectedNode.Name == "DANGDOANDOI")
            {
                GiaTriBien("DM_vwDangDoanDoi", "Mã ", "Tên ", "", "frmDangDoanDoi", true);
            }
            if (tvwList.SelectedNode.Name == "DANHHIEU")
            {
                GiaTriBien("DM_vwDanhHieu", "Mã danh hiệu", "Tên danh hiệu", "", "frmDanhHieu", true);
            }
            if (tvwList.SelectedNode.Name == "DIEMDANHGIATIEUHOC")
            {
                GiaTriBien("DM_vwDiemDanhGiaTieuHoc", "Mã điểm", "Tên điểm đánh giá", "", "frmDiemDanhGiaTieuHoc", true);
            }
            if (tvwList.SelectedNode.Name == "DIEMDANHGIATRENTIEUHOC")
            {
                GiaTriBien("DM_vwDiemDanhGiaTrenTieuHoc", "Mã điểm", "Tên điểm đánh giá", "", "frmDiemDanhGiaTrenTieuHoc", true);
            }
            if (tvwList.SelectedNode.Name == "DIENUUDAI")
            {
                GiaTriBien("DM_vwDienUuDai", "Mã ưu đãi", "Tên ưu đãi", "", "frmDienUuDai", true);
            }
            if (tvwList.SelectedNode.Name == "DIENUUTIEN")
            {
                GiaTriBien("DM_vwDienUuTien", "Mã ưu tiên", "Tên ưu tiên", "", "frmDienUuTien", true);
            }
            if (tvwList.SelectedNode.Name == "DOTUOIHOCSINH")
            {
                GiaTriBien("DM_vwDoTuoiHocSinh", "Mã độ tuổi học sinh", "Tên độ tuổi học sinh", "", "frmDoTuoiHocSinh", true);
            }
            if (tvwList.SelectedNode.Name == "GIOITINH")
            {
                GiaTriBien("DM_vwGioiTinh", "Mã giới tính", "Tên giới tính", "", "frmGioiTinh", true);
            }
            if (tvwList.SelectedNode.Name == "HANGTRUONG")
            {
                GiaTriBien("DM_vwHangTruong", "Mã hạng trường", "Tên hạng trường", "", "frmHangTruong", true);
            }
            if (tvwList.SelectedNode.Name == "HANHKIEMTIEUHOC")
            {
                GiaTriBien("DM_vwHanhKiemTieuHoc", "Mã hạnh kiểm", "Tên hạnh kiểm", "", "frmHanhKiemTieuHoc", true);
            }
            if (tvwList.SelectedNode.Name == "HANHKIEMTRENTIEUHOC")
            {
                GiaTriBien("DM_vwHanhKiemTrenTieuHoc", "Mã hạnh kiểm", "Tên hạnh kiểm", "", "frmHanhKiemTrenTieuHoc", true);
            }
            if (tvwList.SelectedNode.Name == "HENGOAINGU")
            {
                GiaTriBien("DM_vwHeNgoaiNgu", "Mã ", "Tên hệ ngoại ngữ", "", "frmHeNgoaiNgu", true);
            }
            if (tvwList.SelectedNode.Name == "HINHTHUCKYLUAT")
            {
                GiaTriBien("DM_vwHinhThucKyLuat", "Mã hình thức", "Tên hình thức", "", "frmHinhThucKyLuat", true);
            }
            if (tvwList.SelectedNode.Name == "HOCKY")
            {
                // Term list; ConfigGrid adds the start-date and end-date columns for this view
                // name.
                GiaTriBien("DM_vwHocKy", "Mã học kỳ", "Tên học kỳ", "", "frmHocKy", true);
            }
            if (tvwList.SelectedNode.Name == "HOCLUC")
            {
                GiaTriBien("DM_vwHocLuc", "Mã học lực", "Tên học lực", "", "frmHocLuc", true);
            }
            if (tvwList.SelectedNode.Name == "KHOILOP")
            {
                // Grade list; editing it through frmKhoiLop reloads dt_DM_KhoiLop but does not
                // rebuild the grade nodes in the tree.
                GiaTriBien("DM_vwKhoiLop", "Mã khối", "Tên khối", "", "frmKhoiLop", true);
            }
            if (tvwList.SelectedNode.Name == "KHUYETTAT")
            {
                GiaTriBien("DM_vwKhuyetTat", "Mã khuyết tật", "Tên khuyết tật", "", "frmKhuyetTat", true);
            }
            if (tvwList.SelectedNode.Name == "KYBAOCAO")
            {
                GiaTriBien("DM_vwKyBaoCao", "Mã kỳ báo cáo", "Tên kỳ báo cáo", "", "frmKyBaoCao", true);
            }
            if (tvwList.SelectedNode.Name == "KYTHI")
            {
                GiaTriBien("DM_vwKyThi", "Mã kỳ thi", "Tên kỳ thi", "", "frmKyThi", true);
            }
            if (tvwList.SelectedNode.Name == "LOAIDIEM")
            {
                GiaTriBien("DM_vwLoaiDiem", "Mã loại diểm", "Tên loại điểm", "", "frmLoaiDiem", true);
            }
            if (tvwList.SelectedNode.Name == "LOAIHINHTRUONG")
            {
                GiaTriBien("DM_vwLoaiHinhTruong", "Mã loại hình trường", "Tên loại hình trường", "", "frmLoaiHinhTruong", true);
            }
            if (tvwList.SelectedNode.Name == "LOAIHOCSINHNHAPTRUONG")
            {
                GiaTriBien("DM_vwLoaiHocSinhNhapTruong", "Mã ", "Tên ", "", "frmLoaiHocSinhNhapTruong", true);
            }
            if (tvwList.SelectedNode.Name == "LOAILOPNHO")
            {
                GiaTriBien("DM_vwLoaiLopNho", "Mã loại ", "Tên loại", "", "frmLoaiLopNho", true);
            }
            if (tvwList.SelectedNode.Name == "LOAIMUCPHI")
            {
                GiaTriBien("DM_vwLoaiMucPhi", "Mã loại ", "Tên loại", "", "frmLoaiMucPhi", true);
            }
            if (tvwList.SelectedNode.Name == "LOPDACBIET")
            {
                GiaTriBien("DM_vwLopDacBiet", "Mã lớp ", "Tên lớp", "", "frmLopDacBiet", true);
            }
            if (tvwList.SelectedNode.Name == "LYDOTHOIHOC")
            {
                GiaTriBien("DM_vwLyDoThoiHoc", "Mã lý do ", "Tên lý do", "", "frmLyDoThoiHoc", true);
            }
            if (tvwList.SelectedNode.Name == "MONCHUYEN")
            {
                GiaTriBien("DM_vwMonChuyen", "Mã môn ", "Tên môn", "", "frmMonChuyen", true);
            }
            if (tvwList.SelectedNode.Name == "MONHOCNGHEPHOTHONG")
            {
                GiaTriBien("DM_vwMonHocNghePhoThong", "Mã môn ", "Tên môn", "", "frmMonHocNghePhoThong", true);
            }
            if (tvwList.SelectedNode.Name == "MONHOC")
            {
                // The subject root clears strKhoiLop, so ConfigGrid's caption test and
                // frmMonHocKhoiLop receive an empty grade code.
                GiaTriBien("DM_vwMonHoc", "Mã môn học", "Tên môn học", "", "frmMonHoc", true);
                strKhoiLop = "";
            }
            foreach (TreeNode node2 in tvwList.Nodes["QLHS"].Nodes["MONHOC"].Nodes)
            {
                if (node2 == tvwList.SelectedNode)
                {
                    // A grade under "MONHOC" becomes both the parent filter and strKhoiLop. For
                    // example, grade "06" lists the rows of dt_DM_MonHocKhoiLop whose "macha" is
                    // '06', with the caption "Tổng kết".
                    GiaTriBien("DM_vwMonHocKhoiLop", "Mã môn", "Tên môn", node2.Name.Trim(), "frmMonHocKhoiLop", true);
                    strKhoiLop = node2.Name.ToString();
                    break;
                }
            }
            if (tvwList.SelectedNode.Name == "NAMHOC")
            {
                GiaTriBien("DM_vwNamHoc", "Mã năm học", "Tên năm học", "", "frmNamHoc", true);
            }
            if (tvwList.SelectedNode.Name == "NANGKHIEU")
            {
                GiaTriBien("DM_vwNangKhieu", "Mã ", "Tên năng khiếu", "", "frmNangKhieu", true);
            }
            if (tvwList.SelectedNode.Name == "NGANHHOC")
            {
                GiaTriBien("DM_vwNganhHoc", "Mã ngành học", "Tên ngành học", "", "frmNganhHoc", true);
            }
            if (tvwList.SelectedNode.Name == "NGHENGHIEP")
            {
                GiaTriBien("DM_vwNgheNghiep", "Mã nghề", "Tên nghề", "", "frmNgheNghiep", true);
            }
            if (tvwList.SelectedNode.Name == "NGUONGOCHOCSINH")
            {
                GiaTriBien("DM_vwNguonGocHocSinh", "Mã ", "Tên ", "", "frmNguonGocHocSinh", true);
            }
            if (tvwList.SelectedNode.Name == "NHOMMAU")
            {
                GiaTriBien("DM_vwNhomMau", "Mã nhóm máu", "Tên nhóm máu", "", "frmNhomMau", true);
            }
            if (tvwList.SelectedNode.Name == "NHOMNGHEPHOTHONG")
            {
                GiaTriBien("DM_vwNhomNghePhoThong", "Mã nhóm nghề", "Tên nhóm nghề ", "", "frmNhomNghePhoThong", true);
            }
            if (tvwList.SelectedNode.Name == "QUANHEGIADINH")
            {
                GiaTriBien("DM_vwQuanHeGiaDinh", "Mã ", "Tên ", "", "frmQuanHeGiaDinh", true);
            }
            if (tvwList.SelectedNode.Name == "THILUC")
            {
                GiaTriBien("DM_vwThiLuc", "Mã thị lực", "Tên thị lực", "", "frmThiLuc", true);
            }
            if (tvwList.SelectedNode.Name == "TIETHOC")
            {
                GiaTriBien("DM_vwTietHoc", "Mã tiết học", "Tên tiết học", "", "frmTietHoc", true);
            }
            if (tvwList.SelectedNode.Name == "TINHTRANGHOCSINH")
            {
                GiaTriBien("DM_vwTinhTrangHocSinh", "Mã tình trạng", "Tên tình trạng", "", "frmTinhTrangHocSinh", true);
            }
            if (tvwList.SelectedNode.Name == "TINHTRANGHONNHAN")
            {
                GiaTriBien("DM_vwTinhTrangHonNhan", "Mã tình trạng ", "Tên tình trạng", "", "frmTinhTrangHonNhan", true);
            }
            if (tvwList.SelectedNode.Name == "TRUONGCHUYENBIET")
            {
                GiaTriBien("DM_vwTruongChuyenBiet", "Mã trường ", "Tên trường ", "", "frmTruongChuyenBiet", true);
            }
            if (tvwList.SelectedNode.Name == "XEPLOAINGHE")
            {
                GiaTriBien("DM_vwXepLoaiNghe", "Mã xếp loại", "Tên xếp loại", "", "frmXepLoaiNghe", true);
            }
            if (tvwList.SelectedNode.Name == "XEPLOAITOTNGHIEP")
            {
                GiaTriBien("DM_vwXepLoaiTotNghiep", "Mã xếp loại", "Tên xếp loại", "", "frmXepLoaiTotNghiep", true);
            }
            //DANH MỤC QUẢN LÝ GIẢNG DẠY
            if (tvwList.SelectedNode.Name == "NGAYTRONGTUAN")
            {
                // Teaching categories follow the same pattern: an unfiltered view per literal key.
                GiaTriBien("DM_vwNgayTrongTuan", "Mã ngày", "Tên ngày", "", "frmNgayTrongTuan", true);
            }
            if (tvwList.SelectedNode.Name == "TOBOMON")
            {
                GiaTriBien("DM_vwToBoMon", "Mã tổ", "Tên tổ", "", "frmToBoMon", true);
            }
            if (tvwList.SelectedNode.Name == "SOTIETCHUAN")
            {
                // The show flag is false, so the detail button does nothing for this parent node.
                // With an empty parent code, LoadDataToGrid has no unfiltered case for this view
                // and binds an empty table.
                GiaTriBien("DM_vwSoTietChuanMonHoc", "Mã môn", "Tên môn", "", "frmSoTietChuanMonHoc", false);
                strKhoiLop = "";
            }
            foreach (TreeNode node2 in tvwList.Nodes["QLGD"].Nodes["SOTIETCHUAN"].Nodes)
            {
                if (node2 == tvwList.SelectedNode)
                {
                    // A grade under "SOTIETCHUAN" shows that grade's standard periods and passes
                    // its code to frmSoTietChuanMonHoc.
                    GiaTriBien("DM_vwSoTietChuanMonHoc", "Mã môn   ", "Tên môn ", node2.Name.Trim(), "frmSoTietChuanMonHoc", true);
                    strKhoiLop = node2.Name.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Load Data vao Grid da duoc config truoc
        /// </summary>
        private void LoadDataToGrid()
        {
            // Starts from a new empty table, so a view name with no case below still binds an
            // empty grid and does not keep the previous rows.
            dtDM = new DataTable();
            // An empty parent code selects whole shared tables. A non-empty one selects tables
            // filtered on their "macha" column.
            if (strMaCha_DM == "")
            {
                // Trim lets a view name with surrounding spaces still match a case.
                switch (strTen_BangDM.Trim())
                {
                    case "DM_vwTinh":
                        // Takes the shared table object itself, so the grid and CommonTable refer
                        // to the same rows.
                        dtDM = CommonTable.dt_DM_Tinh;
                        break;
                    case "DM_vwDanToc":
                        dtDM = CommonTable.dt_DM_DanToc;
                        break;
                    case "DM_vwTonGiao":
                        dtDM = CommonTable.dt_DM_TonGiao;
                        break;
                    case "DM_vwBanHoc":
                        dtDM = CommonTable.dt_DM_BanHoc;
                        break;
                    case "DM_vwBuoiHoc":
                        dtDM = CommonTable.dt_DM_BuoiHoc;
                        break;
                    case "DM_vwCapHoc":
                        dtDM = CommonTable.dt_DM_CapHoc;
                        break;
                    case "DM_vwCapQuanLy":
                        dtDM = CommonTable.dt_DM_CapQuanLy;
                        break;
                    case "DM_vwCapThiHocSinhGioi":
                        dtDM = CommonTable.dt_DM_CapThiHocSinhGioi;
                        break;
                    case "DM_vwCapTruong":
                        dtDM = CommonTable.dt_DM_CapTruong;
                        break;
                    case "DM_vwChucVuDoanThe":
                        dtDM = CommonTable.dt_DM_ChucVuDoanThe;
                        break;
                    case "DM_vwChucVuLop":
                        dtDM = CommonTable.dt_DM_ChucVuLop;
                        break;
                    case "DM_vwChuyenCan":
                        dtDM = CommonTable.dt_DM_ChuyenCan;
                        break;
                    case "DM_vwDangDoanDoi":
                        dtDM = CommonTable.dt_DM_DangDoanDoi;
                        break;
                    case "DM_vwDanhHieu":
                        dtDM = CommonTable.dt_DM_DanhHieu;
                        break;
                    case "DM_vwDiemDanhGiaTieuHoc":
                        dtDM = CommonTable.dt_DM_DiemDanhGiaTieuHoc;
                        break;
                    case "DM_vwDiemDanhGiaTrenTieuHoc":
                        dtDM = CommonTable.dt_DM_DiemDanhGiaTrenTieuHoc;
                        break;
                    case "DM_vwDienUuDai":
                        dtDM = CommonTable.dt_DM_DienUuDai;
                        break;
                    case "DM_vwDienUuTien":
                        dtDM = CommonTable.dt_DM_DienUuTien;
                        break;
                    case "DM_vwDoTuoiHocSinh":
                        dtDM = CommonTable.dt_DM_DoTuoiHocSinh;
                        break;
                    case "DM_vwGioiTinh":
                        dtDM = CommonTable.dt_DM_GioiTinh;
                        break;
                    case "DM_vwHangTruong":
                        dtDM = CommonTable.dt_DM_HangTruong;
                        break;
                    case "DM_vwHanhKiemTieuHoc":
                        dtDM = CommonTable.dt_DM_HanhKiemTieuHoc;
                        break;
                    case "DM_vwHanhKiemTrenTieuHoc":
                        dtDM = CommonTable.dt_DM_HanhKiemTrenTieuHoc;
                        break;
                    case "DM_vwHeNgoaiNgu":
                        dtDM = CommonTable.dt_DM_HeNgoaiNgu;
                        break;
                    case "DM_vwHinhThucKyLuat":
                        dtDM = CommonTable.dt_DM_HinhThucKyLuat;
                        break;
                    case "DM_vwHocKy":
                        dtDM = CommonTable.dt_DM_HocKy;
                        break;
                    case "DM_vwHocLuc":
                        dtDM = CommonTable.dt_DM_HocLuc;
                        break;
                    case "DM_vwKhoiLop":
                        dtDM = CommonTable.dt_DM_KhoiLop;
                        break;
                    case "DM_vwKhuyetTat":
                        dtDM = CommonTable.dt_DM_KhuyetTat;
                        break;
                    case "DM_vwKyBaoCao":
                        dtDM = CommonTable.dt_DM_KyBaoCao;
                        break;
                    case "DM_vwKyThi":
                        dtDM = CommonTable.dt_DM_KyThi;
                        break;
                    case "DM_vwLoaiDiem":
                        dtDM = CommonTable.dt_DM_LoaiDiem;
                        break;
                    case "DM_vwLoaiHinhTruong":
                        dtDM = CommonTable.dt_DM_LoaiHinhTruong;
                        break;
                    case "DM_vwLoaiHocSinhNhapTruong":
                        dtDM = CommonTable.dt_DM_LoaiHocSinhNhapTruong;
                        break;
                    case "DM_vwLoaiLopNho":
                        dtDM = CommonTable.dt_DM_LoaiLopNho;
                        break;
                    case "DM_vwLoaiMucPhi":
                        dtDM = CommonTable.dt_DM_LoaiMucPhi;
                        break;
                    case "DM_vwLoaiUuTien":
                        dtDM = CommonTable.dt_DM_LoaiUuTien;
                        break;
                    case "DM_vwLopDacBiet":
                        dtDM = CommonTable.dt_DM_LopDacBiet;
                        break;
                    case "DM_vwLyDoThoiHoc":
                        dtDM = CommonTable.dt_DM_LyDoThoiHoc;
                        break;
                    case "DM_vwMonChuyen":
                        dtDM = CommonTable.dt_DM_MonChuyen;
                        break;
                    case "DM_vwMonHocNghePhoThong":
                        dtDM = CommonTable.dt_DM_MonHocNghePhoThong;
                        break;
                    case "DM_vwMonHoc":
                        dtDM = CommonTable.dt_DM_MonHoc;
                        break;
                    case "DM_vwNamHoc":
                        dtDM = CommonTable.dt_DM_NamHoc;
                        break;
                    case "DM_vwNangKhieu":
                        dtDM = CommonTable.dt_DM_NangKhieu;
                        break;
                    case "DM_vwNganhHoc":
                        dtDM = CommonTable.dt_DM_NganhHoc;
                        break;
                    case "DM_vwNgheNghiep":
                        dtDM = CommonTable.dt_DM_NgheNghiep;
                        break;
                    case "DM_vwNguonGocHocSinh":
                        dtDM = CommonTable.dt_DM_NguonGocHocSinh;
                        break;
                    case "DM_vwNhomMau":
                        dtDM = CommonTable.dt_DM_NhomMau;
                        break;
                    case "DM_vwNhomNghePhoThong":
                        dtDM = CommonTable.dt_DM_NhomNghePhoThong;
                        break;
                    case "DM_vwQuanHeGiaDinh":
                        dtDM = CommonTable.dt_DM_QuanHeGiaDinh;
                        break;
                    case "DM_vwThiLuc":
                        dtDM = CommonTable.dt_DM_ThiLuc;
                        break;
                    case "DM_vwTietHoc":
                        dtDM = CommonTable.dt_DM_TietHoc;
                        break;
                    case "DM_vwTinhTrangHocSinh":
                        dtDM = CommonTable.dt_DM_TinhTrangHocSinh;
                        break;
                    case "DM_vwTinhTrangHonNhan":
                        dtDM = CommonTable.dt_DM_TinhTrangHonNhan;
                        break;
                    case "DM_vwTruongChuyenBiet":
                        dtDM = CommonTable.dt_DM_TruongChuyenBiet;
                        break;
                    case "DM_vwXepLoaiNghe":
                        dtDM = CommonTable.dt_DM_XepLoaiNghe;
                        break;
                    case "DM_vwXepLoaiTotNghiep":
                        dtDM = CommonTable.dt_DM_XepLoaiTotNghiep;
                        break;
                    // The teaching-category tables are unfiltered like the others in this switch.
                    case "DM_vwNgayTrongTuan":
                        dtDM = CommonTable.dt_DM_NgayTrongTuan;
                        break;
                    case "DM_vwToBoMon":
                        dtDM = CommonTable.dt_DM_ToBoMon;
                        break;
                }
                // If the shared table was never loaded and is null, binding is skipped. Otherwise
                // the captions go onto indexes 0 and 1, which relies on ConfigGrid adding the code
                // and name columns first. For example, the province list gives the headers "Mã
                // tỉnh" and "Tên tỉnh".
                if (dtDM != null)
                {
                    gdvData.Columns[0].HeaderText = strID;
                    gdvData.Columns[1].HeaderText = strName;
                    // A DataTable bound this way is shown through its DefaultView, so any
                    // RowFilter on that view applies.
                    gdvData.DataSource = dtDM;
                }
            }
            else
            {
                // Each case below binds a child list through a "macha" filter on the shared table.
                switch (strTen_BangDM.Trim())
                {
                    case "DM_vwHuyen":
                        dtDM = CommonTable.dt_DM_Huyen;
                        // The filter is set on the shared table's DefaultView and stays there
                        // afterwards, so any other binding to the same table object sees it until
                        // it is set again. For example, strMaCha_DM "01" gives the filter macha =
                        // '01'.
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;
                    case "DM_vwPhuongXa":
                        dtDM = CommonTable.dt_DM_PhuongXa;
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;
                    case "DM_vwChiTietDanToc":
                        dtDM = CommonTable.dt_DM_ChiTietDanToc;
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;

                    // Units come from the same dt_DM_DonVi table that built the tree, filtered to
                    // the children of the selected node.
                    case "DM_vwDonVi":
                        dtDM = CommonTable.dt_DM_DonVi;
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;
                    // Schools are filtered by the unit code chosen in the second level under the
                    // office.
                    case "DM_vwTruong":
                        dtDM = CommonTable.dt_DM_Truong;
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;
                    case "DM_vwMonHocKhoiLop":
                        dtDM = CommonTable.dt_DM_MonHocKhoiLop;
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;
                    case "DM_vwChiTietBanHoc":
                        dtDM = CommonTable.dt_DM_ChiTietBanHoc;
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;
                    // Standard periods are filtered by grade code; reached only for a grade child,
                    // since the parent node has an empty code.
                    case "DM_vwSoTietChuanMonHoc":
                        dtDM = CommonTable.dt_DM_SoTietChuanMonHoc;
                        dtDM.DefaultView.RowFilter = "macha = '" + strMaCha_DM + "'";
                        break;
                }
                // Same binding step as the unfiltered branch: captions by index, then the data
                // source.
                if (dtDM != null)
                {
                    gdvData.Columns[0].HeaderText = strID;
                    gdvData.Columns[1].HeaderText = strName;
                    gdvData.DataSource = dtDM;
                }
            }
        }

        /// <summary>
        /// Thong tin danh muc
        /// </summary>
        private void ThongTinDM()
        {
            // The node's display text becomes the category name in the footer.
            string TenDM = tvwList.SelectedNode.Text.Trim();
            // RowCount counts only data rows because the designer sets AllowUserToAddRows to
            // false. After a filter it is the filtered count.
            string SoDongDM = gdvData.RowCount.ToString();
            // Root nodes (Level 0) get only a title and a blank record count.
            if (tvwList.SelectedNode.Level > 0)
            {

                if (strMaCha_DM != "")
                {
                    // Filtered lists append the node key. For example, a district node with text
                    // "Huyện A" and key "001" shows "DANH MỤC: Huyện A | 001".
                    lblTenDM.Text = "DANH MỤC: " + TenDM + " | " + tvwList.SelectedNode.Name.Trim();
                }
                else
                {
                    lblTenDM.Text = "DANH MỤC: " + TenDM;
                }
                lblSoBanGhi.Text = "SỐ BẢN GHI: " + SoDongDM;
            }
            else
            {
                // A root node shows its own text, while the grid keeps whatever the last matched
                // category bound.
                lblTenDM.Text = "DANH MỤC: " + TenDM;
                lblSoBanGhi.Text = "";
            }

        }
        #endregion

        #region ---Tuong tac voi controls
        /// <summary>
        /// The order matters. Field values must be set before ConfigGrid reads strTen_BangDM and
        /// strKhoiLop, columns must exist before LoadDataToGrid sets captions by index, and binding
        /// must be done before ThongTinDM reads RowCount.
        /// </summary>
        private void tvwList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Maps the selected node to the category fields.
            Load_ThongTinDanhMuc();
            // Rebuilds the columns for the new view name.
            ConfigGrid(strTen_BangDM);
            // Binds the table, filtered when a parent code is set.
            LoadDataToGrid();
            // Fills the footer labels from the node and the row count.
            ThongTinDM();
        }
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Nothing happens before any category is chosen, or for the "SOTIETCHUAN" parent node.
            if (Form_Show == true)
            {
                //Danh muc hanh chinh
                if (strFormName == "frmTinhThanh")
                {
                    // Each branch opens its editor modally, so the code after ShowDialog runs only
                    // once the editor closes. The shared table is then replaced by a fresh load of
                    // the view with the same name.
                    frmTinhThanh frmShow = new frmTinhThanh(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_Tinh = new DataTable();
                    // This swaps the CommonTable field, but the grid still holds the old table
                    // object in dtDM, so new rows appear only after a node is selected again.
                    CommonTable.dt_DM_Tinh = objSysBLL_Common.Load_Danh_Muc("DM_vwTinh");
                }
                if (strFormName == "frmQuanHuyen")
                {
                    // District edits also rebuild the district nodes under the province.
                    frmQuanHuyen frmShow = new frmQuanHuyen(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_Huyen = new DataTable();
                    CommonTable.dt_DM_Huyen = objSysBLL_Common.Load_Danh_Muc("DM_vwHuyen");
                    // Clears and refills the province's children from the reloaded table, so
                    // added, renamed or removed districts show up. The new nodes take the tree's
                    // default image.
                    tvwList.Nodes["HC"].Nodes["TINH"].Nodes[AppVariable.g_strMaTinh].Nodes.Clear();
                    DM_HuyenTreeView(AppVariable.g_strMaTinh, tvwList.Nodes["HC"].Nodes["TINH"].Nodes[AppVariable.g_strMaTinh]);
                }
                if (strFormName == "frmPhuongXa")
                {
                    // The ward editor receives the selected district code as parent.
                    frmPhuongXa frmShow = new frmPhuongXa(AppVariable.g_strConnection_GalnoTix, strMaCha_DM);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_PhuongXa = new DataTable();
                    CommonTable.dt_DM_PhuongXa = objSysBLL_Common.Load_Danh_Muc("DM_vwPhuongXa");
                }
                if (strFormName == "frmDanToc")
                {
                    frmDanToc frmShow = new frmDanToc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DanToc = new DataTable();
                    CommonTable.dt_DM_DanToc = objSysBLL_Common.Load_Danh_Muc("DM_vwDanToc");
                    // Ethnic group nodes are rebuilt from the reloaded table, as districts are
                    // above.
                    tvwList.Nodes["HC"].Nodes["DANTOC"].Nodes.Clear();
                    DM_DanTocTreeView(tvwList.Nodes["HC"].Nodes["DANTOC"]);
                }
                if (strFormName == "frmChiTietDanToc")
                {
                    // The detail editor receives the selected ethnic group code.
                    frmChiTietDanToc frmShow = new frmChiTietDanToc(AppVariable.g_strConnection_GalnoTix, strMaCha_DM);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_ChiTietDanToc = new DataTable();
                    CommonTable.dt_DM_ChiTietDanToc = objSysBLL_Common.Load_Danh_Muc("DM_vwChiTietDanToc");
                }
                if (strFormName == "frmTonGiao")
                {
                    frmTonGiao frmShow = new frmTonGiao(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_TonGiao = new DataTable();
                    // Religion has no child nodes, so only the table is reloaded.
                    CommonTable.dt_DM_TonGiao = objSysBLL_Common.Load_Danh_Muc("DM_vwTonGiao");
                }
                if (strFormName == "frmBanHoc")
                {
                    frmBanHoc frmShow = new frmBanHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_BanHoc = new DataTable();
                    CommonTable.dt_DM_BanHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwBanHoc");
                    // Study-stream nodes are rebuilt after frmBanHoc closes, matching what
                    // DM_ChiTietBanHocTreeView built at start-up.
                    tvwList.Nodes["QLHS"].Nodes["BANHOC"].Nodes.Clear();
                    DM_ChiTietBanHocTreeView(tvwList.Nodes["QLHS"].Nodes["BANHOC"]);
                }
                if (strFormName == "frmChiTietBanHoc")
                {
                    // The stream detail editor receives strBanHoc, the code of the selected stream
                    // node.
                    frmChiTietBanHoc frmShow = new frmChiTietBanHoc(AppVariable.g_strConnection_GalnoTix, strBanHoc);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_ChiTietBanHoc = new DataTable();
                    CommonTable.dt_DM_ChiTietBanHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwChiTietBanHoc");
                }
                if (strFormName == "frmBuoiHoc")
                {
                    frmBuoiHoc frmShow = new frmBuoiHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_BuoiHoc = new DataTable();
                    CommonTable.dt_DM_BuoiHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwBuoiHoc");
                }
                if (strFormName == "frmCapHoc")
                {
                    frmCapHoc frmShow = new frmCapHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_CapHoc = new DataTable();
                    CommonTable.dt_DM_CapHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwCapHoc");
                }
                if (strFormName == "frmCapQuanLy")
                {
                    frmCapQuanLy frmShow = new frmCapQuanLy(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_CapQuanLy = new DataTable();
                    CommonTable.dt_DM_CapQuanLy = objSysBLL_Common.Load_Danh_Muc("DM_vwCapQuanLy");
                }
                if (strFormName == "frmCapTruong")
                {
                    frmCapTruong frmShow = new frmCapTruong(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_CapTruong = new DataTable();
                    CommonTable.dt_DM_CapTruong = objSysBLL_Common.Load_Danh_Muc("DM_vwCapTruong");
                }
                if (strFormName == "frmChucVuDoanThe")
                {
                    frmChucVuDoanThe frmShow = new frmChucVuDoanThe(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_ChucVuDoanThe = new DataTable();
                    CommonTable.dt_DM_ChucVuDoanThe = objSysBLL_Common.Load_Danh_Muc("DM_vwChucVuDoanThe");
                }
                if (strFormName == "frmKhuyetTat")
                {
                    frmKhuyetTat frmShow = new frmKhuyetTat(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_KhuyetTat = new DataTable();
                    CommonTable.dt_DM_KhuyetTat = objSysBLL_Common.Load_Danh_Muc("DM_vwKhuyetTat");
                }
                if (strFormName == "frmChucVuLop")
                {
                    frmChucVuLop frmShow = new frmChucVuLop(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_ChucVuLop = new DataTable();
                    CommonTable.dt_DM_ChucVuLop = objSysBLL_Common.Load_Danh_Muc("DM_vwChucVuLop");
                }
                if (strFormName == "frmChuyenCan")
                {
                    frmChuyenCan frmShow = new frmChuyenCan(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_ChuyenCan = new DataTable();
                    CommonTable.dt_DM_ChuyenCan = objSysBLL_Common.Load_Danh_Muc("DM_vwChuyenCan");
                }
                if (strFormName == "frmDangDoanDoi")
                {
                    frmDangDoanDoi frmShow = new frmDangDoanDoi(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DangDoanDoi = new DataTable();
                    CommonTable.dt_DM_DangDoanDoi = objSysBLL_Common.Load_Danh_Muc("DM_vwDangDoanDoi");
                }
                if (strFormName == "frmKhoiLop")
                {
                    frmKhoiLop frmShow = new frmKhoiLop(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_KhoiLop = new DataTable();
                    // Reloads the grade table only; the grade nodes under "MONHOC" and
                    // "SOTIETCHUAN" keep the codes they were built with.
                    CommonTable.dt_DM_KhoiLop = objSysBLL_Common.Load_Danh_Muc("DM_vwKhoiLop");
                }
                if (strFormName == "frmDanhHieu")
                {
                    frmDanhHieu frmShow = new frmDanhHieu(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DanhHieu = new DataTable();
                    CommonTable.dt_DM_DanhHieu = objSysBLL_Common.Load_Danh_Muc("DM_vwDanhHieu");
                }
                if (strFormName == "frmHanhKiemTrenTieuHoc")
                {
                    frmHanhKiemTrenTieuHoc frmShow = new frmHanhKiemTrenTieuHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_HanhKiemTrenTieuHoc = new DataTable();
                    CommonTable.dt_DM_HanhKiemTrenTieuHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwHanhKiemTrenTieuHoc");
                }
                if (strFormName == "frmHeNgoaiNgu")
                {
                    frmHeNgoaiNgu frmShow = new frmHeNgoaiNgu(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_HeNgoaiNgu = new DataTable();
                    CommonTable.dt_DM_HeNgoaiNgu = objSysBLL_Common.Load_Danh_Muc("DM_vwHeNgoaiNgu");
                }
                if (strFormName == "frmHanhKiemTieuHoc")
                {
                    frmHanhKiemTieuHoc frmShow = new frmHanhKiemTieuHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_HanhKiemTieuHoc = new DataTable();
                    CommonTable.dt_DM_HanhKiemTieuHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwHanhKiemTieuHoc");
                }
                if (strFormName == "frmHocKy")
                {
                    frmHocKy frmShow = new frmHocKy(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_HocKy = new DataTable();
                    // The term list is reloaded; its date columns appear on the next selection
                    // through ConfigGrid.
                    CommonTable.dt_DM_HocKy = objSysBLL_Common.Load_Danh_Muc("DM_vwHocKy");
                }
                if (strFormName == "frmHocLuc")
                {
                    frmHocLuc frmShow = new frmHocLuc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_HocLuc = new DataTable();
                    CommonTable.dt_DM_HocLuc = objSysBLL_Common.Load_Danh_Muc("DM_vwHocLuc");
                }
                if (strFormName == "frmHinhThucKyLuat")
                {
                    frmHinhThucKyLuat frmShow = new frmHinhThucKyLuat(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_HinhThucKyLuat = new DataTable();
                    CommonTable.dt_DM_HinhThucKyLuat = objSysBLL_Common.Load_Danh_Muc("DM_vwHinhThucKyLuat");
                }
                if (strFormName == "frmDiemDanhGiaTieuHoc")
                {
                    frmDiemDanhGiaTieuHoc frmShow = new frmDiemDanhGiaTieuHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DiemDanhGiaTieuHoc = new DataTable();
                    CommonTable.dt_DM_DiemDanhGiaTieuHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwDiemDanhGiaTieuHoc");
                }
                if (strFormName == "frmDiemDanhGiaTrenTieuHoc")
                {
                    frmDiemDanhGiaTrenTieuHoc frmShow = new frmDiemDanhGiaTrenTieuHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DiemDanhGiaTrenTieuHoc = new DataTable();
                    CommonTable.dt_DM_DiemDanhGiaTrenTieuHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwDiemDanhGiaTrenTieuHoc");
                }
                if (strFormName == "frmDienUuDai")
                {
                    frmDienUuDai frmShow = new frmDienUuDai(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DienUuDai = new DataTable();
                    CommonTable.dt_DM_DienUuDai = objSysBLL_Common.Load_Danh_Muc("DM_vwDienUuDai");
                }
                if (strFormName == "frmCapThiHocSinhGioi")
                {
                    frmCapThiHocSinhGioi frmShow = new frmCapThiHocSinhGioi(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_CapThiHocSinhGioi = new DataTable();
                    CommonTable.dt_DM_CapThiHocSinhGioi = objSysBLL_Common.Load_Danh_Muc("DM_vwCapThiHocSinhGioi");
                }
                if (strFormName == "frmDienUuTien")
                {
                    frmDienUuTien frmShow = new frmDienUuTien(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DienUuTien = new DataTable();
                    CommonTable.dt_DM_DienUuTien = objSysBLL_Common.Load_Danh_Muc("DM_vwDienUuTien");
                }
                if (strFormName == "frmDoTuoiHocSinh")
                {
                    frmDoTuoiHocSinh frmShow = new frmDoTuoiHocSinh(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_DoTuoiHocSinh = new DataTable();
                    CommonTable.dt_DM_DoTuoiHocSinh = objSysBLL_Common.Load_Danh_Muc("DM_vwDoTuoiHocSinh");
                }
                if (strFormName == "frmGioiTinh")
                {
                    frmGioiTinh frmShow = new frmGioiTinh(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_GioiTinh = new DataTable();
                    CommonTable.dt_DM_GioiTinh = objSysBLL_Common.Load_Danh_Muc("DM_vwGioiTinh");
                }
                if (strFormName == "frmHangTruong")
                {
                    frmHangTruong frmShow = new frmHangTruong(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_HangTruong = new DataTable();
                    CommonTable.dt_DM_HangTruong = objSysBLL_Common.Load_Danh_Muc("DM_vwHangTruong");
                }
                if (strFormName == "frmLoaiMucPhi")
                {
                    frmLoaiMucPhi frmShow = new frmLoaiMucPhi(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_LoaiMucPhi = new DataTable();
                    CommonTable.dt_DM_LoaiMucPhi = objSysBLL_Common.Load_Danh_Muc("DM_vwLoaiMucPhi");
                }
                if (strFormName == "frmMonChuyen")
                {
                    frmMonChuyen frmShow = new frmMonChuyen(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_MonChuyen = new DataTable();
                    CommonTable.dt_DM_MonChuyen = objSysBLL_Common.Load_Danh_Muc("DM_vwMonChuyen");
                }
                if (strFormName == "frmMonHoc")
                {
                    frmMonHoc frmShow = new frmMonHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_MonHoc = new DataTable();
                    // The subject root editor reloads dt_DM_MonHoc; the per-grade subject table is
                    // reloaded only by the branch for frmMonHocKhoiLop.
                    CommonTable.dt_DM_MonHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwMonHoc");
                }
                if (strFormName == "frmMonHocKhoiLop")
                {
                    // The per-grade subject editor receives strKhoiLop, the grade code of the
                    // selected node.
                    frmMonHocKhoiLop frmShow = new frmMonHocKhoiLop(AppVariable.g_strConnection_GalnoTix, strKhoiLop);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_MonHocKhoiLop = new DataTable();
                    CommonTable.dt_DM_MonHocKhoiLop = objSysBLL_Common.Load_Danh_Muc("DM_vwMonHocKhoiLop");
                }
                if (strFormName == "frmNamHoc")
                {
                    frmNamHoc frmShow = new frmNamHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NamHoc = new DataTable();
                    CommonTable.dt_DM_NamHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwNamHoc");
                }
                if (strFormName == "frmNgheNghiep")
                {
                    frmNgheNghiep frmShow = new frmNgheNghiep(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NgheNghiep = new DataTable();
                    CommonTable.dt_DM_NgheNghiep = objSysBLL_Common.Load_Danh_Muc("DM_vwNgheNghiep");
                }
                if (strFormName == "frmKyBaoCao")
                {
                    frmKyBaoCao frmShow = new frmKyBaoCao(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_KyBaoCao = new DataTable();
                    CommonTable.dt_DM_KyBaoCao = objSysBLL_Common.Load_Danh_Muc("DM_vwKyBaoCao");
                }
                if (strFormName == "frmKyThi")
                {
                    frmKyThi frmShow = new frmKyThi(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_KyThi = new DataTable();
                    CommonTable.dt_DM_KyThi = objSysBLL_Common.Load_Danh_Muc("DM_vwKyThi");
                }
                if (strFormName == "frmLoaiDiem")
                {
                    frmLoaiDiem frmShow = new frmLoaiDiem(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_LoaiDiem = new DataTable();
                    CommonTable.dt_DM_LoaiDiem = objSysBLL_Common.Load_Danh_Muc("DM_vwLoaiDiem");
                }
                if (strFormName == "frmLoaiHinhTruong")
                {
                    frmLoaiHinhTruong frmShow = new frmLoaiHinhTruong(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_LoaiHinhTruong = new DataTable();
                    CommonTable.dt_DM_LoaiHinhTruong = objSysBLL_Common.Load_Danh_Muc("DM_vwLoaiHinhTruong");
                }
                if (strFormName == "frmLoaiHocSinhNhapTruong")
                {
                    frmLoaiHocSinhNhapTruong frmShow = new frmLoaiHocSinhNhapTruong(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_LoaiHocSinhNhapTruong = new DataTable();
                    CommonTable.dt_DM_LoaiHocSinhNhapTruong = objSysBLL_Common.Load_Danh_Muc("DM_vwLoaiHocSinhNhapTruong");
                }
                if (strFormName == "frmLoaiLopNho")
                {
                    frmLoaiLopNho frmShow = new frmLoaiLopNho(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_LoaiLopNho = new DataTable();
                    CommonTable.dt_DM_LoaiLopNho = objSysBLL_Common.Load_Danh_Muc("DM_vwLoaiLopNho");
                }
                if (strFormName == "frmLopDacBiet")
                {
                    frmLopDacBiet frmShow = new frmLopDacBiet(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_LopDacBiet = new DataTable();
                    CommonTable.dt_DM_LopDacBiet = objSysBLL_Common.Load_Danh_Muc("DM_vwLopDacBiet");
                }
                if (strFormName == "frmLyDoThoiHoc")
                {
                    frmLyDoThoiHoc frmShow = new frmLyDoThoiHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_LyDoThoiHoc = new DataTable();
                    CommonTable.dt_DM_LyDoThoiHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwLyDoThoiHoc");
                }
                if (strFormName == "frmMonHocNghePhoThong")
                {
                    frmMonHocNghePhoThong frmShow = new frmMonHocNghePhoThong(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_MonHocNghePhoThong = new DataTable();
                    CommonTable.dt_DM_MonHocNghePhoThong = objSysBLL_Common.Load_Danh_Muc("DM_vwMonHocNghePhoThong");
                }
                if (strFormName == "frmNangKhieu")
                {
                    frmNangKhieu frmShow = new frmNangKhieu(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NangKhieu = new DataTable();
                    CommonTable.dt_DM_NangKhieu = objSysBLL_Common.Load_Danh_Muc("DM_vwNangKhieu");
                }
                if (strFormName == "frmNganhHoc")
                {
                    frmNganhHoc frmShow = new frmNganhHoc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NganhHoc = new DataTable();
                    CommonTable.dt_DM_NganhHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwNganhHoc");
                }
                if (strFormName == "frmNguonGocHocSinh")
                {
                    frmNguonGocHocSinh frmShow = new frmNguonGocHocSinh(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NguonGocHocSinh = new DataTable();
                    CommonTable.dt_DM_NguonGocHocSinh = objSysBLL_Common.Load_Danh_Muc("DM_vwNguonGocHocSinh");
                }
                if (strFormName == "frmTruong")
                {
                    // Both unit levels in the "DVT" branch open this editor with the department
                    // and unit codes from Load_ThongTinDanhMuc. Only dt_DM_Truong is reloaded;
                    // dt_DM_DonVi and the unit tree stay as they were.
                    frmTruong frmShow = new frmTruong(AppVariable.g_strConnection_GalnoTix, strMaPhongGiaoDuc, strMaKhoiQuanLy);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_Truong = objSysBLL_Common.Load_Danh_Muc("DM_vwTruong");
                }
                if (strFormName == "frmThiLuc")
                {
                    frmThiLuc frmShow = new frmThiLuc(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_ThiLuc = new DataTable();
                    CommonTable.dt_DM_ThiLuc = objSysBLL_Common.Load_Danh_Muc("DM_vwThiLuc");
                }
                if (strFormName == "frmXepLoaiTotNghiep")
                {
                    frmXepLoaiTotNghiep frmShow = new frmXepLoaiTotNghiep(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_XepLoaiTotNghiep = new DataTable();
                    CommonTable.dt_DM_XepLoaiTotNghiep = objSysBLL_Common.Load_Danh_Muc("DM_vwXepLoaiTotNghiep");
                }
                if (strFormName == "frmXepLoaiNghe")
                {
                    frmXepLoaiNghe frmShow = new frmXepLoaiNghe(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_XepLoaiNghe = new DataTable();
                    CommonTable.dt_DM_XepLoaiNghe = objSysBLL_Common.Load_Danh_Muc("DM_vwXepLoaiNghe");
                }
                if (strFormName == "frmTruongChuyenBiet")
                {
                    frmTruongChuyenBiet frmShow = new frmTruongChuyenBiet(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_TruongChuyenBiet = new DataTable();
                    CommonTable.dt_DM_TruongChuyenBiet = objSysBLL_Common.Load_Danh_Muc("DM_vwTruongChuyenBiet");
                }
                if (strFormName == "frmTinhTrangHonNhan")
                {
                    frmTinhTrangHonNhan frmShow = new frmTinhTrangHonNhan(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_TinhTrangHonNhan = new DataTable();
                    CommonTable.dt_DM_TinhTrangHonNhan = objSysBLL_Common.Load_Danh_Muc("DM_vwTinhTrangHonNhan");
                }
                if (strFormName == "frmTinhTrangHocSinh")
                {
                    frmTinhTrangHocSinh frmShow = new frmTinhTrangHocSinh(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_TinhTrangHocSinh = new DataTable();
                    CommonTable.dt_DM_TinhTrangHocSinh = objSysBLL_Common.Load_Danh_Muc("DM_vwTinhTrangHocSinh");
                }
                if (strFormName == "frmQuanHeGiaDinh")
                {
                    frmQuanHeGiaDinh frmShow = new frmQuanHeGiaDinh(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_QuanHeGiaDinh = new DataTable();
                    CommonTable.dt_DM_QuanHeGiaDinh = objSysBLL_Common.Load_Danh_Muc("DM_vwQuanHeGiaDinh");
                }
                if (strFormName == "frmNhomNghePhoThong")
                {
                    frmNhomNghePhoThong frmShow = new frmNhomNghePhoThong(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NhomNghePhoThong = new DataTable();
                    CommonTable.dt_DM_NhomNghePhoThong = objSysBLL_Common.Load_Danh_Muc("DM_vwNhomNghePhoThong");
                }
                if (strFormName == "frmNhomMau")
                {
                    frmNhomMau frmShow = new frmNhomMau(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NhomMau = new DataTable();
                    CommonTable.dt_DM_NhomMau = objSysBLL_Common.Load_Danh_Muc("DM_vwNhomMau");
                }
                //Danh muc quan ly giang day
                if (strFormName == "frmNgayTrongTuan")
                {
                    frmNgayTrongTuan frmShow = new frmNgayTrongTuan(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_NgayTrongTuan = new DataTable();
                    // Teaching categories reload like the others: modal editor, then a fresh table
                    // from the view of the same name.
                    CommonTable.dt_DM_NgayTrongTuan = objSysBLL_Common.Load_Danh_Muc("DM_vwNgayTrongTuan");
                }
                if (strFormName == "frmToBoMon")
                {
                    frmToBoMon frmShow = new frmToBoMon(AppVariable.g_strConnection_GalnoTix);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_ToBoMon = new DataTable();
                    CommonTable.dt_DM_ToBoMon = objSysBLL_Common.Load_Danh_Muc("DM_vwToBoMon");
                }
                if (strFormName == "frmSoTietChuanMonHoc")
                {
                    // The standard-period editor receives the grade code of the selected node
                    // under "SOTIETCHUAN".
                    frmSoTietChuanMonHoc frmShow = new frmSoTietChuanMonHoc(AppVariable.g_strConnection_GalnoTix, strKhoiLop);
                    frmShow.ShowDialog();
                    CommonTable.dt_DM_SoTietChuanMonHoc = new DataTable();
                    // The new table is picked up by LoadDataToGrid the next time a grade node is
                    // selected, where the "macha" filter is applied again.
                    CommonTable.dt_DM_SoTietChuanMonHoc = objSysBLL_Common.Load_Danh_Muc("DM_vwSoTietChuanMonHoc");
                }
            }
        }
        /// <summary>
        /// Handles Resize (wired in the designer) by invalidating the form so it is repainted at
        /// its new size.
        /// </summary>
        private void frmDanhMucChung_Resize(object sender, EventArgs e)
        {
            // Invalidate marks the whole client area for repainting and returns at once; painting
            // happens later in a paint message.
            this.Invalidate();
        }
        /// <summary>
        /// Handles FormClosing (wired in the designer) by disposing the form and its components
        /// while it closes.
        /// </summary>
        private void frmDanhMucChung_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any exception thrown by Dispose is discarded by the empty catch, so the closing
                // sequence continues.
                this.Dispose();
            }
            catch { }
        }
        #endregion
    }
}
