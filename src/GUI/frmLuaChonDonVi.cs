/*
 * Builds a tree from cached catalogue tables and hands the chosen unit back to frmThamSoHeThong
 * through its static fields. On load it clears MaDonViSuDung. It then adds one root node per
 * province, sorted by code, and under each root the province department found by its code.
 * DonViTreeView then hangs under that, recursively, every unit and school whose macha equals the
 * parent node's code. Each node's Name holds the trimmed code and its Text the name, so the choose
 * button reads both straight from the selected node. Double-clicking a node selects it and runs
 * the same choose path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GalnoTix.GUI
{
    /// <summary>
    /// Unit picker of frmThamSoHeThong: provinces, their units and schools as a tree. The choice is
    /// handed back through the public static fields of frmThamSoHeThong.
    /// </summary>
    public class frmLuaChonDonVi : DevComponents.DotNetBar.Office2007Form
    {
        private TreeView tvwDonVi;
        private ButtonX btnChon;
        private ButtonX btnThoat;

        private IContainer components = null;// Required designer variable.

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
            this.tvwDonVi = new TreeView();
            this.btnChon = new ButtonX();
            this.btnThoat = new ButtonX();
            this.SuspendLayout();
            // 
            // tvwDonVi
            // 
            this.tvwDonVi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvwDonVi.HideSelection = false;
            this.tvwDonVi.Location = new Point(9, 9);
            this.tvwDonVi.Name = "tvwDonVi";
            this.tvwDonVi.Size = new Size(466, 410);
            this.tvwDonVi.TabIndex = 0;
            this.tvwDonVi.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvwDonVi_NodeMouseDoubleClick);
            // 
            // btnChon
            // 
            this.btnChon.AccessibleRole = AccessibleRole.PushButton;
            this.btnChon.Location = new Point(318, 428);
            this.btnChon.Name = "btnChon";
            this.btnChon.Size = new Size(75, 27);
            this.btnChon.TabIndex = 1;
            this.btnChon.Text = "&Chọn";
            this.btnChon.Click += new EventHandler(this.btnChon_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.AccessibleRole = AccessibleRole.PushButton;
            this.btnThoat.Location = new Point(400, 428);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new Size(75, 27);
            this.btnThoat.TabIndex = 2;
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
            // 
            // frmLuaChonDonVi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(484, 463);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnChon);
            this.Controls.Add(this.tvwDonVi);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmLuaChonDonVi";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LỰA CHỌN ĐƠN VỊ SỬ DỤNG";
            this.Load += new EventHandler(this.frmLuaChonDonVi_Load);
            this.ResumeLayout(false);
        }

        public frmLuaChonDonVi(string strConnection)
        {
            InitializeComponent(); // Required for Windows Form Designer support
        }

        private void frmLuaChonDonVi_Load(object sender, EventArgs e)
        {
            // A cancelled dialog must hand back no unit.
            frmThamSoHeThong.MaDonViSuDung = "";
            try
            {
                // Own DataViews, so the RowFilter that other forms set on the DefaultView stays as it is.
                foreach (DataRowView drTinh in new DataView(CommonTable.dt_DM_Tinh, "", "ma", DataViewRowState.CurrentRows))
                {
                    string strMaTinh = drTinh["ma"].ToString().Trim();
                    // The trimmed code becomes the node's Name, which DonViTreeView reads to
                    // filter the children of this node.
                    TreeNode nodeTinh = tvwDonVi.Nodes.Add(strMaTinh, drTinh["ten"].ToString());
                    // The department of a province has the code "XX000000", XX being the province code.
                    foreach (DataRowView drSo in new DataView(CommonTable.dt_DM_DonVi, "ma = '" + strMaTinh.Replace("'", "''") + "000000'", "ma", DataViewRowState.CurrentRows))
                        DonViTreeView(nodeTinh.Nodes.Add(drSo["ma"].ToString().Trim(), drSo["ten"].ToString()));
                }
            }
            catch (Exception ex)
            {
                Common.Messages.ShowDialog(Common.Messages.Msg_Error_DoLoad + " : " + ex.ToString());
            }
        }

        /// <summary>
        /// Adds the units and schools whose parent code (macha) is the code of the node.
        /// </summary>
        private void DonViTreeView(TreeNode node)
        {
            // Doubling single quotes keeps a code that contains an apostrophe from breaking the
            // RowFilter expression.
            string strFilter = "macha = '" + node.Name.Replace("'", "''") + "'";
            // Units recurse, so a unit's own units and schools nest under it; schools are added as
            // leaves and get no children.
            foreach (DataRowView dr in new DataView(CommonTable.dt_DM_DonVi, strFilter, "ma", DataViewRowState.CurrentRows))
                DonViTreeView(node.Nodes.Add(dr["ma"].ToString().Trim(), dr["ten"].ToString()));
            foreach (DataRowView dr in new DataView(CommonTable.dt_DM_Truong, strFilter, "ma", DataViewRowState.CurrentRows))
                node.Nodes.Add(dr["ma"].ToString().Trim(), dr["ten"].ToString());
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            TreeNode node = tvwDonVi.SelectedNode;
            // Province nodes are not units.
            if (node == null || node.Parent == null) return;
            // Walks up to the root to reach the province node, whose Text is handed back as the
            // province name.
            TreeNode nodeTinh = node;
            while (nodeTinh.Parent != null) nodeTinh = nodeTinh.Parent;
            frmThamSoHeThong.MaDonViSuDung = node.Name;
            frmThamSoHeThong.TenDonViSuDung = node.Text;
            // The province code is the first two characters of the selected code, as in the
            // "XX000000" pattern used on load; for example "01000000" gives "01".
            frmThamSoHeThong.MaTinhThanh = node.Name.Substring(0, 2);
            frmThamSoHeThong.TenTinhThanh = nodeTinh.Text;
            this.Close();
        }

        private void tvwDonVi_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvwDonVi.SelectedNode = e.Node;
            // Goes through btnChon so the province check and the field assignments live in one
            // place; double-clicking a province node selects it but closes nothing.
            btnChon.PerformClick();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Closing without choosing leaves MaDonViSuDung empty, as set on load.
            this.Close();
        }
    }
}
