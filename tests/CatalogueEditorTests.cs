/*
 * Runs one shared script against every plain catalogue editor. AddEditDelete opens the form and
 * its BLL through Editor, adds a row, checks the duplicate and blank-code refusals, cancels an
 * edit and then saves one, and finally deletes the row, so a catalogue ends as it started when
 * every step passes. The theories only supply form and BLL type names, spread over several
 * methods, with one test case per InlineData row. Each check reads the BLL rather than the grid,
 * so it sees what was stored, and every message box text expected along the way is cleared from
 * e.Dialogs.Texts once checked.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalnoTix.Tests
{
    /// <summary>
    /// The catalogue editors of the frmGioiTinh pattern: add, refuse a duplicate and an empty code,
    /// edit and delete, each through the form, each result read back through the form's BLL.
    /// </summary>
    [Collection("db")]
    public class CatalogueEditorTests
    {
        /// <summary>
        /// Works for any form whose grid has the code in its first column and the name in its
        /// second. The code must be absent from the catalogue beforehand, or the first save meets
        /// the duplicate refusal instead of saving.
        /// </summary>
        internal static void AddEditDelete(string form, string bll, string code = "T9")
        {
            Ui.Run(() =>
            {
                using (Editor e = new Editor(form, bll))
                {
                    // The grid's column names are used as the BLL table's column names, which is
                    // what lets Row find the key and read the name below.
                    string key = e.Grid.Columns[0].Name;
                    string name = e.Grid.Columns[1].Name;

                    e.Click("btnMoi");
                    e.Type("txtMa", code);
                    e.Type("txtTen", "Tên thử");
                    e.Type("txtGhiChu", "Ghi chú");
                    e.Click("btnLuu");
                    e.NoErrors();
                    // Row trims stored values before comparing, so a code kept in a padded
                    // fixed-width column still matches.
                    Assert.Equal("Tên thử", e.Row(key, code)[name].ToString());

                    e.Click("btnMoi");
                    e.Type("txtMa", code);
                    e.Type("txtTen", "Trùng mã");
                    e.Click("btnLuu");
                    // Single fails unless exactly one message appeared, here the duplicate
                    // refusal. The text is cleared so the blank-code save that follows is judged
                    // on its own message.
                    Assert.Contains("đã tồn tại", e.Dialogs.Texts.Single());
                    e.Dialogs.Texts.Clear();
                    e.Type("txtMa", "");
                    e.Click("btnLuu");
                    // ToLower lets the check find the code field's name in the refusal whatever
                    // its case.
                    Assert.Contains("mã", e.Dialogs.Texts.Single().ToLower());
                    e.Dialogs.Texts.Clear();
                    // Bỏ qua abandons the unsaved new row, so the edit steps start from the saved
                    // one.
                    e.Click("btnBoQua");

                    e.Select(key, code);
                    e.Click("btnSua");
                    e.Type("txtTen", "Bỏ qua");
                    e.Click("btnBoQua");
                    // Cancelling an edit must put the saved name back in the box rather than keep
                    // the typed one.
                    Assert.Equal("Tên thử", e.Get<TextBox>("txtTen").Text);
                    e.Click("btnSua");
                    // In edit mode the code box is read-only, so only the name and note can change
                    // the row.
                    Assert.True(e.Get<TextBox>("txtMa").ReadOnly);
                    e.Type("txtTen", "Tên đã sửa");
                    e.Click("btnLuu");
                    e.NoErrors();
                    Assert.Equal("Tên đã sửa", e.Row(key, code)[name].ToString());

                    e.Select(key, code);
                    e.Click("btnXoa");
                    // Deleting raises exactly one message, and afterwards the row is gone from
                    // what the BLL loads.
                    Assert.Single(e.Dialogs.Texts);
                    Assert.Null(e.Row(key, code));
                }
            });
        }

        /// <summary>
        /// frmGioiTinh is given the one-character code 9, while the other rows pass the default T9
        /// explicitly.
        /// </summary>
        [Theory]
        [InlineData("frmGioiTinh", "Dm_GioitinhBLL", "9")]
        [InlineData("frmLoaiDiem", "Dm_LoaidiemBLL", "T9")]
        [InlineData("frmLyDoThoiHoc", "Dm_LydothoihocBLL", "T9")]
        [InlineData("frmNganhHoc", "Dm_NganhhocBLL", "T9")]
        [InlineData("frmNguonGocHocSinh", "Dm_NguongochocsinhBLL", "T9")]
        public void ExistingEditors(string form, string bll, string code) { AddEditDelete(form, bll, code); }

        [Theory]
        [InlineData("frmBuoiHoc", "Dm_BuoihocBLL")]
        [InlineData("frmCapHoc", "Dm_CaphocBLL")]
        [InlineData("frmCapQuanLy", "Dm_CapquanlyBLL")]
        [InlineData("frmCapThiHocSinhGioi", "Dm_CapthihocsinhgioiBLL")]
        [InlineData("frmCapTruong", "Dm_CaptruongBLL")]
        [InlineData("frmChucVuDoanThe", "Dm_ChucvudoantheBLL")]
        [InlineData("frmChucVuLop", "Dm_ChucvulopBLL")]
        [InlineData("frmChuyenCan", "Dm_ChuyencanBLL")]
        public void EditorsBuoiHocToChuyenCan(string form, string bll) { AddEditDelete(form, bll); }

        [Theory]
        [InlineData("frmDangDoanDoi", "Dm_DangdoandoiBLL")]
        [InlineData("frmDanhHieu", "Dm_DanhhieuBLL")]
        [InlineData("frmDiemDanhGiaTieuHoc", "Dm_DiemdanhgiatieuhocBLL")]
        [InlineData("frmDiemDanhGiaTrenTieuHoc", "Dm_DiemdanhgiatrentieuhocBLL")]
        [InlineData("frmDienUuDai", "Dm_DienuudaiBLL")]
        [InlineData("frmDienUuTien", "Dm_DienuutienBLL")]
        [InlineData("frmDoTuoiHocSinh", "Dm_DotuoihocsinhBLL")]
        [InlineData("frmHangTruong", "Dm_HangtruongBLL")]
        public void EditorsDangDoanDoiToHangTruong(string form, string bll) { AddEditDelete(form, bll); }

        [Theory]
        [InlineData("frmHanhKiemTieuHoc", "Dm_HanhkiemtieuhocBLL")]
        [InlineData("frmHanhKiemTrenTieuHoc", "Dm_HanhkiemtrentieuhocBLL")]
        [InlineData("frmHeNgoaiNgu", "Dm_HengoainguBLL")]
        [InlineData("frmHinhThucKyLuat", "Dm_HinhthuckyluatBLL")]
        [InlineData("frmHocLuc", "Dm_HoclucBLL")]
        [InlineData("frmKhoiLop", "Dm_KhoilopBLL")]
        [InlineData("frmKhuyetTat", "Dm_KhuyettatBLL")]
        [InlineData("frmKyBaoCao", "Dm_KybaocaoBLL")]
        public void EditorsHanhKiemTieuHocToKyBaoCao(string form, string bll) { AddEditDelete(form, bll); }

        [Theory]
        [InlineData("frmKyThi", "Dm_KythiBLL")]
        [InlineData("frmLoaiHinhTruong", "Dm_LoaihinhtruongBLL")]
        [InlineData("frmLoaiHocSinhNhapTruong", "Dm_LoaihocsinhnhaptruongBLL")]
        [InlineData("frmLoaiLopNho", "Dm_LoailopnhoBLL")]
        [InlineData("frmLoaiMucPhi", "Dm_LoaimucphiBLL")]
        [InlineData("frmLopDacBiet", "Dm_LopdacbietBLL")]
        [InlineData("frmMonHoc", "Dm_MonhocBLL")]
        [InlineData("frmMonHocNghePhoThong", "Dm_MonhocnghephothongBLL")]
        public void EditorsKyThiToMonHocNghePhoThong(string form, string bll) { AddEditDelete(form, bll); }

        [Theory]
        [InlineData("frmNangKhieu", "Dm_NangkhieuBLL")]
        [InlineData("frmNgayTrongTuan", "Dm_NgaytrongtuanBLL")]
        [InlineData("frmNgheNghiep", "Dm_NghenghiepBLL")]
        [InlineData("frmNhomMau", "Dm_NhommauBLL")]
        [InlineData("frmNhomNghePhoThong", "Dm_NhomnghephothongBLL")]
        [InlineData("frmQuanHeGiaDinh", "Dm_QuanhegiadinhBLL")]
        [InlineData("frmThiLuc", "Dm_ThilucBLL")]
        [InlineData("frmTinhTrangHocSinh", "Dm_TinhtranghocsinhBLL")]
        public void EditorsNangKhieuToTinhTrangHocSinh(string form, string bll) { AddEditDelete(form, bll); }

        [Theory]
        [InlineData("frmTinhTrangHonNhan", "Dm_TinhtranghonnhanBLL")]
        [InlineData("frmToBoMon", "Dm_TobomonBLL")]
        [InlineData("frmTruongChuyenBiet", "Dm_TruongchuyenbietBLL")]
        [InlineData("frmXepLoaiNghe", "Dm_XeploaingheBLL")]
        [InlineData("frmXepLoaiTotNghiep", "Dm_XeploaitotnghiepBLL")]
        [InlineData("frmBanHoc", "Dm_BanhocBLL")]
        [InlineData("frmNamHoc", "Dm_NamhocBLL")]
        public void EditorsTinhTrangHonNhanToXepLoaiTotNghiepBanHocNamHoc(string form, string bll) { AddEditDelete(form, bll); }
    }
}
