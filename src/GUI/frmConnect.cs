/*
 * Hosts a ConnectServerVEMIS control in a dialog and, on Kết nối, calls its Connect() and then
 * probes four databases. For each one, CheckConnect builds a connection string from an .obj file,
 * opens a test connection and copies the string into the matching AppVariable global. The dialog
 * closes only when all four probes succeed; Thoát closes it without testing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ConnectServerVEMIS;
using System.Data.SqlClient;
using MessageBoxStyle;

namespace GalnoTix.GUI
{
    public partial class frmConnect : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Created once in the constructor, so btnConnect_Click acts on the settings entered in
        /// this embedded control.
        /// </summary>
        ConnectServerVEMIS.ConnectServerVEMIS Form_Connect;

        // Các biến liên quan đến bảng Hệ thống (hỗ trợ kết nối tới các CSDL khác)
        private const string VEMIS_Launcher_Database = "VEMIS_Launcher";
        /// <summary>
        /// These constants are both the case labels in CheckConnect and the name shown in its error
        /// dialog, so failures here mention VEMIS_Common.
        /// </summary>
        private const string GalnoTix_Database = "VEMIS_Common";

        private const string VEMIS_Student_Database = "VEMIS_Student";

        // Các biến liên quan đến bảng Tài chính - Cơ sở vật chất (hỗ trợ kết nối tới các CSDL khác)
        private const string VEMIS_FinanceAsset_Database = "VEMIS_FinanceAsset";

        public frmConnect()
        {
            InitializeComponent();
            string app_id = "1204";
            Form_Connect = new ConnectServerVEMIS.ConnectServerVEMIS(true, app_id);
            // Docked to fill panel1, the control takes the size the designer gives that panel.
            this.panel1.Controls.Add(Form_Connect);
            Form_Connect.Dock = DockStyle.Fill;
            Form_Connect.Visible = true;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Lưu trạng thái kết nối máy chủ
                Form_Connect.Connect();

                // Dùng để kiểm tra các kết nối
                bool bCheckAllConnections = false;

                // Kiểm tra kết nối đến VEMIS_Common
                bool btestConnCommon = CheckConnect(GalnoTix_Database, "Con_VEMIS_Common.obj");

                // Kiểm tra kết nối đến VEMIS_Student
                bool btestConnStudent = CheckConnect(VEMIS_Student_Database, "Con_VEMIS_Student.obj");

                // Kiểm tra kết nối đến VEMIS_Asset_Finance
                bool btestConnFinanceAsset = CheckConnect(VEMIS_FinanceAsset_Database, "Con_VEMIS_FinanceAsset.obj");

                // Kiểm tra kết nối đến VEMIS_Launcher
                bool btestConnLauncher = CheckConnect(VEMIS_Launcher_Database, "Con_VEMIS_Launcher.obj");

                // All four CheckConnect calls have already run, so one failing database does not
                // stop the others being tried and each failure shows its own dialog.
                bCheckAllConnections = btestConnCommon && btestConnStudent && btestConnFinanceAsset && btestConnLauncher;

                if (bCheckAllConnections)
                {
                    System.Windows.Forms.MessageBox.Show("Kết nối thành công");
                    this.Close();
                    this.Dispose();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Kết nối thất bại");
                    this.ActiveControl = this.btnRelease;
                }
            }
            catch (Exception)
            {
                // CheckConnect catches its own errors, so this is reached when Connect() or the
                // closing steps throw.
                System.Windows.Forms.MessageBox.Show("Kết nối thất bại, không lưu được trạng thái kết nối");
            }

        }

        /// <summary>
        /// Returns true when the string from FileConnect opens and Key matches a known constant,
        /// storing the string in that database's AppVariable field; any exception shows an error
        /// naming Key and returns false.
        /// </summary>
        private bool CheckConnect(string Key, string FileConnect)
        {
            string strConn;
            SqlConnection connTest;

            //  Lấy chuỗi kết nối vừa tạo ra
            try
            {
                StringConnectServerVEMIS objStringConnect = new StringConnectServerVEMIS(FileConnect);
                strConn = objStringConnect.StringConnect;
                connTest = new SqlConnection(strConn);

                // Kiểm tra tình trạng
                connTest.Open();
                if (connTest.State == ConnectionState.Open)
                {
                    switch (Key)
                    {
                        case GalnoTix_Database:
                            AppVariable.g_strConnection_GalnoTix = strConn;
                            break;
                        case VEMIS_Student_Database:
                            AppVariable.g_strConnection_VEMIS_Student = strConn;
                            break;
                        case VEMIS_FinanceAsset_Database:
                            AppVariable.g_strConnection_VEMIS_FinanceAsset = strConn;
                            break;
                        case VEMIS_Launcher_Database:
                            AppVariable.g_strConnection_VEMIS_Launcher = strConn;
                            break;
                        default:
                            return false;
                    }
                }
                // The connection is only a probe; just the string is kept.
                connTest.Close();
                return true;
            }
            catch (Exception)
            {
                MessageBoxStyle_Ok Message = new MessageBoxStyle_Ok("Lỗi", "Không kết nối được tới CSDL " + Key,
                "Hãy kiểm tra lại kết nối tới máy chủ CSDL.");
                Message.ShowDialog();
                return false;
            }
        }


        #region "Hàm huỷ kết nối"

        private void btnRelease_Click(object sender, EventArgs e)
        {
            // Nothing is tested or saved; AppVariable strings set by an earlier click remain.
            this.Close();
            this.Dispose();
        }

        #endregion

    }
}
