/*
 * Drives the program's start-up forms on a UI thread against the shared server and checks which
 * message boxes appear and what ends up in AppVariable. Each test sets up the settings table with
 * SetSettings and gives Dialogs a handler that answers each form the program opens. Tests change
 * global AppVariable values and database rows, and those that change the saved unit or connection
 * files set them back at the end.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalnoTix.BLL;
using GalnoTix.Entity;
using GalnoTix.GUI;
using Xunit;

namespace GalnoTix.Tests
{
    /// <summary>From the program's start to its main window: connection, sign-in, system parameters.</summary>
    [Collection("db")]
    public class StartTests
    {
        private readonly SqlServerFixture server;
        /// <summary>
        /// xUnit injects the fixture shared by the "db" collection.
        /// </summary>
        public StartTests(SqlServerFixture server) { this.server = server; }

        /// <summary>
        /// A new BLL on each access reads the current connection string, so it follows reloads done
        /// by the tests.
        /// </summary>
        private static ThamsohethongBLL Settings { get { return new ThamsohethongBLL(AppVariable.g_strConnection_GalnoTix); } }

        /// <summary>Leaves exactly the given settings row (none for null), as a user would have left it.</summary>
        private static void SetSettings(string unit)
        {
            // Every existing row is deleted first, so the table holds exactly one row or, for
            // null, none.
            foreach (DataRow r in Settings.Load_Items_Into_List("").Rows) Settings.Delete(r["DonViSuDungID"].ToString());
            if (unit == null) return;
            Thamsohethong t = new Thamsohethong();
            t.Donvisudungid = unit; t.Tendonvisudung = unit; t.Namhocid = "2024-2025"; t.Hockyid = "01"; t.Maychu = "";
            Settings.Create_Update(t, "N");
        }

        /// <summary>frmThamSoHeThong: Chọn opens the unit picker, the unit is chosen there, Lưu saves.</summary>
        private static bool PickUnitAndSave(Form f, string unit)
        {
            // Used as a Dialogs handler: it returns true only for the two forms it handles, so
            // Dialogs offers any other form again on a later tick.
            if (f is frmLuaChonDonVi)
            {
                TreeView tree = Ui.Find<TreeView>(f, "tvwDonVi");
                // Nodes.Find searches the whole tree by key; Single fails unless exactly one node
                // matches, and Dialogs records that failure in Texts and closes the picker.
                tree.SelectedNode = tree.Nodes.Find(unit, true).Single();
                Ui.Find<Button>(f, "btnChon").PerformClick();
                return true;
            }
            if (!(f is frmThamSoHeThong)) return false;
            // The picker opens modally here, and the Dialogs timer hands it back to this method,
            // so once PerformClick returns the text box already holds the chosen unit.
            Ui.Find<Button>(f, "btnSelectDonVi").PerformClick();
            Assert.Equal(unit, Ui.Find<TextBox>(f, "txtMaDonVi").Text);
            Ui.Find<Button>(f, "btnLuu").PerformClick();
            return true;
        }

        /// <summary>frmThamSoHeThong: the unit code typed into its box, then Lưu.</summary>
        private static bool SaveUnitAsTyped(Form f, string unit)
        {
            // Skips the picker and types the code directly, so a test can pass a code with a
            // trailing space.
            Ui.Find<TextBox>(f, "txtMaDonVi").Text = unit;
            return Click(f, "btnLuu");
        }

        private static int Students()
        {
            // Counts rows in HocSinh in the student database, to check whether changing the unit
            // clears it.
            using (SqlConnection cn = new SqlConnection(AppVariable.g_strConnection_VEMIS_Student))
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM HocSinh", cn))
            {
                cn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void ConnectDialogTestsEachDatabaseAndSavesOnlyWhenAllOpen()
        {
            // With a wrong password, one message per database plus a final failure message is
            // expected, and the form stays open; with the right one, only a success message, and
            // the form disposes itself.
            Ui.Run(() =>
            {
                // Connection files are saved to a temporary folder, so the fixture's files are
                // untouched.
                using (Ui.ConfigDir())
                using (Dialogs d = new Dialogs())
                using (frmConnect frm = new frmConnect())
                {
                    frm.Show();
                    var panel = Ui.Find<ConnectServerVEMIS.ConnectServerVEMIS>(frm);
                    Ui.Find<TextBox>(panel, "txtServer").Text = server.Server;
                    Ui.Find<TextBox>(panel, "txtLogin").Text = SqlServerFixture.Login;
                    Ui.Find<TextBox>(panel, "txtPassword").Text = "sai mật khẩu";
                    Ui.Find<Button>(frm, "btnConnect").PerformClick();
                    Assert.Equal(5, d.Texts.Count);
                    foreach (string db in new[] { "VEMIS_Common", "VEMIS_Student", "VEMIS_FinanceAsset", "VEMIS_Launcher" })
                        Assert.Contains(d.Texts, t => t.Contains("Không kết nối được tới CSDL " + db));
                    Assert.Equal("Kết nối thất bại", d.Texts.Last());
                    Assert.False(frm.IsDisposed);

                    d.Texts.Clear();
                    Ui.Find<TextBox>(panel, "txtPassword").Text = SqlServerFixture.Password;
                    Ui.Find<Button>(frm, "btnConnect").PerformClick();
                    Assert.Equal(new[] { "Kết nối thành công" }, d.Texts);
                    Assert.True(frm.IsDisposed);
                    Assert.True(AppVariable.Load_ConnectionString());
                    Assert.Equal(server.ConnectionString("VEMIS_Student"), AppVariable.g_strConnection_VEMIS_Student);
                }
            });
            // After the temporary folder is gone, the fixture's files are reloaded so later tests
            // use the right connection strings.
            AppVariable.Load_ConnectionString();
        }

        [Theory]
        [InlineData("nguoidung", null, AppVariable.STANDARD_LOGIN)]
        [InlineData(null, "btnOK", AppVariable.DIRECT_LOGIN)]
        [InlineData(null, "btnCancel", null)]
        public void StartSignsInThenOpensTheMainWindow(string launcherUser, string loginButton, string kind)
        {
            SetSettings("01001001");
            AppVariable.g_strUsername = "";
            // The program's Main runs through reflection with one string[] argument, either empty
            // or holding the user name.
            MethodInfo main = typeof(AppVariable).Assembly.EntryPoint;
            bool mainWindow = false;
            Ui.Run(() =>
            {
                using (Dialogs d = new Dialogs(f =>
                {
                    if (f is VersionChecking.Login)
                    {
                        Ui.Find<TextBox>(f, "txtUserName").Text = "nguoidung";
                        Ui.Find<Button>(f, loginButton).PerformClick();
                    }
                    else if (f is frmMainSystem)
                    {
                        mainWindow = true;
                        // Closing the main window lets Main return, so Invoke ends.
                        f.Close();
                    }
                    return true;
                }))
                {
                    main.Invoke(null, new object[] { launcherUser == null ? new string[0] : new[] { launcherUser } });
                    Assert.Empty(d.Texts);
                }
            });
            // The main window appears exactly when a login kind is expected.
            Assert.Equal(kind != null, mainWindow);
            if (kind == null) return;
            Assert.Equal(kind, AppVariable.g_strKieuDangNhap);
            Assert.Equal("nguoidung", AppVariable.g_strUsername);
            Assert.Equal("01001001", AppVariable.g_strMaDonViSuDung);
        }

        [Fact]
        public void FirstRunAsksForTheUnitAndLoadsItsDepartmentAndProvince()
        {
            // An empty settings table is the first-run state, in which showing the main window
            // opens frmThamSoHeThong.
            SetSettings(null);
            Ui.Run(() =>
            {
                using (Dialogs d = new Dialogs(f => PickUnitAndSave(f, "01001001")))
                using (frmMainSystem main = new frmMainSystem())
                {
                    main.Show();
                    // Pumps pending messages so the start-up forms and the Dialogs timer run
                    // before the assertions.
                    Application.DoEvents();
                    // Dialogs answers Yes to the confirmation, so the save goes ahead.
                    Assert.Equal(new[] { "Thay đổi đơn vị sử dụng toàn bộ cơ sở dữ liệu các phân hệ hiện hành sẽ bị xóa, tiếp tục?", "Lưu lại thành công!" }, d.Texts);
                }
            });
            Assert.Equal("01001001", AppVariable.g_strMaDonViSuDung);
            Assert.Equal("Trường Tiểu học Kim Đồng", AppVariable.g_strTenDonViSuDung);
            Assert.Equal("Sở Giáo dục và Đào tạo Hà Nội", AppVariable.g_strTenSoGD);
            Assert.Equal("Thành phố Hà Nội", AppVariable.g_strTenTinh);
            Assert.Equal("2024-2025", AppVariable.g_strNamHocID);
            // A filled common table shows that the unit's lookup data was loaded after saving.
            Assert.NotNull(CommonTable.dt_DM_GioiTinh);
        }

        [Fact]
        public void MainMenuChangesTheUnitAfterClearingStudentDataAndReconnects()
        {
            SetSettings("01001001");
            // A student row is inserted so the test can tell whether a unit change clears the
            // student data.
            using (SqlConnection cn = new SqlConnection(AppVariable.g_strConnection_VEMIS_Student))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO HocSinh (HocSinhID, HoTen) VALUES (@id, @ten)", cn))
            {
                cmd.Parameters.AddWithValue("@id", "HS01");
                cmd.Parameters.AddWithValue("@ten", "Nguyễn Văn A");
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            bool sameUnit = true;
            Ui.Run(() =>
            {
                // The || chain short-circuits, so while sameUnit is true frmThamSoHeThong is saved
                // with the same code plus a space; after that the picker path takes it, and
                // frmConnect is answered by clicking Connect.
                using (Dialogs d = new Dialogs(f => (sameUnit && f is frmThamSoHeThong && SaveUnitAsTyped(f, "01001001 "))
                    || PickUnitAndSave(f, "01002001") || (f is frmConnect && Click(f, "btnConnect"))))
                using (frmMainSystem main = new frmMainSystem())
                {
                    main.Show();
                    Application.DoEvents();
                    // System items are taken from the first top-level menu.
                    ToolStripMenuItem system = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First();
                    system.DropDownItems["mnuThamSo"].PerformClick();
                    // Saving the same code with a trailing space shows only the success message,
                    // and the student row is kept.
                    Assert.Equal(new[] { "Lưu lại thành công!" }, d.Texts);
                    Assert.Equal(1, Students());

                    sameUnit = false;
                    d.Texts.Clear();
                    system.DropDownItems["mnuThamSo"].PerformClick();
                    Assert.Equal("01002001", AppVariable.g_strMaDonViSuDung);
                    // Switching to 01002001 leaves the student table empty.
                    Assert.Equal(0, Students());

                    d.Texts.Clear();
                    system.DropDownItems["mnuKetNoi"].PerformClick();
                    // The connection dialog keeps its saved values, so clicking Connect alone
                    // succeeds.
                    Assert.Equal(new[] { "Kết nối thành công" }, d.Texts);
                }
            });
            Assert.Equal("Trường THCS Trưng Vương", AppVariable.g_strTenDonViSuDung);
            // Puts the settings back to the unit the other tests expect.
            SetSettings("01001001");
        }

        /// <summary>
        /// Returns true so a click can be chained inside a Dialogs handler expression.
        /// </summary>
        private static bool Click(Form f, string button)
        {
            Ui.Find<Button>(f, button).PerformClick();
            return true;
        }
    }
}
