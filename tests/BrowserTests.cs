using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalnoTix.BLL;
using GalnoTix.Entity;
using GalnoTix.GUI;
using Xunit;

namespace GalnoTix.Tests
{
    /// <summary>
    /// The catalogue browser (frmDanhMucChung) as the main window opens it after the program's
    /// start: a settings row, the caches loaded by AppVariable.checkfileXML, then the browser.
    /// </summary>
    [Collection("db")]
    public class BrowserTests
    {
        /// <summary>
        /// Sets up what the program has after its start, runs the browser with the dialog answerer
        /// and puts the database back. Rows with code BR give the ethnic-group, subject-stream and
        /// grade nodes a child each, so that every editor has a node.
        /// </summary>
        private static void Browse(Func<Form, bool> editor, Action<frmDanhMucChung, TreeView, DataGridView, Dialogs> body)
        {
            SqlServerFixture.Started(() =>
            {
                string cnn = AppVariable.g_strConnection_GalnoTix;
                new Dm_DantocBLL(cnn).Create_Update(new Dm_Dantoc("BR", "Nhóm BR", "", true), "N");
                new Dm_BanhocBLL(cnn).Create(new Dm_Banhoc("BR", "Ban BR", "", true));
                new Dm_KhoilopBLL(cnn).Create_Update(new Dm_Khoilop("BR", "Khối BR", "", true), "N");
                try
                {
                    // The browser itself is excluded, so the answerer only sees forms the browser
                    // opens.
                    using (Dialogs dialogs = new Dialogs(f => !(f is frmDanhMucChung) && editor(f)))
                    {
                        // Loads the caches the browser reads; false would mean they are missing.
                        Assert.True(AppVariable.checkfileXML());
                        frmDanhMucChung frm = new frmDanhMucChung(AppVariable.g_strConnection_GalnoTix, AppVariable.g_strConnection_VEMIS_FinanceAsset);
                        frm.Show();
                        Application.DoEvents();
                        // Any message box shown while opening fails the test and prints its texts.
                        Assert.True(dialogs.Texts.Count == 0, string.Join("\n", dialogs.Texts));
                        body(frm, Ui.Find<TreeView>(frm, "tvwList"), Ui.Find<DataGridView>(frm, "gdvData"), dialogs);
                        // The browser is closed inside the Dialogs scope, so anything shown on
                        // closing is still answered.
                        frm.Close();
                    }
                }
                finally
                {
                    // The BR rows are removed even when the body fails, so they never reach other
                    // tests.
                    new Dm_DantocBLL(cnn).Delete("BR");
                    new Dm_BanhocBLL(cnn).Delete("BR");
                    new Dm_KhoilopBLL(cnn).Delete("BR");
                }
            });
        }

        private static void Select(TreeView tree, TreeNode node)
        {
            tree.SelectedNode = node;
            Application.DoEvents();
        }

        private static List<string> Codes(DataGridView grid)
        {
            // Codes are trimmed before comparing because the cells may hold padded values.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ma"].Value).Trim()).ToList();
        }

        [Fact]
        public void NodeFillsGridAndDetailAddsRow()
        {
            Browse(f =>
            {
                if (!(f is frmGioiTinh)) return false;
                Ui.Find<Button>(f, "btnMoi").PerformClick();
                Ui.Find<TextBox>(f, "txtMa").Text = "8";
                Ui.Find<TextBox>(f, "txtTen").Text = "Giới tính 8";
                Ui.Find<Button>(f, "btnLuu").PerformClick();
                Ui.Find<Button>(f, "btnThoat").PerformClick();
                return true;
            }, (frm, tree, grid, dialogs) =>
            {
                try
                {
                    // The configured province lists its districts.
                    TreeNode province = tree.Nodes["HC"].Nodes["TINH"].Nodes["01"];
                    Select(tree, province);
                    Assert.Equal(new[] { "001", "002", "003" }, Codes(grid));
                    // The grid rows come in the same order as the province's child nodes.
                    Assert.Equal(province.Nodes.Cast<TreeNode>().Select(n => n.Name), Codes(grid));
                    Assert.Equal("Mã huyện", grid.Columns[0].HeaderText);
                    Assert.Equal("SỐ BẢN GHI: 3", Ui.Find<Label>(frm, "lblSoBanGhi").Text);

                    TreeNode genders = tree.Nodes["QLHS"].Nodes["GIOITINH"];
                    Select(tree, genders);
                    Assert.DoesNotContain("8", Codes(grid));
                    // Opens the gender editor. The answerer adds code 8 through it and closes it.
                    Ui.Find<Button>(frm, "btnDetail").PerformClick();
                    Application.DoEvents();
                    // Leaving the node and selecting it again makes the grid read the catalogue
                    // anew.
                    Select(tree, province);
                    Select(tree, genders);
                    Assert.Contains("8", Codes(grid));
                    Assert.Equal("SỐ BẢN GHI: " + grid.RowCount, Ui.Find<Label>(frm, "lblSoBanGhi").Text);
                    Assert.Empty(dialogs.Texts);
                }
                finally
                {
                    // Code 8 is removed even on failure, because the editor saved it to the
                    // database.
                    new Dm_GioitinhBLL(AppVariable.g_strConnection_GalnoTix).Delete("8");
                }
            });
        }

        [Fact]
        public void EveryEditorOpensFromItsNode()
        {
            List<string> opened = new List<string>();
            Browse(f =>
            {
                opened.Add(f.GetType().Name);
                // Each editor is closed straight away; only its type name is recorded.
                f.Close();
                return true;
            }, (frm, tree, grid, dialogs) =>
            {
                // Paths of node keys, taken first: some editors rebuild their nodes on closing.
                List<string[]> paths = new List<string[]>();
                Action<TreeNodeCollection, string[]> walk = null;
                walk = (nodes, path) =>
                {
                    foreach (TreeNode n in nodes)
                    {
                        string[] p = path.Concat(new[] { n.Name }).ToArray();
                        paths.Add(p);
                        walk(n.Nodes, p);
                    }
                };
                walk(tree.Nodes, new string[0]);
                foreach (string[] path in paths)
                {
                    TreeNodeCollection nodes = tree.Nodes;
                    TreeNode node = null;
                    // Nodes are found again by key, because closing an editor may have replaced
                    // the node objects.
                    foreach (string key in path) { node = nodes[key]; nodes = node.Nodes; }
                    Select(tree, node);
                    Ui.Find<Button>(frm, "btnDetail").PerformClick();
                    Application.DoEvents();
                }
                Assert.Empty(dialogs.Texts);
            });
            // Forms in GalnoTix.GUI that are not catalogue editors. Every other form there must
            // open from some node.
            string[] others = { "frmDanhMucChung", "frmMainSystem", "frmConnect", "frmThamSoHeThong", "frmLuaChonDonVi", "frmSaoluuCSDL", "frmPhucHoiCSDL", "frmDuongdan" };
            IEnumerable<string> editors = typeof(frmDanhMucChung).Assembly.GetTypes()
                .Where(t => t.Namespace == "GalnoTix.GUI" && typeof(Form).IsAssignableFrom(t) && !others.Contains(t.Name)).Select(t => t.Name);
            // Distinct, because several nodes may open the same editor.
            Assert.Equal(editors.OrderBy(s => s), opened.Distinct().OrderBy(s => s));
        }
    }
}
