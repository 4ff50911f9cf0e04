// Stand-in for the maker's shared library "Common" (namespaces Common and Common.BLL): the base
// data-access class with its message strings, the message boxes, the global helpers and the screen
// size. Only the members the program calls; queries go through System.Data.SqlClient.
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Base of every DAO and BLL of the program: holds the connection string and runs plain
    /// SELECTs on it.
    /// </summary>
    public class BaseDAO
    {
        /// <summary>Uses the saved VEMIS_Common connection.</summary>
        public BaseDAO()
        {
            ConnectionString = SysVariable.g_strVM_Com_Connect;
        }

        public BaseDAO(string connection)
        {
            ConnectionString = connection;
        }

        public string ConnectionString { get; private set; }

        /// <summary>All rows of a catalogue view (columns ma, ten, ... as the view gives them).</summary>
        public DataTable Load_Danh_Muc(string viewName)
        {
            DataTable dt = SqlText.Select(ConnectionString, "SELECT * FROM " + viewName);
            dt.TableName = viewName;
            return dt;
        }

        /// <summary>Runs the SQL text as given and returns its first result set.</summary>
        public DataTable SelectTable(string sql)
        {
            return SqlText.Select(ConnectionString, sql);
        }

        /// <summary>Shared message texts and the VEMIS_Common connection string.</summary>
        public static class SysVariable
        {
            public static string g_strErr_ = "Có lỗi xảy ra, hãy kiểm tra lại kết nối tới máy chủ CSDL.";
            public static string g_strErr_back = "không sao lưu được cơ sở dữ liệu: ";
            public static string g_strErr_chon = "Chưa chọn cơ sở dữ liệu cần sao lưu.";
            public static string g_strErr_dan = "Chưa chọn đường dẫn tệp tin sao lưu.";
            public static string g_strErr_res = "\r\nKhông phục hồi được cơ sở dữ liệu";
            public static string g_strErr_suce = "Sao lưu cơ sở dữ liệu thành công.";

            /// <summary>The saved connection string of VEMIS_Common (null when none is saved).</summary>
            public static string g_strVM_Com_Connect
            {
                get { return new global::ConnectServerVEMIS.StringConnectServerVEMIS("Con_VEMIS_Common.obj").StringConnect; }
            }
        }
    }

    /// <summary>Message boxes with the program's titles and icons, and the shared error texts.</summary>
    public static class Messages
    {
        public static string Msg_Error_CheckValid = "không được để trống!";
        public static string Msg_Error_DoView = "Lỗi hiển thị dữ liệu";
        public static string Msg_Error_DoSave = "Lỗi lưu dữ liệu";
        public static string Msg_Error_DoLoad = "Lỗi tải dữ liệu";
        public static string Msg_Error_DoDelete = "Lỗi xóa dữ liệu";

        public static void ShowDialog(string message)
        {
            MessageBox.Show(message, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    public static class GlobalVar
    {
        /// <summary>True when a connection with this string opens.</summary>
        public static bool CheckSqlConnection(string connection)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connection))
                {
                    conn.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing: no table of this program's schema holds per-form settings, and nothing in
        /// the program reads a result of it.
        /// </summary>
        public static void Load_Config_FormSelected(BLL.Sys_MenuBLL objMenuBLL)
        {
        }
    }

    public static class Environment
    {
        public static int ScreenWidth;
        public static int ScreenHeight;

        /// <summary>Records the size of the primary screen.</summary>
        public static void GetSizeScreen()
        {
            ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
            ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
        }
    }

    /// <summary>Fills a DataTable from SQL text (shared with the DTutility stand-in).</summary>
    internal static class SqlText
    {
        internal static DataTable Select(string connection, string sql)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                adapter.Fill(dt);
            }
            return dt;
        }
    }
}

namespace Common.BLL
{
    /// <summary>The program only uses it as a BaseDAO on a given connection.</summary>
    public class Sys_MenuBLL : BaseDAO
    {
        public Sys_MenuBLL(string connection) : base(connection)
        {
        }
    }
}
