/*
 * Drives the editors that differ from the plain add-edit-delete script, each through Editor, with
 * its BLL reporting what was stored. The administrative test edits seeded rows and restores them.
 * The auto-numbered, ethnicity and grade-subject tests create rows and delete them, and
 * TermsAndTheirDates and SubjectsOfAGrade also remove their data in finally blocks. Focus, Tab and
 * Pick are the helpers that move focus, switch tabs and answer the subject picker.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalnoTix.BLL;
using GalnoTix.Entity;
using Xunit;

namespace GalnoTix.Tests
{
    /// <summary>
    /// The editors of the first commit that are not of the plain frmGioiTinh pattern: the edit-only
    /// administrative catalogues, the auto-numbered ones, the ethnicities of a group, the terms and
    /// their dates, and the subjects of a grade. Each is driven as a user does and read back
    /// through its BLL.
    /// </summary>
    [Collection("db")]
    public class ExistingEditorTests
    {
        /// <summary>Moves the focus, as Tab or a click does (the box left runs its Leave).</summary>
        private static void Focus(Editor e, string next)
        {
            e.Form.ActiveControl = e.Get<Control>(next);
            // DoEvents lets the Leave handler, and anything it opens, finish before the caller
            // goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// parent is null for the province editor, which gets only the connection string, while the
        /// others get their parent code. filter goes to Load_Items_Into_List, so for example Row
        /// looks for district 002 only among the rows with fk_tinhid='01'.
        /// </summary>
        [Theory]
        [InlineData("frmTinhThanh", "Dm_TinhBLL", null, "Tinhid", "79", "")]
        [InlineData("frmQuanHuyen", "Dm_QuanhuyenBLL", null, "Quanhuyenid", "002", "fk_tinhid='01'")]
        [InlineData("frmPhuongXa", "Dm_PhuongxaBLL", "001", "Phuongxaid", "00004", "fk_quanhuyenid='001'")]
        public void AdministrativeEditorsEditSeededRows(string form, string bll, string parent, string key, string code, string filter)
        {
            SqlServerFixture.Started(() =>
            {
                using (Editor e = parent == null ? new Editor(form, bll) : new Editor(form, bll, parent))
                {
                    // The seeded region code is kept so the row can be written back at the end.
                    string before = e.Row(key, code, filter)["Vungdialyid"].ToString();
                    e.Select(key, code);
                    e.Click("btnSua");
                    e.Type("txtMaVungDL", "99");
                    e.Click("btnBoQua");
                    Assert.Equal(before, e.Get<TextBox>("txtMaVungDL").Text);
                    // Cancelling must leave both the box and the stored row at the old value.
                    Assert.Equal(before, e.Row(key, code, filter)["Vungdialyid"].ToString());

                    e.Click("btnSua");
                    e.Type("txtMaVungDL", "99");
                    e.Click("btnLuu");
                    e.NoErrors();
                    Assert.Equal("99", e.Row(key, code, filter)["Vungdialyid"].ToString());

                    e.Click("btnSua");
                    // Writing the old value back leaves the seeded row as the next run expects it.
                    e.Type("txtMaVungDL", before);
                    e.Click("btnLuu");
                    e.NoErrors();
                    Assert.Equal(before, e.Row(key, code, filter)["Vungdialyid"].ToString());
                    e.Click("btnThoat");
                    // Thoát disposes the form, and Editor.Dispose then skips it.
                    Assert.True(e.Form.IsDisposed);
                }
            });
        }

        /// <summary>frmPhuongXa: the area allowance coefficient takes a comma or a period as its decimal sign.</summary>
        [Fact]
        public void WardCoefficientTakesEitherDecimalSign()
        {
            SqlServerFixture.Started(() =>
            {
                using (Editor e = new Editor("frmPhuongXa", "Dm_PhuongxaBLL", "001"))
                {
                    // "1,5" and "1.5" must both be stored as 1.5, and "0" as 0, so the ward keeps
                    // a coefficient of 0 after the loop.
                    foreach (string typed in new[] { "1,5", "1.5", "0" })
                    {
                        e.Select("Phuongxaid", "00004");
                        e.Click("btnSua");
                        e.Type("txtHeSoPhuCapKV", typed);
                        e.Click("btnLuu");
                        e.NoErrors();
                        Assert.Equal(typed == "0" ? 0 : 1.5, Convert.ToDouble(e.Row("Phuongxaid", "00004", "fk_quanhuyenid='001'")["Hspckvuc"]));
                    }
                }
            });
        }

        /// <summary>New codes are numbered by the form: Mới proposes the next free one, the first on an empty table.</summary>
        [Theory]
        [InlineData("frmDanToc", "Dm_DantocBLL", "DanTocID", "Tendantoc", "01")]
        [InlineData("frmTonGiao", "Dm_TongiaoBLL", "TonGiaoID", "Tentongiao", "1")]
        public void AutoNumberedEditors(string form, string bll, string key, string name, string first)
        {
            Ui.Run(() =>
            {
                using (Editor e = new Editor(form, bll))
                {
                    // The first proposed code is only known for an empty table, so leftover rows
                    // fail the test here. The deletes at the end empty the table again for the
                    // next run.
                    Assert.Empty(e.Rows().Rows);
                    e.Click("btnMoi");
                    Assert.Equal(first, e.Get<TextBox>("txtMa").Text);
                    e.Type("txtTen", "Tên đầu");
                    e.Click("btnLuu");
                    e.NoErrors();

                    e.Click("btnMoi");
                    // Whatever the second Mới proposes, no stored row may have it yet.
                    string code = e.Get<TextBox>("txtMa").Text;
                    e.NoErrors();
                    Assert.Null(e.Row(key, code));
                    e.Type("txtTen", "Tên thử");
                    e.Type("txtGhiChu", "Ghi chú");
                    e.Click("btnLuu");
                    e.NoErrors();
                    Assert.Equal("Tên thử", e.Row(key, code)[name].ToString());

                    e.Select(key, code);
                    e.Click("btnSua");
                    Assert.True(e.Get<TextBox>("txtMa").ReadOnly);
                    // The box is read-only, but Type sets Text from code. The save therefore sees
                    // the first code and must refuse it as a duplicate.
                    e.Type("txtMa", first);
                    e.Click("btnLuu");
                    Assert.Contains("đã tồn tại", e.Dialogs.Texts.Single());
                    e.Dialogs.Texts.Clear();
                    // Putting the proposed code back lets the same edit save with only the name
                    // changed.
                    e.Type("txtMa", code);
                    e.Type("txtTen", "Tên đã sửa");
                    e.Click("btnLuu");
                    e.NoErrors();
                    Assert.Equal("Tên đã sửa", e.Row(key, code)[name].ToString());

                    // The second row and then the first are deleted, each delete giving one
                    // message that is cleared before the next.
                    foreach (string c in new[] { code, first })
                    {
                        e.Select(key, c);
                        e.Click("btnXoa");
                        Assert.Single(e.Dialogs.Texts);
                        e.Dialogs.Texts.Clear();
                        Assert.Null(e.Row(key, c));
                    }
                    e.Click("btnThoat");
                }
            });
        }

        [Fact]
        public void EthnicitiesOfAGroup()
        {
            Ui.Run(() =>
            {
                using (Editor e = new Editor("frmChiTietDanToc", "Dm_ChitietdantocBLL", "01"))
                {
                    // The filter limits the BLL's list to group 01, so counts and lookups ignore
                    // other groups.
                    string filter = "fk_dantocid='01'";
                    int count = e.Rows(filter).Rows.Count;
                    e.Click("btnMoi");
                    string code = e.Get<TextBox>("txtMa").Text;
                    // The proposed code carries the group code 01 as its prefix.
                    Assert.StartsWith("01", code);
                    e.Type("txtTen", "Dân tộc thử");
                    e.Click("btnLuu");
                                        e.NoErrors();
                    Assert.Equal("01", e.Row("ChiTietDanTocID", code, filter)["Fk_Dantocid"].ToString());

                    e.Click("btnMoi");
                    e.Click("btnBoQua");
                    // Opening and cancelling a new row must add nothing, so the group has exactly
                    // one row more than before: the one saved.
                    Assert.Equal(count + 1, e.Rows(filter).Rows.Count);

                    e.Select("ChiTietDanTocID", code);
                    e.Click("btnSua");
                    e.Type("txtTen", "Tên đã sửa");
                    e.Click("btnLuu");
                    e.NoErrors();
                    Assert.Equal("Tên đã sửa", e.Row("ChiTietDanTocID", code, filter)["Tenchitietdantoc"].ToString());

                    e.Select("ChiTietDanTocID", code);
                    e.Click("btnXoa");
                    Assert.Single(e.Dialogs.Texts);
                    Assert.Null(e.Row("ChiTietDanTocID", code, filter));
                }
            });
        }

        private static void Tab(Editor e, string header)
        {
            // Single fails unless the tab control holds exactly one FlowLayoutPanel. Its buttons
            // act as the tab headers and are matched by their Text.
            Control strip = e.Get<DevComponents.DotNetBar.TabControl>("TabCTr").Controls.OfType<FlowLayoutPanel>().Single();
            strip.Controls.OfType<Button>().First(b => b.Text == header).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The terms are listed on one tab; the other sets the dates of the current year's terms.</summary>
        [Fact]
        public void TermsAndTheirDates()
        {
            // The BLL is made outside the fixture so that the finally block can delete the
            // term-date row even when the test fails.
            Dm_HockyBLL bll = new Dm_HockyBLL(AppVariable.g_strConnection_GalnoTix);
            string sql = "SELECT Ngaybatdau, Ngayketthuc FROM DM_DuLieuHocKy WHERE Fk_Hockyid = '02' AND Fk_Namhocid = '2024-2025'";
            try
            {
                SqlServerFixture.Started(() =>
                {
                    using (Editor e = new Editor("frmHocKy", "Dm_HockyBLL"))
                    {
                        Tab(e, "Học kỳ");
                        // The term list grid must show every term the BLL loads.
                        Assert.Equal(e.Rows().Rows.Count, e.Get<DataGridView>("gdvHocKy").Rows.Count);

                        Tab(e, "Chi tiết học kỳ");
                        e.Select("Fk_Hockyid", "02");
                        e.Click("btnSua");
                        // Any message raised by Sửa is dropped, so Single below sees only the
                        // save's message.
                        e.Dialogs.Texts.Clear();
                        var start = e.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>("NgayBatDau");
                        var end = e.Get<DevComponents.Editors.DateTimeAdv.DateTimeInput>("NgayHoanThanh");
                        start.Value = new DateTime(2025, 1, 20);
                        // A start of 20 January after an end of 10 January must be refused with
                        // the date-order message.
                        end.Value = new DateTime(2025, 1, 10);
                        e.Click("btnLuu");
                        Assert.Contains("nhỏ hơn ngày kết thúc", e.Dialogs.Texts.Single());
                        e.Dialogs.Texts.Clear();
                        // A refused save must write nothing. The Empty check also needs no row for
                        // this term and year before the test, which the finally block keeps true
                        // for later runs.
                        Assert.Empty(bll.SelectTable(sql).Rows);

                        // With the end moved to 31 May the save goes through, and both dates are
                        // stored as set.
                        end.Value = new DateTime(2025, 5, 31);
                        e.Click("btnLuu");
                        e.NoErrors();
                        var row = bll.SelectTable(sql).Rows[0];
                        Assert.Equal(new DateTime(2025, 1, 20), Convert.ToDateTime(row["Ngaybatdau"]));
                        Assert.Equal(new DateTime(2025, 5, 31), Convert.ToDateTime(row["Ngayketthuc"]));
                        e.Click("btnThoat");
                    }
                });
            }
            finally
            {
                bll.Delete_DuLieuHK("02", "2024-2025");
            }
        }

        /// <summary>
        /// Leaves the subject code box for the control next; the picker it opens is answered by
        /// choosing the row of code, or with Bỏ qua when code is null or not listed.
        /// </summary>
        private static void Pick(Editor e, string next, string code)
        {
            Func<Form, bool> picker = f =>
            {
                // Every other form gets false and is left alone. For FrmGetValue the handler
                // answers the picker and returns true.
                if (!(f is DTutility.FrmGetValue)) return false;
                DataGridView list = Ui.Find<DataGridView>(f, "gdvList");
                // A null code compares unequal to each cell's text, so no row is found and Bỏ qua
                // is pressed.
                DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[0].Value.ToString() == code);
                // The row is made current before Chọn, so the picker returns that code.
                if (row != null) list.CurrentCell = row.Cells[0];
                Ui.Find<Button>(f, row != null ? "btnChon" : "btnBoQua").PerformClick();
                return true;
            };
            // The handler is in place only while focus leaves the code box, which is when the
            // picker opens.
            using (new Dialogs(picker))
                Focus(e, next);
        }

        /// <summary>
        /// A subject is added to a grade through the picker (it lists the subjects the grade lacks)
        /// and gets its standard-periods row; edited; refused when empty or already there; deleted.
        /// </summary>
        [Fact]
        public void SubjectsOfAGrade()
        {
            // Grade EK and subject EM are created before the fixture starts, and the finally block
            // deletes them, the subject first.
            string conn = AppVariable.g_strConnection_GalnoTix;
            Dm_KhoilopBLL grades = new Dm_KhoilopBLL(conn);
            Dm_MonhocBLL subjects = new Dm_MonhocBLL(conn);
            Dm_SotietchuanmonhocBLL periods = new Dm_SotietchuanmonhocBLL(conn);
            grades.Create_Update(new Dm_Khoilop("EK", "Khối thử", "", true), "N");
            subjects.Create_Update(new Dm_Monhoc("EM", "Môn thử", "", true), "N");
            try
            {
                SqlServerFixture.Started(() =>
                {
                    using (Editor e = new Editor("frmMonHocKhoiLop", "Dm_MonhockhoilopBLL", "EK"))
                    {
                        e.Click("btnMoi");
                        // Leaving the empty code box opens the picker, which lists EM because the
                        // grade lacks it. Choosing EM fills both the code and the name.
                        Pick(e, "cbChonHocKy", "EM");
                        Assert.Equal("EM", e.Get<TextBox>("txtMa").Text);
                        Assert.Equal("Môn thử", e.Get<TextBox>("txtTen").Text);
                        e.Get<ComboBox>("cbChonHocKy").SelectedValue = "02";
                        e.Click("btnLuu");
                        e.NoErrors();
                        // Term 02 is stored with the grade's subject and read back by its name,
                        // Học kỳ II.
                        Assert.Equal("Học kỳ II", e.Row("FK_MonHocID", "EM", "EK")["TenHocKy"].ToString());
                        // Adding the subject to the grade also creates its standard-periods row,
                        // which CheckIDExitsInDB counts.
                        Assert.Equal(1, periods.CheckIDExitsInDB("EM", "EK"));

                        // A known code fills in its name without the picker.
                        e.Click("btnMoi");
                        e.Type("txtMa", "EM");
                        Focus(e, "btnLuu");
                        e.Click("btnLuu");
                        // EM is already in grade EK, so the save is refused as a duplicate.
                        Assert.Contains("đã tồn tại", e.Dialogs.Texts.Single());
                        e.Dialogs.Texts.Clear();
                        Focus(e, "txtMa");
                        e.Type("txtMa", "");
                        // With the box emptied, the picker opens on leaving it and is dismissed.
                        // The save then finds no code and shows exactly the no-subject message.
                        Pick(e, "btnLuu", null);
                        e.Click("btnLuu");
                        Assert.Equal("Chưa chọn mã môn", e.Dialogs.Texts.Single());
                        e.Dialogs.Texts.Clear();
                        e.Click("btnBoQua");

                        e.Select("FK_MonHocID", "EM");
                        e.Click("btnSua");
                        e.Get<CheckBox>("ckbTinhDiem").Checked = false;
                        e.Click("btnLuu");
                        e.NoErrors();
                        Assert.False((bool)e.Row("FK_MonHocID", "EM", "EK")["CachChoDiem"]);

                        e.Select("FK_MonHocID", "EM");
                        e.Click("btnXoa");
                        Assert.Single(e.Dialogs.Texts);
                        Assert.Null(e.Row("FK_MonHocID", "EM", "EK"));
                        // Deleting the subject from the grade also removes its standard-periods
                        // row.
                        Assert.Equal(0, periods.CheckIDExitsInDB("EM", "EK"));
                    }
                });
            }
            finally
            {
                subjects.Delete("EM");
                grades.Delete("EK");
            }
        }
    }
}
