/*
 * Starts a SQL Server process with dotnet on a free loopback port and a fresh temp data folder,
 * loading every .sql script from the repository's db folder. It waits until the process prints a
 * line containing "listening". It then writes one connection file per database into a fresh config
 * folder named by GALNOTIX_CONFIG_DIR and has AppVariable reload them. DbCollection gives all "db"
 * collection tests one shared instance. Dispose stops the process, clears the variable and deletes
 * both folders. Started only needs the connection strings the constructor loaded.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GalnoTix.BLL;
using GalnoTix.Entity;
using Xunit;

namespace GalnoTix.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a fresh data folder and the db/ scripts,
    /// and saves the program's connection files for it, as the connection dialog would.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        public const string Login = "sa";
        public const string Password = "GalnoTix#2024";
        public readonly string Server;
        public readonly string DataDir;
        public readonly string ConfigDir;
        private readonly Process process;

        public SqlServerFixture()
        {
            // Walks up from the test output folder to the first ancestor that has a db folder; if
            // none has one, GetDirectoryName reaches null and Path.Combine throws.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "db"))) root = Path.GetDirectoryName(root);
            // FreePort lets the OS pick an unused loopback port, then releases it for the server
            // process to bind.
            int port = FreePort();
            Server = "127.0.0.1," + port;
            DataDir = NewDir("galnotix-data-");
            ConfigDir = NewDir("galnotix-config-");
            // Each script path is quoted so folders with spaces pass as one argument; the scripts
            // go in the order GetFiles returns them.
            string scripts = string.Join(" ", Directory.GetFiles(Path.Combine(root, "db"), "*.sql").Select(f => "\"" + f + "\""));
            ProcessStartInfo psi = new ProcessStartInfo("dotnet",
                "\"" + Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll") + "\" --port " + port + " --data \"" + DataDir + "\" " + scripts);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            process = Process.Start(psi);
            // The handlers are attached before BeginOutputReadLine, and reading only starts there,
            // so the "listening" line cannot be missed.
            ManualResetEvent ready = new ManualResetEvent(false);
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) ready.Set(); };
            // Server errors are echoed to the test output rather than parsed.
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // If no "listening" line arrives within 120 seconds, construction fails and no test in
            // the collection runs.
            if (!ready.WaitOne(TimeSpan.FromSeconds(120))) throw new Exception("SQL Server stand-in did not start");

            // The variable is set before the files are written and loaded, so AppVariable reads
            // them from ConfigDir.
            Environment.SetEnvironmentVariable("GALNOTIX_CONFIG_DIR", ConfigDir);
            foreach (string db in new[] { "VEMIS_Common", "VEMIS_Student", "VEMIS_FinanceAsset", "VEMIS_Launcher" })
                File.WriteAllText(Path.Combine(ConfigDir, "Con_" + db + ".obj"), ConnectionString(db));
            // Reloads AppVariable's connection strings from the four Con_*.obj files just written.
            AppVariable.Load_ConnectionString();
        }

        /// <summary>
        /// Tests pass another password to get a connection string that should fail, e.g.
        /// ConnectionString("VEMIS_Student", "x").
        /// </summary>
        public string ConnectionString(string database, string password = Password)
        {
            return "Data Source=" + Server + ";Initial Catalog=" + database + ";User ID=" + Login + ";Password=" + password;
        }

        /// <summary>
        /// Runs body on a UI thread with the settings as the program has them after start (one
        /// system parameter row, then AppVariable.checkfileXML); puts back the rows and AppVariable
        /// values found before.
        /// </summary>
        public static void Started(Action body)
        {
            // Takes a snapshot of the settings rows and of AppVariable's non-const string fields,
            // leaves one known row, and runs body on an STA thread after checkfileXML passes
            // without any message box; the finally block puts everything back even when body
            // fails.
            ThamsohethongBLL settings = new ThamsohethongBLL(AppVariable.g_strConnection_GalnoTix);
            DataTable before = settings.Load_Items_Into_List("");
            // IsLiteral drops const fields, which cannot be set back; the rest are read and
            // written as statics.
            FieldInfo[] vars = typeof(AppVariable).GetFields().Where(f => f.FieldType == typeof(string) && !f.IsLiteral).ToArray();
            object[] values = vars.Select(f => f.GetValue(null)).ToArray();
            foreach (DataRow r in before.Rows) settings.Delete(r["DonViSuDungID"].ToString());
            settings.Create_Update(new Thamsohethong("01001001", "Trường Tiểu học Kim Đồng", "01", "2024-2025", "127.0.0.1"), "N");
            try
            {
                Ui.Run(() =>
                {
                    using (Dialogs d = new Dialogs())
                    {
                        // A Dialogs with no handler records every message box, so an empty Texts
                        // proves checkfileXML raised none.
                        Assert.True(AppVariable.checkfileXML());
                        Assert.Empty(d.Texts);
                    }
                    body();
                });
            }
            finally
            {
                // The known row is deleted before the old rows are re-created, so an old row with
                // the same ID survives the restore.
                settings.Delete("01001001");
                foreach (DataRow r in before.Rows)
                    settings.Create_Update(new Thamsohethong(r["DonViSuDungID"].ToString(), r["TenDonViSuDung"].ToString(), r["HocKyID"].ToString(), r["NamHocID"].ToString(), r["MayChu"].ToString()), "N");
                for (int i = 0; i < vars.Length; i++) vars[i].SetValue(null, values[i]);
            }
        }

        private static string NewDir(string prefix)
        {
            // GUID "N" format gives 32 hex digits and no hyphens, so each call makes a new folder.
            string dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // Kill throws if the process has already exited; that is ignored, and the 5-second
            // wait lets it release its files before the folders are deleted.
            try { process.Kill(); process.WaitForExit(5000); } catch (Exception) { }
            Environment.SetEnvironmentVariable("GALNOTIX_CONFIG_DIR", null);
            // Both deletes share one try, so if DataDir cannot be deleted, ConfigDir is left in
            // place too.
            try { Directory.Delete(DataDir, true); Directory.Delete(ConfigDir, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// Test classes marked [Collection("db")] receive this one SqlServerFixture through their
    /// constructor.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<SqlServerFixture> { }
}
