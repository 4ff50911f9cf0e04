// Stand-in for Microsoft SQL Server (SQL Server cannot run on these machines): runs T-SQL batches,
// RPCs and stored procedures (interpreting their bodies), and the server statements
// (USE, CREATE DATABASE, ALTER DATABASE, BACKUP, RESTORE) on the SQLite files.
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public class Executor
{
    readonly Session s;
    readonly TdsOut o;
    long rowCount;
    static readonly ConcurrentDictionary<string, TSqlScript> parsed = new();

    class Scope
    {
        public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
        public bool InProc, NoCount;
        public int Depth, ReturnStatus;
        public string Proc;
    }

    public record Arg(string Name, object Value, bool IsDefault = false, string OutVar = null);

    public Executor(Session session, TdsOut output) { s = session; o = output; }

    Db Cur => s.CurrentDb;
    byte DoneToken(Scope sc) => sc.InProc ? TdsOut.DONEINPROC : TdsOut.DONE;

    // ---- entry points ----

    public void RunBatch(string sql)
    {
        var sc = new Scope { NoCount = s.NoCount };
        // Any error ends the whole batch here, whereas SQL Server goes on to the next statement
        // after many statement-level errors, such as a constraint violation.
        try { RunText(sql, sc); }
        catch (Exception e) { Report(e, sc); o.Done(TdsOut.DONE, 0x02, 0, 0); }
        s.NoCount = sc.NoCount;
    }

    public void RunRpcs(List<Session.Rpc> rpcs)
    {
        foreach (var rpc in rpcs)
        {
            var sc = new Scope { NoCount = s.NoCount };
            try
            {
                if (rpc.ProcId != 0 && rpc.ProcId != 10) throw new TsqlError(50000, $"System procedure id {rpc.ProcId} is not supported by the stand-in.");
                string name = rpc.ProcId == 10 ? "sp_executesql" : rpc.Name.Split('.').Last().Trim('[', ']');
                var args = rpc.Params.Select(p => new Arg(p.Name.Length == 0 ? null : p.Name, p.Value, p.IsDefault)).ToList();
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    SpExecuteSql(args, sc);
                else CallProc(name, args, sc);
            }
            catch (Exception e) { Report(e, sc); o.Done(TdsOut.DONEPROC, 0x02, 0, 0); }
        }
    }

    static TSqlScript Parse(string sql, bool cache = false)
    {
        if (cache && parsed.TryGetValue(sql, out var hit)) return hit;
        var script = (TSqlScript)new TSql170Parser(true).Parse(new StringReader(sql), out var errors);
        if (errors.Count > 0)
        {
            var e = errors[0];
            var m = Regex.Match(e.Message, @"^Incorrect syntax near (.*?)\.?$");
            string msg = m.Success && !m.Groups[1].Value.StartsWith("'") ? $"Incorrect syntax near '{m.Groups[1].Value}'." : e.Message;
            throw new TsqlError(102, msg, 15);
        }
        if (cache) parsed[sql] = script;
        return script;
    }

    void RunText(string sql, Scope sc)
    {
        foreach (var batch in Parse(sql).Batches)
            foreach (var st in batch.Statements)
                if (!Run(st, sc)) return;
    }

    // ---- errors ----

    void Report(Exception e, Scope sc)
    {
        var err = Map(e);
        if (err.First != null) o.Error(err.First.Number, err.First.Message, err.First.Class, 1, err.Proc ?? sc.Proc ?? "");
        o.Error(err.Number, err.Message, err.Class, 1, err.Proc ?? sc.Proc ?? "");
    }

    TsqlError Map(Exception e)
    {
        if (e is TsqlError t) return t;
        string msg = e.Message;
        var coded = Regex.Match(msg, @"#(\d+)#([^']*)");
        if (coded.Success) return new TsqlError(int.Parse(coded.Groups[1].Value), coded.Groups[2].Value);
        if (e is not SqliteException se) return new TsqlError(50000, msg);
        var m = Regex.Match(msg, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
        if (m.Success) msg = m.Groups[1].Value;
        Match x;
        if ((x = Regex.Match(msg, @"^no such (?:table|view): (?:\w+\.)?(.+)$")).Success)
            return new TsqlError(208, $"Invalid object name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(msg, @"^no such column: (?:""([^""]+)""|(\S+))")).Success)
            return new TsqlError(207, $"Invalid column name '{(x.Groups[1].Success ? x.Groups[1].Value : x.Groups[2].Value).Split('.').Last()}'.");
        if ((x = Regex.Match(msg, @"^UNIQUE constraint failed: ([^.]+)\.")).Success)
        {
            string tbl = x.Groups[1].Value;
            return se.SqliteExtendedErrorCode == 1555
                ? new TsqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{tbl}'. Cannot insert duplicate key in object 'dbo.{tbl}'.", 14)
                : new TsqlError(2627, $"Violation of UNIQUE KEY constraint 'UQ_{tbl}'. Cannot insert duplicate key in object 'dbo.{tbl}'.", 14);
        }
        if ((x = Regex.Match(msg, @"^NOT NULL constraint failed: ([^.]+)\.(.+)$")).Success)
            return new TsqlError(515, $"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{Cur.Name}.dbo.{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
        if ((x = Regex.Match(msg, @"^(?:table|view|index) ""?([^"" ]+)""? already exists")).Success)
            return new TsqlError(2714, $"There is already an object named '{x.Groups[1].Value}' in the database.");
        if ((x = Regex.Match(msg, @"^ambiguous column name: (.+)$")).Success)
            return new TsqlError(209, $"Ambiguous column name '{x.Groups[1].Value.Split('.').Last()}'.");
        if ((x = Regex.Match(msg, @"^near ""(.*)"": syntax error")).Success)
            return new TsqlError(102, $"Incorrect syntax near '{x.Groups[1].Value}'.", 15);
        if ((x = Regex.Match(msg, @"^no such function: (.+)$")).Success)
            return new TsqlError(195, $"'{x.Groups[1].Value}' is not a recognized built-in function name.", 15);
        return new TsqlError(50000, msg);
    }

    // ---- statements ----

    SqlGen Gen(Scope sc) => new(Cur, n => sc.Vars.GetValueOrDefault(n), ColumnTypes) { RowCount = rowCount };

    Dictionary<string, string> ColumnTypes(string table)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var r in Cur.Query("PRAGMA table_info(" + SqlGen.Q(table) + ")", null).Rows)
            d[(string)r[1]] = ((string)r[2]).ToLowerInvariant();
        return d;
    }

    Rowset Query(SqlGen g, string sql)
    {
        if (g.UsesSys) RefreshSys();
        return Cur.Query(sql, g.Params);
    }

    int NonQuery(SqlGen g, string sql)
    {
        if (g.UsesSys) RefreshSys();
        return Cur.NonQuery(sql, g.Params);
    }

    void Dml(SqlGen g, string sql, ushort cmd, Scope sc)
    {
        rowCount = NonQuery(g, sql);
        o.Done(DoneToken(sc), sc.NoCount ? (ushort)0 : (ushort)0x10, cmd, rowCount);
    }

    void Ddl(string sql, Scope sc)
    {
        Cur.NonQuery(sql, null);
        o.Done(DoneToken(sc), 0, 0, 0);
    }

    object Eval(ScalarExpression e, Scope sc)
    {
        switch (e)
        {
            case null: case NullLiteral: return null;
            case StringLiteral l: return l.Value;
            case IntegerLiteral i when long.TryParse(i.Value, out long n): return n;
            case VariableReference v:
                return (sc.Vars.GetValueOrDefault(v.Name) ?? throw new TsqlError(137, $"Must declare the scalar variable \"{v.Name}\".", 15)).Value;
        }
        var g = Gen(sc);
        string sql = "SELECT " + g.E(e);
        var rs = Query(g, sql);
        return rs.Rows.Count > 0 ? rs.Rows[0][0] : null;
    }

    bool Cond(BooleanExpression b, Scope sc)
    {
        var g = Gen(sc);
        var rs = Query(g, "SELECT CASE WHEN " + g.B(b) + " THEN 1 ELSE 0 END");
        return rs.Rows.Count > 0 && Val.Truthy(rs.Rows[0][0]);
    }

    static string Text(TSqlFragment f) =>
        string.Concat(f.ScriptTokenStream.Skip(f.FirstTokenIndex).Take(f.LastTokenIndex - f.FirstTokenIndex + 1).Select(t => t.Text));

    static string Name(Identifier i) => i.Value;

    /// <summary>Runs one statement; false means RETURN was reached.</summary>
    bool Run(TSqlStatement st, Scope sc)
    {
        switch (st)
        {
            case SelectStatement sel: RunSelect(sel, sc); break;
            case InsertStatement ins: { var g = Gen(sc); Dml(g, g.Insert(ins), 0xC3, sc); break; }
            case UpdateStatement upd: { var g = Gen(sc); Dml(g, g.Update(upd), 0xC5, sc); break; }
            case DeleteStatement del: { var g = Gen(sc); Dml(g, g.Delete(del), 0xC4, sc); break; }
            case CreateTableStatement ct: Ddl(Gen(sc).CreateTable(ct), sc); break;
            case CreateViewStatement cv: Ddl(Gen(sc).CreateView(cv), sc); break;
            case AlterViewStatement or CreateOrAlterViewStatement:
                var view = (ViewStatementBody)st;
                Cur.NonQuery("DROP VIEW IF EXISTS " + SqlGen.Q(SqlGen.TableName(view.SchemaObjectName)), null);
                Ddl(Gen(sc).CreateView(view), sc); break;
            case CreateIndexStatement ci: Ddl(Gen(sc).CreateIndex(ci), sc); break;
            case DropTableStatement dt:
                foreach (var n in dt.Objects) Cur.NonQuery("DROP TABLE " + (dt.IsIfExists ? "IF EXISTS " : "") + SqlGen.Q(n.BaseIdentifier.Value), null);
                o.Done(DoneToken(sc), 0, 0, 0); break;
            case DropViewStatement dv:
                foreach (var n in dv.Objects) Cur.NonQuery("DROP VIEW " + (dv.IsIfExists ? "IF EXISTS " : "") + SqlGen.Q(n.BaseIdentifier.Value), null);
                o.Done(DoneToken(sc), 0, 0, 0); break;
            case DropProcedureStatement dp:
                foreach (var n in dp.Objects)
                    if (Cur.NonQuery("DELETE FROM __procs WHERE name = @n", new() { ["@n"] = n.BaseIdentifier.Value }) == 0 && !dp.IsIfExists)
                        throw new TsqlError(3701, $"Cannot drop the procedure '{n.BaseIdentifier.Value}', because it does not exist or you do not have permission.", 11);
                o.Done(DoneToken(sc), 0, 0, 0); break;
            case ProcedureStatementBody p: StoreProc(p, sc); break;
            case PredicateSetStatement ps:
                // Only NOCOUNT takes effect; the other options of this statement are accepted
                // without changing anything, unlike in SQL Server.
                if ((ps.Options & SetOptions.NoCount) != 0) sc.NoCount = ps.IsOn;
                break;
            case SetVariableStatement sv:
                {
                    var v = sc.Vars.GetValueOrDefault(sv.Variable.Name) ?? throw new TsqlError(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".", 15);
                    // SQL Server accepts compound assignment such as SET @x += 1, but this stub
                    // rejects it.
                    if (sv.AssignmentKind != AssignmentKind.Equals) throw new TsqlError(50000, "Compound assignment is not supported by the stand-in.");
                    v.Value = Val.Coerce(Eval(sv.Expression, sc), v.Type, v.Len);
                    break;
                }
            case DeclareVariableStatement dv2:
                foreach (var d in dv2.Declarations)
                {
                    string type = SqlGen.BaseType(SqlGen.TypeName(d.DataType, out int len));
                    var v = new Var { Type = type, Len = len };
                    v.Value = Val.Coerce(d.Value == null ? null : Eval(d.Value, sc), type, len);
                    sc.Vars[Name(d.VariableName)] = v;
                }
                break;
            case IfStatement ifs:
                if (Cond(ifs.Predicate, sc)) return Run(ifs.ThenStatement, sc);
                if (ifs.ElseStatement != null) return Run(ifs.ElseStatement, sc);
                break;
            case WhileStatement ws:
                for (int guard = 0; Cond(ws.Predicate, sc); guard++)
                {
                    // SQL Server puts no cap on WHILE iterations, while this stub stops after
                    // about a million.
                    if (guard > 1_000_000) throw new TsqlError(50000, "WHILE loop ran too long in the stand-in.");
                    if (!Run(ws.Statement, sc)) return false;
                }
                break;
            case BeginEndBlockStatement be:
                foreach (var inner in be.StatementList.Statements)
                    if (!Run(inner, sc)) return false;
                break;
            case ReturnStatement rs:
                sc.ReturnStatus = rs.Expression == null ? 0 : (int)Val.ToLong(Eval(rs.Expression, sc) ?? 0L);
                return false;
            case ExecuteStatement ex: Execute(ex.ExecuteSpecification, sc); break;
            case UseStatement u:
                {
                    var db = s.Server.Find(Name(u.DatabaseName)) ?? throw NoDb(Name(u.DatabaseName));
                    string old = Cur.Name;
                    s.CurrentDb = db;
                    o.EnvChange(1, db.Name, old);
                    o.Info(5701, $"Changed database context to '{db.Name}'.");
                    o.Done(DoneToken(sc), 0, 0, 0);
                    break;
                }
            case CreateDatabaseStatement cd: s.Server.Create(Name(cd.DatabaseName)); o.Done(DoneToken(sc), 0, 0, 0); break;
            case AlterDatabaseSetStatement ad:
                {
                    var db = s.Server.Find(Name(ad.DatabaseName)) ?? throw new TsqlError(5011,
                        $"User does not have permission to alter database '{Name(ad.DatabaseName)}', the database does not exist, or the database is not in a state that allows access checks.", 14);
                    // Only SINGLE_USER has an effect, ending the database's other sessions; the
                    // other ALTER DATABASE SET options are ignored, unlike in SQL Server.
                    if (ad.Options.Any(x => x.OptionKind == DatabaseOptionKind.SingleUser)) s.Server.KillSessions(db, s);
                    o.Done(DoneToken(sc), 0, 0, 0);
                    break;
                }
            case BackupDatabaseStatement bk: Backup(bk, sc); break;
            case RestoreStatement rst: Restore(rst, sc); break;
            case PrintStatement pr: o.Info(0, Val.ToStr(Eval(pr.Expression, sc)) ?? ""); break;
            case RaiseErrorStatement re:
                {
                    string msg = Val.ToStr(Eval(re.FirstParameter, sc)) ?? "";
                    long sev = Val.ToLong(Eval(re.SecondParameter, sc) ?? 16L);
                    // Unlike SQL Server, a severity above 10 ends the batch instead of letting it
                    // continue, and severities above 16 are reported as 16. The printf-style
                    // arguments after severity and state are ignored rather than substituted into
                    // the message.
                    if (sev > 10) throw new TsqlError(50000, msg, (byte)Math.Min(sev, 16));
                    o.Info(50000, msg);
                    break;
                }
            case ThrowStatement th:
                throw new TsqlError(th.ErrorNumber == null ? 50000 : (int)Val.ToLong(Eval(th.ErrorNumber, sc)), Val.ToStr(Eval(th.Message, sc)) ?? "");
            // Transactions, SET ROWCOUNT, isolation levels and the other SET options listed are
            // accepted but do nothing here, whereas SQL Server applies them.
            case BeginTransactionStatement or CommitTransactionStatement or RollbackTransactionStatement or SetCommandStatement
                or SetTransactionIsolationLevelStatement or SetRowCountStatement or SetOnOffStatement:
                break;
            default:
                throw new TsqlError(50000, $"The SQL Server stand-in does not support {st.GetType().Name}.");
        }
        return true;
    }

    static TsqlError NoDb(string name) => new(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");

    void RunSelect(SelectStatement sel, Scope sc)
    {
        var g = Gen(sc);
        string sql = g.Select(sel);
        var rs = Query(g, sql);
        rowCount = rs.Rows.Count;
        var spec = sel.QueryExpression as QuerySpecification;
        var setters = spec?.SelectElements.OfType<SelectSetVariable>().ToList();
        if (setters == null || setters.Count == 0) { o.ResultSet(rs, g.Hints, DoneToken(sc)); return; }
        if (rs.Rows.Count == 0) return;
        var last = rs.Rows[^1];
        for (int i = 0; i < setters.Count; i++)
        {
            var v = sc.Vars.GetValueOrDefault(setters[i].Variable.Name) ?? throw new TsqlError(137, $"Must declare the scalar variable \"{setters[i].Variable.Name}\".", 15);
            v.Value = Val.Coerce(last[i], v.Type, v.Len);
        }
    }

    // ---- procedures ----

    void StoreProc(ProcedureStatementBody p, Scope sc)
    {
        string name = p.ProcedureReference.Name.BaseIdentifier.Value, text = Text(p);
        bool exists = Cur.Scalar("SELECT 1 FROM __procs WHERE name = @n", new() { ["@n"] = name }) != null;
        if (p is CreateProcedureStatement && exists)
            throw new TsqlError(2714, $"There is already an object named '{name}' in the database.");
        if (p is AlterProcedureStatement && !exists) throw new TsqlError(208, $"Invalid object name '{name}'.");
        Cur.NonQuery("INSERT OR REPLACE INTO __procs(name, body) VALUES (@n, @b)", new() { ["@n"] = name, ["@b"] = text });
        o.Done(DoneToken(sc), 0, 0, 0);
    }

    void Execute(ExecuteSpecification spec, Scope sc)
    {
        switch (spec.ExecutableEntity)
        {
            case ExecutableStringList list:
                string sql = string.Concat(list.Strings.Select(x => Val.ToStr(Eval(x, sc))));
                RunText(sql, new Scope { InProc = sc.InProc, NoCount = sc.NoCount, Depth = sc.Depth, Proc = sc.Proc });
                break;
            case ExecutableProcedureReference pr:
                // SQL Server can run a procedure whose name is held in a variable, but this stub
                // rejects that form.
                if (pr.ProcedureReference.ProcedureReference == null) throw new TsqlError(50000, "EXEC @variable is not supported by the stand-in.");
                string name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
                var args = pr.Parameters.Select(p => new Arg(p.Variable?.Name,
                    p.ParameterValue is DefaultLiteral ? null : Eval(p.ParameterValue, sc), p.ParameterValue is DefaultLiteral,
                    p.IsOutput && p.ParameterValue is VariableReference vr ? vr.Name : null)).ToList();
                int status = name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? SpExecuteSql(args, sc) : CallProc(name, args, sc);
                if (spec.Variable != null && sc.Vars.TryGetValue(spec.Variable.Name, out var rv)) rv.Value = (long)status;
                break;
            default: throw new TsqlError(50000, "This EXECUTE form is not supported by the stand-in.");
        }
    }

    /// <summary>Binds the arguments to the declared parameters of a procedure (or sp_executesql).</summary>
    void Bind(Scope inner, List<(string Name, Var Var, ScalarExpression Default)> decls, List<Arg> args, string proc, Scope caller)
    {
        var given = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Count; i++)
        {
            var a = args[i];
            string pname = a.Name ?? (i < decls.Count ? decls[i].Name : null);
            var d = decls.FirstOrDefault(x => x.Name.Equals(pname, StringComparison.OrdinalIgnoreCase));
            if (d.Name == null)
                throw new TsqlError(8145, $"{a.Name ?? "@" + (i + 1)} is not a parameter for procedure {proc}.", 16) { Proc = proc };
            if (a.IsDefault) continue;
            d.Var.Value = Val.Coerce(a.Value, d.Var.Type, d.Var.Len);
            given.Add(d.Name);
        }
        foreach (var d in decls.Where(x => !given.Contains(x.Name)))
        {
            // For sp_executesql, a declared parameter that is not passed becomes NULL here,
            // whereas SQL Server raises an error for the missing parameter.
            if (d.Default == null && proc != "sp_executesql")
                throw new TsqlError(201, $"Procedure or function '{proc}' expects parameter '{d.Name}', which was not supplied.", 16) { Proc = proc };
            d.Var.Value = Val.Coerce(Eval(d.Default, inner), d.Var.Type, d.Var.Len);
        }
        foreach (var d in decls) inner.Vars[d.Name] = d.Var;
    }

    static List<(string, Var, ScalarExpression)> Decls(IEnumerable<(Identifier, DataTypeReference, ScalarExpression)> src) =>
        src.Select(p =>
        {
            string type = SqlGen.BaseType(SqlGen.TypeName(p.Item2, out int len));
            return (p.Item1.Value, new Var { Type = type, Len = len }, p.Item3);
        }).ToList();

    void Finish(Scope caller, Scope inner, List<Arg> args)
    {
        foreach (var a in args.Where(a => a.OutVar != null && a.Name != null))
            if (caller.Vars.TryGetValue(a.OutVar, out var target) && inner.Vars.TryGetValue(a.Name, out var src))
                target.Value = Val.Coerce(src.Value, target.Type, target.Len);
        if (!caller.InProc)
        {
            o.ReturnStatus(inner.ReturnStatus);
            o.Done(TdsOut.DONEPROC, 0, 0xE0, 0);
        }
    }

    int CallProc(string name, List<Arg> args, Scope caller)
    {
        if (caller.Depth >= 32) throw new TsqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
        string body = Cur.Scalar("SELECT body FROM __procs WHERE name = @n", new() { ["@n"] = name }) as string
            ?? throw new TsqlError(2812, $"Could not find stored procedure '{name}'.");
        var proc = Parse(body, true).Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().First();
        var inner = new Scope { InProc = true, NoCount = caller.NoCount, Depth = caller.Depth + 1, Proc = name };
        Bind(inner, Decls(proc.Parameters.Select(p => (p.VariableName, p.DataType, p.Value))), args, name, caller);
        try
        {
            foreach (var st in proc.StatementList?.Statements ?? new List<TSqlStatement>())
                if (!Run(st, inner)) break;
        }
        catch (Exception e) { var t = Map(e); t.Proc ??= name; throw t; }
        Finish(caller, inner, args);
        return inner.ReturnStatus;
    }

    int SpExecuteSql(List<Arg> args, Scope caller)
    {
        if (args.Count == 0) throw new TsqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
        string sql = Val.ToStr(args[0].Value) ?? "";
        string decl = args.Count > 1 && args[1].Name is null or "@params" ? Val.ToStr(args[1].Value) : null;
        var rest = args.Skip(decl == null ? 1 : 2).ToList();
        var inner = new Scope { InProc = true, NoCount = caller.NoCount, Depth = caller.Depth + 1, Proc = caller.Proc };
        var decls = new List<(string, Var, ScalarExpression)>();
        if (!string.IsNullOrWhiteSpace(decl))
        {
            var st = (DeclareVariableStatement)Parse("DECLARE " + Regex.Replace(decl, @"\s+(OUTPUT|OUT)\b", "", RegexOptions.IgnoreCase)).Batches[0].Statements[0];
            decls = Decls(st.Declarations.Select(d => (d.VariableName, d.DataType, (ScalarExpression)null)));
        }
        Bind(inner, decls, rest, "sp_executesql", caller);
        RunText(sql, inner);
        Finish(caller, inner, rest);
        return 0;
    }

    // ---- server catalogue, backup and restore ----

    void RefreshSys()
    {
        var dbs = s.Server.All();
        string L(string x) => SqlGen.Lit(x);
        var sql = new System.Text.StringBuilder(@"
CREATE TEMP TABLE IF NOT EXISTS __sys_databases(name nvarchar(128) COLLATE NOCASE, database_id int, state_desc nvarchar(60), collation_name nvarchar(128));
CREATE TEMP TABLE IF NOT EXISTS __sys_master_files(database_id int, file_id int, type int, type_desc nvarchar(60), name nvarchar(128) COLLATE NOCASE, physical_name nvarchar(260), state_desc nvarchar(60));
CREATE TEMP TABLE IF NOT EXISTS __sys_objects(name nvarchar(128) COLLATE NOCASE, object_id int, type char(2), type_desc nvarchar(60));
CREATE TEMP VIEW IF NOT EXISTS __sys_tables AS SELECT * FROM __sys_objects WHERE type = 'U';
CREATE TEMP VIEW IF NOT EXISTS __sys_views AS SELECT * FROM __sys_objects WHERE type = 'V';
CREATE TEMP VIEW IF NOT EXISTS __sys_procedures AS SELECT * FROM __sys_objects WHERE type = 'P';
DELETE FROM __sys_databases; DELETE FROM __sys_master_files; DELETE FROM __sys_objects;
INSERT INTO __sys_objects SELECT name, rowid, CASE type WHEN 'table' THEN 'U' ELSE 'V' END, CASE type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END
  FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\_\_%' ESCAPE '\';
INSERT INTO __sys_objects SELECT name, 100000 + rowid, 'P', 'SQL_STORED_PROCEDURE' FROM main.__procs;
");
        foreach (var d in dbs)
        {
            sql.Append($"INSERT INTO __sys_databases VALUES ({L(d.Name)}, {d.Id}, 'ONLINE', 'SQL_Latin1_General_CP1_CI_AS');\n");
            sql.Append($"INSERT INTO __sys_master_files VALUES ({d.Id}, 1, 0, 'ROWS', {L(d.Name)}, {L(d.Path)}, 'ONLINE');\n");
            sql.Append($"INSERT INTO __sys_master_files VALUES ({d.Id}, 2, 1, 'LOG', {L(d.Name + "_log")}, {L(LogPath(d.Name))}, 'ONLINE');\n");
        }
        Cur.NonQuery(sql.ToString(), null);
    }

    string LogPath(string db) => Path.Combine(s.Server.DataDir, db + "_log.ldf");

    string DevicePath(IList<DeviceInfo> devices, Scope sc)
    {
        var d = devices.FirstOrDefault() ?? throw new TsqlError(102, "Incorrect syntax near 'DISK'.", 15);
        // Windows-style paths are taken as on SQL Server on Linux: a backslash separates folders.
        return (Val.ToStr(Eval(d.PhysicalDevice, sc)) ?? "").Replace('\\', Path.DirectorySeparatorChar);
    }

    static string DbName(IdentifierOrValueExpression n, Func<ScalarExpression, object> eval) =>
        n.Identifier != null ? n.Identifier.Value : Val.ToStr(eval(n.ValueExpression));

    static SqliteConnection OpenFile(string path, bool readOnly)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder
        { DataSource = path, Pooling = false, Mode = readOnly ? SqliteOpenMode.ReadOnly : SqliteOpenMode.ReadWriteCreate }.ToString());
        c.Open();
        return c;
    }

    void Backup(BackupDatabaseStatement bk, Scope sc)
    {
        string name = DbName(bk.DatabaseName, e => Eval(e, sc)), path = DevicePath(bk.Devices, sc);
        var db = s.Server.Find(name) ?? throw NoDb(name);
        var fail = new TsqlError(3013, "BACKUP DATABASE is terminating abnormally.");
        string dir = Path.GetDirectoryName(Path.GetFullPath(path));
        if (!Directory.Exists(dir))
            throw new TsqlError(3013, fail.Message) { First = new TsqlError(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).") };
        try
        {
            if (File.Exists(path)) File.Delete(path);
            lock (db.Lock)
                using (var dest = OpenFile(path, false))
                {
                    db.Conn.BackupDatabase(dest);
                    using var cmd = dest.CreateCommand();
                    cmd.CommandText = "CREATE TABLE __backup_info(database_name TEXT, backup_start_date TEXT); INSERT INTO __backup_info VALUES (@n, @d)";
                    cmd.Parameters.AddWithValue("@n", db.Name);
                    cmd.Parameters.AddWithValue("@d", Val.DateStr(DateTime.Now));
                    cmd.ExecuteNonQuery();
                }
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or SqliteException)
        {
            throw new TsqlError(3013, fail.Message) { First = new TsqlError(3201, $"Cannot open backup device '{path}'. Operating system error 5({e.Message}).") };
        }
        long pages = new FileInfo(db.Path).Length / 8192 + 1;
        o.Info(4035, $"Processed {pages} pages for database '{db.Name}', file '{db.Name}' on file 1.");
        o.Info(3014, $"BACKUP DATABASE successfully processed {pages} pages.");
        o.Done(DoneToken(sc), 0, 0, 0);
    }

    /// <summary>The database name recorded in a backup file, or errors 3201/3241 then 3013.</summary>
    static string ReadBackup(string path, string what)
    {
        var fail = new TsqlError(3013, $"{what} is terminating abnormally.");
        if (!File.Exists(path))
            throw new TsqlError(3013, fail.Message) { First = new TsqlError(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).") };
        try
        {
            using var c = OpenFile(path, true);
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT database_name FROM __backup_info";
            if (cmd.ExecuteScalar() is string name) return name;
        }
        catch (SqliteException) { }
        throw new TsqlError(3013, fail.Message)
        { First = new TsqlError(3241, $"The media family on device '{path}' is incorrectly formed. SQL Server cannot process this media family.") };
    }

    void Restore(RestoreStatement rst, Scope sc)
    {
        string path = DevicePath(rst.Devices, sc);
        if (rst.Kind == RestoreStatementKind.FileListOnly || rst.Kind == RestoreStatementKind.HeaderOnly)
        {
            string src = ReadBackup(path, rst.Kind == RestoreStatementKind.FileListOnly ? "RESTORE FILELIST" : "RESTORE HEADERONLY");
            // SQL Server's RESTORE HEADERONLY and FILELISTONLY return many more columns; this stub
            // returns only the ones built below.
            var rs = new Rowset();
            if (rst.Kind == RestoreStatementKind.HeaderOnly)
            {
                rs.Names.Add("DatabaseName"); rs.Types.Add("nvarchar(128)");
                rs.Rows.Add(new object[] { src });
            }
            else
            {
                rs.Names.AddRange(new[] { "LogicalName", "PhysicalName", "Type", "FileGroupName", "Size", "MaxSize", "FileId" });
                rs.Types.AddRange(new[] { "nvarchar(128)", "nvarchar(260)", "char(1)", "nvarchar(128)", "bigint", "bigint", "bigint" });
                rs.Rows.Add(new object[] { src, s.Server.FileOf(src), "D", "PRIMARY", new FileInfo(path).Length, 0L, 1L });
                rs.Rows.Add(new object[] { src + "_log", LogPath(src), "L", null, 0L, 0L, 2L });
            }
            o.ResultSet(rs, null, DoneToken(sc));
            return;
        }
        if (rst.Kind != RestoreStatementKind.Database) throw new TsqlError(50000, $"RESTORE {rst.Kind} is not supported by the stand-in.");
        string name = DbName(rst.DatabaseName, e => Eval(e, sc));
        string source = ReadBackup(path, "RESTORE DATABASE");
        bool replace = rst.Options.Any(x => x.OptionKind == RestoreOptionKind.Replace);
        var db = s.Server.Find(name);
        if (db != null && !replace && !source.Equals(name, StringComparison.OrdinalIgnoreCase))
            throw new TsqlError(3013, "RESTORE DATABASE is terminating abnormally.")
            { First = new TsqlError(3154, $"The backup set holds a backup of a database other than the existing '{name}' database.") };
        db ??= s.Server.Create(name);
        lock (db.Lock)
        {
            using (var src = OpenFile(path, true)) src.BackupDatabase(db.Conn);
            db.NonQuery("DROP TABLE IF EXISTS __backup_info; CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)", null);
        }
        long pages = new FileInfo(db.Path).Length / 8192 + 1;
        o.Info(4035, $"Processed {pages} pages for database '{db.Name}', file '{db.Name}' on file 1.");
        o.Info(3014, $"RESTORE DATABASE successfully processed {pages} pages.");
        o.Done(DoneToken(sc), 0, 0, 0);
    }
}
