// Stand-in for Microsoft SQL Server (SQL Server cannot run on these machines): translation of the
// T-SQL syntax tree (ScriptDom) into SQLite SQL, value conversions, and the T-SQL functions SQLite lacks.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public class TsqlError : Exception
{
    public int Number; public byte Class; public string Proc;
    public TsqlError First; // an error reported before this one (e.g. 3241 before 3013)
    public TsqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

/// <summary>A T-SQL variable or parameter: declared type and current value (held as SQLite values).</summary>
public class Var
{
    public string Type; public int Len; public object Value;
}

/// <summary>Values are kept as SQLite holds them: null, long, double, string (dates as 'yyyy-MM-dd HH:mm:ss'), byte[].</summary>
public static class Val
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static string DateStr(DateTime d) => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv);

    public static string ToStr(object v) => v switch
    {
        null => null,
        string s => s,
        double d => d.ToString(Inv),
        byte[] b => "0x" + Convert.ToHexString(b),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString()
    };

    public static long ToLong(object v)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return (long)Math.Truncate(d);
            case bool b: return b ? 1 : 0;
            case string s:
                s = s.Trim();
                if (long.TryParse(s, NumberStyles.Integer, Inv, out long l2)) return l2;
                if (double.TryParse(s, NumberStyles.Float, Inv, out double d2)) return (long)Math.Truncate(d2);
                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                break;
        }
        throw new FormatException($"#245#Conversion failed when converting the value '{ToStr(v)}' to data type int.");
    }

    public static double ToDouble(object v)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return d;
            case string s when double.TryParse(s.Trim(), NumberStyles.Float, Inv, out double d2): return d2;
        }
        throw new FormatException($"#8114#Error converting data type nvarchar to float.");
    }

    public static DateTime ToDate(object v, int style = 0)
    {
        switch (v)
        {
            case long l: return new DateTime(1900, 1, 1).AddDays(l);
            case double d: return new DateTime(1900, 1, 1).AddDays(d);
            case string s:
                s = s.Trim();
                string[] dmy = { "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yy", "dd-MM-yyyy", "dd.MM.yyyy" };
                string[] mdy = { "MM/dd/yyyy", "M/d/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy h:mm:ss tt", "MM/dd/yy", "MM-dd-yyyy" };
                string[] iso = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyy-MM-dd HH:mm", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss" };
                var formats = style is 3 or 103 or 4 or 104 or 5 or 105 ? iso.Concat(dmy) : iso.Concat(mdy);
                if (DateTime.TryParseExact(s, formats.ToArray(), Inv, DateTimeStyles.AllowWhiteSpaces, out var dt)) return dt;
                if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out dt)) return dt;
                break;
        }
        throw new FormatException("#241#Conversion failed when converting date and/or time from character string.");
    }

    /// <summary>Converts a value to a declared T-SQL type (assignment to a variable or parameter).</summary>
    public static object Coerce(object v, string type, int len)
    {
        if (v == null || type == null) return v;
        if (type.Contains("int")) return ToLong(v);
        if (type == "bit") return ToLong(v) != 0 ? 1L : 0L;
        if (type is "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney") return ToDouble(v);
        if (type.Contains("date") || type == "time")
        {
            var d = ToDate(v);
            return DateStr(type == "date" ? d.Date : d);
        }
        if (type.Contains("char") || type.Contains("text") || type == "sysname" || type == "uniqueidentifier")
        {
            string s = ToStr(v);
            return len > 0 && s.Length > len ? s.Substring(0, len) : s;
        }
        return v;
    }

    public static bool Truthy(object v) => v != null && ToDouble(v) != 0;
}

/// <summary>T-SQL functions registered on every SQLite connection.</summary>
public static class Funcs
{
    public static Server Server;
    static object N(object o) => o is DBNull ? null : o;

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("tsql_add", (object a, object b) =>
        {
            a = N(a); b = N(b);
            if (a == null || b == null) return null;
            if (a is string sa && b is string sb) return sa + sb;
            // When a string meets a number, SQL Server converts the string and fails with error
            // 245 if it is not numeric. Here a failed conversion falls back to concatenation
            // instead, so 'abc' + 1 gives 'abc1' rather than an error.
            if (a is string || b is string)
            {
                try { return Add(a is string ? Num(a) : a, b is string ? Num(b) : b); }
                catch (FormatException) { return Val.ToStr(a) + Val.ToStr(b); }
            }
            if (a is byte[] || b is byte[]) return Val.ToStr(a) + Val.ToStr(b);
            return Add(a, b);
        }, true);
        c.CreateFunction("tsql_like", (object v, object p, object e) => Like(v, p, e), true);
        c.CreateFunction("tsql_int", (object a) => N(a) == null ? null : (object)Val.ToLong(N(a)), true);
        c.CreateFunction("tsql_bit", (object a) => N(a) == null ? null : (object)(Val.ToLong(N(a)) != 0 ? 1L : 0L), true);
        c.CreateFunction("tsql_float", (object a) => N(a) == null ? null : (object)Val.ToDouble(N(a)), true);
        c.CreateFunction("tsql_str", (object a, long len, long style) => Str(N(a), (int)len, (int)style), true);
        c.CreateFunction("tsql_date", (object a, long style, string type) =>
        {
            if (N(a) == null) return null;
            var d = a is string s && s.Trim().Length == 0 ? new DateTime(1900, 1, 1) : Val.ToDate(a, (int)style);
            return Val.DateStr(type == "date" ? d.Date : d);
        }, true);
        c.CreateFunction("tsql_upper", (string a) => a?.ToUpperInvariant(), true);
        c.CreateFunction("tsql_lower", (string a) => a?.ToLowerInvariant(), true);
        c.CreateFunction("tsql_right", (string a, long n) => a == null ? null : n >= a.Length ? a : a.Substring(a.Length - (int)Math.Max(n, 0)), true);
        c.CreateFunction("tsql_replicate", (string a, long n) => a == null ? null : string.Concat(Enumerable.Repeat(a, (int)Math.Max(n, 0))), true);
        c.CreateFunction("tsql_charindex", (string f, string s, long start) =>
            f == null || s == null ? (long?)null : s.IndexOf(f, (int)Math.Clamp(start - 1, 0, s.Length), StringComparison.OrdinalIgnoreCase) + 1, true);
        // The length is clamped to 0–15, so negative lengths act as 0. SQL Server rounds left of
        // the point: ROUND(123, -1) is 120 there but 123 here. The value is also always computed
        // as a double.
        c.CreateFunction("tsql_round", (object a, long n) => N(a) == null ? null : (object)Math.Round(Val.ToDouble(N(a)), (int)Math.Clamp(n, 0, 15), MidpointRounding.AwayFromZero), true);
        c.CreateFunction("tsql_floor", (object a) => N(a) == null ? null : (object)Math.Floor(Val.ToDouble(N(a))), true);
        c.CreateFunction("tsql_ceiling", (object a) => N(a) == null ? null : (object)Math.Ceiling(Val.ToDouble(N(a))), true);
        c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("tsql_objname", (string a) => a?.Split('.').Last().Trim('[', ']', '"'), true);
        c.CreateFunction("tsql_concat", (object[] a) => string.Concat(a.Select(x => Val.ToStr(N(x)) ?? "")), true);
        c.CreateFunction("tsql_db_id", (string a) => (object)Server?.Find(a)?.Id);
        c.CreateFunction("tsql_db_name", (long id) => Server?.All().FirstOrDefault(d => d.Id == id)?.Name);
        c.CreateFunction("tsql_datepart", (string part, object d) => N(d) == null ? null : (object)DatePart(part, Val.ToDate(N(d))), true);
        c.CreateFunction("tsql_dateadd", (string part, long n, object d) =>
        {
            if (N(d) == null) return null;
            var t = Val.ToDate(N(d));
            return Val.DateStr(Unit(part) switch
            {
                "year" => t.AddYears((int)n), "month" => t.AddMonths((int)n), "day" => t.AddDays(n),
                "hour" => t.AddHours(n), "minute" => t.AddMinutes(n), "second" => t.AddSeconds(n), "week" => t.AddDays(7 * n),
                _ => t.AddMilliseconds(n)
            });
        }, true);
        // Year, month and day count calendar boundaries crossed, as SQL Server does. Hour, minute
        // and second truncate the elapsed time instead. From 10:59 to 11:01, SQL Server's
        // DATEDIFF(hour) is 1, but here it is 0. A "week" part falls through to milliseconds.
        c.CreateFunction("tsql_datediff", (string part, object a, object b) =>
        {
            if (N(a) == null || N(b) == null) return null;
            DateTime x = Val.ToDate(N(a)), y = Val.ToDate(N(b));
            return (object)(Unit(part) switch
            {
                "year" => (long)(y.Year - x.Year), "month" => (y.Year - x.Year) * 12L + y.Month - x.Month,
                "day" => (long)(y.Date - x.Date).TotalDays, "hour" => (long)(y - x).TotalHours,
                "minute" => (long)(y - x).TotalMinutes, "second" => (long)(y - x).TotalSeconds, _ => (long)(y - x).TotalMilliseconds
            });
        }, true);
    }

    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Regex> likes = new();

    /// <summary>T-SQL LIKE (%, _, [set], [^set], ESCAPE), case-insensitive.</summary>
    static object Like(object v, object p, object esc)
    {
        if (N(v) == null || N(p) == null) return null;
        string pat = Val.ToStr(N(p)), e = Val.ToStr(N(esc));
        var re = likes.GetOrAdd(pat + "\0" + e, _ =>
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < pat.Length; i++)
            {
                char c = pat[i];
                if (e != null && e.Length > 0 && c == e[0] && i + 1 < pat.Length) sb.Append(Regex.Escape(pat[++i].ToString()));
                else if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[' && pat.IndexOf(']', i + 1) > i + 1)
                {
                    int end = pat.IndexOf(']', i + 1);
                    string set = pat.Substring(i + 1, end - i - 1);
                    sb.Append('[').Append(set.StartsWith("^") ? "^" + Regex.Escape(set.Substring(1)).Replace("\\-", "-") : Regex.Escape(set).Replace("\\-", "-")).Append(']');
                    i = end;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            return new Regex(sb.Append("$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });
        return re.IsMatch(Val.ToStr(N(v))) ? 1L : 0L;
    }

    static object Num(object s) { string t = ((string)s).Trim(); return long.TryParse(t, out long l) ? (object)l : Val.ToDouble(t); }
    static object Add(object a, object b) => a is long x && b is long y ? (object)(x + y) : Val.ToDouble(a) + Val.ToDouble(b);

    /// <summary>
    /// Any unlisted part, such as quarter, becomes "ms". So DATEADD(quarter, 1, d) adds one
    /// millisecond, where SQL Server adds three months. Dayofyear and its abbreviations map to
    /// "day".
    /// </summary>
    static string Unit(string p) => (p ?? "").ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "mm" or "m" or "month" => "month", "dd" or "d" or "day" or "dy" or "y" or "dayofyear" => "day",
        "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute", "ss" or "s" or "second" => "second",
        "wk" or "ww" or "week" => "week", "dw" or "weekday" => "weekday", _ => "ms"
    };

    /// <summary>
    /// Because dayofyear maps to "day", DATEPART(dayofyear, '2020-02-01') gives 1 (day of month)
    /// here, where SQL Server gives 32. Weekday numbering starts at Sunday = 1, as under SQL
    /// Server's default DATEFIRST 7.
    /// </summary>
    static long DatePart(string p, DateTime d) => Unit(p) switch
    {
        "year" => d.Year, "month" => d.Month, "day" => d.Day, "hour" => d.Hour, "minute" => d.Minute,
        "second" => d.Second, "weekday" => (int)d.DayOfWeek + 1, "week" => CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
        _ => d.Millisecond
    };

    /// <summary>CONVERT/CAST to a character type, with the date styles the program uses.</summary>
    public static string Str(object v, int len, int style)
    {
        if (v == null) return null;
        string s = Val.ToStr(v);
        if (v is string && style != 0 && s.Length >= 10 && s[4] == '-' && s[7] == '-')
        {
            try
            {
                var d = Val.ToDate(s);
                s = style switch
                {
                    103 => d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), 3 => d.ToString("dd/MM/yy", CultureInfo.InvariantCulture),
                    101 => d.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), 1 => d.ToString("MM/dd/yy", CultureInfo.InvariantCulture),
                    104 => d.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture), 105 => d.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture),
                    112 => d.ToString("yyyyMMdd", CultureInfo.InvariantCulture), 111 => d.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                    23 => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 108 => d.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                    120 => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), _ => Val.DateStr(d)
                };
            }
            catch (FormatException) { }
        }
        return len > 0 && s.Length > len ? s.Substring(0, len) : s;
    }
}

/// <summary>Prints SQLite SQL for a T-SQL syntax tree. Variables become SQLite parameters.</summary>
public class SqlGen
{
    readonly Func<string, Var> lookup;
    readonly Func<string, Dictionary<string, string>> columnTypes;
    readonly Db db;
    public readonly Dictionary<string, object> Params = new();
    readonly Dictionary<string, string> names = new(StringComparer.OrdinalIgnoreCase);
    public bool UsesSys;
    public List<string> Hints;
    public long RowCount;

    public SqlGen(Db db, Func<string, Var> lookup, Func<string, Dictionary<string, string>> columnTypes)
    {
        this.db = db; this.lookup = lookup; this.columnTypes = columnTypes;
    }

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";
    static TsqlError Unsupported(TSqlFragment f) => new(50000, $"The SQL Server stand-in does not support {f.GetType().Name}.");

    public static string TypeName(DataTypeReference t, out int len)
    {
        len = 0;
        string name = t.Name.BaseIdentifier.Value.ToLowerInvariant();
        if (t is SqlDataTypeReference s && s.Parameters.Count > 0)
        {
            len = s.Parameters[0] is MaxLiteral ? -1 : int.TryParse(s.Parameters[0].Value, out int n) ? n : 0;
            return name + "(" + string.Join(",", s.Parameters.Select(p => p.Value.ToLowerInvariant())) + ")";
        }
        return name;
    }

    public static string BaseType(string typeName) => typeName.Split('(')[0];

    public static string TableName(SchemaObjectName n) => n.BaseIdentifier.Value;

    string Table(SchemaObjectName n)
    {
        string schema = n.SchemaIdentifier?.Value;
        if (string.Equals(schema, "sys", StringComparison.OrdinalIgnoreCase))
        {
            UsesSys = true;
            return "temp." + Q("__sys_" + n.BaseIdentifier.Value.ToLowerInvariant());
        }
        return Q(n.BaseIdentifier.Value);
    }

    string Param(object value)
    {
        string p = "@p" + Params.Count;
        Params[p] = value;
        return p;
    }

    // ---- statements ----

    public string Select(SelectStatement s)
    {
        if (s.Into != null) throw Unsupported(s.Into);
        var first = s.QueryExpression;
        while (first is BinaryQueryExpression b) first = b.FirstQueryExpression;
        while (first is QueryParenthesisExpression p) first = p.QueryExpression;
        if (first is QuerySpecification qs)
            Hints = qs.SelectElements.Select(e => e is SelectScalarExpression se ? Hint(se.Expression) : null).ToList();
        return Query(s.QueryExpression);
    }

    string Hint(ScalarExpression e) => e switch
    {
        CastCall c => TypeName(c.DataType, out _), ConvertCall c => TypeName(c.DataType, out _),
        VariableReference v => lookup(v.Name)?.Type, ParenthesisExpression p => Hint(p.Expression), _ => null
    };

    public string Insert(InsertStatement s)
    {
        var spec = s.InsertSpecification;
        if (spec.Target is not NamedTableReference t) throw Unsupported(spec.Target);
        var types = columnTypes(TableName(t.SchemaObject));
        var cols = spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList();
        var typeList = (cols.Count > 0 ? cols : types.Keys.ToList()).Select(c => types.GetValueOrDefault(c)).ToList();
        var sb = new StringBuilder("INSERT INTO " + Table(t.SchemaObject));
        if (cols.Count > 0) sb.Append(" (" + string.Join(", ", cols.Select(Q)) + ")");
        switch (spec.InsertSource)
        {
            case ValuesInsertSource v when v.IsDefaultValues: sb.Append(" DEFAULT VALUES"); break;
            case ValuesInsertSource v:
                sb.Append(" VALUES ");
                sb.Append(string.Join(", ", v.RowValues.Select(r =>
                    "(" + string.Join(", ", r.ColumnValues.Select((e, i) => Typed(E(e), i < typeList.Count ? typeList[i] : null))) + ")")));
                break;
            case SelectInsertSource sel: sb.Append(" " + Query(sel.Select)); break;
            default: throw Unsupported(spec.InsertSource);
        }
        return sb.ToString();
    }

    /// <summary>Normalises values written to date and bit columns.</summary>
    static string Typed(string sql, string type)
    {
        if (type == null || sql == "NULL") return sql;
        string b = BaseType(type);
        if (b.Contains("date")) return $"tsql_date({sql}, 0, '{(b == "date" ? "date" : "datetime")}')";
        if (b == "bit") return $"tsql_bit({sql})";
        return sql;
    }

    public string Update(UpdateStatement s)
    {
        var spec = s.UpdateSpecification;
        if (spec.Target is not NamedTableReference t) throw Unsupported(spec.Target);
        var types = columnTypes(TableName(t.SchemaObject));
        var sets = new List<string>();
        foreach (var c in spec.SetClauses)
        {
            if (c is not AssignmentSetClause a || a.Column == null) throw Unsupported(c);
            string col = a.Column.MultiPartIdentifier.Identifiers.Last().Value, v = E(a.NewValue);
            v = a.AssignmentKind switch
            {
                AssignmentKind.Equals => v, AssignmentKind.AddEquals => $"tsql_add({Q(col)}, {v})",
                AssignmentKind.SubtractEquals => $"({Q(col)} - {v})", AssignmentKind.MultiplyEquals => $"({Q(col)} * {v})",
                _ => throw Unsupported(a)
            };
            sets.Add(Q(col) + " = " + Typed(v, types.GetValueOrDefault(col)));
        }
        string sql = "UPDATE " + Table(t.SchemaObject) + " SET " + string.Join(", ", sets);
        if (spec.FromClause != null) sql += " FROM " + string.Join(", ", spec.FromClause.TableReferences.Select(From));
        if (spec.WhereClause != null) sql += " WHERE " + B(spec.WhereClause.SearchCondition);
        return sql;
    }

    public string Delete(DeleteStatement s)
    {
        var spec = s.DeleteSpecification;
        if (spec.Target is not NamedTableReference t || spec.FromClause != null) throw Unsupported(spec);
        string sql = "DELETE FROM " + Table(t.SchemaObject);
        if (spec.WhereClause != null) sql += " WHERE " + B(spec.WhereClause.SearchCondition);
        return sql;
    }

    public string CreateTable(CreateTableStatement s)
    {
        var def = s.Definition;
        var pk = new List<string>();
        foreach (var c in def.ColumnDefinitions)
            if (c.Constraints.Any(k => k is UniqueConstraintDefinition u && u.IsPrimaryKey)) pk.Add(c.ColumnIdentifier.Value);
        foreach (var k in def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => u.IsPrimaryKey))
            pk.AddRange(k.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers.Last().Value));
        var parts = new List<string>();
        foreach (var c in def.ColumnDefinitions)
        {
            if (c.ComputedColumnExpression != null) throw Unsupported(c);
            string type = TypeName(c.DataType, out _).Replace("(max)", ""), b = BaseType(type);
            var sb = new StringBuilder(Q(c.ColumnIdentifier.Value) + " " + type);
            if (c.Constraints.Any(k => k is NullableConstraintDefinition n && !n.Nullable) || pk.Contains(c.ColumnIdentifier.Value)) sb.Append(" NOT NULL");
            if (c.Constraints.Any(k => k is UniqueConstraintDefinition u && !u.IsPrimaryKey)) sb.Append(" UNIQUE");
            if (c.DefaultConstraint != null) sb.Append(" DEFAULT (" + E(c.DefaultConstraint.Expression) + ")");
            if (b.Contains("char") || b.Contains("text") || b == "sysname") sb.Append(" COLLATE NOCASE");
            parts.Add(sb.ToString());
        }
        if (pk.Count > 0) parts.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Q)) + ")");
        foreach (var k in def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => !u.IsPrimaryKey))
            parts.Add("UNIQUE (" + string.Join(", ", k.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
        string name = TableName(s.SchemaObjectName);
        return (name.StartsWith("#") ? "CREATE TEMP TABLE " : "CREATE TABLE ") + Q(name) + " (" + string.Join(", ", parts) + ")";
    }

    public string CreateView(ViewStatementBody s)
    {
        string cols = s.Columns.Count > 0 ? " (" + string.Join(", ", s.Columns.Select(c => Q(c.Value))) + ")" : "";
        return "CREATE VIEW " + Q(TableName(s.SchemaObjectName)) + cols + " AS " + Select(s.SelectStatement);
    }

    public string CreateIndex(CreateIndexStatement s) =>
        "CREATE " + (s.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Q(s.Name.Value) + " ON " + Q(TableName(s.OnName)) +
        " (" + string.Join(", ", s.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")";

    // ---- queries ----

    public string Query(QueryExpression q)
    {
        switch (q)
        {
            case QueryParenthesisExpression p:
                return p.OrderByClause == null ? Query(p.QueryExpression) : "SELECT * FROM (" + Query(p.QueryExpression) + ")" + OrderBy(p.OrderByClause);
            case BinaryQueryExpression b:
                string op = b.BinaryQueryExpressionType switch
                {
                    BinaryQueryExpressionType.Union => b.All ? " UNION ALL " : " UNION ",
                    BinaryQueryExpressionType.Except => " EXCEPT ", _ => " INTERSECT "
                };
                return Part(b.FirstQueryExpression) + op + Part(b.SecondQueryExpression) + OrderBy(b.OrderByClause);
            case QuerySpecification s:
                var sb = new StringBuilder("SELECT ");
                if (s.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
                sb.Append(string.Join(", ", s.SelectElements.Select(Element)));
                if (s.FromClause != null) sb.Append(" FROM " + string.Join(", ", s.FromClause.TableReferences.Select(From)));
                if (s.WhereClause != null) sb.Append(" WHERE " + B(s.WhereClause.SearchCondition));
                if (s.GroupByClause != null)
                    sb.Append(" GROUP BY " + string.Join(", ", s.GroupByClause.GroupingSpecifications.Select(g =>
                        g is ExpressionGroupingSpecification e ? E(e.Expression) : throw Unsupported(g))));
                if (s.HavingClause != null) sb.Append(" HAVING " + B(s.HavingClause.SearchCondition));
                sb.Append(OrderBy(s.OrderByClause));
                // A TOP ... PERCENT filter is dropped without error, so every row is returned. SQL
                // Server would return that share of the rows.
                if (s.TopRowFilter != null && !s.TopRowFilter.Percent) sb.Append(" LIMIT " + E(s.TopRowFilter.Expression));
                return sb.ToString();
        }
        throw Unsupported(q);
    }

    string Part(QueryExpression q) =>
        q is QuerySpecification s && s.OrderByClause == null && s.TopRowFilter == null || q is BinaryQueryExpression { OrderByClause: null }
            ? Query(q) : "SELECT * FROM (" + Query(q) + ")";

    string OrderBy(OrderByClause o) => o == null ? "" :
        " ORDER BY " + string.Join(", ", o.OrderByElements.Select(e => E(e.Expression) + (e.SortOrder == SortOrder.Descending ? " DESC" : "")));

    string Element(SelectElement e)
    {
        switch (e)
        {
            case SelectStarExpression star:
                return star.Qualifier == null ? "*" : Q(star.Qualifier.Identifiers.Last().Value) + ".*";
            case SelectScalarExpression se:
                string sql = E(se.Expression);
                if (se.ColumnName != null) return sql + " AS " + Q(se.ColumnName.Value);
                return se.Expression is ColumnReferenceExpression ? sql : sql + " AS \"\"";
            case SelectSetVariable sv:
                return E(sv.Expression);
        }
        throw Unsupported(e);
    }

    string From(TableReference t)
    {
        switch (t)
        {
            case NamedTableReference n:
                return Table(n.SchemaObject) + (n.Alias != null ? " AS " + Q(n.Alias.Value) : "");
            case QualifiedJoin j:
                string kind = j.QualifiedJoinType switch
                {
                    QualifiedJoinType.Inner => " JOIN ", QualifiedJoinType.LeftOuter => " LEFT JOIN ",
                    QualifiedJoinType.RightOuter => " RIGHT JOIN ", _ => " FULL JOIN "
                };
                return From(j.FirstTableReference) + kind + From(j.SecondTableReference) + " ON " + B(j.SearchCondition);
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return From(u.FirstTableReference) + " CROSS JOIN " + From(u.SecondTableReference);
            case QueryDerivedTable d:
                return "(" + Query(d.QueryExpression) + ")" + (d.Alias != null ? " AS " + Q(d.Alias.Value) : "");
            case JoinParenthesisTableReference p:
                return "(" + From(p.Join) + ")";
        }
        throw Unsupported(t);
    }

    // ---- expressions ----

    public string B(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                string op = c.ComparisonType switch
                {
                    BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                    BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                    BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                    BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                    _ => throw Unsupported(c)
                };
                return $"({E(c.FirstExpression)} {op} {E(c.SecondExpression)} COLLATE NOCASE)";
            case BooleanBinaryExpression bb:
                return $"({B(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression)})";
            case BooleanNotExpression n: return "(NOT " + B(n.Expression) + ")";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression) + ")";
            case BooleanIsNullExpression i: return $"({E(i.Expression)} IS {(i.IsNot ? "NOT " : "")}NULL)";
            case LikePredicate l:
                return $"({(l.NotDefined ? "NOT " : "")}tsql_like({E(l.FirstExpression)}, {E(l.SecondExpression)}, {(l.EscapeExpression != null ? E(l.EscapeExpression) : "NULL")}))";
            case InPredicate i:
                string list = i.Subquery != null ? Query(i.Subquery.QueryExpression) : string.Join(", ", i.Values.Select(E));
                return $"({E(i.Expression)} COLLATE NOCASE {(i.NotDefined ? "NOT " : "")}IN ({list}))";
            case ExistsPredicate e: return "(EXISTS (" + Query(e.Subquery.QueryExpression) + "))";
            case BooleanTernaryExpression t:
                return $"({E(t.FirstExpression)} {(t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {E(t.SecondExpression)} AND {E(t.ThirdExpression)})";
        }
        throw Unsupported(b);
    }

    public string E(ScalarExpression e)
    {
        switch (e)
        {
            case null: return "NULL";
            case ColumnReferenceExpression c:
                if (c.ColumnType == ColumnType.Wildcard) return "*";
                if (c.MultiPartIdentifier == null) throw Unsupported(c);
                return string.Join(".", c.MultiPartIdentifier.Identifiers.TakeLast(2).Select(i => Q(i.Value)));
            case StringLiteral s: return Lit(s.Value);
            case NullLiteral: return "NULL";
            case IntegerLiteral i: return i.Value;
            case NumericLiteral n: return n.Value.StartsWith(".") ? "0" + n.Value : n.Value;
            case RealLiteral r: return r.Value;
            case MoneyLiteral m: return m.Value.TrimStart('$');
            case BinaryLiteral bl: return "X'" + bl.Value.Substring(2) + "'";
            case VariableReference v:
                var var = lookup(v.Name) ?? throw new TsqlError(137, $"Must declare the scalar variable \"{v.Name}\".", 15);
                if (!names.TryGetValue(v.Name, out string p)) names[v.Name] = p = Param(var.Value);
                return p;
            // @@ROWCOUNT is inlined as a literal from RowCount when the SQL is generated, not read
            // when it runs. @@SPID is always 51. Any global not listed gives 0, where SQL Server
            // would give that variable's real value.
            case GlobalVariableExpression g:
                return g.Name.ToUpperInvariant() switch
                {
                    "@@ROWCOUNT" => RowCount.ToString(), "@@IDENTITY" => "last_insert_rowid()", "@@SPID" => "51",
                    "@@VERSION" => Lit("Microsoft SQL Server stand-in (TDS 7.4 over SQLite)"), "@@SERVERNAME" => "'SQLSTANDIN'",
                    _ => "0"
                };
            case ParenthesisExpression p2: return "(" + E(p2.Expression) + ")";
            case UnaryExpression u:
                return u.UnaryExpressionType switch
                {
                    UnaryExpressionType.Negative => "(-" + E(u.Expression) + ")", UnaryExpressionType.Positive => E(u.Expression),
                    _ => "(~" + E(u.Expression) + ")"
                };
            case BinaryExpression b:
                if (b.BinaryExpressionType == BinaryExpressionType.Add) return $"tsql_add({E(b.FirstExpression)}, {E(b.SecondExpression)})";
                string op = b.BinaryExpressionType switch
                {
                    BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*", BinaryExpressionType.Divide => "/",
                    BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&", BinaryExpressionType.BitwiseOr => "|",
                    _ => throw Unsupported(b)
                };
                return $"({E(b.FirstExpression)} {op} {E(b.SecondExpression)})";
            case CastCall cc: return Convert(cc.DataType, E(cc.Parameter), "0");
            case ConvertCall cv: return Convert(cv.DataType, E(cv.Parameter), cv.Style == null ? "0" : E(cv.Style));
            case FunctionCall f: return Function(f);
            case LeftFunctionCall lf: return $"substr({E(lf.Parameters[0])}, 1, {E(lf.Parameters[1])})";
            case RightFunctionCall rf: return $"tsql_right({E(rf.Parameters[0])}, {E(rf.Parameters[1])})";
            case CoalesceExpression co: return "coalesce(" + string.Join(", ", co.Expressions.Select(E)) + ")";
            case NullIfExpression ni: return $"nullif({E(ni.FirstExpression)}, {E(ni.SecondExpression)})";
            case IIfCall ii: return $"(CASE WHEN {B(ii.Predicate)} THEN {E(ii.ThenExpression)} ELSE {E(ii.ElseExpression)} END)";
            case SearchedCaseExpression sc:
                return "(CASE" + string.Concat(sc.WhenClauses.Select(w => $" WHEN {B(w.WhenExpression)} THEN {E(w.ThenExpression)}")) +
                       (sc.ElseExpression != null ? " ELSE " + E(sc.ElseExpression) : "") + " END)";
            case SimpleCaseExpression sic:
                return "(CASE " + E(sic.InputExpression) + " COLLATE NOCASE" + string.Concat(sic.WhenClauses.Select(w => $" WHEN {E(w.WhenExpression)} THEN {E(w.ThenExpression)}")) +
                       (sic.ElseExpression != null ? " ELSE " + E(sic.ElseExpression) : "") + " END)";
            case ScalarSubquery sq: return "(" + Query(sq.QueryExpression) + ")";
            case ParameterlessCall pc:
                return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "datetime('now','localtime')" : "'dbo'";
        }
        throw Unsupported(e);
    }

    string Convert(DataTypeReference t, string x, string style)
    {
        string type = TypeName(t, out int len), b = BaseType(type);
        if (b.Contains("int")) return $"tsql_int({x})";
        if (b == "bit") return $"tsql_bit({x})";
        if (b is "float" or "real") return $"tsql_float({x})";
        if (b is "decimal" or "numeric" or "money" or "smallmoney")
        {
            int scale = b.Contains("money") ? 4 : t is SqlDataTypeReference s && s.Parameters.Count > 1 ? int.Parse(s.Parameters[1].Value) : 0;
            return $"tsql_round(tsql_float({x}), {scale})";
        }
        if (b.Contains("date") || b == "time") return $"tsql_date({x}, {style}, '{(b == "date" ? "date" : "datetime")}')";
        if (b.Contains("char") || b.Contains("text") || b is "sysname" or "uniqueidentifier")
            return $"tsql_str({x}, {(len == 0 ? 30 : len)}, {style})";
        return x;
    }

    string Function(FunctionCall f)
    {
        if (f.CallTarget != null) throw Unsupported(f);
        string name = f.FunctionName.Value.ToUpperInvariant();
        var a = f.Parameters;
        string Arg(int i) => E(a[i]);
        string Part() => Lit(a[0] is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers.Last().Value : (a[0] as Literal)?.Value);
        switch (name)
        {
            case "ISNULL": return $"ifnull({Arg(0)}, {Arg(1)})";
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return "datetime('now','localtime')";
            case "GETUTCDATE": case "SYSUTCDATETIME": return "datetime('now')";
            case "LEN": return $"length(rtrim({Arg(0)}, ' '))";
            // Always twice the character length, as for nvarchar. In SQL Server, varchar gives one
            // byte per character and numeric types give their fixed storage size; for example,
            // DATALENGTH(5) is 4 there.
            case "DATALENGTH": return $"(2 * length({Arg(0)}))";
            case "LTRIM": return $"ltrim({Arg(0)}, ' ')";
            case "RTRIM": return $"rtrim({Arg(0)}, ' ')";
            case "TRIM": return $"trim({Arg(0)}, ' ')";
            case "UPPER": return $"tsql_upper({Arg(0)})";
            case "LOWER": return $"tsql_lower({Arg(0)})";
            case "SUBSTRING": return $"substr({Arg(0)}, {Arg(1)}, {Arg(2)})";
            case "CHARINDEX": return $"tsql_charindex({Arg(0)}, {Arg(1)}, {(a.Count > 2 ? Arg(2) : "1")})";
            case "REPLICATE": return $"tsql_replicate({Arg(0)}, {Arg(1)})";
            case "SPACE": return $"tsql_replicate(' ', {Arg(0)})";
            case "ROUND": return $"tsql_round({Arg(0)}, {Arg(1)})";
            case "FLOOR": return $"tsql_floor({Arg(0)})";
            case "CEILING": return $"tsql_ceiling({Arg(0)})";
            case "NEWID": return "tsql_newid()";
            case "CONCAT": return "tsql_concat(" + string.Join(", ", a.Select(E)) + ")";
            case "YEAR": case "MONTH": case "DAY": return $"tsql_datepart('{name.ToLowerInvariant()}', {Arg(0)})";
            // DATENAME is treated as DATEPART, so it returns a number. For month or weekday, SQL
            // Server returns the name, such as 'January'.
            case "DATEPART": case "DATENAME": return $"tsql_datepart({Part()}, {Arg(1)})";
            case "DATEADD": return $"tsql_dateadd({Part()}, {Arg(1)}, {Arg(2)})";
            case "DATEDIFF": return $"tsql_datediff({Part()}, {Arg(1)}, {Arg(2)})";
            case "DB_ID": return a.Count == 0 ? db.Id.ToString() : $"tsql_db_id({Arg(0)})";
            case "DB_NAME": return a.Count == 0 ? Lit(db.Name) : $"tsql_db_name({Arg(0)})";
            case "OBJECT_ID":
                UsesSys = true;
                return $"(SELECT object_id FROM temp.\"__sys_objects\" WHERE name = tsql_objname({Arg(0)}) COLLATE NOCASE)";
            // These always return 'dbo', whatever login is connected; SQL Server returns the
            // actual login or user name.
            case "SUSER_SNAME": case "USER_NAME": case "SUSER_NAME": return "'dbo'";
            case "COUNT_BIG": name = "COUNT"; break;
        }
        string distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        string over = f.OverClause == null ? "" : " OVER (" +
            (f.OverClause.Partitions.Count > 0 ? "PARTITION BY " + string.Join(", ", f.OverClause.Partitions.Select(E)) : "") +
            OrderBy(f.OverClause.OrderByClause) + ")";
        return name.ToLowerInvariant() + "(" + distinct + string.Join(", ", a.Select(E)) + ")" + over;
    }
}
