/*
 * Saves a server login through the frmConnect panel inside a temporary config scope, then checks
 * that loading returns one connection string per database.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalnoTix.GUI;
using Xunit;

namespace GalnoTix.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so this test never runs at the
    /// same time as another test of the ui collection.
    /// </summary>
    [Collection("ui")]
    public class ConnectionTests
    {
        [Fact]
        public void ConnectionPanelSavesOneStringPerDatabase()
        {
            Ui.Run(() =>
            {
                using (Ui.ConfigDir())
                {
                    // In the fresh scope no connection string is stored yet, so loading must fail
                    // before the panel saves one.
                    Assert.False(AppVariable.Load_ConnectionString());
                    using (frmConnect frm = new frmConnect())
                    {
                        var panel = Ui.Find<ConnectServerVEMIS.ConnectServerVEMIS>(frm);
                        Ui.Find<TextBox>(panel, "txtServer").Text = "127.0.0.1,1";
                        Ui.Find<TextBox>(panel, "txtLogin").Text = "sa";
                        Ui.Find<TextBox>(panel, "txtPassword").Text = "x";
                        // Connect is called directly once the server, login and password boxes are
                        // filled. The form is disposed before the strings are loaded back.
                        panel.Connect();
                    }
                    Assert.True(AppVariable.Load_ConnectionString());
                    Assert.Contains("VEMIS_Common", AppVariable.g_strConnection_GalnoTix);
                    Assert.Contains("VEMIS_Student", AppVariable.g_strConnection_VEMIS_Student);
                    Assert.Contains("VEMIS_FinanceAsset", AppVariable.g_strConnection_VEMIS_FinanceAsset);
                    Assert.Contains("VEMIS_Launcher", AppVariable.g_strConnection_VEMIS_Launcher);
                }
            });
        }
    }
}
