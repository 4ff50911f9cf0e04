/*
 * Holds the application's shared startup state in static fields and fills it in two stages.
 * Load_ConnectionString reads four connection strings from .obj files. checkfileXML then tests the
 * GalnoTix and FinanceAsset strings, builds CommonTable's shared lists and calls
 * Load_GlobalVar_FromDB. That method copies the first row of the ThamsohethongBLL table into the
 * g_str fields and looks up g_strTenSoGD and g_strTenTinh in CommonTable. When a stage fails,
 * checkfileXML opens frmConnect or frmThamSoHeThong as a modal dialog so the user can enter
 * settings.
 */
namespace GalnoTix
{
using System;
using System.Windows.Forms;
using System.Data;

using Microsoft.Win32;

using Common;
using ConnectServerVEMIS;
using GalnoTix.GUI;
using GalnoTix.BLL;
using GalnoTix.Entity;

public static class AppVariable
{
    /// <summary>
    /// g_strKieuDangNhap holds one of these two labels and starts as STANDARD_LOGIN.
    /// </summary>
    public const string DIRECT_LOGIN = "Đăng nhập trực tiếp";
    public const string STANDARD_LOGIN = "Đăng nhập qua VEMIS_Launcher";

    public static string g_strKieuDangNhap = STANDARD_LOGIN; //Kiểu đăng nhập
    public static string g_strUsername = "";

    /// <summary>
    /// Load_ConnectionString overwrites all four strings and treats a null in any of them as a
    /// failed load.
    /// </summary>
    public static string g_strConnection_GalnoTix = ""; //Chuổi connectiostring
    public static string g_strConnection_VEMIS_Student = "";
    public static string g_strConnection_VEMIS_FinanceAsset = "";
    public static string g_strConnection_VEMIS_Launcher = ""; //vemis_launcher

    /// <summary>
    /// Load_GlobalVar_FromDB fills these from the first parameter row. They keep their previous
    /// values, initially empty, when that row is missing, and any assigned before an exception keep
    /// their new values.
    /// </summary>
    public static string g_strMaDonViSuDung = "";
    public static string g_strTenDonViSuDung = "";
    public static string g_strHocKyID = "";
    public static string g_strNamHocID = "";
    public static string g_strMaSoGD = "";
    public static string g_strTenSoGD = "";
    public static string g_strMaTinh = "";
    public static string g_strTenTinh = "";

    public static string g_strMayChu = "";

    public static bool checkfileXML()
    {
        bool blnResult = true;

        // On a failed read the user gets a warning and frmConnect as a modal dialog, and the
        // method then goes on to test whatever strings were loaded.
        if (!Load_ConnectionString())
        {
            Messages.ShowWarning("Chương trình không đọc được file cấu hình tham số kết nối...");
            blnResult = false;
            frmConnect f = new frmConnect();
            f.ShowDialog();
        }

        // The else below belongs to the inner if, so when either string is null no test or table
        // loading happens and the result set above is returned.
        if (g_strConnection_VEMIS_FinanceAsset != null && g_strConnection_GalnoTix != null)
            if (!GlobalVar.CheckSqlConnection(g_strConnection_GalnoTix) || !GlobalVar.CheckSqlConnection(g_strConnection_VEMIS_FinanceAsset))
            {
                Messages.ShowWarning("Chương trình không kết nối được đến CSDL. Kiểm tra lại tham số kết nối...");

                blnResult = false;

                frmConnect f = new frmConnect();
                f.ShowDialog();

            }
            else
            {
                //Khởi tạo danh sách luôn sử dụng trong ứng dụng
                Common.BLL.Sys_MenuBLL objMenuBLL_GalnoTix = new Common.BLL.Sys_MenuBLL(g_strConnection_GalnoTix);
                Common.BLL.Sys_MenuBLL objMenuBLL_VEMIS_FinanceAsset = new Common.BLL.Sys_MenuBLL(g_strConnection_VEMIS_FinanceAsset);
                
                // CommonTable must be filled before Load_GlobalVar_FromDB, because that method
                // looks up names in CommonTable.dt_DM_DonVi and dt_DM_Tinh.
                CommonTable.InitCommonTable(objMenuBLL_GalnoTix, objMenuBLL_VEMIS_FinanceAsset);

                GlobalVar.Load_Config_FormSelected(objMenuBLL_GalnoTix);

                Load_GlobalVar_FromDB();

                // When there is no parameter row or loading throws, frmThamSoHeThong opens on the
                // GalnoTix connection so the parameters can be entered.
                if (!Load_GlobalVar_FromDB())
                {
                    frmThamSoHeThong f = new frmThamSoHeThong(g_strConnection_GalnoTix);
                    f.ShowDialog();
                }

                blnResult = true;
            }
        return blnResult;
    }
    

    public static bool Load_GlobalVar_FromDB() //Load các tham số hệ thống
    {
        try
        {
            ThamsohethongBLL objThamsohethongBLL = new ThamsohethongBLL(g_strConnection_GalnoTix);
            DataTable dt = new DataTable();
            dt = objThamsohethongBLL.Load_Items_Into_List("");

            // An empty parameter table returns false without touching any field.
            if (dt.Rows.Count > 0)
            {
                g_strMaDonViSuDung = dt.Rows[0]["DonViSuDungID"].ToString().Trim();
                g_strTenDonViSuDung = dt.Rows[0]["TenDonViSuDung"].ToString().Trim();
                g_strHocKyID = dt.Rows[0]["HocKyID"].ToString().Trim();
                g_strNamHocID = dt.Rows[0]["NamHocID"].ToString().Trim();
                g_strMayChu = dt.Rows[0]["MayChu"].ToString().Trim();

                // Both codes come from the first two characters of DonViSuDungID. For an ID
                // starting with 79, g_strMaSoGD becomes 79000000 and g_strMaTinh becomes 79. An ID
                // shorter than two characters makes Substring throw, and the catch turns that into
                // a message and false.
                g_strMaSoGD = g_strMaDonViSuDung.Substring(0, 2) + "000000";
                g_strMaTinh = g_strMaDonViSuDung.Substring(0, 2);
                int i;

                // The loops do not stop at a match, so the last matching row wins, and with no
                // match the name keeps its previous value.
                for (i = 0; i < CommonTable.dt_DM_DonVi.Rows.Count; i++)
                {
                    if (CommonTable.dt_DM_DonVi.Rows[i]["ma"].ToString().Trim() == g_strMaSoGD)
                        g_strTenSoGD = CommonTable.dt_DM_DonVi.Rows[i]["ten"].ToString().Trim();
                }
                for (i = 0; i < CommonTable.dt_DM_Tinh.Rows.Count; i++)
                {
                    if (CommonTable.dt_DM_Tinh.Rows[i]["ma"].ToString().Trim() == g_strMaTinh)
                        g_strTenTinh = CommonTable.dt_DM_Tinh.Rows[i]["ten"].ToString().Trim();
                }
                g_strMaTinh = g_strMaDonViSuDung.Substring(0, 2);
                return true;
            }
            else
            {
                return false;
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Không khởi tạo được tham số hệ thống" + ex.ToString());
                return false;
            }
    }

    public static bool Load_ConnectionString()
    {
        StringConnectServerVEMIS stringConnect;
        try
        {
            // /GalnoTix
            stringConnect = new StringConnectServerVEMIS("Con_VEMIS_Common.obj");
            g_strConnection_GalnoTix = stringConnect.StringConnect;

            // The master connection string is derived by replacing VEMIS_Common in the GalnoTix
            // string with master.
            if (g_strConnection_GalnoTix != null)
                GalnoTix.Properties.Settings.Default.masterConnectionString = g_strConnection_GalnoTix.Replace("VEMIS_Common", "master");

            // /VEMIS_Student
            stringConnect = new StringConnectServerVEMIS("Con_VEMIS_Student.obj");
            g_strConnection_VEMIS_Student = stringConnect.StringConnect;

            // /VEMIS_FinanceAsset
            stringConnect = new StringConnectServerVEMIS("Con_VEMIS_FinanceAsset.obj");
            g_strConnection_VEMIS_FinanceAsset = stringConnect.StringConnect;

            // /VEMIS_Launcher
            stringConnect = new StringConnectServerVEMIS("Con_VEMIS_Launcher.obj");
            g_strConnection_VEMIS_Launcher = stringConnect.StringConnect;
            
            // All four fields are assigned before these checks, so a false result can still leave
            // some of them filled.
            if (g_strConnection_GalnoTix == null) return false;
            if (g_strConnection_VEMIS_Student == null) return false;
            if (g_strConnection_VEMIS_FinanceAsset == null) return false;
            if (g_strConnection_VEMIS_Launcher == null) return false;
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }

    
}
}
