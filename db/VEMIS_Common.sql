-- VEMIS_Common: the shared catalogues of the school-administration program (GalnoTix):
-- one table per catalogue (columns as the DAOs in src/DAL send and read them), the views that
-- CommonTable.InitCommonTable and the forms read, the stored procedures the DAOs call, and seed
-- rows (at the end) only where a job needs a row that no form of the program can create.
-- Names are matched case-insensitively (the code spells the same objects in several ways).
CREATE TABLE Dm_Banhoc (
    BanHocID nvarchar(20) NOT NULL,
    Tenbanhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (BanHocID)
)
CREATE TABLE Dm_Buoihoc (
    BuoiHocID varchar(20) NOT NULL,
    Tenbuoihoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (BuoiHocID)
)
CREATE TABLE Dm_Caphoc (
    CapHocID varchar(20) NOT NULL,
    Tencaphoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (CapHocID)
)
CREATE TABLE Dm_Capquanly (
    CapQuanLyID varchar(20) NOT NULL,
    Tencapquanly nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (CapQuanLyID)
)
CREATE TABLE Dm_Capthihocsinhgioi (
    CapThiHocSinhGioiID varchar(20) NOT NULL,
    Tencapthihocsinhgioi nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (CapThiHocSinhGioiID)
)
CREATE TABLE Dm_Captruong (
    Captruongid varchar(20) NOT NULL,
    Tencaptruong nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (Captruongid)
)
CREATE TABLE Dm_Chitietbanhoc (
    FK_MonHocID varchar(20) NOT NULL,
    FK_BanHocID varchar(20) NOT NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (FK_MonHocID, FK_BanHocID)
)
CREATE TABLE Dm_Chitietdantoc (
    ChiTietDanTocID varchar(20) NOT NULL,
    Tenchitietdantoc nvarchar(255) NULL,
    Fk_Dantocid varchar(20) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (ChiTietDanTocID)
)
CREATE TABLE Dm_Chucvudoanthe (
    ChucVuDoanTheID varchar(20) NOT NULL,
    Tenchucvudoanthe nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (ChucVuDoanTheID)
)
CREATE TABLE Dm_Chucvulop (
    ChucVuLopID varchar(20) NOT NULL,
    Tenchucvulop nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (ChucVuLopID)
)
CREATE TABLE Dm_Chuyencan (
    ChuyenCanID varchar(20) NOT NULL,
    Tenchuyencan nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (ChuyenCanID)
)
CREATE TABLE Dm_Dangdoandoi (
    DangDoanDoiID varchar(20) NOT NULL,
    Tendangdoandoi nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DangDoanDoiID)
)
CREATE TABLE Dm_Danhhieu (
    DanhHieuID varchar(20) NOT NULL,
    Tendanhhieu nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DanhHieuID)
)
CREATE TABLE Dm_Dantoc (
    DanTocID varchar(20) NOT NULL,
    Tendantoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DanTocID)
)
CREATE TABLE Dm_Diemdanhgiatieuhoc (
    DiemDanhGiaTieuHocID varchar(20) NOT NULL,
    Tendiemdanhgiatieuhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DiemDanhGiaTieuHocID)
)
CREATE TABLE Dm_Diemdanhgiatrentieuhoc (
    DiemDanhGiaTrenTieuHocID varchar(20) NOT NULL,
    Tendiemdanhgiatrentieuhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DiemDanhGiaTrenTieuHocID)
)
CREATE TABLE Dm_Diemtruong (
    DiemTruongID varchar(20) NOT NULL,
    FK_TruongID varchar(20) NOT NULL,
    Tendiemtruong nvarchar(255) NULL,
    Dientich float NULL,
    Khoangcach float NULL,
    Diachi nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    PRIMARY KEY (DiemTruongID, FK_TruongID)
)
CREATE TABLE Dm_Dienuudai (
    DienUuDaiID varchar(20) NOT NULL,
    Tendienuudai nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DienUuDaiID)
)
CREATE TABLE Dm_Dienuutien (
    DienUuTienID varchar(20) NOT NULL,
    Tendienuutien nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DienUuTienID)
)
CREATE TABLE Dm_Donvi (
    DonViID nvarchar(20) NOT NULL,
    Fk_Matinhid nvarchar(20) NULL,
    Fk_Capquanlyid varchar(20) NULL,
    Tendonvi nvarchar(255) NULL,
    Diachi nvarchar(255) NULL,
    Dienthoai nvarchar(255) NULL,
    Fax nvarchar(255) NULL,
    Email nvarchar(255) NULL,
    Macha nvarchar(20) NULL,
    PRIMARY KEY (DonViID)
)
CREATE TABLE Dm_Dotuoihocsinh (
    DoTuoiHocSinhID varchar(20) NOT NULL,
    Tendotuoihocsinh nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (DoTuoiHocSinhID)
)
CREATE TABLE Dm_Gioitinh (
    GioiTinhID varchar(20) NOT NULL,
    Tengioitinh nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (GioiTinhID)
)
CREATE TABLE Dm_Hangtruong (
    HangTruongID varchar(20) NOT NULL,
    Tenhangtruong nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (HangTruongID)
)
CREATE TABLE Dm_Hanhkiemtieuhoc (
    HanhKiemTieuHocID varchar(20) NOT NULL,
    Tenhanhkiemtieuhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (HanhKiemTieuHocID)
)
CREATE TABLE Dm_Hanhkiemtrentieuhoc (
    HanhKiemTrenTieuHocID varchar(20) NOT NULL,
    Tenhanhkiemtrentieuhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (HanhKiemTrenTieuHocID)
)
CREATE TABLE Dm_Hengoaingu (
    HeNgoaiNguID varchar(20) NOT NULL,
    Tenhengoaingu nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (HeNgoaiNguID)
)
CREATE TABLE Dm_Hinhthuckyluat (
    HinhThucKyLuatID varchar(20) NOT NULL,
    Tenhinhthuckyluat nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (HinhThucKyLuatID)
)
CREATE TABLE Dm_Hocky (
    HocKyID varchar(20) NOT NULL,
    Tenhocky nvarchar(255) NULL,
    Ngaybatdau smalldatetime NULL,
    Ngayketthuc smalldatetime NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (HocKyID)
)
CREATE TABLE Dm_Hocluc (
    HocLucID varchar(20) NOT NULL,
    Tenhocluc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (HocLucID)
)
CREATE TABLE Dm_Khoilop (
    KhoiLopID varchar(20) NOT NULL,
    Tenkhoilop nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    SoTuanHoc int NULL,
    PRIMARY KEY (KhoiLopID)
)
CREATE TABLE Dm_Khuyettat (
    KhuyetTatID varchar(20) NOT NULL,
    Tenkhuyettat nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (KhuyetTatID)
)
CREATE TABLE Dm_Kybaocao (
    KyBaoCaoID varchar(20) NOT NULL,
    Tenkybaocao nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (KyBaoCaoID)
)
CREATE TABLE Dm_Kythi (
    KyThiID varchar(20) NOT NULL,
    Tenkythi nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (KyThiID)
)
CREATE TABLE Dm_Loaidiem (
    LoaiDiemID varchar(20) NOT NULL,
    Tenloaidiem nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (LoaiDiemID)
)
CREATE TABLE Dm_Loaihinhtruong (
    LoaiHinhTruongID varchar(20) NOT NULL,
    Tenloaihinhtruong nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (LoaiHinhTruongID)
)
CREATE TABLE Dm_Loaihocsinhnhaptruong (
    LoaiHocSinhNhapTruongID varchar(20) NOT NULL,
    Tenloaihocsinhnhaptruong nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (LoaiHocSinhNhapTruongID)
)
CREATE TABLE Dm_Loailopnho (
    LoaiLopNhoID varchar(20) NOT NULL,
    Tenloailopnho nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (LoaiLopNhoID)
)
CREATE TABLE Dm_Loaimucphi (
    LoaiMucPhiID varchar(20) NOT NULL,
    Tenloaimucphi nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (LoaiMucPhiID)
)
CREATE TABLE Dm_Lopdacbiet (
    LopDacBietID varchar(20) NOT NULL,
    Tenlopdacbiet nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (LopDacBietID)
)
CREATE TABLE Dm_Lydothoihoc (
    LyDoThoiHocID varchar(20) NOT NULL,
    Tenlydothoihoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (LyDoThoiHocID)
)
CREATE TABLE Dm_Monchuyen (
    Fk_Monhocid varchar(20) NOT NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (Fk_Monhocid)
)
CREATE TABLE Dm_Monhoc (
    MonHocID varchar(20) NOT NULL,
    Tenmonhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (MonHocID)
)
CREATE TABLE Dm_Monhockhoilop (
    FK_MonHocID varchar(20) NOT NULL,
    FK_KhoiLopID varchar(20) NOT NULL,
    Cachchodiem bit NOT NULL DEFAULT 0,
    Hockyhoc varchar(20) NULL,
    Islophochocsinh bit NOT NULL DEFAULT 0,
    Ischangeable bit NOT NULL DEFAULT 1,
    Istongket bit NOT NULL DEFAULT 0,
    PRIMARY KEY (FK_MonHocID, FK_KhoiLopID)
)
CREATE TABLE Dm_Monhocnghephothong (
    MonHocNghePhoThongID varchar(20) NOT NULL,
    Tenmonhocnghephothong nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (MonHocNghePhoThongID)
)
CREATE TABLE Dm_Namhoc (
    NamHocID varchar(20) NOT NULL,
    Tennamhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NamHocID)
)
CREATE TABLE Dm_Nangkhieu (
    NangKhieuID varchar(20) NOT NULL,
    Tennangkhieu nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NangKhieuID)
)
CREATE TABLE Dm_Nganhhoc (
    NganhHocID varchar(20) NOT NULL,
    Tennganhhoc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NganhHocID)
)
CREATE TABLE Dm_Ngaytrongtuan (
    NgayTrongTuanID varchar(20) NOT NULL,
    Tenngaytrongtuan nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NgayTrongTuanID)
)
CREATE TABLE Dm_Nghenghiep (
    NgheNghiepID varchar(20) NOT NULL,
    Tennghenghiep nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NgheNghiepID)
)
CREATE TABLE Dm_Nguongochocsinh (
    NguonGocHocSinhID varchar(20) NOT NULL,
    Tennguongochocsinh nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NguonGocHocSinhID)
)
CREATE TABLE Dm_Nhommau (
    NhomMauID varchar(20) NOT NULL,
    Tennhommau nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NhomMauID)
)
CREATE TABLE Dm_Nhomnghephothong (
    NhomNghePhoThongID varchar(20) NOT NULL,
    Tennhomnghephothong nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (NhomNghePhoThongID)
)
CREATE TABLE Dm_Phuongxa (
    Fk_Tinhid varchar(20) NOT NULL,
    Fk_Quanhuyenid varchar(20) NOT NULL,
    PhuongXaID varchar(20) NOT NULL,
    Vungdialyid varchar(20) NULL,
    Tenphuongxa nvarchar(255) NULL,
    Tenphuongxa_Vt nvarchar(255) NULL,
    Khokhan bit NOT NULL DEFAULT 0,
    Biengioi bit NOT NULL DEFAULT 0,
    Hspckvuc float NULL,
    PRIMARY KEY (Fk_Tinhid, Fk_Quanhuyenid, PhuongXaID)
)
CREATE TABLE Dm_Quanhegiadinh (
    QuanHeGiaDinhID varchar(20) NOT NULL,
    Tenquanhegiadinh nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (QuanHeGiaDinhID)
)
CREATE TABLE Dm_Quanhuyen (
    FK_TinhID varchar(20) NOT NULL,
    QuanHuyenID varchar(20) NOT NULL,
    Tenquanhuyen nvarchar(255) NULL,
    Tenquanhuyen_Vt nvarchar(255) NULL,
    Vungdialyid varchar(20) NULL,
    PRIMARY KEY (FK_TinhID, QuanHuyenID)
)
CREATE TABLE Dm_Sotietchuanmonhoc (
    FK_MonHocID varchar(20) NOT NULL,
    FK_KhoiLopID varchar(20) NOT NULL,
    Sotuanhoc int NULL,
    Sotietchuan int NULL,
    Sotietchuannangcao int NULL,
    PRIMARY KEY (FK_MonHocID, FK_KhoiLopID)
)
CREATE TABLE Dm_Thiluc (
    ThiLucID varchar(20) NOT NULL,
    Tenthiluc nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (ThiLucID)
)
CREATE TABLE Dm_Tinh (
    TinhID varchar(20) NOT NULL,
    Tentinh nvarchar(255) NULL,
    Tentinh_Vt nvarchar(255) NULL,
    Vungdialyid varchar(20) NULL,
    Vungkt varchar(20) NULL,
    PRIMARY KEY (TinhID)
)
CREATE TABLE Dm_Tinhtranghocsinh (
    TinhTrangHocSinhID varchar(20) NOT NULL,
    Tentinhtranghocsinh nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (TinhTrangHocSinhID)
)
CREATE TABLE Dm_Tinhtranghonnhan (
    TinhTrangHonNhanID varchar(20) NOT NULL,
    Tentinhtranghonnhan nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (TinhTrangHonNhanID)
)
CREATE TABLE Dm_Tobomon (
    ToBoMonID varchar(20) NOT NULL,
    Tentobomon nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (ToBoMonID)
)
CREATE TABLE Dm_Tongiao (
    TonGiaoID varchar(20) NOT NULL,
    Tentongiao nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (TonGiaoID)
)
CREATE TABLE Dm_Truong (
    TruongID nvarchar(20) NOT NULL,
    Fk_Nhomcaphocid varchar(20) NULL,
    Fk_Hethonggiaoducid varchar(20) NULL,
    Truongchuyenbietid varchar(20) NULL,
    Fk_Loaihinhtruongid varchar(20) NULL,
    Fk_Donviid nvarchar(20) NULL,
    Tentruong nvarchar(255) NULL,
    Diachi nvarchar(255) NULL,
    Dienthoai varchar(100) NULL,
    Fax varchar(100) NULL,
    Email varchar(100) NULL,
    Fk_Loailopnhoid varchar(20) NULL,
    Fk_Hangtruongid varchar(20) NULL,
    Trangthai bit NOT NULL DEFAULT 0,
    Website varchar(100) NULL,
    Hieutruong nvarchar(255) NULL,
    Fk_Tinhid varchar(20) NULL,
    Fk_Quanhuyenid varchar(20) NULL,
    Fk_Phuongxaid varchar(20) NULL,
    Toadox float NULL,
    Toadoy float NULL,
    Namthanhlap float NULL,
    Thanhthi bit NOT NULL DEFAULT 0,
    Clcao bit NOT NULL DEFAULT 0,
    Dbkk bit NOT NULL DEFAULT 0,
    Biengioi bit NOT NULL DEFAULT 0,
    PRIMARY KEY (TruongID)
)
CREATE TABLE Dm_Truongchuyenbiet (
    TruongChuyenBietID varchar(20) NOT NULL,
    Tentruongchuyenbiet nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (TruongChuyenBietID)
)
CREATE TABLE Dm_Xeploainghe (
    XepLoaiNgheID varchar(20) NOT NULL,
    Tenxeploainghe nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (XepLoaiNgheID)
)
CREATE TABLE Dm_Xeploaitotnghiep (
    XepLoaiTotNghiepID varchar(20) NOT NULL,
    Tenxeploaitotnghiep nvarchar(255) NULL,
    Ghichu nvarchar(255) NULL,
    Ischangeable bit NOT NULL DEFAULT 1,
    PRIMARY KEY (XepLoaiTotNghiepID)
)
CREATE TABLE Thamsohethong (
    DonViSuDungID varchar(20) NOT NULL,
    Tendonvisudung nvarchar(255) NULL,
    Hockyid varchar(20) NULL,
    Namhocid varchar(20) NULL,
    Maychu varchar(100) NULL,
    PRIMARY KEY (DonViSuDungID)
)
-- Term dates per school year (sp_Dm_Dulieuhocky_InsUpd, vwXemHocKy)
CREATE TABLE DM_DuLieuHocKy (
    Fk_Hockyid varchar(20) NOT NULL,
    Fk_Namhocid varchar(20) NOT NULL,
    Ngaybatdau smalldatetime NULL,
    Ngayketthuc smalldatetime NULL,
    PRIMARY KEY (Fk_Hockyid, Fk_Namhocid)
)
-- Catalogues that CommonTable loads but no DAO or form edits
CREATE TABLE DM_TietHoc (TietHocID varchar(20) NOT NULL PRIMARY KEY, TenTietHoc nvarchar(255) NULL)
CREATE TABLE DM_KyTuCapTruongDonVi (KyTuCapTruongDonViID varchar(20) NOT NULL PRIMARY KEY, TenKyTuCapTruongDonVi nvarchar(255) NULL)
CREATE TABLE DM_NhomCapHoc (NhomCapHocID varchar(20) NOT NULL PRIMARY KEY, TenNhomCapHoc nvarchar(255) NULL)
CREATE TABLE DM_HeThongGiaoDuc (HeThongGiaoDucID varchar(20) NOT NULL PRIMARY KEY, TenHeThongGiaoDuc nvarchar(255) NULL)
-- Databases of the program, listed by frmDuongdan
CREATE TABLE TenDatabase (TenDatabase varchar(50) NOT NULL PRIMARY KEY, Tengoi nvarchar(100) NULL)
GO

CREATE VIEW DM_vwTinh AS
SELECT TinhID AS ma, Tentinh AS ten FROM Dm_Tinh
GO

CREATE VIEW DM_vwHuyen AS
SELECT QuanHuyenID AS ma, Tenquanhuyen AS ten, FK_TinhID AS macha FROM Dm_Quanhuyen
GO

CREATE VIEW DM_vwPhuongXa AS
SELECT PhuongXaID AS ma, Tenphuongxa AS ten, Fk_Quanhuyenid AS macha FROM Dm_Phuongxa
GO

CREATE VIEW DM_vwDanToc AS
SELECT DanTocID AS ma, Tendantoc AS ten FROM Dm_Dantoc
GO

CREATE VIEW DM_vwChiTietDanToc AS
SELECT ChiTietDanTocID AS ma, Tenchitietdantoc AS ten, Fk_Dantocid AS macha FROM Dm_Chitietdantoc
GO

CREATE VIEW DM_vwTonGiao AS
SELECT TonGiaoID AS ma, Tentongiao AS ten FROM Dm_Tongiao
GO

CREATE VIEW DM_vwDonVi AS
SELECT DonViID AS ma, Tendonvi AS ten, Macha AS macha FROM Dm_Donvi
GO

CREATE VIEW DM_vwTruong AS
SELECT TruongID AS ma, Tentruong AS ten, Fk_Donviid AS macha FROM Dm_Truong
GO

CREATE VIEW DM_vwBanHoc AS
SELECT BanHocID AS ma, Tenbanhoc AS ten FROM Dm_Banhoc
GO

CREATE VIEW DM_vwChiTietBanHoc AS
SELECT a.FK_MonHocID AS ma, b.Tenmonhoc AS ten, a.FK_BanHocID AS macha
FROM Dm_Chitietbanhoc a LEFT JOIN Dm_Monhoc b ON b.MonHocID = a.FK_MonHocID
GO

CREATE VIEW DM_vwBuoiHoc AS
SELECT BuoiHocID AS ma, Tenbuoihoc AS ten FROM Dm_Buoihoc
GO

CREATE VIEW DM_vwCapHoc AS
SELECT CapHocID AS ma, Tencaphoc AS ten FROM Dm_Caphoc
GO

CREATE VIEW DM_vwCapQuanLy AS
SELECT CapQuanLyID AS ma, Tencapquanly AS ten FROM Dm_Capquanly
GO

CREATE VIEW DM_vwCapThiHocSinhGioi AS
SELECT CapThiHocSinhGioiID AS ma, Tencapthihocsinhgioi AS ten FROM Dm_Capthihocsinhgioi
GO

CREATE VIEW DM_vwCapTruong AS
SELECT Captruongid AS ma, Tencaptruong AS ten FROM Dm_Captruong
GO

CREATE VIEW DM_vwChucVuDoanThe AS
SELECT ChucVuDoanTheID AS ma, Tenchucvudoanthe AS ten FROM Dm_Chucvudoanthe
GO

CREATE VIEW DM_vwChucVuLop AS
SELECT ChucVuLopID AS ma, Tenchucvulop AS ten FROM Dm_Chucvulop
GO

CREATE VIEW DM_vwChuyenCan AS
SELECT ChuyenCanID AS ma, Tenchuyencan AS ten FROM Dm_Chuyencan
GO

CREATE VIEW DM_vwDangDoanDoi AS
SELECT DangDoanDoiID AS ma, Tendangdoandoi AS ten FROM Dm_Dangdoandoi
GO

CREATE VIEW DM_vwDanhHieu AS
SELECT DanhHieuID AS ma, Tendanhhieu AS ten FROM Dm_Danhhieu
GO

CREATE VIEW DM_vwDiemDanhGiaTieuHoc AS
SELECT DiemDanhGiaTieuHocID AS ma, Tendiemdanhgiatieuhoc AS ten FROM Dm_Diemdanhgiatieuhoc
GO

CREATE VIEW DM_vwDiemDanhGiaTrenTieuHoc AS
SELECT DiemDanhGiaTrenTieuHocID AS ma, Tendiemdanhgiatrentieuhoc AS ten FROM Dm_Diemdanhgiatrentieuhoc
GO

CREATE VIEW DM_vwDienUuDai AS
SELECT DienUuDaiID AS ma, Tendienuudai AS ten FROM Dm_Dienuudai
GO

CREATE VIEW DM_vwDienUuTien AS
SELECT DienUuTienID AS ma, Tendienuutien AS ten FROM Dm_Dienuutien
GO

CREATE VIEW DM_vwDoTuoiHocSinh AS
SELECT DoTuoiHocSinhID AS ma, Tendotuoihocsinh AS ten FROM Dm_Dotuoihocsinh
GO

CREATE VIEW DM_vwGioiTinh AS
SELECT GioiTinhID AS ma, Tengioitinh AS ten FROM Dm_Gioitinh
GO

CREATE VIEW DM_vwHangTruong AS
SELECT HangTruongID AS ma, Tenhangtruong AS ten FROM Dm_Hangtruong
GO

CREATE VIEW DM_vwHanhKiemTieuHoc AS
SELECT HanhKiemTieuHocID AS ma, Tenhanhkiemtieuhoc AS ten FROM Dm_Hanhkiemtieuhoc
GO

CREATE VIEW DM_vwHanhKiemTrenTieuHoc AS
SELECT HanhKiemTrenTieuHocID AS ma, Tenhanhkiemtrentieuhoc AS ten FROM Dm_Hanhkiemtrentieuhoc
GO

CREATE VIEW DM_vwHeNgoaiNGu AS
SELECT HeNgoaiNguID AS ma, Tenhengoaingu AS ten FROM Dm_Hengoaingu
GO

CREATE VIEW DM_vwHinhThucKyLuat AS
SELECT HinhThucKyLuatID AS ma, Tenhinhthuckyluat AS ten FROM Dm_Hinhthuckyluat
GO

-- dates of the current school year (Thamsohethong.Namhocid)
CREATE VIEW DM_vwHocKy AS
SELECT h.HocKyID AS ma, h.Tenhocky AS ten, d.Ngaybatdau AS NgayBatDau, d.Ngayketthuc AS NgayKetThuc
FROM Dm_Hocky h LEFT JOIN DM_DuLieuHocKy d ON d.Fk_Hockyid = h.HocKyID
    AND d.Fk_Namhocid IN (SELECT Namhocid FROM Thamsohethong)
GO

CREATE VIEW DM_vwHocLuc AS
SELECT HocLucID AS ma, Tenhocluc AS ten FROM Dm_Hocluc
GO

CREATE VIEW DM_vwKhoiLop AS
SELECT KhoiLopID AS ma, Tenkhoilop AS ten FROM Dm_Khoilop
GO

CREATE VIEW DM_vwKhuyetTat AS
SELECT KhuyetTatID AS ma, Tenkhuyettat AS ten FROM Dm_Khuyettat
GO

CREATE VIEW DM_vwKyBaoCao AS
SELECT KyBaoCaoID AS ma, Tenkybaocao AS ten FROM Dm_Kybaocao
GO

CREATE VIEW DM_vwKyThi AS
SELECT KyThiID AS ma, Tenkythi AS ten FROM Dm_Kythi
GO

CREATE VIEW DM_vwLoaiDiem AS
SELECT LoaiDiemID AS ma, Tenloaidiem AS ten FROM Dm_Loaidiem
GO

CREATE VIEW DM_vwLoaiHinhTruong AS
SELECT LoaiHinhTruongID AS ma, Tenloaihinhtruong AS ten FROM Dm_Loaihinhtruong
GO

CREATE VIEW DM_vwLoaiHocSinhNhapTruong AS
SELECT LoaiHocSinhNhapTruongID AS ma, Tenloaihocsinhnhaptruong AS ten FROM Dm_Loaihocsinhnhaptruong
GO

CREATE VIEW DM_vwLoaiLopNho AS
SELECT LoaiLopNhoID AS ma, Tenloailopnho AS ten FROM Dm_Loailopnho
GO

CREATE VIEW DM_vwLoaiMucPhi AS
SELECT LoaiMucPhiID AS ma, Tenloaimucphi AS ten FROM Dm_Loaimucphi
GO

CREATE VIEW DM_vwLopDacBiet AS
SELECT LopDacBietID AS ma, Tenlopdacbiet AS ten FROM Dm_Lopdacbiet
GO

CREATE VIEW DM_vwLyDoThoiHoc AS
SELECT LyDoThoiHocID AS ma, Tenlydothoihoc AS ten FROM Dm_Lydothoihoc
GO

CREATE VIEW DM_vwMonChuyen AS
SELECT a.Fk_Monhocid AS ma, b.Tenmonhoc AS ten
FROM Dm_Monchuyen a LEFT JOIN Dm_Monhoc b ON b.MonHocID = a.Fk_Monhocid
GO

CREATE VIEW DM_vwMonHocNghePhoThong AS
SELECT MonHocNghePhoThongID AS ma, Tenmonhocnghephothong AS ten FROM Dm_Monhocnghephothong
GO

CREATE VIEW DM_vwMonHoc AS
SELECT MonHocID AS ma, Tenmonhoc AS ten FROM Dm_Monhoc
GO

CREATE VIEW DM_vwMonHocKhoiLop AS
SELECT a.FK_MonHocID AS ma, b.Tenmonhoc AS ten, a.FK_KhoiLopID AS macha, a.Cachchodiem AS Cachchodiem,
    a.Istongket AS isTongKet, c.Tenhocky AS HocKyHoc
FROM Dm_Monhockhoilop a LEFT JOIN Dm_Monhoc b ON b.MonHocID = a.FK_MonHocID
    LEFT JOIN Dm_Hocky c ON c.HocKyID = a.Hockyhoc
GO

CREATE VIEW DM_vwNamHoc AS
SELECT NamHocID AS ma, Tennamhoc AS ten FROM Dm_Namhoc
GO

CREATE VIEW DM_vwNangKhieu AS
SELECT NangKhieuID AS ma, Tennangkhieu AS ten FROM Dm_Nangkhieu
GO

CREATE VIEW DM_vwNganhHoc AS
SELECT NganhHocID AS ma, Tennganhhoc AS ten FROM Dm_Nganhhoc
GO

CREATE VIEW DM_vwNgheNghiep AS
SELECT NgheNghiepID AS ma, Tennghenghiep AS ten FROM Dm_Nghenghiep
GO

CREATE VIEW DM_vwNguonGocHocSinh AS
SELECT NguonGocHocSinhID AS ma, Tennguongochocsinh AS ten FROM Dm_Nguongochocsinh
GO

CREATE VIEW DM_vwNhomMau AS
SELECT NhomMauID AS ma, Tennhommau AS ten FROM Dm_Nhommau
GO

CREATE VIEW DM_vwNhomNghePhoThong AS
SELECT NhomNghePhoThongID AS ma, Tennhomnghephothong AS ten FROM Dm_Nhomnghephothong
GO

CREATE VIEW DM_vwQuanHeGiaDinh AS
SELECT QuanHeGiaDinhID AS ma, Tenquanhegiadinh AS ten FROM Dm_Quanhegiadinh
GO

CREATE VIEW DM_vwThiLuc AS
SELECT ThiLucID AS ma, Tenthiluc AS ten FROM Dm_Thiluc
GO

CREATE VIEW DM_vwTietHoc AS
SELECT TietHocID AS ma, TenTietHoc AS ten FROM DM_TietHoc
GO

CREATE VIEW DM_vwTinhTrangHocSinh AS
SELECT TinhTrangHocSinhID AS ma, Tentinhtranghocsinh AS ten FROM Dm_Tinhtranghocsinh
GO

CREATE VIEW DM_vwTinhTrangHonNhan AS
SELECT TinhTrangHonNhanID AS ma, Tentinhtranghonnhan AS ten FROM Dm_Tinhtranghonnhan
GO

CREATE VIEW DM_vwTruongChuyenBiet AS
SELECT TruongChuyenBietID AS ma, Tentruongchuyenbiet AS ten FROM Dm_Truongchuyenbiet
GO

CREATE VIEW DM_vwXepLoaiNghe AS
SELECT XepLoaiNgheID AS ma, Tenxeploainghe AS ten FROM Dm_Xeploainghe
GO

CREATE VIEW DM_vwXepLoaiTotNghiep AS
SELECT XepLoaiTotNghiepID AS ma, Tenxeploaitotnghiep AS ten FROM Dm_Xeploaitotnghiep
GO

CREATE VIEW DM_vwKyTuCapTruongDonVi AS
SELECT KyTuCapTruongDonViID AS ma, TenKyTuCapTruongDonVi AS ten FROM DM_KyTuCapTruongDonVi
GO

CREATE VIEW DM_vwNhomCapHoc AS
SELECT NhomCapHocID AS ma, TenNhomCapHoc AS ten FROM DM_NhomCapHoc
GO

CREATE VIEW DM_vwHeThongGiaoDuc AS
SELECT HeThongGiaoDucID AS ma, TenHeThongGiaoDuc AS ten FROM DM_HeThongGiaoDuc
GO

CREATE VIEW DM_vwNgayTrongTuan AS
SELECT NgayTrongTuanID AS ma, Tenngaytrongtuan AS ten FROM Dm_Ngaytrongtuan
GO

CREATE VIEW DM_vwToBoMon AS
SELECT ToBoMonID AS ma, Tentobomon AS ten FROM Dm_Tobomon
GO

CREATE VIEW DM_vwSoTietChuanMonHoc AS
SELECT a.FK_MonHocID AS ma, b.Tenmonhoc AS ten, a.FK_KhoiLopID AS macha, a.Sotuanhoc AS Sotuanhoc,
    a.Sotietchuan AS Sotietchuan, a.Sotietchuannangcao AS Sotietchuannangcao
FROM Dm_Sotietchuanmonhoc a LEFT JOIN Dm_Monhoc b ON b.MonHocID = a.FK_MonHocID
GO

-- frmHocKy: every term of every school year, with its dates where set
CREATE VIEW vwXemHocKy AS
SELECT h.HocKyID AS ma, h.Tenhocky AS ten, d.Ngaybatdau AS Ngaybatdau, d.Ngayketthuc AS Ngayketthuc, n.NamHocID AS Fk_NamHocID
FROM Dm_Hocky h INNER JOIN Dm_Namhoc n ON 1 = 1
    LEFT JOIN DM_DuLieuHocKy d ON d.Fk_Hockyid = h.HocKyID AND d.Fk_Namhocid = n.NamHocID
GO

CREATE PROCEDURE sp_Dm_Banhoc_Del @Banhocid nvarchar(20) AS
DELETE FROM Dm_Banhoc WHERE BanHocID = @Banhocid
GO

CREATE PROCEDURE sp_Dm_Banhoc_GetEntityByID @banhocid nvarchar(20) AS
SELECT * FROM Dm_Banhoc WHERE BanHocID = @banhocid
GO

CREATE PROCEDURE sp_Dm_Banhoc_Ins @Banhocid nvarchar(20), @Tenbanhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
INSERT INTO Dm_Banhoc (BanHocID, Tenbanhoc, Ghichu, Ischangeable) VALUES (@Banhocid, @Tenbanhoc, @Ghichu, @Ischangeable)
GO

CREATE PROCEDURE sp_Dm_Banhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Banhoc
ELSE EXEC('SELECT * FROM Dm_Banhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Banhoc_Upd @Banhocid nvarchar(20), @Tenbanhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
UPDATE Dm_Banhoc SET Tenbanhoc = @Tenbanhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
WHERE BanHocID = @Banhocid
GO

CREATE PROCEDURE sp_Dm_Buoihoc_Del @Buoihocid varchar(20) AS
DELETE FROM Dm_Buoihoc WHERE BuoiHocID = @Buoihocid
GO

CREATE PROCEDURE sp_Dm_Buoihoc_GetEntityByID @buoihocid nvarchar(20) AS
SELECT * FROM Dm_Buoihoc WHERE BuoiHocID = @buoihocid
GO

CREATE PROCEDURE sp_Dm_Buoihoc_InsUpd @flag char(1), @Buoihocid varchar(20), @Tenbuoihoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Buoihoc (BuoiHocID, Tenbuoihoc, Ghichu, Ischangeable) VALUES (@Buoihocid, @Tenbuoihoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Buoihoc SET Tenbuoihoc = @Tenbuoihoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE BuoiHocID = @Buoihocid
GO

CREATE PROCEDURE sp_Dm_Buoihoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Buoihoc
ELSE EXEC('SELECT * FROM Dm_Buoihoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Caphoc_Del @Caphocid varchar(20) AS
DELETE FROM Dm_Caphoc WHERE CapHocID = @Caphocid
GO

CREATE PROCEDURE sp_Dm_Caphoc_GetEntityByID @caphocid nvarchar(20) AS
SELECT * FROM Dm_Caphoc WHERE CapHocID = @caphocid
GO

CREATE PROCEDURE sp_Dm_Caphoc_InsUpd @flag char(1), @Caphocid varchar(20), @Tencaphoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Caphoc (CapHocID, Tencaphoc, Ghichu, Ischangeable) VALUES (@Caphocid, @Tencaphoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Caphoc SET Tencaphoc = @Tencaphoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE CapHocID = @Caphocid
GO

CREATE PROCEDURE sp_Dm_Caphoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Caphoc
ELSE EXEC('SELECT * FROM Dm_Caphoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Capquanly_Del @Capquanlyid varchar(20) AS
DELETE FROM Dm_Capquanly WHERE CapQuanLyID = @Capquanlyid
GO

CREATE PROCEDURE sp_Dm_Capquanly_GetEntityByID @capquanlyid nvarchar(20) AS
SELECT * FROM Dm_Capquanly WHERE CapQuanLyID = @capquanlyid
GO

CREATE PROCEDURE sp_Dm_Capquanly_InsUpd @flag char(1), @Capquanlyid varchar(20), @Tencapquanly nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Capquanly (CapQuanLyID, Tencapquanly, Ghichu, Ischangeable) VALUES (@Capquanlyid, @Tencapquanly, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Capquanly SET Tencapquanly = @Tencapquanly, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE CapQuanLyID = @Capquanlyid
GO

CREATE PROCEDURE sp_Dm_Capquanly_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Capquanly
ELSE EXEC('SELECT * FROM Dm_Capquanly WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Capthihocsinhgioi_Del @Capthihocsinhgioiid varchar(20) AS
DELETE FROM Dm_Capthihocsinhgioi WHERE CapThiHocSinhGioiID = @Capthihocsinhgioiid
GO

CREATE PROCEDURE sp_Dm_Capthihocsinhgioi_GetEntityByID @capthihocsinhgioiid nvarchar(20) AS
SELECT * FROM Dm_Capthihocsinhgioi WHERE CapThiHocSinhGioiID = @capthihocsinhgioiid
GO

CREATE PROCEDURE sp_Dm_Capthihocsinhgioi_InsUpd @flag char(1), @Capthihocsinhgioiid varchar(20), @Tencapthihocsinhgioi nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Capthihocsinhgioi (CapThiHocSinhGioiID, Tencapthihocsinhgioi, Ghichu, Ischangeable) VALUES (@Capthihocsinhgioiid, @Tencapthihocsinhgioi, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Capthihocsinhgioi SET Tencapthihocsinhgioi = @Tencapthihocsinhgioi, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE CapThiHocSinhGioiID = @Capthihocsinhgioiid
GO

CREATE PROCEDURE sp_Dm_Capthihocsinhgioi_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Capthihocsinhgioi
ELSE EXEC('SELECT * FROM Dm_Capthihocsinhgioi WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Captruong_Del @Captruongid varchar(20) AS
DELETE FROM Dm_Captruong WHERE Captruongid = @Captruongid
GO

CREATE PROCEDURE sp_Dm_Captruong_GetEntityByID @Captruongid nvarchar(20) AS
SELECT * FROM Dm_Captruong WHERE Captruongid = @Captruongid
GO

CREATE PROCEDURE sp_Dm_Captruong_InsUpd @flag char(1), @Captruongid varchar(20), @Tencaptruong nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Captruong (Captruongid, Tencaptruong, Ghichu, Ischangeable) VALUES (@Captruongid, @Tencaptruong, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Captruong SET Tencaptruong = @Tencaptruong, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE Captruongid = @Captruongid
GO

CREATE PROCEDURE sp_Dm_Captruong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Captruong
ELSE EXEC('SELECT * FROM Dm_Captruong WHERE ' + @filter)
GO

-- Delete(entity) sends only the first key; a missing second key (NULL) matches no row, so that
-- overload deletes nothing rather than every row sharing the first key.
CREATE PROCEDURE sp_Dm_Chitietbanhoc_Del @Fk_Monhocid varchar(20), @Fk_Banhocid varchar(20) = NULL AS
DELETE FROM Dm_Chitietbanhoc WHERE FK_MonHocID = @Fk_Monhocid AND FK_BanHocID = @Fk_Banhocid
GO

CREATE PROCEDURE sp_Dm_Chitietbanhoc_InsUpd @flag char(1), @Fk_Monhocid varchar(20), @Fk_Banhocid varchar(20), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Chitietbanhoc (FK_MonHocID, FK_BanHocID, Ischangeable) VALUES (@Fk_Monhocid, @Fk_Banhocid, @Ischangeable)
ELSE
    UPDATE Dm_Chitietbanhoc SET Ischangeable = @Ischangeable
    WHERE FK_MonHocID = @Fk_Monhocid AND FK_BanHocID = @Fk_Banhocid
GO

-- Delete(entity) sends only the detail id, which is the key by itself.
CREATE PROCEDURE sp_Dm_Chitietdantoc_Del @Chitietdantocid varchar(20), @Fk_dantocid varchar(20) = NULL AS
DELETE FROM Dm_Chitietdantoc WHERE ChiTietDanTocID = @Chitietdantocid AND (@Fk_dantocid IS NULL OR Fk_Dantocid = @Fk_dantocid)
GO

CREATE PROCEDURE sp_Dm_Chitietdantoc_GetEntityByID @chitietdantocid varchar(20), @fk_dantocid varchar(20) AS
SELECT * FROM Dm_Chitietdantoc WHERE ChiTietDanTocID = @chitietdantocid AND Fk_Dantocid = @fk_dantocid
GO

CREATE PROCEDURE sp_Dm_Chitietdantoc_InsUpd @flag char(1), @Chitietdantocid varchar(20), @Tenchitietdantoc nvarchar(255), @Fk_Dantocid varchar(20), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Chitietdantoc (ChiTietDanTocID, Tenchitietdantoc, Fk_Dantocid, Ghichu, Ischangeable) VALUES (@Chitietdantocid, @Tenchitietdantoc, @Fk_Dantocid, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Chitietdantoc SET Tenchitietdantoc = @Tenchitietdantoc, Fk_Dantocid = @Fk_Dantocid, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE ChiTietDanTocID = @Chitietdantocid
GO

CREATE PROCEDURE sp_Dm_Chitietdantoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Chitietdantoc
ELSE EXEC('SELECT * FROM Dm_Chitietdantoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Chucvudoanthe_Del @Chucvudoantheid varchar(20) AS
DELETE FROM Dm_Chucvudoanthe WHERE ChucVuDoanTheID = @Chucvudoantheid
GO

CREATE PROCEDURE sp_Dm_Chucvudoanthe_GetEntityByID @chucvudoantheid nvarchar(20) AS
SELECT * FROM Dm_Chucvudoanthe WHERE ChucVuDoanTheID = @chucvudoantheid
GO

CREATE PROCEDURE sp_Dm_Chucvudoanthe_InsUpd @flag char(1), @Chucvudoantheid varchar(20), @Tenchucvudoanthe nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Chucvudoanthe (ChucVuDoanTheID, Tenchucvudoanthe, Ghichu, Ischangeable) VALUES (@Chucvudoantheid, @Tenchucvudoanthe, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Chucvudoanthe SET Tenchucvudoanthe = @Tenchucvudoanthe, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE ChucVuDoanTheID = @Chucvudoantheid
GO

CREATE PROCEDURE sp_Dm_Chucvudoanthe_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Chucvudoanthe
ELSE EXEC('SELECT * FROM Dm_Chucvudoanthe WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Chucvulop_Del @Chucvulopid varchar(20) AS
DELETE FROM Dm_Chucvulop WHERE ChucVuLopID = @Chucvulopid
GO

CREATE PROCEDURE sp_Dm_Chucvulop_GetEntityByID @chucvulopid nvarchar(20) AS
SELECT * FROM Dm_Chucvulop WHERE ChucVuLopID = @chucvulopid
GO

CREATE PROCEDURE sp_Dm_Chucvulop_InsUpd @flag char(1), @Chucvulopid varchar(20), @Tenchucvulop nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Chucvulop (ChucVuLopID, Tenchucvulop, Ghichu, Ischangeable) VALUES (@Chucvulopid, @Tenchucvulop, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Chucvulop SET Tenchucvulop = @Tenchucvulop, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE ChucVuLopID = @Chucvulopid
GO

CREATE PROCEDURE sp_Dm_Chucvulop_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Chucvulop
ELSE EXEC('SELECT * FROM Dm_Chucvulop WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Chuyencan_Del @Chuyencanid varchar(20) AS
DELETE FROM Dm_Chuyencan WHERE ChuyenCanID = @Chuyencanid
GO

CREATE PROCEDURE sp_Dm_Chuyencan_GetEntityByID @chuyencanid nvarchar(20) AS
SELECT * FROM Dm_Chuyencan WHERE ChuyenCanID = @chuyencanid
GO

CREATE PROCEDURE sp_Dm_Chuyencan_InsUpd @flag char(1), @Chuyencanid varchar(20), @Tenchuyencan nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Chuyencan (ChuyenCanID, Tenchuyencan, Ghichu, Ischangeable) VALUES (@Chuyencanid, @Tenchuyencan, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Chuyencan SET Tenchuyencan = @Tenchuyencan, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE ChuyenCanID = @Chuyencanid
GO

CREATE PROCEDURE sp_Dm_Chuyencan_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Chuyencan
ELSE EXEC('SELECT * FROM Dm_Chuyencan WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Dangdoandoi_Del @Dangdoandoiid varchar(20) AS
DELETE FROM Dm_Dangdoandoi WHERE DangDoanDoiID = @Dangdoandoiid
GO

CREATE PROCEDURE sp_Dm_Dangdoandoi_GetEntityByID @dangdoandoiid nvarchar(20) AS
SELECT * FROM Dm_Dangdoandoi WHERE DangDoanDoiID = @dangdoandoiid
GO

CREATE PROCEDURE sp_Dm_Dangdoandoi_InsUpd @flag char(1), @Dangdoandoiid varchar(20), @Tendangdoandoi nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Dangdoandoi (DangDoanDoiID, Tendangdoandoi, Ghichu, Ischangeable) VALUES (@Dangdoandoiid, @Tendangdoandoi, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Dangdoandoi SET Tendangdoandoi = @Tendangdoandoi, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DangDoanDoiID = @Dangdoandoiid
GO

CREATE PROCEDURE sp_Dm_Dangdoandoi_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Dangdoandoi
ELSE EXEC('SELECT * FROM Dm_Dangdoandoi WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Danhhieu_Del @Danhhieuid varchar(20) AS
DELETE FROM Dm_Danhhieu WHERE DanhHieuID = @Danhhieuid
GO

CREATE PROCEDURE sp_Dm_Danhhieu_GetEntityByID @danhhieuid nvarchar(20) AS
SELECT * FROM Dm_Danhhieu WHERE DanhHieuID = @danhhieuid
GO

CREATE PROCEDURE sp_Dm_Danhhieu_InsUpd @flag char(1), @Danhhieuid varchar(20), @Tendanhhieu nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Danhhieu (DanhHieuID, Tendanhhieu, Ghichu, Ischangeable) VALUES (@Danhhieuid, @Tendanhhieu, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Danhhieu SET Tendanhhieu = @Tendanhhieu, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DanhHieuID = @Danhhieuid
GO

CREATE PROCEDURE sp_Dm_Danhhieu_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Danhhieu
ELSE EXEC('SELECT * FROM Dm_Danhhieu WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Dantoc_Del @Dantocid varchar(20) AS
DELETE FROM Dm_Dantoc WHERE DanTocID = @Dantocid
GO

CREATE PROCEDURE sp_Dm_Dantoc_InsUpd @flag char(1), @Dantocid varchar(20), @Tendantoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Dantoc (DanTocID, Tendantoc, Ghichu, Ischangeable) VALUES (@Dantocid, @Tendantoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Dantoc SET Tendantoc = @Tendantoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DanTocID = @Dantocid
GO

CREATE PROCEDURE sp_Dm_Dantoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Dantoc
ELSE EXEC('SELECT * FROM Dm_Dantoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatieuhoc_Del @Diemdanhgiatieuhocid varchar(20) AS
DELETE FROM Dm_Diemdanhgiatieuhoc WHERE DiemDanhGiaTieuHocID = @Diemdanhgiatieuhocid
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatieuhoc_GetEntityByID @diemdanhgiatieuhocid nvarchar(20) AS
SELECT * FROM Dm_Diemdanhgiatieuhoc WHERE DiemDanhGiaTieuHocID = @diemdanhgiatieuhocid
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatieuhoc_InsUpd @flag char(1), @Diemdanhgiatieuhocid varchar(20), @Tendiemdanhgiatieuhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Diemdanhgiatieuhoc (DiemDanhGiaTieuHocID, Tendiemdanhgiatieuhoc, Ghichu, Ischangeable) VALUES (@Diemdanhgiatieuhocid, @Tendiemdanhgiatieuhoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Diemdanhgiatieuhoc SET Tendiemdanhgiatieuhoc = @Tendiemdanhgiatieuhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DiemDanhGiaTieuHocID = @Diemdanhgiatieuhocid
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatieuhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Diemdanhgiatieuhoc
ELSE EXEC('SELECT * FROM Dm_Diemdanhgiatieuhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatrentieuhoc_Del @Diemdanhgiatrentieuhocid varchar(20) AS
DELETE FROM Dm_Diemdanhgiatrentieuhoc WHERE DiemDanhGiaTrenTieuHocID = @Diemdanhgiatrentieuhocid
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatrentieuhoc_GetEntityByID @diemdanhgiatrentieuhocid nvarchar(20) AS
SELECT * FROM Dm_Diemdanhgiatrentieuhoc WHERE DiemDanhGiaTrenTieuHocID = @diemdanhgiatrentieuhocid
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatrentieuhoc_InsUpd @flag char(1), @Diemdanhgiatrentieuhocid varchar(20), @Tendiemdanhgiatrentieuhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Diemdanhgiatrentieuhoc (DiemDanhGiaTrenTieuHocID, Tendiemdanhgiatrentieuhoc, Ghichu, Ischangeable) VALUES (@Diemdanhgiatrentieuhocid, @Tendiemdanhgiatrentieuhoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Diemdanhgiatrentieuhoc SET Tendiemdanhgiatrentieuhoc = @Tendiemdanhgiatrentieuhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DiemDanhGiaTrenTieuHocID = @Diemdanhgiatrentieuhocid
GO

CREATE PROCEDURE sp_Dm_Diemdanhgiatrentieuhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Diemdanhgiatrentieuhoc
ELSE EXEC('SELECT * FROM Dm_Diemdanhgiatrentieuhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Diemtruong_Del @DiemTruongID varchar(20), @FK_TruongID varchar(20) AS
DELETE FROM Dm_Diemtruong WHERE DiemTruongID = @DiemTruongID AND FK_TruongID = @FK_TruongID
GO

CREATE PROCEDURE sp_Dm_Diemtruong_GetEntityByID @DiemTruongID varchar(20), @FK_TruongID varchar(20) AS
SELECT * FROM Dm_Diemtruong WHERE DiemTruongID = @DiemTruongID AND FK_TruongID = @FK_TruongID
GO

CREATE PROCEDURE sp_Dm_Diemtruong_InsUpd @flag char(1), @Diemtruongid varchar(20), @Fk_Truongid varchar(20), @Tendiemtruong nvarchar(255), @Dientich float, @Khoangcach float, @Diachi nvarchar(255), @Ghichu nvarchar(255) AS
IF @flag = 'N'
    INSERT INTO Dm_Diemtruong (DiemTruongID, FK_TruongID, Tendiemtruong, Dientich, Khoangcach, Diachi, Ghichu) VALUES (@Diemtruongid, @Fk_Truongid, @Tendiemtruong, @Dientich, @Khoangcach, @Diachi, @Ghichu)
ELSE
    UPDATE Dm_Diemtruong SET Tendiemtruong = @Tendiemtruong, Dientich = @Dientich, Khoangcach = @Khoangcach, Diachi = @Diachi, Ghichu = @Ghichu
    WHERE DiemTruongID = @Diemtruongid AND FK_TruongID = @Fk_Truongid
GO

CREATE PROCEDURE sp_Dm_Diemtruong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Diemtruong
ELSE EXEC('SELECT * FROM Dm_Diemtruong WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Dienuudai_Del @Dienuudaiid varchar(20) AS
DELETE FROM Dm_Dienuudai WHERE DienUuDaiID = @Dienuudaiid
GO

CREATE PROCEDURE sp_Dm_Dienuudai_GetEntityByID @dienuudaiid nvarchar(20) AS
SELECT * FROM Dm_Dienuudai WHERE DienUuDaiID = @dienuudaiid
GO

CREATE PROCEDURE sp_Dm_Dienuudai_InsUpd @flag char(1), @Dienuudaiid varchar(20), @Tendienuudai nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Dienuudai (DienUuDaiID, Tendienuudai, Ghichu, Ischangeable) VALUES (@Dienuudaiid, @Tendienuudai, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Dienuudai SET Tendienuudai = @Tendienuudai, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DienUuDaiID = @Dienuudaiid
GO

CREATE PROCEDURE sp_Dm_Dienuudai_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Dienuudai
ELSE EXEC('SELECT * FROM Dm_Dienuudai WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Dienuutien_Del @Dienuutienid varchar(20) AS
DELETE FROM Dm_Dienuutien WHERE DienUuTienID = @Dienuutienid
GO

CREATE PROCEDURE sp_Dm_Dienuutien_GetEntityByID @dienuutienid nvarchar(20) AS
SELECT * FROM Dm_Dienuutien WHERE DienUuTienID = @dienuutienid
GO

CREATE PROCEDURE sp_Dm_Dienuutien_InsUpd @flag char(1), @Dienuutienid varchar(20), @Tendienuutien nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Dienuutien (DienUuTienID, Tendienuutien, Ghichu, Ischangeable) VALUES (@Dienuutienid, @Tendienuutien, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Dienuutien SET Tendienuutien = @Tendienuutien, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DienUuTienID = @Dienuutienid
GO

CREATE PROCEDURE sp_Dm_Dienuutien_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Dienuutien
ELSE EXEC('SELECT * FROM Dm_Dienuutien WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Donvi_Del @Donviid nvarchar(20) AS
DELETE FROM Dm_Donvi WHERE DonViID = @Donviid
GO

CREATE PROCEDURE sp_Dm_Donvi_GetEntityByID @DonViID nvarchar(20) AS
SELECT * FROM Dm_Donvi WHERE DonViID = @DonViID
GO

CREATE PROCEDURE sp_Dm_Donvi_InsUpd @flag char(1), @Donviid nvarchar(20), @Fk_Matinhid nvarchar(20), @Fk_Capquanlyid varchar(20), @Tendonvi nvarchar(255), @Diachi nvarchar(255), @Dienthoai nvarchar(255), @Fax nvarchar(255), @Email nvarchar(255), @Macha nvarchar(20) AS
IF @flag = 'N'
    INSERT INTO Dm_Donvi (DonViID, Fk_Matinhid, Fk_Capquanlyid, Tendonvi, Diachi, Dienthoai, Fax, Email, Macha) VALUES (@Donviid, @Fk_Matinhid, @Fk_Capquanlyid, @Tendonvi, @Diachi, @Dienthoai, @Fax, @Email, @Macha)
ELSE
    UPDATE Dm_Donvi SET Fk_Matinhid = @Fk_Matinhid, Fk_Capquanlyid = @Fk_Capquanlyid, Tendonvi = @Tendonvi, Diachi = @Diachi, Dienthoai = @Dienthoai, Fax = @Fax, Email = @Email, Macha = @Macha
    WHERE DonViID = @Donviid
GO

CREATE PROCEDURE sp_Dm_Donvi_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Donvi
ELSE EXEC('SELECT * FROM Dm_Donvi WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Dotuoihocsinh_Del @Dotuoihocsinhid varchar(20) AS
DELETE FROM Dm_Dotuoihocsinh WHERE DoTuoiHocSinhID = @Dotuoihocsinhid
GO

CREATE PROCEDURE sp_Dm_Dotuoihocsinh_GetEntityByID @dotuoihocsinhid nvarchar(20) AS
SELECT * FROM Dm_Dotuoihocsinh WHERE DoTuoiHocSinhID = @dotuoihocsinhid
GO

CREATE PROCEDURE sp_Dm_Dotuoihocsinh_InsUpd @flag char(1), @Dotuoihocsinhid varchar(20), @Tendotuoihocsinh nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Dotuoihocsinh (DoTuoiHocSinhID, Tendotuoihocsinh, Ghichu, Ischangeable) VALUES (@Dotuoihocsinhid, @Tendotuoihocsinh, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Dotuoihocsinh SET Tendotuoihocsinh = @Tendotuoihocsinh, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE DoTuoiHocSinhID = @Dotuoihocsinhid
GO

CREATE PROCEDURE sp_Dm_Dotuoihocsinh_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Dotuoihocsinh
ELSE EXEC('SELECT * FROM Dm_Dotuoihocsinh WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Gioitinh_Del @Gioitinhid varchar(20) AS
DELETE FROM Dm_Gioitinh WHERE GioiTinhID = @Gioitinhid
GO

CREATE PROCEDURE sp_Dm_Gioitinh_GetEntityByID @gioitinhid nvarchar(20) AS
SELECT * FROM Dm_Gioitinh WHERE GioiTinhID = @gioitinhid
GO

CREATE PROCEDURE sp_Dm_Gioitinh_InsUpd @flag char(1), @Gioitinhid varchar(20), @Tengioitinh nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Gioitinh (GioiTinhID, Tengioitinh, Ghichu, Ischangeable) VALUES (@Gioitinhid, @Tengioitinh, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Gioitinh SET Tengioitinh = @Tengioitinh, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE GioiTinhID = @Gioitinhid
GO

CREATE PROCEDURE sp_Dm_Gioitinh_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Gioitinh
ELSE EXEC('SELECT * FROM Dm_Gioitinh WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Hangtruong_Del @Hangtruongid varchar(20) AS
DELETE FROM Dm_Hangtruong WHERE HangTruongID = @Hangtruongid
GO

CREATE PROCEDURE sp_Dm_Hangtruong_GetEntityByID @hangtruongid nvarchar(20) AS
SELECT * FROM Dm_Hangtruong WHERE HangTruongID = @hangtruongid
GO

CREATE PROCEDURE sp_Dm_Hangtruong_InsUpd @flag char(1), @Hangtruongid varchar(20), @Tenhangtruong nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Hangtruong (HangTruongID, Tenhangtruong, Ghichu, Ischangeable) VALUES (@Hangtruongid, @Tenhangtruong, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Hangtruong SET Tenhangtruong = @Tenhangtruong, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE HangTruongID = @Hangtruongid
GO

CREATE PROCEDURE sp_Dm_Hangtruong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Hangtruong
ELSE EXEC('SELECT * FROM Dm_Hangtruong WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtieuhoc_Del @Hanhkiemtieuhocid varchar(20) AS
DELETE FROM Dm_Hanhkiemtieuhoc WHERE HanhKiemTieuHocID = @Hanhkiemtieuhocid
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtieuhoc_GetEntityByID @hanhkiemtieuhocid nvarchar(20) AS
SELECT * FROM Dm_Hanhkiemtieuhoc WHERE HanhKiemTieuHocID = @hanhkiemtieuhocid
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtieuhoc_InsUpd @flag char(1), @Hanhkiemtieuhocid varchar(20), @Tenhanhkiemtieuhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Hanhkiemtieuhoc (HanhKiemTieuHocID, Tenhanhkiemtieuhoc, Ghichu, Ischangeable) VALUES (@Hanhkiemtieuhocid, @Tenhanhkiemtieuhoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Hanhkiemtieuhoc SET Tenhanhkiemtieuhoc = @Tenhanhkiemtieuhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE HanhKiemTieuHocID = @Hanhkiemtieuhocid
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtieuhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Hanhkiemtieuhoc
ELSE EXEC('SELECT * FROM Dm_Hanhkiemtieuhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtrentieuhoc_Del @Hanhkiemtrentieuhocid varchar(20) AS
DELETE FROM Dm_Hanhkiemtrentieuhoc WHERE HanhKiemTrenTieuHocID = @Hanhkiemtrentieuhocid
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtrentieuhoc_GetEntityByID @hanhkiemtrentieuhocid nvarchar(20) AS
SELECT * FROM Dm_Hanhkiemtrentieuhoc WHERE HanhKiemTrenTieuHocID = @hanhkiemtrentieuhocid
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtrentieuhoc_InsUpd @flag char(1), @Hanhkiemtrentieuhocid varchar(20), @Tenhanhkiemtrentieuhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Hanhkiemtrentieuhoc (HanhKiemTrenTieuHocID, Tenhanhkiemtrentieuhoc, Ghichu, Ischangeable) VALUES (@Hanhkiemtrentieuhocid, @Tenhanhkiemtrentieuhoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Hanhkiemtrentieuhoc SET Tenhanhkiemtrentieuhoc = @Tenhanhkiemtrentieuhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE HanhKiemTrenTieuHocID = @Hanhkiemtrentieuhocid
GO

CREATE PROCEDURE sp_Dm_Hanhkiemtrentieuhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Hanhkiemtrentieuhoc
ELSE EXEC('SELECT * FROM Dm_Hanhkiemtrentieuhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Hengoaingu_Del @Hengoainguid varchar(20) AS
DELETE FROM Dm_Hengoaingu WHERE HeNgoaiNguID = @Hengoainguid
GO

CREATE PROCEDURE sp_Dm_Hengoaingu_GetEntityByID @hengoainguid nvarchar(20) AS
SELECT * FROM Dm_Hengoaingu WHERE HeNgoaiNguID = @hengoainguid
GO

CREATE PROCEDURE sp_Dm_Hengoaingu_InsUpd @flag char(1), @Hengoainguid varchar(20), @Tenhengoaingu nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Hengoaingu (HeNgoaiNguID, Tenhengoaingu, Ghichu, Ischangeable) VALUES (@Hengoainguid, @Tenhengoaingu, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Hengoaingu SET Tenhengoaingu = @Tenhengoaingu, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE HeNgoaiNguID = @Hengoainguid
GO

CREATE PROCEDURE sp_Dm_Hengoaingu_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Hengoaingu
ELSE EXEC('SELECT * FROM Dm_Hengoaingu WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Hinhthuckyluat_Del @Hinhthuckyluatid varchar(20) AS
DELETE FROM Dm_Hinhthuckyluat WHERE HinhThucKyLuatID = @Hinhthuckyluatid
GO

CREATE PROCEDURE sp_Dm_Hinhthuckyluat_GetEntityByID @hinhthuckyluatid nvarchar(20) AS
SELECT * FROM Dm_Hinhthuckyluat WHERE HinhThucKyLuatID = @hinhthuckyluatid
GO

CREATE PROCEDURE sp_Dm_Hinhthuckyluat_InsUpd @flag char(1), @Hinhthuckyluatid varchar(20), @Tenhinhthuckyluat nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Hinhthuckyluat (HinhThucKyLuatID, Tenhinhthuckyluat, Ghichu, Ischangeable) VALUES (@Hinhthuckyluatid, @Tenhinhthuckyluat, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Hinhthuckyluat SET Tenhinhthuckyluat = @Tenhinhthuckyluat, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE HinhThucKyLuatID = @Hinhthuckyluatid
GO

CREATE PROCEDURE sp_Dm_Hinhthuckyluat_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Hinhthuckyluat
ELSE EXEC('SELECT * FROM Dm_Hinhthuckyluat WHERE ' + @filter)
GO

-- New school year: one date row for each term it lacks
CREATE PROCEDURE sp_Dm_DLHocKyTheoNam_Up @NamHocMoi varchar(20) AS
INSERT INTO DM_DuLieuHocKy (Fk_Hockyid, Fk_Namhocid)
    SELECT HocKyID, @NamHocMoi FROM Dm_Hocky
    WHERE HocKyID NOT IN (SELECT Fk_Hockyid FROM DM_DuLieuHocKy WHERE Fk_Namhocid = @NamHocMoi)
GO

CREATE PROCEDURE sp_Dm_DuLieuHocky_Del @Hockyid varchar(20), @NamHocID varchar(20) AS
DELETE FROM DM_DuLieuHocKy WHERE Fk_Hockyid = @Hockyid AND Fk_Namhocid = @NamHocID
GO

-- frmHocKy saves dates with flag 'E'; vwXemHocKy lists terms of every school year, so a row
-- that does not exist yet is inserted.
CREATE PROCEDURE sp_Dm_Dulieuhocky_InsUpd @flag char(1), @hockyid varchar(20), @namhocid nvarchar(20), @ngaybatdau smalldatetime, @ngayketthuc smalldatetime AS
IF @flag = 'E' AND EXISTS (SELECT Fk_Hockyid FROM DM_DuLieuHocKy WHERE Fk_Hockyid = @hockyid AND Fk_Namhocid = @namhocid)
    UPDATE DM_DuLieuHocKy SET Ngaybatdau = @ngaybatdau, Ngayketthuc = @ngayketthuc
        WHERE Fk_Hockyid = @hockyid AND Fk_Namhocid = @namhocid
ELSE
    INSERT INTO DM_DuLieuHocKy (Fk_Hockyid, Fk_Namhocid, Ngaybatdau, Ngayketthuc) VALUES (@hockyid, @namhocid, @ngaybatdau, @ngayketthuc)
GO

CREATE PROCEDURE sp_Dm_Hocky_Del @Hockyid varchar(20) AS
DELETE FROM DM_DuLieuHocKy WHERE Fk_Hockyid = @Hockyid
DELETE FROM Dm_Hocky WHERE HocKyID = @Hockyid
GO

CREATE PROCEDURE sp_Dm_Hocky_GetEntityByID @hockyid nvarchar(20) AS
SELECT * FROM Dm_Hocky WHERE HocKyID = @hockyid
GO

CREATE PROCEDURE sp_Dm_Hocky_Ins @Hockyid varchar(20), @Tenhocky nvarchar(255), @Ngaybatdau smalldatetime, @Ngayketthuc smalldatetime, @Ghichu nvarchar(255), @Ischangeable bit AS
INSERT INTO Dm_Hocky (HocKyID, Tenhocky, Ngaybatdau, Ngayketthuc, Ghichu, Ischangeable) VALUES (@Hockyid, @Tenhocky, @Ngaybatdau, @Ngayketthuc, @Ghichu, @Ischangeable)
GO

CREATE PROCEDURE sp_Dm_Hocky_InsUpd @flag char(1), @Hockyid varchar(20), @Tenhocky nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Hocky (HocKyID, Tenhocky, Ghichu, Ischangeable) VALUES (@Hockyid, @Tenhocky, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Hocky SET Tenhocky = @Tenhocky, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE HocKyID = @Hockyid
GO

CREATE PROCEDURE sp_Dm_Hocky_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Hocky
ELSE EXEC('SELECT * FROM Dm_Hocky WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Hocluc_Del @Hoclucid varchar(20) AS
DELETE FROM Dm_Hocluc WHERE HocLucID = @Hoclucid
GO

CREATE PROCEDURE sp_Dm_Hocluc_GetEntityByID @hoclucid nvarchar(20) AS
SELECT * FROM Dm_Hocluc WHERE HocLucID = @hoclucid
GO

CREATE PROCEDURE sp_Dm_Hocluc_InsUpd @flag char(1), @Hoclucid varchar(20), @Tenhocluc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Hocluc (HocLucID, Tenhocluc, Ghichu, Ischangeable) VALUES (@Hoclucid, @Tenhocluc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Hocluc SET Tenhocluc = @Tenhocluc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE HocLucID = @Hoclucid
GO

CREATE PROCEDURE sp_Dm_Hocluc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Hocluc
ELSE EXEC('SELECT * FROM Dm_Hocluc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Khoilop_Del @Khoilopid varchar(20) AS
DELETE FROM Dm_Khoilop WHERE KhoiLopID = @Khoilopid
GO

CREATE PROCEDURE sp_Dm_Khoilop_GetEntityByID @khoilopid nvarchar(20) AS
SELECT * FROM Dm_Khoilop WHERE KhoiLopID = @khoilopid
GO

CREATE PROCEDURE sp_Dm_Khoilop_InsUpd @flag char(1), @Khoilopid varchar(20), @Tenkhoilop nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Khoilop (KhoiLopID, Tenkhoilop, Ghichu, Ischangeable) VALUES (@Khoilopid, @Tenkhoilop, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Khoilop SET Tenkhoilop = @Tenkhoilop, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE KhoiLopID = @Khoilopid
GO

CREATE PROCEDURE sp_Dm_Khoilop_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Khoilop
ELSE EXEC('SELECT * FROM Dm_Khoilop WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Khuyettat_Del @Khuyettatid varchar(20) AS
DELETE FROM Dm_Khuyettat WHERE KhuyetTatID = @Khuyettatid
GO

CREATE PROCEDURE sp_Dm_Khuyettat_GetEntityByID @khuyettatid nvarchar(20) AS
SELECT * FROM Dm_Khuyettat WHERE KhuyetTatID = @khuyettatid
GO

CREATE PROCEDURE sp_Dm_Khuyettat_InsUpd @flag char(1), @Khuyettatid varchar(20), @Tenkhuyettat nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Khuyettat (KhuyetTatID, Tenkhuyettat, Ghichu, Ischangeable) VALUES (@Khuyettatid, @Tenkhuyettat, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Khuyettat SET Tenkhuyettat = @Tenkhuyettat, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE KhuyetTatID = @Khuyettatid
GO

CREATE PROCEDURE sp_Dm_Khuyettat_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Khuyettat
ELSE EXEC('SELECT * FROM Dm_Khuyettat WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Kybaocao_Del @Kybaocaoid varchar(20) AS
DELETE FROM Dm_Kybaocao WHERE KyBaoCaoID = @Kybaocaoid
GO

CREATE PROCEDURE sp_Dm_Kybaocao_GetEntityByID @kybaocaoid nvarchar(20) AS
SELECT * FROM Dm_Kybaocao WHERE KyBaoCaoID = @kybaocaoid
GO

CREATE PROCEDURE sp_Dm_Kybaocao_InsUpd @flag char(1), @Kybaocaoid varchar(20), @Tenkybaocao nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Kybaocao (KyBaoCaoID, Tenkybaocao, Ghichu, Ischangeable) VALUES (@Kybaocaoid, @Tenkybaocao, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Kybaocao SET Tenkybaocao = @Tenkybaocao, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE KyBaoCaoID = @Kybaocaoid
GO

CREATE PROCEDURE sp_Dm_Kybaocao_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Kybaocao
ELSE EXEC('SELECT * FROM Dm_Kybaocao WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Kythi_Del @Kythiid varchar(20) AS
DELETE FROM Dm_Kythi WHERE KyThiID = @Kythiid
GO

CREATE PROCEDURE sp_Dm_Kythi_GetEntityByID @kythiid nvarchar(20) AS
SELECT * FROM Dm_Kythi WHERE KyThiID = @kythiid
GO

CREATE PROCEDURE sp_Dm_Kythi_InsUpd @flag char(1), @Kythiid varchar(20), @Tenkythi nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Kythi (KyThiID, Tenkythi, Ghichu, Ischangeable) VALUES (@Kythiid, @Tenkythi, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Kythi SET Tenkythi = @Tenkythi, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE KyThiID = @Kythiid
GO

CREATE PROCEDURE sp_Dm_Kythi_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Kythi
ELSE EXEC('SELECT * FROM Dm_Kythi WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Loaidiem_Del @Loaidiemid varchar(20) AS
DELETE FROM Dm_Loaidiem WHERE LoaiDiemID = @Loaidiemid
GO

CREATE PROCEDURE sp_Dm_Loaidiem_GetEntityByID @loaidiemid nvarchar(20) AS
SELECT * FROM Dm_Loaidiem WHERE LoaiDiemID = @loaidiemid
GO

CREATE PROCEDURE sp_Dm_Loaidiem_InsUpd @flag char(1), @Loaidiemid varchar(20), @Tenloaidiem nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Loaidiem (LoaiDiemID, Tenloaidiem, Ghichu, Ischangeable) VALUES (@Loaidiemid, @Tenloaidiem, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Loaidiem SET Tenloaidiem = @Tenloaidiem, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE LoaiDiemID = @Loaidiemid
GO

CREATE PROCEDURE sp_Dm_Loaidiem_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Loaidiem
ELSE EXEC('SELECT * FROM Dm_Loaidiem WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Loaihinhtruong_Del @Loaihinhtruongid varchar(20) AS
DELETE FROM Dm_Loaihinhtruong WHERE LoaiHinhTruongID = @Loaihinhtruongid
GO

CREATE PROCEDURE sp_Dm_Loaihinhtruong_GetEntityByID @loaihinhtruongid nvarchar(20) AS
SELECT * FROM Dm_Loaihinhtruong WHERE LoaiHinhTruongID = @loaihinhtruongid
GO

CREATE PROCEDURE sp_Dm_Loaihinhtruong_InsUpd @flag char(1), @Loaihinhtruongid varchar(20), @Tenloaihinhtruong nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Loaihinhtruong (LoaiHinhTruongID, Tenloaihinhtruong, Ghichu, Ischangeable) VALUES (@Loaihinhtruongid, @Tenloaihinhtruong, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Loaihinhtruong SET Tenloaihinhtruong = @Tenloaihinhtruong, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE LoaiHinhTruongID = @Loaihinhtruongid
GO

CREATE PROCEDURE sp_Dm_Loaihinhtruong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Loaihinhtruong
ELSE EXEC('SELECT * FROM Dm_Loaihinhtruong WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Loaihocsinhnhaptruong_Del @Loaihocsinhnhaptruongid varchar(20) AS
DELETE FROM Dm_Loaihocsinhnhaptruong WHERE LoaiHocSinhNhapTruongID = @Loaihocsinhnhaptruongid
GO

CREATE PROCEDURE sp_Dm_Loaihocsinhnhaptruong_GetEntityByID @loaihocsinhnhaptruongid nvarchar(20) AS
SELECT * FROM Dm_Loaihocsinhnhaptruong WHERE LoaiHocSinhNhapTruongID = @loaihocsinhnhaptruongid
GO

CREATE PROCEDURE sp_Dm_Loaihocsinhnhaptruong_InsUpd @flag char(1), @Loaihocsinhnhaptruongid varchar(20), @Tenloaihocsinhnhaptruong nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Loaihocsinhnhaptruong (LoaiHocSinhNhapTruongID, Tenloaihocsinhnhaptruong, Ghichu, Ischangeable) VALUES (@Loaihocsinhnhaptruongid, @Tenloaihocsinhnhaptruong, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Loaihocsinhnhaptruong SET Tenloaihocsinhnhaptruong = @Tenloaihocsinhnhaptruong, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE LoaiHocSinhNhapTruongID = @Loaihocsinhnhaptruongid
GO

CREATE PROCEDURE sp_Dm_Loaihocsinhnhaptruong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Loaihocsinhnhaptruong
ELSE EXEC('SELECT * FROM Dm_Loaihocsinhnhaptruong WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Loailopnho_Del @Loailopnhoid varchar(20) AS
DELETE FROM Dm_Loailopnho WHERE LoaiLopNhoID = @Loailopnhoid
GO

CREATE PROCEDURE sp_Dm_Loailopnho_GetEntityByID @loailopnhoid nvarchar(20) AS
SELECT * FROM Dm_Loailopnho WHERE LoaiLopNhoID = @loailopnhoid
GO

CREATE PROCEDURE sp_Dm_Loailopnho_InsUpd @flag char(1), @Loailopnhoid varchar(20), @Tenloailopnho nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Loailopnho (LoaiLopNhoID, Tenloailopnho, Ghichu, Ischangeable) VALUES (@Loailopnhoid, @Tenloailopnho, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Loailopnho SET Tenloailopnho = @Tenloailopnho, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE LoaiLopNhoID = @Loailopnhoid
GO

CREATE PROCEDURE sp_Dm_Loailopnho_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Loailopnho
ELSE EXEC('SELECT * FROM Dm_Loailopnho WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Loaimucphi_Del @Loaimucphiid varchar(20) AS
DELETE FROM Dm_Loaimucphi WHERE LoaiMucPhiID = @Loaimucphiid
GO

CREATE PROCEDURE sp_Dm_Loaimucphi_GetEntityByID @loaimucphiid nvarchar(20) AS
SELECT * FROM Dm_Loaimucphi WHERE LoaiMucPhiID = @loaimucphiid
GO

CREATE PROCEDURE sp_Dm_Loaimucphi_InsUpd @flag char(1), @Loaimucphiid varchar(20), @Tenloaimucphi nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Loaimucphi (LoaiMucPhiID, Tenloaimucphi, Ghichu, Ischangeable) VALUES (@Loaimucphiid, @Tenloaimucphi, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Loaimucphi SET Tenloaimucphi = @Tenloaimucphi, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE LoaiMucPhiID = @Loaimucphiid
GO

CREATE PROCEDURE sp_Dm_Loaimucphi_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Loaimucphi
ELSE EXEC('SELECT * FROM Dm_Loaimucphi WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Lopdacbiet_Del @Lopdacbietid varchar(20) AS
DELETE FROM Dm_Lopdacbiet WHERE LopDacBietID = @Lopdacbietid
GO

CREATE PROCEDURE sp_Dm_Lopdacbiet_GetEntityByID @lopdacbietid nvarchar(20) AS
SELECT * FROM Dm_Lopdacbiet WHERE LopDacBietID = @lopdacbietid
GO

CREATE PROCEDURE sp_Dm_Lopdacbiet_InsUpd @flag char(1), @Lopdacbietid varchar(20), @Tenlopdacbiet nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Lopdacbiet (LopDacBietID, Tenlopdacbiet, Ghichu, Ischangeable) VALUES (@Lopdacbietid, @Tenlopdacbiet, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Lopdacbiet SET Tenlopdacbiet = @Tenlopdacbiet, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE LopDacBietID = @Lopdacbietid
GO

CREATE PROCEDURE sp_Dm_Lopdacbiet_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Lopdacbiet
ELSE EXEC('SELECT * FROM Dm_Lopdacbiet WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Lydothoihoc_Del @Lydothoihocid varchar(20) AS
DELETE FROM Dm_Lydothoihoc WHERE LyDoThoiHocID = @Lydothoihocid
GO

CREATE PROCEDURE sp_Dm_Lydothoihoc_GetEntityByID @lydothoihocid nvarchar(20) AS
SELECT * FROM Dm_Lydothoihoc WHERE LyDoThoiHocID = @lydothoihocid
GO

CREATE PROCEDURE sp_Dm_Lydothoihoc_InsUpd @flag char(1), @Lydothoihocid varchar(20), @Tenlydothoihoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Lydothoihoc (LyDoThoiHocID, Tenlydothoihoc, Ghichu, Ischangeable) VALUES (@Lydothoihocid, @Tenlydothoihoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Lydothoihoc SET Tenlydothoihoc = @Tenlydothoihoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE LyDoThoiHocID = @Lydothoihocid
GO

CREATE PROCEDURE sp_Dm_Lydothoihoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Lydothoihoc
ELSE EXEC('SELECT * FROM Dm_Lydothoihoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Monchuyen_Del @Fk_Monhocid varchar(20) AS
DELETE FROM Dm_Monchuyen WHERE Fk_Monhocid = @Fk_Monhocid
GO

CREATE PROCEDURE sp_Dm_Monchuyen_InsUpd @flag char(1), @Fk_Monhocid varchar(20), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Monchuyen (Fk_Monhocid, Ghichu, Ischangeable) VALUES (@Fk_Monhocid, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Monchuyen SET Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE Fk_Monhocid = @Fk_Monhocid
GO

CREATE PROCEDURE sp_Dm_Monhoc_Del @Monhocid varchar(20) AS
DELETE FROM Dm_Monhoc WHERE MonHocID = @Monhocid
GO

CREATE PROCEDURE sp_Dm_Monhoc_GetEntityByID @monhocid nvarchar(20) AS
SELECT * FROM Dm_Monhoc WHERE MonHocID = @monhocid
GO

CREATE PROCEDURE sp_Dm_Monhoc_InsUpd @flag char(1), @Monhocid varchar(20), @Tenmonhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Monhoc (MonHocID, Tenmonhoc, Ghichu, Ischangeable) VALUES (@Monhocid, @Tenmonhoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Monhoc SET Tenmonhoc = @Tenmonhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE MonHocID = @Monhocid
GO

CREATE PROCEDURE sp_Dm_Monhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Monhoc
ELSE EXEC('SELECT * FROM Dm_Monhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Monhockhoilop_Del @FK_MonHocID varchar(20), @FK_KhoiLopID varchar(20) AS
DELETE FROM Dm_Monhockhoilop WHERE FK_MonHocID = @FK_MonHocID AND FK_KhoiLopID = @FK_KhoiLopID
GO

CREATE PROCEDURE sp_Dm_Monhocnghephothong_Del @Monhocnghephothongid varchar(20) AS
DELETE FROM Dm_Monhocnghephothong WHERE MonHocNghePhoThongID = @Monhocnghephothongid
GO

CREATE PROCEDURE sp_Dm_Monhocnghephothong_GetEntityByID @monhocnghephothongid nvarchar(20) AS
SELECT * FROM Dm_Monhocnghephothong WHERE MonHocNghePhoThongID = @monhocnghephothongid
GO

CREATE PROCEDURE sp_Dm_Monhocnghephothong_InsUpd @flag char(1), @Monhocnghephothongid varchar(20), @Tenmonhocnghephothong nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Monhocnghephothong (MonHocNghePhoThongID, Tenmonhocnghephothong, Ghichu, Ischangeable) VALUES (@Monhocnghephothongid, @Tenmonhocnghephothong, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Monhocnghephothong SET Tenmonhocnghephothong = @Tenmonhocnghephothong, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE MonHocNghePhoThongID = @Monhocnghephothongid
GO

CREATE PROCEDURE sp_Dm_Monhocnghephothong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Monhocnghephothong
ELSE EXEC('SELECT * FROM Dm_Monhocnghephothong WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Namhoc_Del @Namhocid varchar(20) AS
DELETE FROM DM_DuLieuHocKy WHERE Fk_Namhocid = @Namhocid
DELETE FROM Dm_Namhoc WHERE NamHocID = @Namhocid
GO

CREATE PROCEDURE sp_Dm_Namhoc_GetEntityByID @namhocid nvarchar(20) AS
SELECT * FROM Dm_Namhoc WHERE NamHocID = @namhocid
GO

CREATE PROCEDURE sp_Dm_Namhoc_InsUpd @flag char(1), @Namhocid varchar(20), @Tennamhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Namhoc (NamHocID, Tennamhoc, Ghichu, Ischangeable) VALUES (@Namhocid, @Tennamhoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Namhoc SET Tennamhoc = @Tennamhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NamHocID = @Namhocid
GO

CREATE PROCEDURE sp_Dm_Namhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Namhoc
ELSE EXEC('SELECT * FROM Dm_Namhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Nangkhieu_Del @Nangkhieuid varchar(20) AS
DELETE FROM Dm_Nangkhieu WHERE NangKhieuID = @Nangkhieuid
GO

CREATE PROCEDURE sp_Dm_Nangkhieu_GetEntityByID @nangkhieuid nvarchar(20) AS
SELECT * FROM Dm_Nangkhieu WHERE NangKhieuID = @nangkhieuid
GO

CREATE PROCEDURE sp_Dm_Nangkhieu_InsUpd @flag char(1), @Nangkhieuid varchar(20), @Tennangkhieu nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Nangkhieu (NangKhieuID, Tennangkhieu, Ghichu, Ischangeable) VALUES (@Nangkhieuid, @Tennangkhieu, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Nangkhieu SET Tennangkhieu = @Tennangkhieu, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NangKhieuID = @Nangkhieuid
GO

CREATE PROCEDURE sp_Dm_Nangkhieu_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Nangkhieu
ELSE EXEC('SELECT * FROM Dm_Nangkhieu WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Nganhhoc_Del @Nganhhocid varchar(20) AS
DELETE FROM Dm_Nganhhoc WHERE NganhHocID = @Nganhhocid
GO

CREATE PROCEDURE sp_Dm_Nganhhoc_GetEntityByID @nganhhocid nvarchar(20) AS
SELECT * FROM Dm_Nganhhoc WHERE NganhHocID = @nganhhocid
GO

CREATE PROCEDURE sp_Dm_Nganhhoc_InsUpd @flag char(1), @Nganhhocid varchar(20), @Tennganhhoc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Nganhhoc (NganhHocID, Tennganhhoc, Ghichu, Ischangeable) VALUES (@Nganhhocid, @Tennganhhoc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Nganhhoc SET Tennganhhoc = @Tennganhhoc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NganhHocID = @Nganhhocid
GO

CREATE PROCEDURE sp_Dm_Nganhhoc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Nganhhoc
ELSE EXEC('SELECT * FROM Dm_Nganhhoc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Ngaytrongtuan_Del @Ngaytrongtuanid varchar(20) AS
DELETE FROM Dm_Ngaytrongtuan WHERE NgayTrongTuanID = @Ngaytrongtuanid
GO

CREATE PROCEDURE sp_Dm_Ngaytrongtuan_GetEntityByID @ngaytrongtuanid nvarchar(20) AS
SELECT * FROM Dm_Ngaytrongtuan WHERE NgayTrongTuanID = @ngaytrongtuanid
GO

CREATE PROCEDURE sp_Dm_Ngaytrongtuan_InsUpd @flag char(1), @Ngaytrongtuanid varchar(20), @Tenngaytrongtuan nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Ngaytrongtuan (NgayTrongTuanID, Tenngaytrongtuan, Ghichu, Ischangeable) VALUES (@Ngaytrongtuanid, @Tenngaytrongtuan, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Ngaytrongtuan SET Tenngaytrongtuan = @Tenngaytrongtuan, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NgayTrongTuanID = @Ngaytrongtuanid
GO

CREATE PROCEDURE sp_Dm_Ngaytrongtuan_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Ngaytrongtuan
ELSE EXEC('SELECT * FROM Dm_Ngaytrongtuan WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Nghenghiep_Del @Nghenghiepid varchar(20) AS
DELETE FROM Dm_Nghenghiep WHERE NgheNghiepID = @Nghenghiepid
GO

CREATE PROCEDURE sp_Dm_Nghenghiep_GetEntityByID @nghenghiepid nvarchar(20) AS
SELECT * FROM Dm_Nghenghiep WHERE NgheNghiepID = @nghenghiepid
GO

CREATE PROCEDURE sp_Dm_Nghenghiep_InsUpd @flag char(1), @Nghenghiepid varchar(20), @Tennghenghiep nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Nghenghiep (NgheNghiepID, Tennghenghiep, Ghichu, Ischangeable) VALUES (@Nghenghiepid, @Tennghenghiep, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Nghenghiep SET Tennghenghiep = @Tennghenghiep, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NgheNghiepID = @Nghenghiepid
GO

CREATE PROCEDURE sp_Dm_Nghenghiep_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Nghenghiep
ELSE EXEC('SELECT * FROM Dm_Nghenghiep WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Nguongochocsinh_Del @Nguongochocsinhid varchar(20) AS
DELETE FROM Dm_Nguongochocsinh WHERE NguonGocHocSinhID = @Nguongochocsinhid
GO

CREATE PROCEDURE sp_Dm_Nguongochocsinh_GetEntityByID @nguongochocsinhid nvarchar(20) AS
SELECT * FROM Dm_Nguongochocsinh WHERE NguonGocHocSinhID = @nguongochocsinhid
GO

CREATE PROCEDURE sp_Dm_Nguongochocsinh_InsUpd @flag char(1), @Nguongochocsinhid varchar(20), @Tennguongochocsinh nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Nguongochocsinh (NguonGocHocSinhID, Tennguongochocsinh, Ghichu, Ischangeable) VALUES (@Nguongochocsinhid, @Tennguongochocsinh, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Nguongochocsinh SET Tennguongochocsinh = @Tennguongochocsinh, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NguonGocHocSinhID = @Nguongochocsinhid
GO

CREATE PROCEDURE sp_Dm_Nguongochocsinh_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Nguongochocsinh
ELSE EXEC('SELECT * FROM Dm_Nguongochocsinh WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Nhommau_Del @Nhommauid varchar(20) AS
DELETE FROM Dm_Nhommau WHERE NhomMauID = @Nhommauid
GO

CREATE PROCEDURE sp_Dm_Nhommau_GetEntityByID @nhommauid nvarchar(20) AS
SELECT * FROM Dm_Nhommau WHERE NhomMauID = @nhommauid
GO

CREATE PROCEDURE sp_Dm_Nhommau_InsUpd @flag char(1), @Nhommauid varchar(20), @Tennhommau nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Nhommau (NhomMauID, Tennhommau, Ghichu, Ischangeable) VALUES (@Nhommauid, @Tennhommau, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Nhommau SET Tennhommau = @Tennhommau, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NhomMauID = @Nhommauid
GO

CREATE PROCEDURE sp_Dm_Nhommau_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Nhommau
ELSE EXEC('SELECT * FROM Dm_Nhommau WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Nhomnghephothong_Del @Nhomnghephothongid varchar(20) AS
DELETE FROM Dm_Nhomnghephothong WHERE NhomNghePhoThongID = @Nhomnghephothongid
GO

CREATE PROCEDURE sp_Dm_Nhomnghephothong_GetEntityByID @nhomnghephothongid nvarchar(20) AS
SELECT * FROM Dm_Nhomnghephothong WHERE NhomNghePhoThongID = @nhomnghephothongid
GO

CREATE PROCEDURE sp_Dm_Nhomnghephothong_InsUpd @flag char(1), @Nhomnghephothongid varchar(20), @Tennhomnghephothong nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Nhomnghephothong (NhomNghePhoThongID, Tennhomnghephothong, Ghichu, Ischangeable) VALUES (@Nhomnghephothongid, @Tennhomnghephothong, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Nhomnghephothong SET Tennhomnghephothong = @Tennhomnghephothong, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE NhomNghePhoThongID = @Nhomnghephothongid
GO

CREATE PROCEDURE sp_Dm_Nhomnghephothong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Nhomnghephothong
ELSE EXEC('SELECT * FROM Dm_Nhomnghephothong WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Phuongxa_Del @Fk_Tinhid varchar(20), @Fk_Quanhuyenid varchar(20), @Phuongxaid varchar(20) AS
DELETE FROM Dm_Phuongxa WHERE Fk_Tinhid = @Fk_Tinhid AND Fk_Quanhuyenid = @Fk_Quanhuyenid AND PhuongXaID = @Phuongxaid
GO

CREATE PROCEDURE sp_Dm_Phuongxa_GetEntityByID @fk_tinhid varchar(20), @fk_quanhuyenid varchar(20), @phuongxaid varchar(20) AS
SELECT * FROM Dm_Phuongxa WHERE Fk_Tinhid = @fk_tinhid AND Fk_Quanhuyenid = @fk_quanhuyenid AND PhuongXaID = @phuongxaid
GO

CREATE PROCEDURE sp_Dm_Phuongxa_InsUpd @flag char(1), @Fk_Tinhid varchar(20), @Fk_Quanhuyenid varchar(20), @Phuongxaid varchar(20), @Vungdialyid varchar(20), @Tenphuongxa nvarchar(255), @Tenphuongxa_Vt nvarchar(255), @Khokhan bit, @Biengioi bit, @Hspckvuc float AS
IF @flag = 'N'
    INSERT INTO Dm_Phuongxa (Fk_Tinhid, Fk_Quanhuyenid, PhuongXaID, Vungdialyid, Tenphuongxa, Tenphuongxa_Vt, Khokhan, Biengioi, Hspckvuc) VALUES (@Fk_Tinhid, @Fk_Quanhuyenid, @Phuongxaid, @Vungdialyid, @Tenphuongxa, @Tenphuongxa_Vt, @Khokhan, @Biengioi, @Hspckvuc)
ELSE
    UPDATE Dm_Phuongxa SET Vungdialyid = @Vungdialyid, Tenphuongxa = @Tenphuongxa, Tenphuongxa_Vt = @Tenphuongxa_Vt, Khokhan = @Khokhan, Biengioi = @Biengioi, Hspckvuc = @Hspckvuc
    WHERE Fk_Tinhid = @Fk_Tinhid AND Fk_Quanhuyenid = @Fk_Quanhuyenid AND PhuongXaID = @Phuongxaid
GO

CREATE PROCEDURE sp_Dm_Phuongxa_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Phuongxa
ELSE EXEC('SELECT * FROM Dm_Phuongxa WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Quanhegiadinh_Del @Quanhegiadinhid varchar(20) AS
DELETE FROM Dm_Quanhegiadinh WHERE QuanHeGiaDinhID = @Quanhegiadinhid
GO

CREATE PROCEDURE sp_Dm_Quanhegiadinh_GetEntityByID @quanhegiadinhid nvarchar(20) AS
SELECT * FROM Dm_Quanhegiadinh WHERE QuanHeGiaDinhID = @quanhegiadinhid
GO

CREATE PROCEDURE sp_Dm_Quanhegiadinh_InsUpd @flag char(1), @Quanhegiadinhid varchar(20), @Tenquanhegiadinh nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Quanhegiadinh (QuanHeGiaDinhID, Tenquanhegiadinh, Ghichu, Ischangeable) VALUES (@Quanhegiadinhid, @Tenquanhegiadinh, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Quanhegiadinh SET Tenquanhegiadinh = @Tenquanhegiadinh, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE QuanHeGiaDinhID = @Quanhegiadinhid
GO

CREATE PROCEDURE sp_Dm_Quanhegiadinh_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Quanhegiadinh
ELSE EXEC('SELECT * FROM Dm_Quanhegiadinh WHERE ' + @filter)
GO

-- Delete(entity) sends only the first key; a missing second key (NULL) matches no row, so that
-- overload deletes nothing rather than every row sharing the first key.
CREATE PROCEDURE sp_Dm_Quanhuyen_Del @Fk_Tinhid varchar(20), @Quanhuyenid varchar(20) = NULL AS
DELETE FROM Dm_Quanhuyen WHERE FK_TinhID = @Fk_Tinhid AND QuanHuyenID = @Quanhuyenid
GO

CREATE PROCEDURE sp_Dm_Quanhuyen_GetEntityByID @fk_tinhid varchar(20), @quanhuyenid varchar(20) AS
SELECT * FROM Dm_Quanhuyen WHERE FK_TinhID = @fk_tinhid AND QuanHuyenID = @quanhuyenid
GO

CREATE PROCEDURE sp_Dm_Quanhuyen_InsUpd @flag char(1), @Fk_Tinhid varchar(20), @Quanhuyenid varchar(20), @Tenquanhuyen nvarchar(255), @Tenquanhuyen_Vt nvarchar(255), @Vungdialyid varchar(20) AS
IF @flag = 'N'
    INSERT INTO Dm_Quanhuyen (FK_TinhID, QuanHuyenID, Tenquanhuyen, Tenquanhuyen_Vt, Vungdialyid) VALUES (@Fk_Tinhid, @Quanhuyenid, @Tenquanhuyen, @Tenquanhuyen_Vt, @Vungdialyid)
ELSE
    UPDATE Dm_Quanhuyen SET Tenquanhuyen = @Tenquanhuyen, Tenquanhuyen_Vt = @Tenquanhuyen_Vt, Vungdialyid = @Vungdialyid
    WHERE FK_TinhID = @Fk_Tinhid AND QuanHuyenID = @Quanhuyenid
GO

CREATE PROCEDURE sp_Dm_Quanhuyen_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Quanhuyen
ELSE EXEC('SELECT * FROM Dm_Quanhuyen WHERE ' + @filter)
GO

-- Delete(entity) sends only the first key; a missing second key (NULL) matches no row, so that
-- overload deletes nothing rather than every row sharing the first key.
CREATE PROCEDURE sp_Dm_Sotietchuanmonhoc_Del @Fk_Monhocid varchar(20), @Fk_Khoilopid varchar(20) = NULL AS
DELETE FROM Dm_Sotietchuanmonhoc WHERE FK_MonHocID = @Fk_Monhocid AND FK_KhoiLopID = @Fk_Khoilopid
GO

CREATE PROCEDURE sp_Dm_Sotietchuanmonhoc_GetEntityByID @fk_monhocid varchar(20) AS
SELECT * FROM Dm_Sotietchuanmonhoc WHERE FK_MonHocID = @fk_monhocid
GO

CREATE PROCEDURE sp_Dm_Sotietchuanmonhoc_InsUpd @flag char(1), @Fk_Monhocid varchar(20), @Fk_Khoilopid varchar(20), @Sotuanhoc int, @Sotietchuan int, @Sotietchuannangcao int AS
IF @flag = 'N'
    INSERT INTO Dm_Sotietchuanmonhoc (FK_MonHocID, FK_KhoiLopID, Sotuanhoc, Sotietchuan, Sotietchuannangcao) VALUES (@Fk_Monhocid, @Fk_Khoilopid, @Sotuanhoc, @Sotietchuan, @Sotietchuannangcao)
ELSE
    UPDATE Dm_Sotietchuanmonhoc SET Sotuanhoc = @Sotuanhoc, Sotietchuan = @Sotietchuan, Sotietchuannangcao = @Sotietchuannangcao
    WHERE FK_MonHocID = @Fk_Monhocid AND FK_KhoiLopID = @Fk_Khoilopid
GO

CREATE PROCEDURE sp_Dm_Thiluc_Del @Thilucid varchar(20) AS
DELETE FROM Dm_Thiluc WHERE ThiLucID = @Thilucid
GO

CREATE PROCEDURE sp_Dm_Thiluc_GetEntityByID @thilucid nvarchar(20) AS
SELECT * FROM Dm_Thiluc WHERE ThiLucID = @thilucid
GO

CREATE PROCEDURE sp_Dm_Thiluc_InsUpd @flag char(1), @Thilucid varchar(20), @Tenthiluc nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Thiluc (ThiLucID, Tenthiluc, Ghichu, Ischangeable) VALUES (@Thilucid, @Tenthiluc, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Thiluc SET Tenthiluc = @Tenthiluc, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE ThiLucID = @Thilucid
GO

CREATE PROCEDURE sp_Dm_Thiluc_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Thiluc
ELSE EXEC('SELECT * FROM Dm_Thiluc WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Tinh_Del @Tinhid varchar(20) AS
DELETE FROM Dm_Tinh WHERE TinhID = @Tinhid
GO

CREATE PROCEDURE sp_Dm_Tinh_GetEntityByID @tinhid varchar(20) AS
SELECT * FROM Dm_Tinh WHERE TinhID = @tinhid
GO

CREATE PROCEDURE sp_Dm_Tinh_InsUpd @flag char(1), @Tinhid varchar(20), @Tentinh nvarchar(255), @Tentinh_Vt nvarchar(255), @Vungdialyid varchar(20), @Vungkt varchar(20) AS
IF @flag = 'N'
    INSERT INTO Dm_Tinh (TinhID, Tentinh, Tentinh_Vt, Vungdialyid, Vungkt) VALUES (@Tinhid, @Tentinh, @Tentinh_Vt, @Vungdialyid, @Vungkt)
ELSE
    UPDATE Dm_Tinh SET Tentinh = @Tentinh, Tentinh_Vt = @Tentinh_Vt, Vungdialyid = @Vungdialyid, Vungkt = @Vungkt
    WHERE TinhID = @Tinhid
GO

CREATE PROCEDURE sp_Dm_Tinh_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Tinh
ELSE EXEC('SELECT * FROM Dm_Tinh WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Tinhtranghocsinh_Del @Tinhtranghocsinhid varchar(20) AS
DELETE FROM Dm_Tinhtranghocsinh WHERE TinhTrangHocSinhID = @Tinhtranghocsinhid
GO

CREATE PROCEDURE sp_Dm_Tinhtranghocsinh_GetEntityByID @tinhtranghocsinhid nvarchar(20) AS
SELECT * FROM Dm_Tinhtranghocsinh WHERE TinhTrangHocSinhID = @tinhtranghocsinhid
GO

CREATE PROCEDURE sp_Dm_Tinhtranghocsinh_InsUpd @flag char(1), @Tinhtranghocsinhid varchar(20), @Tentinhtranghocsinh nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Tinhtranghocsinh (TinhTrangHocSinhID, Tentinhtranghocsinh, Ghichu, Ischangeable) VALUES (@Tinhtranghocsinhid, @Tentinhtranghocsinh, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Tinhtranghocsinh SET Tentinhtranghocsinh = @Tentinhtranghocsinh, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE TinhTrangHocSinhID = @Tinhtranghocsinhid
GO

CREATE PROCEDURE sp_Dm_Tinhtranghocsinh_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Tinhtranghocsinh
ELSE EXEC('SELECT * FROM Dm_Tinhtranghocsinh WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Tinhtranghonnhan_Del @Tinhtranghonnhanid varchar(20) AS
DELETE FROM Dm_Tinhtranghonnhan WHERE TinhTrangHonNhanID = @Tinhtranghonnhanid
GO

CREATE PROCEDURE sp_Dm_Tinhtranghonnhan_GetEntityByID @tinhtranghonnhanid nvarchar(20) AS
SELECT * FROM Dm_Tinhtranghonnhan WHERE TinhTrangHonNhanID = @tinhtranghonnhanid
GO

CREATE PROCEDURE sp_Dm_Tinhtranghonnhan_InsUpd @flag char(1), @Tinhtranghonnhanid varchar(20), @Tentinhtranghonnhan nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Tinhtranghonnhan (TinhTrangHonNhanID, Tentinhtranghonnhan, Ghichu, Ischangeable) VALUES (@Tinhtranghonnhanid, @Tentinhtranghonnhan, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Tinhtranghonnhan SET Tentinhtranghonnhan = @Tentinhtranghonnhan, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE TinhTrangHonNhanID = @Tinhtranghonnhanid
GO

CREATE PROCEDURE sp_Dm_Tinhtranghonnhan_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Tinhtranghonnhan
ELSE EXEC('SELECT * FROM Dm_Tinhtranghonnhan WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Tobomon_Del @Tobomonid varchar(20) AS
DELETE FROM Dm_Tobomon WHERE ToBoMonID = @Tobomonid
GO

CREATE PROCEDURE sp_Dm_Tobomon_GetEntityByID @tobomonid nvarchar(20) AS
SELECT * FROM Dm_Tobomon WHERE ToBoMonID = @tobomonid
GO

CREATE PROCEDURE sp_Dm_Tobomon_InsUpd @flag char(1), @Tobomonid varchar(20), @Tentobomon nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Tobomon (ToBoMonID, Tentobomon, Ghichu, Ischangeable) VALUES (@Tobomonid, @Tentobomon, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Tobomon SET Tentobomon = @Tentobomon, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE ToBoMonID = @Tobomonid
GO

CREATE PROCEDURE sp_Dm_Tobomon_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Tobomon
ELSE EXEC('SELECT * FROM Dm_Tobomon WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Tongiao_Del @Tongiaoid varchar(20) AS
DELETE FROM Dm_Tongiao WHERE TonGiaoID = @Tongiaoid
GO

CREATE PROCEDURE sp_Dm_Tongiao_InsUpd @flag char(1), @Tongiaoid varchar(20), @Tentongiao nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Tongiao (TonGiaoID, Tentongiao, Ghichu, Ischangeable) VALUES (@Tongiaoid, @Tentongiao, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Tongiao SET Tentongiao = @Tentongiao, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE TonGiaoID = @Tongiaoid
GO

CREATE PROCEDURE sp_Dm_Tongiao_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Tongiao
ELSE EXEC('SELECT * FROM Dm_Tongiao WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Truong_Del @Truongid nvarchar(20) AS
DELETE FROM Dm_Truong WHERE TruongID = @Truongid
GO

CREATE PROCEDURE sp_Dm_Truong_GetEntityByID @truongid varchar(20) AS
SELECT * FROM Dm_Truong WHERE TruongID = @truongid
GO

CREATE PROCEDURE sp_Dm_Truong_InsUpd @flag char(1), @Truongid nvarchar(20), @Fk_Nhomcaphocid varchar(20), @Fk_Hethonggiaoducid varchar(20), @Truongchuyenbietid varchar(20), @Fk_Loaihinhtruongid varchar(20), @Fk_Donviid nvarchar(20), @Tentruong nvarchar(255), @Diachi nvarchar(255), @Dienthoai varchar(100), @Fax varchar(100), @Email varchar(100), @Fk_Loailopnhoid varchar(20), @Fk_Hangtruongid varchar(20), @Trangthai bit, @Website varchar(100), @Hieutruong nvarchar(255), @Fk_Tinhid varchar(20), @Fk_Quanhuyenid varchar(20), @Fk_Phuongxaid varchar(20), @Toadox float, @Toadoy float, @Namthanhlap float, @Thanhthi bit, @Clcao bit, @Dbkk bit, @Biengioi bit AS
IF @flag = 'N'
    INSERT INTO Dm_Truong (TruongID, Fk_Nhomcaphocid, Fk_Hethonggiaoducid, Truongchuyenbietid, Fk_Loaihinhtruongid, Fk_Donviid, Tentruong, Diachi, Dienthoai, Fax, Email, Fk_Loailopnhoid, Fk_Hangtruongid, Trangthai, Website, Hieutruong, Fk_Tinhid, Fk_Quanhuyenid, Fk_Phuongxaid, Toadox, Toadoy, Namthanhlap, Thanhthi, Clcao, Dbkk, Biengioi) VALUES (@Truongid, @Fk_Nhomcaphocid, @Fk_Hethonggiaoducid, @Truongchuyenbietid, @Fk_Loaihinhtruongid, @Fk_Donviid, @Tentruong, @Diachi, @Dienthoai, @Fax, @Email, @Fk_Loailopnhoid, @Fk_Hangtruongid, @Trangthai, @Website, @Hieutruong, @Fk_Tinhid, @Fk_Quanhuyenid, @Fk_Phuongxaid, @Toadox, @Toadoy, @Namthanhlap, @Thanhthi, @Clcao, @Dbkk, @Biengioi)
ELSE
    UPDATE Dm_Truong SET Fk_Nhomcaphocid = @Fk_Nhomcaphocid, Fk_Hethonggiaoducid = @Fk_Hethonggiaoducid, Truongchuyenbietid = @Truongchuyenbietid, Fk_Loaihinhtruongid = @Fk_Loaihinhtruongid, Fk_Donviid = @Fk_Donviid, Tentruong = @Tentruong, Diachi = @Diachi, Dienthoai = @Dienthoai, Fax = @Fax, Email = @Email, Fk_Loailopnhoid = @Fk_Loailopnhoid, Fk_Hangtruongid = @Fk_Hangtruongid, Trangthai = @Trangthai, Website = @Website, Hieutruong = @Hieutruong, Fk_Tinhid = @Fk_Tinhid, Fk_Quanhuyenid = @Fk_Quanhuyenid, Fk_Phuongxaid = @Fk_Phuongxaid, Toadox = @Toadox, Toadoy = @Toadoy, Namthanhlap = @Namthanhlap, Thanhthi = @Thanhthi, Clcao = @Clcao, Dbkk = @Dbkk, Biengioi = @Biengioi
    WHERE TruongID = @Truongid
GO

CREATE PROCEDURE sp_Dm_Truong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Truong
ELSE EXEC('SELECT * FROM Dm_Truong WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Truongchuyenbiet_Del @Truongchuyenbietid varchar(20) AS
DELETE FROM Dm_Truongchuyenbiet WHERE TruongChuyenBietID = @Truongchuyenbietid
GO

CREATE PROCEDURE sp_Dm_Truongchuyenbiet_GetEntityByID @truongchuyenbietid nvarchar(20) AS
SELECT * FROM Dm_Truongchuyenbiet WHERE TruongChuyenBietID = @truongchuyenbietid
GO

CREATE PROCEDURE sp_Dm_Truongchuyenbiet_InsUpd @flag char(1), @Truongchuyenbietid varchar(20), @Tentruongchuyenbiet nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Truongchuyenbiet (TruongChuyenBietID, Tentruongchuyenbiet, Ghichu, Ischangeable) VALUES (@Truongchuyenbietid, @Tentruongchuyenbiet, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Truongchuyenbiet SET Tentruongchuyenbiet = @Tentruongchuyenbiet, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE TruongChuyenBietID = @Truongchuyenbietid
GO

CREATE PROCEDURE sp_Dm_Truongchuyenbiet_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Truongchuyenbiet
ELSE EXEC('SELECT * FROM Dm_Truongchuyenbiet WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Xeploainghe_Del @Xeploaingheid varchar(20) AS
DELETE FROM Dm_Xeploainghe WHERE XepLoaiNgheID = @Xeploaingheid
GO

CREATE PROCEDURE sp_Dm_Xeploainghe_GetEntityByID @xeploaingheid nvarchar(20) AS
SELECT * FROM Dm_Xeploainghe WHERE XepLoaiNgheID = @xeploaingheid
GO

CREATE PROCEDURE sp_Dm_Xeploainghe_InsUpd @flag char(1), @Xeploaingheid varchar(20), @Tenxeploainghe nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Xeploainghe (XepLoaiNgheID, Tenxeploainghe, Ghichu, Ischangeable) VALUES (@Xeploaingheid, @Tenxeploainghe, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Xeploainghe SET Tenxeploainghe = @Tenxeploainghe, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE XepLoaiNgheID = @Xeploaingheid
GO

CREATE PROCEDURE sp_Dm_Xeploainghe_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Xeploainghe
ELSE EXEC('SELECT * FROM Dm_Xeploainghe WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Dm_Xeploaitotnghiep_Del @Xeploaitotnghiepid varchar(20) AS
DELETE FROM Dm_Xeploaitotnghiep WHERE XepLoaiTotNghiepID = @Xeploaitotnghiepid
GO

CREATE PROCEDURE sp_Dm_Xeploaitotnghiep_GetEntityByID @xeploaitotnghiepid nvarchar(20) AS
SELECT * FROM Dm_Xeploaitotnghiep WHERE XepLoaiTotNghiepID = @xeploaitotnghiepid
GO

CREATE PROCEDURE sp_Dm_Xeploaitotnghiep_InsUpd @flag char(1), @Xeploaitotnghiepid varchar(20), @Tenxeploaitotnghiep nvarchar(255), @Ghichu nvarchar(255), @Ischangeable bit AS
IF @flag = 'N'
    INSERT INTO Dm_Xeploaitotnghiep (XepLoaiTotNghiepID, Tenxeploaitotnghiep, Ghichu, Ischangeable) VALUES (@Xeploaitotnghiepid, @Tenxeploaitotnghiep, @Ghichu, @Ischangeable)
ELSE
    UPDATE Dm_Xeploaitotnghiep SET Tenxeploaitotnghiep = @Tenxeploaitotnghiep, Ghichu = @Ghichu, Ischangeable = @Ischangeable
    WHERE XepLoaiTotNghiepID = @Xeploaitotnghiepid
GO

CREATE PROCEDURE sp_Dm_Xeploaitotnghiep_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Dm_Xeploaitotnghiep
ELSE EXEC('SELECT * FROM Dm_Xeploaitotnghiep WHERE ' + @filter)
GO

CREATE PROCEDURE sp_Thamsohethong_Del @Donvisudungid varchar(20) AS
DELETE FROM Thamsohethong WHERE DonViSuDungID = @Donvisudungid
GO

CREATE PROCEDURE sp_Thamsohethong_GetEntityByID @donvisudungid nvarchar(20) AS
SELECT * FROM Thamsohethong WHERE DonViSuDungID = @donvisudungid
GO

CREATE PROCEDURE sp_Thamsohethong_InsUpd @flag char(1), @Donvisudungid varchar(20), @Tendonvisudung nvarchar(255), @Hockyid varchar(20), @Namhocid varchar(20), @Maychu varchar(100) AS
IF @flag = 'N'
    INSERT INTO Thamsohethong (DonViSuDungID, Tendonvisudung, Hockyid, Namhocid, Maychu) VALUES (@Donvisudungid, @Tendonvisudung, @Hockyid, @Namhocid, @Maychu)
ELSE
    UPDATE Thamsohethong SET Tendonvisudung = @Tendonvisudung, Hockyid = @Hockyid, Namhocid = @Namhocid, Maychu = @Maychu
    WHERE DonViSuDungID = @Donvisudungid
GO

CREATE PROCEDURE sp_Thamsohethong_Load @filter nvarchar(4000) AS
IF @filter IS NULL OR LTRIM(@filter) = '' SELECT * FROM Thamsohethong
ELSE EXEC('SELECT * FROM Thamsohethong WHERE ' + @filter)
GO

INSERT INTO TenDatabase (TenDatabase, Tengoi) VALUES
('VEMIS_FinanceAsset', N'Tài chính - Tài sản'),
('VEMIS_Common', N'Danh mục dùng chung'),
('PEMIS', N'Quản lý nhân sự'),
('VEMIS_Launcher', N'Quản trị hệ thống'),
('VEMIS_Student', N'Quản lý học sinh'),
('VEMIS_Library', N'Quản lý thư viện'),
('VEMIS_Equipment', N'Quản lý thiết bị'),
('VEMIS_Timetable', N'Thời khóa biểu')
GO

-- Seed rows: provinces, districts and wards (their forms only edit) and units (no form edits
-- them). A unit code has 8 characters: province (2) + district (3) + school (3). XX000000 is the
-- provincial department (Sở), XXDDD000 a district office (Phòng), anything else a school-level
-- unit; Macha is the parent unit, Fk_Capquanlyid 01 = Sở, 02 = Phòng, 03 = Trường.
INSERT INTO Dm_Tinh (TinhID, Tentinh, Tentinh_Vt, Vungdialyid, Vungkt) VALUES
('01', N'Thành phố Hà Nội', N'HN', '01', '01'),
('79', N'Thành phố Hồ Chí Minh', N'HCM', '06', '06')
INSERT INTO Dm_Quanhuyen (FK_TinhID, QuanHuyenID, Tenquanhuyen, Tenquanhuyen_Vt, Vungdialyid) VALUES
('01', '001', N'Quận Ba Đình', N'BĐ', '01'),
('01', '002', N'Quận Hoàn Kiếm', N'HK', '01'),
('01', '003', N'Quận Tây Hồ', N'TH', '01'),
('79', '760', N'Quận 1', N'Q1', '06'),
('79', '770', N'Quận 3', N'Q3', '06')
INSERT INTO Dm_Phuongxa (Fk_Tinhid, Fk_Quanhuyenid, PhuongXaID, Vungdialyid, Tenphuongxa, Tenphuongxa_Vt, Khokhan, Biengioi, Hspckvuc) VALUES
('01', '001', '00001', '01', N'Phường Phúc Xá', N'PX', 0, 0, 0),
('01', '001', '00004', '01', N'Phường Trúc Bạch', N'TB', 0, 0, 0),
('01', '002', '00037', '01', N'Phường Phúc Tân', N'PT', 0, 0, 0),
('01', '002', '00040', '01', N'Phường Đồng Xuân', N'ĐX', 0, 0, 0),
('01', '003', '00091', '01', N'Phường Phú Thượng', N'PTh', 0, 0, 0),
('79', '760', '26734', '06', N'Phường Tân Định', N'TĐ', 0, 0, 0),
('79', '760', '26737', '06', N'Phường Đa Kao', N'ĐK', 0, 0, 0),
('79', '770', '27139', '06', N'Phường Võ Thị Sáu', N'VTS', 0, 0, 0)
INSERT INTO Dm_Donvi (DonViID, Fk_Matinhid, Fk_Capquanlyid, Tendonvi, Diachi, Dienthoai, Fax, Email, Macha) VALUES
('01000000', '01', '01', N'Sở Giáo dục và Đào tạo Hà Nội', N'23 Quang Trung, Hoàn Kiếm, Hà Nội', N'', N'', N'', NULL),
('01001000', '01', '02', N'Phòng Giáo dục và Đào tạo Quận Ba Đình', N'Quận Ba Đình, Hà Nội', N'', N'', N'', '01000000'),
('01002000', '01', '02', N'Phòng Giáo dục và Đào tạo Quận Hoàn Kiếm', N'Quận Hoàn Kiếm, Hà Nội', N'', N'', N'', '01000000'),
('01001001', '01', '03', N'Trường Tiểu học Kim Đồng', N'Phường Phúc Xá, Quận Ba Đình, Hà Nội', N'', N'', N'', '01001000'),
('01002001', '01', '03', N'Trường THCS Trưng Vương', N'Phường Đồng Xuân, Quận Hoàn Kiếm, Hà Nội', N'', N'', N'', '01002000'),
('79000000', '79', '01', N'Sở Giáo dục và Đào tạo Thành phố Hồ Chí Minh', N'66-68 Lê Thánh Tôn, Quận 1, TP Hồ Chí Minh', N'', N'', N'', NULL),
('79760000', '79', '02', N'Phòng Giáo dục và Đào tạo Quận 1', N'Quận 1, TP Hồ Chí Minh', N'', N'', N'', '79000000'),
('79760001', '79', '03', N'Trường THCS Văn Lang', N'Phường Tân Định, Quận 1, TP Hồ Chí Minh', N'', N'', N'', '79760000')
-- One school year and two terms: the system parameters (asked for on the first run, before any
-- catalogue editor can be opened) cannot be saved without a school year and a term to pick.
INSERT INTO Dm_Namhoc (NamHocID, Tennamhoc, Ghichu, Ischangeable) VALUES ('2024-2025', N'Năm học 2024 - 2025', N'', 1)
INSERT INTO Dm_Hocky (HocKyID, Tenhocky, Ghichu, Ischangeable) VALUES
('01', N'Học kỳ I', N'', 1),
('02', N'Học kỳ II', N'', 1)
GO
