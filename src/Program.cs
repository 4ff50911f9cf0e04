/*
 * Starts the WinForms application. It first makes sure a connection string loads and a SQL
 * connection succeeds, offering frmConnect once for each. It then authenticates through
 * VersionChecking.Login, checks compatibility and runs frmMainSystem. A step that still fails
 * after its retry ends Main before the main window opens, and an exception is shown in an error
 * dialog.
 */
using System;
using System.Windows.Forms;

using GalnoTix.GUI;

namespace GalnoTix
{
    static class Program
    {
        public const string NAME_GALNOTIX = "GalnoTix";

        /// <summary>
        /// Điểm bắt đầu của ứng dụng.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // If no connection string loads, the user can edit it in frmConnect and loading is
                // tried once more; a second failure quits.
                if (!AppVariable.Load_ConnectionString())
                {
                    Common.Messages.ShowWarning("Chương trình không cấu hình được file kết nối");
                    frmConnect frm = new frmConnect();
                    frm.ShowDialog();
                    if (!AppVariable.Load_ConnectionString())
                        return;
                }
                // Same single retry, this time for an actual connection using
                // g_strConnection_GalnoTix.
                if (!Common.GlobalVar.CheckSqlConnection(AppVariable.g_strConnection_GalnoTix))
                {
                    Common.Messages.ShowWarning("Kết nối thất bại, sai tham số kết nối");
                    frmConnect frm = new frmConnect();
                    frm.ShowDialog();
                    if (!Common.GlobalVar.CheckSqlConnection(AppVariable.g_strConnection_GalnoTix))
                        return;
                }

                VersionChecking.Login frmLogin = new VersionChecking.Login(args);
                frmLogin.strModuleName = NAME_GALNOTIX;
                // bAuthentication is read before the login form runs. When the command-line args
                // already authenticated, the form is skipped and bArgsLogin stays true to mark
                // that path.
                bool bArgsLogin = frmLogin.bAuthentication;
                if (!frmLogin.bAuthentication)
                    Application.Run(frmLogin);

                // Read again because running the login form can change it; if it is still false,
                // Main ends.
                if (frmLogin.bAuthentication)
                {
                    // Main ends without showing any message when CheckCompatibility("1") returns
                    // false.
                    bool result = VersionChecking.DEFINE_VERSION.CheckCompatibility("1");
                    if (!result)
                        return;

                    // A first argument that authenticated the login marks a launcher start and is
                    // taken as the user name.
                    if (bArgsLogin && args.Length > 0)
                    {
                        AppVariable.g_strKieuDangNhap = "Đăng nhập qua VEMIS_Launcher";
                        AppVariable.g_strUsername = args[0];
                    }
                    else
                    {
                        AppVariable.g_strKieuDangNhap = "Đăng nhập trực tiếp";
                        AppVariable.g_strUsername = frmLogin.GetUserName();
                    }

                    frmMainSystem frm = new frmMainSystem();
                    // Called before the main form's message loop starts.
                    Common.Environment.GetSizeScreen();

                    // Blocks until the main form closes, after which Main returns.
                    Application.Run(new frmMainSystem());
                }
            }
            catch (Exception exc)
            {
                // Exception.ToString includes the stack trace, so the dialog shows the full
                // failure text.
                MessageBox.Show(exc.ToString(), "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
