/*
 * Tests the editors that hang on another catalogue, opening each with parent codes after seeding
 * the parent rows through their BLLs. Rows use codes that start with SE and are removed at the
 * end, with finally blocks wherever the setup happens outside the form. Subjects go in through
 * Subjects and out through RemoveSubjects, and both reload the shared catalogue caches, so the
 * editors' lists see the current subjects. C supplies the connection string to every BLL made
 * here.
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
    /// The editors that hang on another catalogue (subjects, streams, grades, units), opened with
    /// the parent codes frmDanhMucChung.btnDetail_Click gives them, and the date rows that a new
    /// school year gets. Codes start with "SE".
    /// </summary>
    [Collection("db")]
    public class SpecialEditorTests
    {
        private static string C { get { return AppVariable.g_strConnection_GalnoTix; } }

        /// <summary>Creates subjects as frmMonHoc saves them, then loads the caches.</summary>
        private static void Subjects(params string[] ids)
        {
            foreach (string id in ids)
                new Dm_MonhocBLL(C).Create_Update(new Dm_Monhoc(id, "Môn " + id, "", true), "N");
            // The caches are loaded once after all the subjects exist, so the lists include every
            // one of them.
            LoadCaches();
        }

        /// <summary>The catalogue caches the editors' lists read, loaded as the main window loads them.</summary>
        private static void LoadCaches()
        {
            Ui.Run(() =>
            {
                using (Dialogs d = new Dialogs())
                {
                    // The GalnoTix and FinanceAsset connections each get their own Sys_MenuBLL.
                    // Any message box during loading fails the test.
                    CommonTable.InitCommonTable(new Common.BLL.Sys_MenuBLL(C), new Common.BLL.Sys_MenuBLL(AppVariable.g_strConnection_VEMIS_FinanceAsset));
                    Assert.Empty(d.Texts);
                }
            });
        }

        /// <summary>Removes the subjects and reloads the caches, so no other test sees them.</summary>
        private static void RemoveSubjects(params string[] ids)
        {
            // The subjects are deleted before the reload, so the caches no longer list them.
            foreach (string id in ids) new Dm_MonhocBLL(C).Delete(id);
            LoadCaches();
        }

        [Fact]
        public void NamHoc_NewYearGetsTermDateRows()
        {
            Ui.Run(() =>
            {
                using (Editor e = new Editor("frmNamHoc", "Dm_NamhocBLL"))
                {
                    e.Click("btnMoi");
                    e.Type("txtMa", "SE2030");
                    e.Type("txtTen", "Năm học SE");
                    e.Click("btnLuu");
                    e.NoErrors();
                    Dm_HockyBLL hk = new Dm_HockyBLL(C);
                    // Counts the term-date rows made for the new year SE2030 directly in the
                    // table.
                    DataTable rows = hk.SelectTable("SELECT Fk_Hockyid FROM DM_DuLieuHocKy WHERE Fk_Namhocid = 'SE2030'");
                    // A new year must get one row for each term the BLL lists, which is at least
                    // the two seeded ones.
                    Assert.Equal(hk.Load_Items_Into_List("").Rows.Count, rows.Rows.Count);
                    Assert.True(rows.Rows.Count >= 2, "seeded terms 01 and 02");

                    e.Select("Namhocid", "SE2030");
                    e.Click("btnXoa");
                    // The year is deleted through the form, and only its absence from the list is
                    // checked.
                    Assert.Null(e.Row("Namhocid", "SE2030"));
                }
            });
        }

        [Fact]
        public void MonChuyen_AddPickedSubjectRefuseDuplicateEditDelete()
        {
            // SE0 comes first in the list, so a box that falls back to its first row is seen.
            Subjects("SE0", "SEA");
            try
            {
                Ui.Run(() =>
                {
                    using (Editor e = new Editor("frmMonChuyen", "Dm_MonchuyenBLL"))
                    {
                        ComboBox cbo = e.Get<ComboBox>("cboMonHoc");
                        e.Click("btnMoi");
                        // The subject is chosen through the combo's SelectedValue. The form
                        // supplies the name, which is read back as TenMonHoc.
                        cbo.SelectedValue = "SEA";
                        e.Type("txtGhiChu", "Ghi chú");
                        e.Click("btnLuu");
                        e.NoErrors();
                        Assert.Equal("Môn SEA", e.Row("FK_MonHocID", "SEA")["TenMonHoc"].ToString());

                        // With no subject chosen after a save, the form's blank-code check refuses it.
                        int count = e.Rows().Rows.Count;
                        e.Click("btnMoi");
                        e.Click("btnLuu");
                        // The message must equal the blank-code text exactly, and the unchanged
                        // row count shows that nothing was saved.
                        Assert.Equal("Mã " + Common.Messages.Msg_Error_CheckValid, e.Dialogs.Texts.Single());
                        e.Dialogs.Texts.Clear();
                        Assert.Equal(count, e.Rows().Rows.Count);
                        e.Click("btnBoQua");

                        e.Click("btnMoi");
                        cbo.SelectedValue = "SEA";
                        e.Click("btnLuu");
                        // Choosing SEA a second time is refused as a duplicate.
                        Assert.Contains("đã tồn tại", e.Dialogs.Texts.Single());
                        e.Dialogs.Texts.Clear();
                        e.Click("btnBoQua");

                        e.Select("FK_MonHocID", "SEA");
                        e.Click("btnSua");
                        e.Type("txtGhiChu", "Đã sửa");
                        e.Click("btnLuu");
                        e.NoErrors();
                        // The edit changes only the note.
                        Assert.Equal("Đã sửa", e.Row("FK_MonHocID", "SEA")["GhiChu"].ToString());

                        e.Select("FK_MonHocID", "SEA");
                        e.Click("btnXoa");
                        Assert.Single(e.Dialogs.Texts);
                        Assert.Null(e.Row("FK_MonHocID", "SEA"));
                    }
                });
            }
            finally { RemoveSubjects("SE0", "SEA"); }
        }

        [Fact]
        public void ChiTietBanHoc_AddSubjectToStreamThenRemoveIt()
        {
            // Stream SEB is created outside the try block. Subjects SEA and SEC are created and
            // cached so the stream's subject list can offer them.
            new Dm_BanhocBLL(C).Create(new Dm_Banhoc("SEB", "Ban SE", "", true));
            Subjects("SEA", "SEC");
            try
            {
                Ui.Run(() =>
                {
                    // SEB is the parent code. Row passes it to Load_Items_Into_List, so only that
                    // stream's subjects are searched.
                    using (Editor e = new Editor("frmChiTietBanHoc", "Dm_ChitietbanhocBLL", "SEB"))
                    {
                        ComboBox cbo = e.Get<ComboBox>("cboMonHoc");
                        e.Click("btnMoi");
                        cbo.SelectedValue = "SEA";
                        e.Click("btnLuu");
                        e.NoErrors();
                        Assert.NotNull(e.Row("FK_MonHocID", "SEA", "SEB"));

                        // A subject already in the stream is no longer offered.
                        e.Click("btnMoi");
                        // The combo's items are DataRowView rows whose ma column holds the subject
                        // code.
                        string[] offered = cbo.Items.Cast<DataRowView>().Select(r => r["ma"].ToString()).ToArray();
                        Assert.DoesNotContain("SEA", offered);
                        Assert.Contains("SEC", offered);
                        e.Click("btnBoQua");

                        e.Select("FK_MonHocID", "SEA");
                        e.Click("btnXoa");
                        Assert.Single(e.Dialogs.Texts);
                        Assert.Null(e.Row("FK_MonHocID", "SEA", "SEB"));
                    }
                });
            }
            finally
            {
                // The stream is deleted before the subjects are removed and the caches reloaded.
                new Dm_BanhocBLL(C).Delete("SEB");
                RemoveSubjects("SEA", "SEC");
            }
        }

        [Fact]
        public void SoTietChuanMonHoc_EditCountsOfGradeSubject()
        {
            // As frmKhoiLop saves a grade and frmMonHocKhoiLop adds a subject to it.
            new Dm_KhoilopBLL(C).Create_Update(new Dm_Khoilop("SEK", "Khối SE", "", true), "N");
            Subjects("SEA");
            // The subject is tied to grade SEK for term 01, then given an empty standard-periods
            // row for the editor to fill.
            new Dm_MonhockhoilopBLL(C).Create_Update(new Dm_Monhockhoilop { Fk_Monhocid = "SEA", Fk_Khoilopid = "SEK", Hockyhoc = "01", Ischangeable = true }, "N");
            Dm_SotietchuanmonhocBLL st = new Dm_SotietchuanmonhocBLL(C);
            st.Create_Update(new Dm_Sotietchuanmonhoc { Fk_Monhocid = "SEA", Fk_Khoilopid = "SEK" }, "N");
            try
            {
                Ui.Run(() =>
                {
                    using (Editor e = new Editor("frmSoTietChuanMonHoc", "Dm_SotietchuanmonhocBLL", "SEK"))
                    {
                        // Opened for grade SEK, the editor shows SEA's periods row, which is
                        // selected by the grid column MonHocID.
                        e.Select("MonHocID", "SEA");
                        e.Click("btnSua");
                        e.Type("txtSoTuanHoc", "35");
                        e.Type("txtSoTietChuan", "70");
                        e.Type("txtSoTietChuanNangCao", "105");
                        e.Click("btnLuu");
                        e.NoErrors();
                        DataRow r = st.LoadSoTietChuanMonHoc("SEK").Rows.Cast<DataRow>().Single();
                        // Comparing boxed values needs the three columns to come back as Int32.
                        // The texts 35, 70 and 105 must be stored as those numbers.
                        Assert.Equal(new object[] { 35, 70, 105 }, new[] { r["SoTuanHoc"], r["SoTietChuan"], r["SoTietChuanNangCao"] });

                        // A count that is not a number: the key is refused, and pasted text is not saved.
                        e.Click("btnSua");
                        TextBox box = e.Get<TextBox>("txtSoTuanHoc");
                        KeyPressEventArgs key = new KeyPressEventArgs('a');
                        // OnKeyPress is protected, so reflection raises the box's KeyPress as a
                        // typed key would. Handled set to true is how the handler drops the
                        // letter.
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { key });
                        Assert.True(key.Handled);
                        // Type sets the text without key events, so only the save's own check can
                        // catch "3a", and it must answer with exactly one message.
                        e.Type("txtSoTuanHoc", "3a");
                        e.Click("btnLuu");
                        Assert.Contains("phải là số", e.Dialogs.Texts.Single());
                        e.Dialogs.Texts.Clear();
                        e.Click("btnBoQua");
                        // After the refusal and Bỏ qua, the stored week count is still 35.
                        Assert.Equal(35, st.LoadSoTietChuanMonHoc("SEK").Rows[0]["SoTuanHoc"]);
                    }
                });
            }
            finally
            {
                // Cleanup runs in dependency order: the periods row, then the grade-subject link,
                // then the grade, and last the subjects with a cache reload.
                st.Delete("SEA", "SEK");
                new Dm_MonhockhoilopBLL(C).Delete("SEA", "SEK");
                new Dm_KhoilopBLL(C).Delete("SEK");
                RemoveSubjects("SEA");
            }
        }

        [Fact]
        public void Truong_UnderDepartment_PickUnitAddEditDelete()
        {
            // The caches are loaded before the form opens, so the lists the form reads from them
            // are current.
            LoadCaches();
            Ui.Run(() =>
            {
                // A first-level unit of the tree: the department's code, no group.
                using (Editor e = new Editor("frmTruong", "Dm_TruongBLL", "01001000", ""))
                {
                    ComboBox donVi = e.Get<ComboBox>("cboDonVi");
                    e.Click("btnMoi");
                    // Under department 01001000 the unit combo offers exactly one unit, 01001001.
                    Assert.Equal(new[] { "01001001" }, donVi.Items.Cast<DataRowView>().Select(r => r["ma"].ToString()).ToArray());
                    e.Type("txtMa", "SET01");
                    e.Type("txtTen", "Trường SE");
                    donVi.SelectedValue = "01001001";
                    e.Get<ComboBox>("cboTinh").SelectedValue = "01";
                    e.Get<ComboBox>("cboHuyen").SelectedValue = "001";
                    // Ward 00004 of district 001 is the seeded ward that the frmPhuongXa tests
                    // also edit.
                    e.Get<ComboBox>("cboPhuongXa").SelectedValue = "00004";
                    e.Click("btnLuu");
                    e.NoErrors();
                    Dm_TruongBLL bll = new Dm_TruongBLL(C);
                    Dm_Truong saved = bll.SelectOnlyOneEntityByID("SET01");
                    // The saved entity is read by id, and its name, unit, district and ward are
                    // checked together.
                    Assert.Equal(new[] { "Trường SE", "01001001", "001", "00004" }, new[] { saved.Tentruong, saved.Fk_Donviid, saved.Fk_Quanhuyenid, saved.Fk_Phuongxaid });

                    e.Click("btnMoi");
                    e.Type("txtMa", "SET01");
                    e.Type("txtTen", "Trùng mã");
                    donVi.SelectedValue = "01001001";
                    e.Click("btnLuu");
                    // A second SET01 is refused even with a different name.
                    Assert.Contains("đã tồn tại", e.Dialogs.Texts.Single());
                    e.Dialogs.Texts.Clear();
                    e.Click("btnBoQua");

                    e.Select("Truongid", "SET01");
                    e.Click("btnSua");
                    Assert.True(e.Get<TextBox>("txtMa").ReadOnly);
                    e.Type("txtTen", "Trường SE đã sửa");
                    e.Click("btnLuu");
                    e.NoErrors();
                    Assert.Equal("Trường SE đã sửa", bll.SelectOnlyOneEntityByID("SET01").Tentruong);

                    e.Select("Truongid", "SET01");
                    e.Click("btnXoa");
                    Assert.Single(e.Dialogs.Texts);
                    // The school is removed by the form's delete, and a count of zero confirms it.
                    Assert.Equal(0, bll.CheckIDExitsInDB("SET01"));
                }
            });
        }
    }
}
