// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Common / .Smo), the
// part the backup, restore and database-path forms call. The served package takes
// Microsoft.Data.SqlClient's SqlConnection (the program passes System.Data.SqlClient's) and does
// not run under Mono, so this sends plain T-SQL over the given connection instead. The statements
// are exactly the ones the SQL Server stand-in (stubs/SqlServer) knows. SqlExceptions propagate
// unwrapped (the callers catch Exception).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    /// <summary>Wraps the connection that the Smo objects send their statements on.</summary>
    public class ServerConnection
    {
        internal readonly SqlConnection Connection;

        public ServerConnection(SqlConnection sqlConnection)
        {
            Connection = sqlConnection;
        }

        public bool IsOpen
        {
            get { return Connection.State == ConnectionState.Open; }
        }

        public void Disconnect()
        {
            Connection.Close();
        }

        /// <summary>
        /// Runs work on the connection, opening it first when closed and closing it again
        /// afterwards in that case (as SMO's automatic disconnect does).
        /// </summary>
        internal T Run<T>(Func<SqlConnection, T> work)
        {
            bool opened = false;
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
                opened = true;
            }
            try
            {
                return work(Connection);
            }
            finally
            {
                if (opened)
                    Connection.Close();
            }
        }
    }

    public class ServerMessageEventArgs : EventArgs
    {
    }

    public delegate void ServerMessageEventHandler(object sender, ServerMessageEventArgs e);
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; private set; }

        /// <summary>The databases on the server, read when this property is read.</summary>
        public IEnumerable<Database> Databases
        {
            get
            {
                return ConnectionContext.Run(conn =>
                {
                    List<Database> list = new List<Database>();
                    using (SqlCommand cmd = new SqlCommand("SELECT name FROM sys.databases", conn))
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            list.Add(new Database(this, reader.GetString(0)));
                    }
                    return list;
                });
            }
        }
    }

    public class Database
    {
        private readonly Server server;

        internal Database(Server server, string name)
        {
            this.server = server;
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Folder of the primary data file (empty when the server reports none).</summary>
        public string PrimaryFilePath
        {
            get
            {
                object value = server.ConnectionContext.Run(conn =>
                {
                    using (SqlCommand cmd = new SqlCommand(
                        "SELECT physical_name FROM sys.master_files WHERE database_id = DB_ID(@name) AND file_id = 1", conn))
                    {
                        cmd.Parameters.AddWithValue("@name", Name);
                        return cmd.ExecuteScalar();
                    }
                });
                string file = value as string;
                if (string.IsNullOrEmpty(file))
                    return "";
                // The server may report a Windows or a Unix path.
                int cut = Math.Max(file.LastIndexOf('\\'), file.LastIndexOf('/'));
                return cut >= 0 ? file.Substring(0, cut) : "";
            }
        }
    }

    public enum DeviceType { File }

    public enum BackupActionType { Database }

    public enum RestoreActionType { Database }

    public class BackupDeviceItem
    {
        internal readonly string Name;

        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
        }
    }

    public class RelocateFile
    {
        internal readonly string LogicalFileName;
        internal readonly string PhysicalFileName;

        public RelocateFile(string logicalFileName, string physicalFileName)
        {
            LogicalFileName = logicalFileName;
            PhysicalFileName = physicalFileName;
        }
    }

    public class PercentCompleteEventArgs : ServerMessageEventArgs
    {
        internal PercentCompleteEventArgs(int percent)
        {
            Percent = percent;
        }

        public int Percent { get; private set; }
    }

    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    /// <summary>Shared part of Backup and Restore: the device list, progress and abort.</summary>
    public abstract class BackupRestoreBase
    {
        // Statements can run long; SMO's default statement timeout is 600 s.
        private const int StatementTimeout = 600;
        private SqlCommand running;

        public string Database { get; set; }
        public List<BackupDeviceItem> Devices { get; } = new List<BackupDeviceItem>();
        public event PercentCompleteEventHandler PercentComplete;

        /// <summary>Cancels the statement in flight, if any.</summary>
        public void Abort()
        {
            SqlCommand cmd = running;
            if (cmd != null)
                cmd.Cancel();
        }

        internal static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        internal void Execute(SqlConnection conn, string sql, Action<SqlCommand> addParameters)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.CommandTimeout = StatementTimeout;
                addParameters(cmd);
                running = cmd;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    running = null;
                }
            }
        }

        internal void RaisePercentComplete(int percent)
        {
            PercentComplete?.Invoke(this, new PercentCompleteEventArgs(percent));
        }

        internal string FirstDevicePath()
        {
            if (Devices.Count == 0)
                throw new InvalidOperationException("No backup device was added.");
            return Devices[0].Name;
        }
    }

    public class Backup : BackupRestoreBase
    {
        public BackupActionType Action { get; set; }
        // Kept as set; the stand-in server's BACKUP takes no such options, so they are not sent.
        public string BackupSetName { get; set; }
        public string BackupSetDescription { get; set; }
        public string MediaDescription { get; set; }
        public bool Incremental { get; set; }
        public int PercentCompleteNotification { get; set; }
        public event ServerMessageEventHandler Complete;

        /// <summary>Backs the database up to each device file in turn.</summary>
        public void SqlBackup(Server srv)
        {
            string sql = "BACKUP DATABASE " + QuoteName(Database) + " TO DISK = @path";
            if (Incremental)
                sql += " WITH DIFFERENTIAL";
            srv.ConnectionContext.Run(conn =>
            {
                foreach (BackupDeviceItem device in Devices)
                    Execute(conn, sql, cmd => cmd.Parameters.AddWithValue("@path", device.Name));
                return 0;
            });
            RaisePercentComplete(100);
            Complete?.Invoke(this, new ServerMessageEventArgs());
        }
    }

    public class Restore : BackupRestoreBase
    {
        public RestoreActionType Action { get; set; }
        public bool ReplaceDatabase { get; set; }
        public List<RelocateFile> RelocateFiles { get; } = new List<RelocateFile>();

        /// <summary>The files held in the backup (columns LogicalName, PhysicalName, Type).</summary>
        public DataTable ReadFileList(Server srv)
        {
            string path = FirstDevicePath();
            return srv.ConnectionContext.Run(conn =>
            {
                DataTable dt = new DataTable();
                using (SqlCommand cmd = new SqlCommand("RESTORE FILELISTONLY FROM DISK = @path", conn))
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    cmd.Parameters.AddWithValue("@path", path);
                    adapter.Fill(dt);
                }
                return dt;
            });
        }

        /// <summary>Restores the database from the first device, moving the files as listed.</summary>
        public void SqlRestore(Server srv)
        {
            string path = FirstDevicePath();
            List<string> options = new List<string>();
            if (ReplaceDatabase)
                options.Add("REPLACE");
            for (int i = 0; i < RelocateFiles.Count; i++)
                options.Add("MOVE @l" + i + " TO @p" + i);

            string sql = "RESTORE DATABASE " + QuoteName(Database) + " FROM DISK = @path";
            if (options.Count > 0)
                sql += " WITH " + string.Join(", ", options);

            srv.ConnectionContext.Run(conn =>
            {
                Execute(conn, sql, cmd =>
                {
                    cmd.Parameters.AddWithValue("@path", path);
                    for (int i = 0; i < RelocateFiles.Count; i++)
                    {
                        cmd.Parameters.AddWithValue("@l" + i, RelocateFiles[i].LogicalFileName);
                        cmd.Parameters.AddWithValue("@p" + i, RelocateFiles[i].PhysicalFileName);
                    }
                });
                return 0;
            });
            RaisePercentComplete(100);
        }
    }
}
