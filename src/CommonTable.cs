/*
 * Holds a set of lookup tables as shared static state and offers a helper that forces other
 * sessions off a named SQL Server database. InitCommonTable must run before any of the tables are
 * read: it fills each field, in a fixed order, from a view name passed to BaseDAO.Load_Danh_Muc on
 * the first connection object. KhoaKetNoiCSDL quotes the database name, then runs an ALTER
 * DATABASE batch over the connection string named master in the application settings. The two
 * parts share no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Common;
namespace GalnoTix
{
    /// <summary>
    /// Static, so every field below is a single process-wide copy. Any form or class that reads it
    /// sees whatever the most recent InitCommonTable call assigned.
    /// </summary>
    public static class CommonTable
    {
        /// <summary>
        /// Every table starts as null and only gets data when InitCommonTable assigns it, so code
        /// that runs before that call, or after a load that threw partway, must handle a null
        /// field.
        /// </summary>
        public static DataTable  dt_DM_Tinh = null;
        public static DataTable dt_DM_Huyen = null;
        public static DataTable dt_DM_PhuongXa = null;
        public static DataTable dt_DM_DanToc = null;
        public static DataTable dt_DM_ChiTietDanToc = null;
        public static DataTable dt_DM_TonGiao = null;
        public static DataTable dt_DM_DonVi = null;
        public static DataTable dt_DM_Truong = null;
        public static DataTable dt_DM_BanHoc = null;
        public static DataTable dt_DM_ChiTietBanHoc = null;
        public static DataTable dt_DM_BuoiHoc = null;
        public static DataTable dt_DM_CapHoc = null;
        public static DataTable dt_DM_CapQuanLy = null;
        public static DataTable dt_DM_CapThiHocSinhGioi = null;
        public static DataTable dt_DM_CapTruong = null;
        public static DataTable dt_DM_ChucVuDoanThe = null;
        public static DataTable dt_DM_ChucVuLop = null;
        public static DataTable dt_DM_ChuyenCan = null;
        public static DataTable dt_DM_DangDoanDoi = null;
        public static DataTable dt_DM_DanhHieu = null;
        public static DataTable dt_DM_DiemDanhGiaTieuHoc = null;
        public static DataTable dt_DM_DiemDanhGiaTrenTieuHoc = null;
        public static DataTable dt_DM_DienUuDai = null;
        public static DataTable dt_DM_DienUuTien = null;
        public static DataTable dt_DM_DoTuoiHocSinh = null;
        public static DataTable dt_DM_GioiTinh = null;
        public static DataTable dt_DM_LoaiUuTien=null;
        public static DataTable dt_DM_HangTruong = null;
        public static DataTable dt_DM_HanhKiemTieuHoc = null;
        public static DataTable dt_DM_HanhKiemTrenTieuHoc = null;
        public static DataTable dt_DM_HeNgoaiNgu = null;
        public static DataTable dt_DM_HinhThucKyLuat = null;
        public static DataTable dt_DM_HocKy = null;
        public static DataTable dt_DM_HocLuc = null;
        public static DataTable dt_DM_KhoiLop = null;
        public static DataTable dt_DM_KhuyetTat = null;
        public static DataTable dt_DM_KyBaoCao = null;
        public static DataTable dt_DM_KyThi = null;
        public static DataTable dt_DM_LoaiDiem = null;
        public static DataTable dt_DM_LoaiHinhTruong = null;
        public static DataTable dt_DM_LoaiHocSinhNhapTruong = null;
        public static DataTable dt_DM_LoaiLopNho = null;
        public static DataTable dt_DM_LoaiMucPhi = null;
        public static DataTable dt_DM_LopDacBiet = null;
        public static DataTable dt_DM_LyDoThoiHoc = null;
        public static DataTable dt_DM_MonChuyen = null;
        public static DataTable dt_DM_MonHocNghePhoThong = null;
        public static DataTable dt_DM_MonHocTieuHoc = null;
        public static DataTable dt_DM_MonHocTrenTieuHoc = null;
        public static DataTable dt_DM_MonHoc = null;
        public static DataTable dt_DM_MonHocKhoiLop = null;
        public static DataTable dt_DM_NamHoc = null;
        public static DataTable dt_DM_NangKhieu = null;
        public static DataTable dt_DM_NganhHoc = null;
        public static DataTable dt_DM_NgheNghiep = null;
        public static DataTable dt_DM_NguonGocHocSinh = null;
        public static DataTable dt_DM_NhomMau = null;
        public static DataTable dt_DM_NhomNghePhoThong = null;
        public static DataTable dt_DM_QuanHeGiaDinh = null;
        public static DataTable dt_DM_ThiLuc = null;
        public static DataTable dt_DM_TietHoc = null;
        public static DataTable dt_DM_TinhTrangHocSinh = null;
        public static DataTable dt_DM_TinhTrangHonNhan = null;
        public static DataTable dt_DM_TruongChuyenBiet = null;
        public static DataTable dt_DM_XepLoaiNghe = null;
        public static DataTable dt_DM_XepLoaiTotNghiep = null;
        public static DataTable dt_DM_KyTuCapTruongDonVi = null;
        public static DataTable dt_DM_NhomCapHoc = null;
        public static DataTable dt_DM_HeThongGiaoDuc = null;
        public static DataTable dt_DM_NgayTrongTuan = null;
        public static DataTable dt_DM_ToBoMon = null;
        public static DataTable dt_DM_SoTietChuanMonHoc = null;
        /// <summary>
        /// Builds a bracket-delimited SQL Server identifier so the name can be joined into the
        /// ALTER DATABASE text. Any closing bracket is doubled so it cannot end the identifier
        /// early, e.g. My]Db becomes [My]]Db]. Null is treated like an empty name.
        /// </summary>
        private static string QuoteDatabaseName(string database)
        {
            return "[" + (database ?? string.Empty).Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Returns true only when the ALTER batch runs without an exception. Any error raised by
        /// ExecuteNonQuery is caught and reported as false, with no detail kept.
        /// </summary>
        private static bool KhoaConnectiondatabase(string database)
        {
            bool blnResult = false;
            // Connects with the settings entry named masterConnectionString rather than with the
            // BaseDAO objects used elsewhere. The ALTER target is taken from the parameter, not
            // from this connection.
            using (SqlConnection sqlCnn = new SqlConnection(GalnoTix.Properties.Settings.Default.masterConnectionString))
            {
                string quotedName = QuoteDatabaseName(database);
                // One batch with two statements. SET SINGLE_USER WITH ROLLBACK IMMEDIATE rolls
                // back open transactions in other sessions on that database and disconnects them.
                // SET MULTI_USER then lets connections back in. Without the second statement the
                // database would stay limited to one connection.
                SqlCommand cmd = new SqlCommand("ALTER DATABASE " + quotedName + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE " + " ALTER DATABASE " + quotedName + " SET MULTI_USER", sqlCnn);
                cmd.CommandType = CommandType.Text;
                // Open sits outside the try, so a failure to connect is not turned into false. It
                // leaves the method as an exception, after the using block disposes the
                // connection.
                sqlCnn.Open();
                try
                {
                    // ExecuteNonQuery waits for the whole batch. blnResult only becomes true once
                    // both ALTER statements have finished.
                    cmd.ExecuteNonQuery();
                    blnResult = true;
                }
                catch
                {
                    // Covers any exception from the batch, such as missing permission or an
                    // unknown database name. The caller gets false and the original error is
                    // dropped.
                    blnResult = false;
                }
                finally
                {
                    // Runs on both the success and the failure path. It closes the connection and
                    // disposes the command before the using block ends. Close and Dispose on an
                    // already closed SqlConnection do not throw.
                    cmd.Connection.Close();
                    cmd.Dispose();
                    sqlCnn.Dispose();
                    sqlCnn.Close();
                }
            }

            // Reached only when Open succeeded, because an Open failure skips this return
            // entirely.
            return blnResult;
        }
        /// <summary>
        /// Public entry point for dropping other sessions on the named database. It returns
        /// nothing, so callers cannot tell whether the ALTER batch ran. Connection failures still
        /// reach them as exceptions from the inner method.
        /// </summary>
        public static void KhoaKetNoiCSDL(string dbname)
        {
            // The true result leads to no further step here. A false result is silent to the
            // caller.
            if (KhoaConnectiondatabase(dbname))
            {
            }
        }
        /// <summary>
        /// Reloads every cached lookup table from its view through objConnect.Load_Danh_Muc. It
        /// must be called before screens read the static fields, and calling it again replaces all
        /// of them. Each field holds whatever table Load_Danh_Muc returns for its view name.
        /// </summary>
        public static void InitCommonTable(BaseDAO objConnect, BaseDAO objConnect1)
        {
            // One try covers all loads. The first failure stops the sequence: fields assigned
            // before it keep the new data, and fields after it keep their previous value, which is
            // null on a first run.
            try {
                // The address-related views load first. Their order only matters when a later load
                // fails, because these will then already hold fresh data.
                dt_DM_Tinh = new DataTable();
                dt_DM_Tinh = objConnect.Load_Danh_Muc("DM_vwTinh");
                dt_DM_Huyen = new DataTable();
                dt_DM_Huyen = objConnect.Load_Danh_Muc("DM_vwHuyen");
                dt_DM_PhuongXa = new DataTable();
                dt_DM_PhuongXa = objConnect.Load_Danh_Muc("DM_vwPhuongXa");
                dt_DM_DanToc = new DataTable();
                dt_DM_DanToc = objConnect.Load_Danh_Muc("DM_vwDanToc");
                dt_DM_ChiTietDanToc = new DataTable();
                dt_DM_ChiTietDanToc = objConnect.Load_Danh_Muc("DM_vwChiTietDanToc");
                dt_DM_TonGiao = new DataTable();
                dt_DM_TonGiao = objConnect.Load_Danh_Muc("DM_vwTonGiao");
                dt_DM_DonVi = new DataTable();
                dt_DM_DonVi = objConnect.Load_Danh_Muc("DM_vwDonVi");
                dt_DM_Truong = new DataTable();
                dt_DM_Truong = objConnect.Load_Danh_Muc("DM_vwTruong");
                dt_DM_BanHoc = new DataTable();
                dt_DM_BanHoc = objConnect.Load_Danh_Muc("DM_vwBanHoc");
                dt_DM_ChiTietBanHoc = new DataTable();
                dt_DM_ChiTietBanHoc = objConnect.Load_Danh_Muc("DM_vwChiTietBanHoc");
                dt_DM_BuoiHoc = new DataTable();
                dt_DM_BuoiHoc = objConnect.Load_Danh_Muc("DM_vwBuoiHoc");
                dt_DM_CapHoc = new DataTable();
                dt_DM_CapHoc = objConnect.Load_Danh_Muc("DM_vwCapHoc");
                dt_DM_CapQuanLy = new DataTable();
                dt_DM_CapQuanLy = objConnect.Load_Danh_Muc("DM_vwCapQuanLy");
                dt_DM_CapThiHocSinhGioi = new DataTable();
                dt_DM_CapThiHocSinhGioi = objConnect.Load_Danh_Muc("DM_vwCapThiHocSinhGioi");
                dt_DM_CapTruong = new DataTable();
                dt_DM_CapTruong = objConnect.Load_Danh_Muc("DM_vwCapTruong");
                dt_DM_ChucVuDoanThe = new DataTable();
                dt_DM_ChucVuDoanThe = objConnect.Load_Danh_Muc("DM_vwChucVuDoanThe");
                dt_DM_ChucVuLop = new DataTable();
                dt_DM_ChucVuLop = objConnect.Load_Danh_Muc("DM_vwChucVuLop");
                dt_DM_ChuyenCan = new DataTable();
                dt_DM_ChuyenCan = objConnect.Load_Danh_Muc("DM_vwChuyenCan");
                dt_DM_DangDoanDoi = new DataTable();
                dt_DM_DangDoanDoi = objConnect.Load_Danh_Muc("DM_vwDangDoanDoi");
                dt_DM_DanhHieu = new DataTable();
                dt_DM_DanhHieu = objConnect.Load_Danh_Muc("DM_vwDanhHieu");
                dt_DM_DiemDanhGiaTieuHoc = new DataTable();
                dt_DM_DiemDanhGiaTieuHoc = objConnect.Load_Danh_Muc("DM_vwDiemDanhGiaTieuHoc");
                dt_DM_DiemDanhGiaTrenTieuHoc = new DataTable();
                dt_DM_DiemDanhGiaTrenTieuHoc = objConnect.Load_Danh_Muc("DM_vwDiemDanhGiaTrenTieuHoc");
                dt_DM_DienUuDai = new DataTable();
                dt_DM_DienUuDai = objConnect.Load_Danh_Muc("DM_vwDienUuDai");
                dt_DM_DienUuTien = new DataTable();
                dt_DM_DienUuTien = objConnect.Load_Danh_Muc("DM_vwDienUuTien");
                dt_DM_DoTuoiHocSinh = new DataTable();
                dt_DM_DoTuoiHocSinh = objConnect.Load_Danh_Muc("DM_vwDoTuoiHocSinh");
                dt_DM_GioiTinh = new DataTable();
                dt_DM_GioiTinh = objConnect.Load_Danh_Muc("DM_vwGioiTinh");
                // From here the loads continue in the same pattern. Each view name is passed as a
                // literal string, so renaming a view in the database means editing the matching
                // line here.
                dt_DM_HangTruong = new DataTable();
                dt_DM_HangTruong = objConnect.Load_Danh_Muc("DM_vwHangTruong");
                dt_DM_HanhKiemTieuHoc = new DataTable();
                dt_DM_HanhKiemTieuHoc = objConnect.Load_Danh_Muc("DM_vwHanhKiemTieuHoc");
                dt_DM_HanhKiemTrenTieuHoc = new DataTable();
                dt_DM_HanhKiemTrenTieuHoc = objConnect.Load_Danh_Muc("DM_vwHanhKiemTrenTieuHoc");
                dt_DM_HeNgoaiNgu = new DataTable();
                dt_DM_HeNgoaiNgu = objConnect.Load_Danh_Muc("DM_vwHeNgoaiNGu");
                dt_DM_HinhThucKyLuat = new DataTable();
                dt_DM_HinhThucKyLuat = objConnect.Load_Danh_Muc("DM_vwHinhThucKyLuat");
                dt_DM_HocKy = new DataTable();
                dt_DM_HocKy = objConnect.Load_Danh_Muc("DM_vwHocKy");
                dt_DM_HocLuc = new DataTable();
                dt_DM_HocLuc = objConnect.Load_Danh_Muc("DM_vwHocLuc");
                dt_DM_KhoiLop = new DataTable();
                dt_DM_KhoiLop = objConnect.Load_Danh_Muc("DM_vwKhoiLop");
                dt_DM_KhuyetTat = new DataTable();
                dt_DM_KhuyetTat = objConnect.Load_Danh_Muc("DM_vwKhuyetTat");
                dt_DM_KyBaoCao = new DataTable();
                dt_DM_KyBaoCao = objConnect.Load_Danh_Muc("DM_vwKyBaoCao");
                dt_DM_KyThi = new DataTable();
                dt_DM_KyThi = objConnect.Load_Danh_Muc("DM_vwKyThi");
                dt_DM_LoaiDiem = new DataTable();
                dt_DM_LoaiDiem = objConnect.Load_Danh_Muc("DM_vwLoaiDiem");
                dt_DM_LoaiHinhTruong = new DataTable();
                dt_DM_LoaiHinhTruong = objConnect.Load_Danh_Muc("DM_vwLoaiHinhTruong");
                dt_DM_LoaiHocSinhNhapTruong = new DataTable();
                dt_DM_LoaiHocSinhNhapTruong = objConnect.Load_Danh_Muc("DM_vwLoaiHocSinhNhapTruong");
                dt_DM_LoaiLopNho = new DataTable();
                dt_DM_LoaiLopNho = objConnect.Load_Danh_Muc("DM_vwLoaiLopNho");
                dt_DM_LoaiMucPhi = new DataTable();
                dt_DM_LoaiMucPhi = objConnect.Load_Danh_Muc("DM_vwLoaiMucPhi");
                dt_DM_LopDacBiet = new DataTable();
                dt_DM_LopDacBiet = objConnect.Load_Danh_Muc("DM_vwLopDacBiet");
                dt_DM_LyDoThoiHoc = new DataTable();
                dt_DM_LyDoThoiHoc = objConnect.Load_Danh_Muc("DM_vwLyDoThoiHoc");
                dt_DM_MonChuyen = new DataTable();
                dt_DM_MonChuyen = objConnect.Load_Danh_Muc("DM_vwMonChuyen");
                dt_DM_MonHocNghePhoThong = new DataTable();
                dt_DM_MonHocNghePhoThong = objConnect.Load_Danh_Muc("DM_vwMonHocNghePhoThong");
                // DM_vwMonHoc and DM_vwMonHocKhoiLop load into separate fields. Code that joins
                // subjects to grade levels relies on both having been filled by the same call.
                dt_DM_MonHoc = new DataTable();
                dt_DM_MonHoc = objConnect.Load_Danh_Muc("DM_vwMonHoc");
                dt_DM_MonHocKhoiLop = new DataTable();
                dt_DM_MonHocKhoiLop = objConnect.Load_Danh_Muc("DM_vwMonHocKhoiLop");
                dt_DM_NamHoc = new DataTable();
                dt_DM_NamHoc = objConnect.Load_Danh_Muc("DM_vwNamHoc");
                dt_DM_NangKhieu = new DataTable();
                dt_DM_NangKhieu = objConnect.Load_Danh_Muc("DM_vwNangKhieu");
                dt_DM_NganhHoc = new DataTable();
                dt_DM_NganhHoc = objConnect.Load_Danh_Muc("DM_vwNganhHoc");
                dt_DM_NgheNghiep = new DataTable();
                dt_DM_NgheNghiep = objConnect.Load_Danh_Muc("DM_vwNgheNghiep");
                dt_DM_NguonGocHocSinh = new DataTable();
                dt_DM_NguonGocHocSinh = objConnect.Load_Danh_Muc("DM_vwNguonGocHocSinh");
                dt_DM_NhomMau = new DataTable();
                dt_DM_NhomMau = objConnect.Load_Danh_Muc("DM_vwNhomMau");
                dt_DM_NhomNghePhoThong = new DataTable();
                dt_DM_NhomNghePhoThong = objConnect.Load_Danh_Muc("DM_vwNhomNghePhoThong");
                dt_DM_QuanHeGiaDinh = new DataTable();
                dt_DM_QuanHeGiaDinh = objConnect.Load_Danh_Muc("DM_vwQuanHeGiaDinh");
                dt_DM_ThiLuc = new DataTable();
                dt_DM_ThiLuc = objConnect.Load_Danh_Muc("DM_vwThiLuc");
                dt_DM_TietHoc = new DataTable();
                dt_DM_TietHoc = objConnect.Load_Danh_Muc("DM_vwTietHoc");
                dt_DM_TinhTrangHocSinh = new DataTable();
                dt_DM_TinhTrangHocSinh = objConnect.Load_Danh_Muc("DM_vwTinhTrangHocSinh");
                dt_DM_TinhTrangHonNhan = new DataTable();
                dt_DM_TinhTrangHonNhan = objConnect.Load_Danh_Muc("DM_vwTinhTrangHonNhan");
                dt_DM_TruongChuyenBiet = new DataTable();
                dt_DM_TruongChuyenBiet = objConnect.Load_Danh_Muc("DM_vwTruongChuyenBiet");
                dt_DM_XepLoaiNghe = new DataTable();
                dt_DM_XepLoaiNghe = objConnect.Load_Danh_Muc("DM_vwXepLoaiNghe");
                dt_DM_XepLoaiTotNghiep = new DataTable();
                dt_DM_XepLoaiTotNghiep = objConnect.Load_Danh_Muc("DM_vwXepLoaiTotNghiep");
                dt_DM_KyTuCapTruongDonVi = new DataTable();
                dt_DM_KyTuCapTruongDonVi = objConnect.Load_Danh_Muc("DM_vwKyTuCapTruongDonVi");
                dt_DM_NhomCapHoc = new DataTable();
                dt_DM_NhomCapHoc = objConnect.Load_Danh_Muc("DM_vwNhomCapHoc");
                dt_DM_HeThongGiaoDuc = new DataTable();
                dt_DM_HeThongGiaoDuc = objConnect.Load_Danh_Muc("DM_vwHeThongGiaoDuc");
                dt_DM_NgayTrongTuan = new DataTable();
                dt_DM_NgayTrongTuan = objConnect.Load_Danh_Muc("DM_vwNgayTrongTuan");
                dt_DM_ToBoMon = new DataTable();
                dt_DM_ToBoMon = objConnect.Load_Danh_Muc("DM_vwToBoMon");
                dt_DM_SoTietChuanMonHoc = new DataTable();
                // Last load in the sequence. When this line completes, every field InitCommonTable
                // assigns holds the result of this call.
                dt_DM_SoTietChuanMonHoc = objConnect.Load_Danh_Muc("DM_vwSoTietChuanMonHoc");
            }
            catch (System.Exception ex)
            {
                // Shows the full exception text, including the stack trace, through
                // Messages.ShowError and then returns normally. The caller is not told that
                // loading stopped early, so partially filled fields can follow a shown error.
                Messages.ShowError(ex.ToString());
            }
           
        }
    }
}
