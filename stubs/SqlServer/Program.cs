// Stand-in for Microsoft SQL Server (SQL Server cannot run on these machines): a TDS 7.4 server on
// 127.0.0.1 that keeps each database in its own SQLite file and runs T-SQL parsed with ScriptDom.
// Start: dotnet SqlServer.dll [--port N] [--data DIR] [--login NAME] [--password PWD] [db/*.sql ...]
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        { ["port"] = "1433", ["data"] = "./data", ["login"] = "sa", ["password"] = "GalnoTix#2024" };
        string file = Path.Combine(AppContext.BaseDirectory, "settings.json");
        if (File.Exists(file))
            foreach (var p in JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).RootElement.EnumerateObject())
                settings[p.Name] = p.Value.ToString();
        var scripts = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i].StartsWith("--") && i + 1 < args.Length) settings[args[i].Substring(2)] = args[++i];
            else scripts.Add(args[i]);
        }
        Server server;
        TcpListener listener;
        int failures = 0;
        try
        {
            server = new Server(Path.GetFullPath(settings["data"]), settings["login"], settings["password"]);
            foreach (string script in scripts)
                failures += server.RunScriptIfNew(script);
            listener = new TcpListener(IPAddress.Loopback, int.Parse(settings["port"]));
            listener.Start();
        }
        catch (Exception e) when (e is IOException or SocketException or InvalidOperationException or FormatException)
        {
            Console.Error.WriteLine("error: " + e.Message);
            return 1;
        }
        Console.WriteLine($"listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}" +
                          (failures > 0 ? $" ({failures} script errors)" : ""));
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(server, client).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One database: its SQLite file and a shared connection used under a lock.</summary>
public class Db
{
    public string Name, Path;
    public int Id;
    /// <summary>
    /// Query and NonQuery run under this one lock on one shared connection, so statements on a
    /// database run one at a time, unlike SQL Server, which runs sessions in parallel under its own
    /// row and page locking.
    /// </summary>
    public readonly object Lock = new();
    public SqliteConnection Conn;

    public Db(string name, string path, int id)
    {
        Name = name; Path = path; Id = id;
        Conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        Conn.Open();
        Funcs.Register(Conn);
        NonQuery("CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)", null);
    }

    SqliteCommand Cmd(string sql, Dictionary<string, object> pars)
    {
        var cmd = Conn.CreateCommand();
        cmd.CommandText = sql;
        if (pars != null)
            foreach (var p in pars) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
        return cmd;
    }

    public int NonQuery(string sql, Dictionary<string, object> pars)
    {
        lock (Lock) using (var cmd = Cmd(sql, pars)) return cmd.ExecuteNonQuery();
    }

    /// <summary>Runs a query and returns its column names, declared types and all rows.</summary>
    public Rowset Query(string sql, Dictionary<string, object> pars)
    {
        lock (Lock)
            using (var cmd = Cmd(sql, pars))
            using (var r = cmd.ExecuteReader())
            {
                var rs = new Rowset();
                for (int i = 0; i < r.FieldCount; i++)
                {
                    rs.Names.Add(r.GetName(i));
                    string t = null;
                    try { t = r.GetDataTypeName(i); } catch { }
                    // Storage-class names (upper case) mean "no declared type"; declared ones are written lower case
                    // (Microsoft.Data.Sqlite drops the size part, e.g. "decimal(18,2)" comes back as "decimal").
                    rs.Types.Add(t is null or "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : t.ToLowerInvariant());
                }
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    rs.Rows.Add(row);
                }
                return rs;
            }
    }

    public object Scalar(string sql, Dictionary<string, object> pars)
    {
        var rs = Query(sql, pars);
        return rs.Rows.Count > 0 && rs.Names.Count > 0 ? rs.Rows[0][0] : null;
    }
}

public class Rowset
{
    public List<string> Names = new(), Types = new();
    public List<object[]> Rows = new();
}

/// <summary>The server: the data folder with one SQLite file per database, the login, the live sessions.</summary>
public class Server
{
    public readonly string DataDir, Login, Password;
    readonly Dictionary<string, Db> dbs = new(StringComparer.OrdinalIgnoreCase);
    public readonly List<Session> Sessions = new();
    /// <summary>
    /// Only master (id 1) is created here, and user databases get ids from 5 upward. SQL Server
    /// always also has tempdb, model and msdb with ids 2 to 4, and those do not exist here.
    /// </summary>
    int nextId = 5;
    readonly FileStream folderLock;

    public Server(string dataDir, string login, string password)
    {
        DataDir = dataDir; Login = login; Password = password;
        Funcs.Server = this;
        Directory.CreateDirectory(dataDir);
        // Two servers must not share the SQLite files: hold a lock on the folder for the process lifetime.
        try { folderLock = new FileStream(System.IO.Path.Combine(dataDir, "server.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); }
        catch (IOException) { throw new InvalidOperationException($"The data folder {dataDir} is in use by another server."); }
        dbs["master"] = new Db("master", FileOf("master"), 1);
        // The .mdf files here are SQLite databases, not SQL Server data files.
        foreach (var f in Directory.GetFiles(dataDir, "*.mdf").OrderBy(f => f))
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(f);
            if (!dbs.ContainsKey(name)) dbs[name] = new Db(name, f, nextId++);
        }
    }

    public string FileOf(string name) => System.IO.Path.Combine(DataDir, name + ".mdf");

    public Db Find(string name)
    {
        lock (dbs) return name != null && dbs.TryGetValue(name, out var d) ? d : null;
    }

    public List<Db> All() { lock (dbs) return dbs.Values.OrderBy(d => d.Id).ToList(); }

    public Db Create(string name)
    {
        lock (dbs)
        {
            if (dbs.ContainsKey(name)) throw new TsqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
            if (name.Length == 0 || name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
                throw new TsqlError(50000, $"Invalid database name '{name}'.");
            return dbs[name] = new Db(name, FileOf(name), nextId++);
        }
    }

    /// <summary>Creates the database named after the script file and runs the script, unless it exists.</summary>
    public int RunScriptIfNew(string script)
    {
        string name = System.IO.Path.GetFileNameWithoutExtension(script);
        if (Find(name) != null) { Console.WriteLine($"{name}: exists, script not run"); return 0; }
        var db = Create(name);
        var batches = System.Text.RegularExpressions.Regex.Split(File.ReadAllText(script),
            @"^[ \t]*GO[ \t]*\r?$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        int errors = 0;
        var session = new Session(this, null) { CurrentDb = db, LoginDb = db };
        foreach (string batch in batches)
        {
            if (batch.Trim().Length == 0) continue;
            var output = new TdsOut();
            new Executor(session, output).RunBatch(batch);
            foreach (string e in output.Errors)
            {
                errors++;
                Console.WriteLine($"{name}: error {e}\n  in batch: {batch.Trim().Split('\n')[0].Trim()}");
            }
        }
        Console.WriteLine($"{name}: script run, {errors} errors");
        return errors;
    }

    /// <summary>Closes the connections of the other sessions whose current database is db.</summary>
    public void KillSessions(Db db, Session except)
    {
        List<Session> victims;
        lock (Sessions) victims = Sessions.Where(s => s != except && s.CurrentDb == db).ToList();
        foreach (var s in victims) s.Kill();
    }
}
