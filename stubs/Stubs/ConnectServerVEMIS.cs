// Stand-in for the maker's connection panel library "ConnectServerVEMIS": a panel where the user
// enters the SQL Server, login and password, and the per-database connection files it saves.
// Each file holds one SqlClient connection string as plain text. The files live in the folder
// named by the environment variable GALNOTIX_CONFIG_DIR when it is set, else in the program's
// folder.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace ConnectServerVEMIS
{
    /// <summary>Server settings panel hosted by frmConnect.</summary>
    public class ConnectServerVEMIS : UserControl
    {
        // One file per database; the database is the name between "Con_" and ".obj".
        private static readonly string[] ConnectionFiles =
        {
            "Con_VEMIS_Common.obj", "Con_VEMIS_Student.obj", "Con_VEMIS_FinanceAsset.obj", "Con_VEMIS_Launcher.obj"
        };

        private TextBox txtServer;
        private TextBox txtLogin;
        private TextBox txtPassword;

        /// <summary>
        /// The program passes (true, "1204"); neither value changes what this stand-in does.
        /// </summary>
        public ConnectServerVEMIS(bool bShow, string appId)
        {
            txtServer = AddRow(0, "Máy chủ (tên,cổng)", "txtServer");
            txtLogin = AddRow(1, "Tên đăng nhập", "txtLogin");
            txtPassword = AddRow(2, "Mật khẩu", "txtPassword");
            txtPassword.PasswordChar = '*';

            // Shows the settings saved last time, if any.
            string saved = new StringConnectServerVEMIS(ConnectionFiles[0]).StringConnect;
            if (saved != null)
            {
                try
                {
                    SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(saved);
                    txtServer.Text = b.DataSource;
                    txtLogin.Text = b.UserID;
                    txtPassword.Text = b.Password;
                }
                catch (ArgumentException)
                {
                    // An unreadable file leaves the boxes empty.
                }
            }
        }

        private TextBox AddRow(int row, string caption, string name)
        {
            int y = 30 + row * 40;
            Label label = new Label();
            label.Text = caption;
            label.Location = new System.Drawing.Point(15, y + 3);
            label.Size = new System.Drawing.Size(115, 20);
            TextBox box = new TextBox();
            box.Name = name;
            box.Location = new System.Drawing.Point(135, y);
            box.Size = new System.Drawing.Size(210, 22);
            Controls.Add(label);
            Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Saves one connection string per database from the entered server, login and password.
        /// It does not test them: frmConnect opens each one afterwards.
        /// </summary>
        public void Connect()
        {
            foreach (string file in ConnectionFiles)
            {
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                b.DataSource = txtServer.Text.Trim();
                b.InitialCatalog = Path.GetFileNameWithoutExtension(file).Substring("Con_".Length);
                b.UserID = txtLogin.Text.Trim();
                b.Password = txtPassword.Text;
                StringConnectServerVEMIS.Save(file, b.ConnectionString);
            }
        }
    }

    /// <summary>Reads the connection string saved in one connection file.</summary>
    public class StringConnectServerVEMIS
    {
        private readonly string strConnect;

        public StringConnectServerVEMIS(string fileName)
        {
            string path = PathOf(fileName);
            strConnect = File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        /// <summary>The saved string, or null when the file does not exist.</summary>
        public string StringConnect
        {
            get { return strConnect; }
        }

        internal static void Save(string fileName, string connection)
        {
            string path = PathOf(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, connection);
        }

        private static string PathOf(string fileName)
        {
            string folder = Environment.GetEnvironmentVariable("GALNOTIX_CONFIG_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(folder, fileName);
        }
    }
}
