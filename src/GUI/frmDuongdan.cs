/*
 * Lets the user pick a module database from a combo box filled from the TenDatabase table, then
 * shows that database's primary file path. Load fills the combo and shows the path for the first
 * selection. Each committed selection change repeats the lookup through SQL Server Management
 * Objects over the master connection string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Common;
namespace GalnoTix.GUI
{
    public partial class frmDuongdan : Office2007Form
    {
        Microsoft.SqlServer.Management.Smo.Server sqlServer;
        SqlConnection sqlConn;
        public frmDuongdan()
        {
            InitializeComponent();           
        }
        private void frmDuongdan_Load(object sender, EventArgs e)
        {
            try
            {
                loadcombo();
                // SelectedValue holds the TenDatabase column, which loadcombo sets as ValueMember,
                // so loadcombo must run first.
                if (cboCSDL.SelectedItem != null) viewduongdan(cboCSDL.SelectedValue.ToString());
            }
            catch
            {
                MessageBox.Show("Cảnh báo: {0}", BaseDAO.SysVariable.g_strErr_);
                return;
            }
        }

        private void loadcombo()
        {
            using (SqlConnection cnn = new SqlConnection(BaseDAO.SysVariable.g_strVM_Com_Connect))
            {
                SqlCommand cmd = new SqlCommand("Select * from TenDatabase", cnn);
                cmd.CommandType = CommandType.Text;
                DataTable dt = new DataTable("TenDatabase");
                SqlDataAdapter adt = new SqlDataAdapter();
                adt.SelectCommand = cmd;
                cnn.Open();
                adt.Fill(dt);
                cboCSDL.DataSource = dt;
                // Tengoi is the text shown to the user, and TenDatabase is the value passed to
                // viewduongdan.
                cboCSDL.DisplayMember = "Tengoi";
                cboCSDL.ValueMember = "TenDatabase";
            }
        }
        private void viewduongdan(string database)
        {
            // Both fields are replaced on every call.
            sqlConn = new SqlConnection(Properties.Settings.Default.masterConnectionString);
            sqlServer = new Microsoft.SqlServer.Management.Smo.Server(new ServerConnection(sqlConn));
            // Each non-matching name clears the box, so it ends up empty when no name matches
            // exactly. A match returns at once and keeps its path.
            foreach (Microsoft.SqlServer.Management.Smo.Database db in sqlServer.Databases)
            {
                if (db.Name == database)
                {   
                    lblduongdan.Text = db.PrimaryFilePath.ToString();
                    return;
                }
                else
                {
                    lblduongdan.Text = "";
                }
            }

        }



        private void cboCSDL_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // When nothing is selected, the lookup is skipped.
            if (cboCSDL.SelectedValue != null) viewduongdan(cboCSDL.SelectedValue.ToString());
        }
    }
}
