// SQL Server stand-in (not Microsoft's code): the T-SQL engine. Each database is <dataFolder>/<name>.db,
// a SQLite file; T-SQL is parsed by ScriptDom, turned into SQLite's SQL (EngineSql.cs) and run, with the
// procedural statements interpreted here (EngineRun.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public sealed class Engine : IEngine
{
    readonly string folder, user, password;
    internal readonly object FileLock = new();
    int ddlVersion;
    internal int DdlVersion => Volatile.Read(ref ddlVersion);
    internal void SchemaChanged() => Interlocked.Increment(ref ddlVersion);
    readonly Dictionary<string, int> openCounts = new(StringComparer.OrdinalIgnoreCase);

    public Engine(string dataFolder, string user, string password)
    {
        folder = Path.GetFullPath(dataFolder);
        this.user = user;
        this.password = password;
        Directory.CreateDirectory(folder);
        if (!File.Exists(DbPath("master"))) CreateDatabaseFile("master");
    }

    public bool CheckLogin(string user, string password) => user == this.user && password == this.password;

    public ISession OpenSession(string database)
    {
        // An empty name opens master here, whereas SQL Server opens the login's default database.
        if (string.IsNullOrEmpty(database)) database = "master";
        if (!DatabaseExists(database))
            throw new SqlErrorException($"Cannot open database \"{database}\" requested by the login. The login failed.", 4060, 11);
        return new EngineSession(this, database);
    }

    internal string DbPath(string name) => Path.Combine(folder, name + ".db");
    internal bool DatabaseExists(string name) => name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && File.Exists(DbPath(name));

    /// <summary>The canonical spelling of a database name (file names may differ in case from the request).</summary>
    internal string DbName(string name)
    {
        var f = Directory.GetFiles(folder, "*.db").Select(Path.GetFileNameWithoutExtension).FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        return f ?? name;
    }

    internal IEnumerable<string> DatabaseNames() => Directory.GetFiles(folder, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)!).OrderBy(n => n);

    internal void CreateDatabaseFile(string name)
    {
        lock (FileLock)
        {
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new SqlErrorException($"Incorrect database name '{name}'.", 1807);
            if (DatabaseExists(name))
                throw new SqlErrorException($"Database '{name}' already exists. Choose a different database name.", 1801);
            using var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DbPath(name), Pooling = false, Mode = SqliteOpenMode.ReadWriteCreate }.ToString());
            c.Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __tsql_procs(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT);" +
                              "CREATE TABLE IF NOT EXISTS __tsql_ident(tbl TEXT PRIMARY KEY COLLATE NOCASE, col TEXT, cur INTEGER, incr INTEGER);";
            cmd.ExecuteNonQuery();
        }
    }

    internal void DropDatabaseFile(string name)
    {
        lock (FileLock)
        {
            if (!DatabaseExists(name)) throw new SqlErrorException($"Cannot drop the database '{name}', because it does not exist or you do not have permission.", 3701);
            if (name.Equals("master", StringComparison.OrdinalIgnoreCase)) throw new SqlErrorException("Cannot drop the database 'master', because it is a system database.", 3708);
            if (openCounts.TryGetValue(name, out int n) && n > 0) throw new SqlErrorException($"Cannot drop database \"{name}\" because it is currently in use.", 3702);
            foreach (var suffix in new[] { "", "-wal", "-shm" }) File.Delete(DbPath(name) + suffix);
        }
    }

    internal void Track(string db, int delta)
    {
        lock (FileLock) { openCounts.TryGetValue(db, out int n); openCounts[db] = n + delta; }
    }

    internal SqliteConnection Connect(string db, EngineSession s)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DbPath(db), Pooling = false, Mode = SqliteOpenMode.ReadWrite, DefaultTimeout = 30 }.ToString());
        c.Open();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "PRAGMA busy_timeout=30000; PRAGMA synchronous=NORMAL; SELECT count(*) FROM sqlite_master WHERE name IN ('__tsql_procs', '__tsql_ident')";
            if (Convert.ToInt64(cmd.ExecuteScalar()) < 2)
            {   // a file made elsewhere: add the stand-in's own tables (file creation adds them, so this rarely writes)
                cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __tsql_procs(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT);" +
                    "CREATE TABLE IF NOT EXISTS __tsql_ident(tbl TEXT PRIMARY KEY COLLATE NOCASE, col TEXT, cur INTEGER, incr INTEGER);";
                cmd.ExecuteNonQuery();
            }
        }
        SqlFunctions.Register(c, s);
        return c;
    }
}

/// <summary>A column of a table in the catalog (the T-SQL type is the SQLite declared type).</summary>
sealed record Col(string Name, TT Type, bool NotNull, bool Pk, bool HasDefault);
sealed record TableInfo(string Name, string Schema, List<Col> Cols)
{
    public Col? Find(string name) => Cols.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
}

sealed partial class EngineSession : ISession
{
    readonly Engine engine;
    internal Engine Eng => engine;
    string db;
    readonly Dictionary<string, SqliteConnection> conns = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, TableInfo?> catalog = new(StringComparer.OrdinalIgnoreCase);
    int catalogVersion;
    internal int TranCount;
    SqliteConnection? tranConn;
    internal bool Dmy;             // SET DATEFORMAT dmy
    internal bool NoCount;
    internal object? LastIdentity;
    internal long RowCount;
    internal (int Number, string Message)? LastError;   // the error a CATCH block sees
    internal int ErrorNow;                               // @@ERROR: the last statement's error number
    bool disposed;

    public EngineSession(Engine engine, string database)
    {
        this.engine = engine;
        db = engine.DbName(database);
        engine.Track(db, 1);
        Conn();
    }

    public string Database => db;
    public bool InTransaction => TranCount > 0;

    internal SqliteConnection Conn() => Conn(db);
    internal SqliteConnection Conn(string name)
    {
        if (!conns.TryGetValue(name, out var c)) conns[name] = c = engine.Connect(name, this);
        return c;
    }

    internal void Use(string name)
    {
        if (!engine.DatabaseExists(name))
            throw new SqlErrorException($"Database '{name}' does not exist. Make sure that the name is entered correctly.", 911);
        name = engine.DbName(name);
        if (name.Equals(db, StringComparison.OrdinalIgnoreCase)) return;
        engine.Track(db, -1);
        engine.Track(name, 1);
        db = name;
        catalog.Clear();
        Conn();
    }

    // ---- transactions: a SQLite transaction on this session's connection ----
    public void BeginTransaction()
    {
        if (TranCount == 0)
        {
            tranConn = Conn();
            // BEGIN IMMEDIATE takes SQLite's write lock on the whole database file at once, so
            // other sessions' writes to that file wait, up to the 30-second busy timeout and then
            // error 1222; SQL Server locks only the rows and pages a statement touches, as it
            // runs.
            Raw(tranConn, "BEGIN IMMEDIATE");
        }
        TranCount++;
    }

    public void Commit()
    {
        if (TranCount == 0) throw new SqlErrorException("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
        if (--TranCount == 0)
        {
            var c = tranConn!;
            tranConn = null;
            if (!SQLitePCL.raw.sqlite3_get_autocommit(c.Handle).Equals(0)) return;
            Raw(c, "COMMIT");
        }
    }

    public void Rollback()
    {
        if (TranCount == 0) throw new SqlErrorException("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
        TranCount = 0;
        var c = tranConn!;
        tranConn = null;
        if (SQLitePCL.raw.sqlite3_get_autocommit(c.Handle) == 0) Raw(c, "ROLLBACK");
        catalog.Clear();
    }

    void Raw(SqliteConnection c, string sql)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        try { cmd.ExecuteNonQuery(); }
        catch (SqliteException e) { throw Map(e); }
    }

    // ---- catalog: table columns from PRAGMA table_info (declared types are the T-SQL types) ----
    internal TableInfo? Table(string? schema, string name)
    {
        if (catalogVersion != engine.DdlVersion) { catalog.Clear(); catalogVersion = engine.DdlVersion; }
        string key = (schema ?? "") + "." + name;
        if (name.StartsWith('#') || name.StartsWith('@')) catalog.Remove(key);
        if (catalog.TryGetValue(key, out var t)) return t;
        var cols = new List<Col>();
        using (var cmd = Conn().CreateCommand())
        {
            cmd.CommandText = $"PRAGMA {(schema != null ? SqlGen.Q(schema) + "." : "")}table_info({SqlGen.Q(name)})";
            try
            {
                using var r = cmd.ExecuteReader();
                while (r.Read())
                    cols.Add(new Col(r.GetString(1), TT.Parse(r.IsDBNull(2) ? "" : r.GetString(2)) ?? TT.NVar, r.GetInt64(3) != 0, r.GetInt64(5) != 0, !r.IsDBNull(4)));
            }
            catch (SqliteException e) { throw Map(e); }
        }
        string? realName = null;
        if (cols.Count > 0)
        {
            using var cmd = Conn().CreateCommand();
            cmd.CommandText = $"SELECT name FROM {(name.StartsWith('#') || name.StartsWith('@') ? "temp" : schema != null ? SqlGen.Q(schema) : "main")}.sqlite_master WHERE type IN ('table','view') AND name = $n COLLATE NOCASE";
            cmd.Parameters.AddWithValue("$n", name);
            realName = cmd.ExecuteScalar() as string;
        }
        t = cols.Count == 0 ? null : new TableInfo(realName ?? name, schema ?? "", cols);
        catalog[key] = t;
        return t;
    }

    /// <summary>Makes "db.dbo.t" usable: ATTACHes the other database under its own name.</summary>
    internal void Attach(string other)
    {
        if (other.Equals(db, StringComparison.OrdinalIgnoreCase)) return;
        if (!engine.DatabaseExists(other)) throw new SqlErrorException($"Database '{other}' does not exist. Make sure that the name is entered correctly.", 911);
        using var cmd = Conn().CreateCommand();
        cmd.CommandText = "SELECT 1 FROM pragma_database_list WHERE name = $n COLLATE NOCASE";
        cmd.Parameters.AddWithValue("$n", other);
        if (cmd.ExecuteScalar() != null) return;
        cmd.CommandText = $"ATTACH DATABASE $p AS {SqlGen.Q(other)}";
        cmd.Parameters.Clear();
        cmd.Parameters.AddWithValue("$p", engine.DbPath(engine.DbName(other)));
        try { cmd.ExecuteNonQuery(); } catch (SqliteException e) { throw Map(e); }
    }

    [ThreadStatic] internal static SqlErrorException? PendingError;

    /// <summary>A SQLite failure as the SQL Server error the client expects.</summary>
    internal SqlErrorException Map(Exception ex)
    {
        if (ex is SqlErrorException se) return se;
        var pend = PendingError;
        PendingError = null;
        if (pend != null) return pend;
        string m = ex is SqliteException sq ? sq.Message : ex.Message;
        int i = m.IndexOf("'", StringComparison.Ordinal);
        if (ex is SqliteException && m.StartsWith("SQLite Error") && i > 0) m = m.Substring(i + 1).TrimEnd('.', '\'');
        System.Text.RegularExpressions.Match g;
        if ((g = System.Text.RegularExpressions.Regex.Match(m, @"no such table: (?:\w+\.)?(.+)$")).Success)
            return new SqlErrorException($"Invalid object name '{g.Groups[1].Value}'.", 208);
        if ((g = System.Text.RegularExpressions.Regex.Match(m, @"no such column: (.+)$")).Success)
            return new SqlErrorException($"Invalid column name '{g.Groups[1].Value.Split('.').Last()}'.", 207);
        if ((g = System.Text.RegularExpressions.Regex.Match(m, @"ambiguous column name: (.+)$")).Success)
            return new SqlErrorException($"Ambiguous column name '{g.Groups[1].Value.Split('.').Last()}'.", 209);
        if ((g = System.Text.RegularExpressions.Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.(.+)$")).Success)
        {
            var t = Table(null, g.Groups[1].Value);
            var cols = g.Groups[2].Value.Split(", ").Select(x => x.Split('.').Last()).ToList();
            bool pk = t != null && t.Cols.Where(c => c.Pk).Select(c => c.Name).OrderBy(x => x, StringComparer.OrdinalIgnoreCase)
                .SequenceEqual(cols.OrderBy(x => x, StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase);
            string tn = g.Groups[1].Value;
            // The constraint and index names are built from the table name, and the schema is
            // always dbo; SQL Server reports the actual constraint or index name and schema.
            return pk ? new SqlErrorException($"Violation of PRIMARY KEY constraint 'PK_{tn}'. Cannot insert duplicate key in object 'dbo.{tn}'.", 2627, 14)
                      : new SqlErrorException($"Cannot insert duplicate key row in object 'dbo.{tn}' with unique index 'IX_{tn}'.", 2601, 14);
        }
        if ((g = System.Text.RegularExpressions.Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
            return new SqlErrorException($"Cannot insert the value NULL into column '{g.Groups[2].Value}', table '{db}.dbo.{g.Groups[1].Value}'; column does not allow nulls. INSERT fails.", 515);
        if ((g = System.Text.RegularExpressions.Regex.Match(m, @"(?:table|index|view) ""?([^ ""]+)""? already exists")).Success)
            return new SqlErrorException($"There is already an object named '{g.Groups[1].Value}' in the database.", 2714);
        // A lock wait fails as 1222 once SQLite's 30-second busy timeout runs out, while SQL
        // Server by default waits without limit unless SET LOCK_TIMEOUT is given.
        if (m.Contains("database is locked") || m.Contains("database table is locked"))
            return new SqlErrorException("Lock request time out period exceeded.", 1222);
        // SQLite cannot ATTACH inside a transaction, so the first cross-database reference made
        // within one fails here; SQL Server allows it.
        if (m.Contains("cannot ATTACH database within transaction"))
            return new SqlErrorException("A cross-database reference cannot be opened inside a transaction here.", 3930);
        // Any other SQLite message passes through as error 50000 rather than the number SQL Server
        // would give.
        return new SqlErrorException(m, 50000);
    }

    public void Dispose()
    {
        if (disposed) return;
        disposed = true;
        try { if (TranCount > 0) Rollback(); } catch (SqlErrorException) { }
        foreach (var c in conns.Values) c.Dispose();
        conns.Clear();
        engine.Track(db, -1);
    }
}

/// <summary>The T-SQL functions SQLite lacks, registered on every connection.</summary>
static class SqlFunctions
{
    static object R(object? v) => Conv.ToDb(v);
    static bool N(object? v) => v == null || v is DBNull;
    static string S(object? v) => v is string s ? s : Conv.ToStr(v!, null, -1);

    static object Guard(Func<object?> f)
    {
        try { return R(f()); }
        catch (SqlErrorException e) { EngineSession.PendingError = e; throw; }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException or ArgumentException)
        {
            var se = new SqlErrorException(e.Message, 50000);
            EngineSession.PendingError = se;
            throw se;
        }
    }

    public static void Register(SqliteConnection c, EngineSession s)
    {
        // LIKE with T-SQL patterns ([a-z] classes), case-insensitive; SQLite calls like(pattern, value[, escape])
        c.CreateFunction("like", (object? p, object? v) => N(p) || N(v) ? DBNull.Value : (object)(Conv.Like(S(v), S(p)) ? 1L : 0L), true);
        // LIKE here, like CHARINDEX and REPLACE below, always ignores case; in SQL Server case
        // sensitivity follows the column or database collation.
        c.CreateFunction("like", (object? p, object? v, object? e) => N(p) || N(v) ? DBNull.Value : (object)(Conv.Like(S(v), S(p), N(e) ? '\0' : S(e)[0]) ? 1L : 0L), true);
        c.CreateFunction("tsql_patindex", (object? p, object? v) => N(p) || N(v) ? DBNull.Value : (object)(long)Conv.PatIndex(S(p), S(v)), true);
        c.CreateFunction("tsql_charindex", (object? f, object? v, object? st) => Guard(() =>
        {
            if (N(f) || N(v)) return null;
            int start = N(st) ? 0 : Math.Max(0, Convert.ToInt32(st) - 1);
            string sv = S(v);
            if (start > sv.Length) return 0L;
            return (long)(sv.IndexOf(S(f), start, StringComparison.OrdinalIgnoreCase) + 1);
        }), true);
        // tsql_cv(value, target type, source type, style, strict): CONVERT/CAST and implicit conversions
        c.CreateFunction("tsql_cv", (object?[] a) => Guard(() =>
        {
            var to = TT.Parse((string)a[1]!)!;
            var from = a.Length > 2 && a[2] is string f ? TT.Parse(f) : null;
            int style = a.Length > 3 && !N(a[3]) ? Convert.ToInt32(a[3]) : -1;
            bool strict = a.Length > 4 && !N(a[4]) && Convert.ToInt64(a[4]) != 0;
            return Conv.To(a[0], to, from, style, strict, s.Dmy);
        }), true);
        c.CreateFunction("tsql_now", () => Conv.Iso(DateTime.Now), false);
        c.CreateFunction("tsql_utcnow", () => Conv.Iso(DateTime.UtcNow), false);
        c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("tsql_dateadd", (string p, object? n, object? d) => Guard(() =>
            N(n) || N(d) ? null : Conv.DateAdd(p, Convert.ToInt64(Convert.ToDouble(n)), Conv.AsDate(d, s.Dmy)!.Value)), true);
        c.CreateFunction("tsql_datediff", (string p, object? a, object? b) => Guard(() =>
            N(a) || N(b) ? null : Conv.DateDiff(p, Conv.AsDate(a, s.Dmy)!.Value, Conv.AsDate(b, s.Dmy)!.Value)), true);
        c.CreateFunction("tsql_datepart", (string p, object? d) => Guard(() => N(d) ? null : Conv.DatePart(p, Conv.AsDate(d, s.Dmy)!.Value)), true);
        c.CreateFunction("tsql_datename", (string p, object? d) => Guard(() =>
        {
            if (N(d)) return null;
            var dt = Conv.AsDate(d, s.Dmy)!.Value;
            return Conv.Part(p) switch { "month" => dt.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture), "weekday" => dt.DayOfWeek.ToString(), _ => Conv.DatePart(p, dt).ToString() };
        }), true);
        // A negative length gives an empty string here, where SQL Server's RIGHT raises error 536.
        c.CreateFunction("tsql_right", (object? v, object? n) => N(v) || N(n) ? DBNull.Value : (object)(S(v).Length <= Convert.ToInt32(n) ? S(v) : S(v).Substring(S(v).Length - Math.Max(0, Convert.ToInt32(n)))), true);
        c.CreateFunction("tsql_left", (object? v, object? n) => Guard(() =>
        {
            if (N(v) || N(n)) return null;
            int k = Convert.ToInt32(n);
            if (k < 0) throw new SqlErrorException("Invalid length parameter passed to the left function.", 536);
            return S(v).Length <= k ? S(v) : S(v).Substring(0, k);
        }), true);
        c.CreateFunction("tsql_substring", (object? v, object? st, object? n) => Guard(() =>
        {
            if (N(v) || N(st) || N(n)) return null;
            long a = Convert.ToInt64(st), len = Convert.ToInt64(n);
            if (len < 0) throw new SqlErrorException("Invalid length parameter passed to the substring function.", 537);
            string sv = S(v);
            long from = Math.Max(a, 1), to = Math.Min(a + len, sv.Length + 1);
            return to <= from ? "" : sv.Substring((int)from - 1, (int)(to - from));
        }), true);
        c.CreateFunction("tsql_replace", (object? v, object? f, object? r) => N(v) || N(f) || N(r) ? DBNull.Value :
            (object)(S(f).Length == 0 ? S(v) : S(v).Replace(S(f), S(r), StringComparison.OrdinalIgnoreCase)), true);
        c.CreateFunction("tsql_replicate", (object? v, object? n) => N(v) || N(n) || Convert.ToInt32(n) < 0 ? DBNull.Value : (object)string.Concat(Enumerable.Repeat(S(v), Convert.ToInt32(n))), true);
        c.CreateFunction("tsql_reverse", (object? v) => N(v) ? DBNull.Value : (object)new string(S(v).Reverse().ToArray()), true);
        c.CreateFunction("tsql_round", (object? v, object? n, object? t) => Guard(() =>
        {
            if (N(v) || N(n)) return null;
            int d = Convert.ToInt32(n);
            bool trunc = !N(t) && Convert.ToInt64(t) != 0;
            if (v is long l && d >= 0) return l;
            // Non-integer input comes back as a double, while SQL Server's ROUND keeps the input's
            // type, such as decimal; FLOOR and CEILING below do the same.
            decimal m = Convert.ToDecimal(v is string vs ? double.Parse(vs, System.Globalization.CultureInfo.InvariantCulture) : v);
            decimal f = 1; for (int i = 0; i < Math.Abs(d); i++) f *= 10;
            decimal x = d >= 0 ? m * f : m / f;
            x = trunc ? decimal.Truncate(x) : Math.Round(x, MidpointRounding.AwayFromZero);
            x = d >= 0 ? x / f : x * f;
            return v is long ? (object)(long)x : (double)x;
        }), true);
        c.CreateFunction("tsql_floor", (object? v) => N(v) ? DBNull.Value : v is long ? v : (object)Math.Floor(Convert.ToDouble(v)), true);
        c.CreateFunction("tsql_ceiling", (object? v) => N(v) ? DBNull.Value : v is long ? v : (object)Math.Ceiling(Convert.ToDouble(v)), true);
        c.CreateFunction("tsql_isnumeric", (object? v) => N(v) ? 0L : v is string sv ? (double.TryParse(sv.Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _) ? 1L : 0L) : 1L, true);
        c.CreateFunction("tsql_power", (object? a, object? b) => N(a) || N(b) ? DBNull.Value : (object)Math.Pow(Convert.ToDouble(a), Convert.ToDouble(b)), true);
        c.CreateFunction("tsql_sqrt", (object? a) => N(a) ? DBNull.Value : (object)Math.Sqrt(Convert.ToDouble(a)), true);
        c.CreateFunction("tsql_stuff", (object? v, object? st, object? n, object? r) => Guard(() =>
        {
            if (N(v) || N(st) || N(n)) return null;
            string sv = S(v); int a = Convert.ToInt32(st) - 1, k = Convert.ToInt32(n);
            if (a < 0 || a >= sv.Length || k < 0) return null;
            return sv.Substring(0, a) + (N(r) ? "" : S(r)) + sv.Substring(Math.Min(sv.Length, a + k));
        }), true);
        c.CreateFunction("tsql_str", (object? v, object? len, object? dec) => Guard(() =>
        {
            if (N(v)) return null;
            int l = N(len) ? 10 : Convert.ToInt32(len), d = N(dec) ? 0 : Convert.ToInt32(dec);
            string r = Math.Round(Convert.ToDouble(v), d, MidpointRounding.AwayFromZero).ToString("F" + d, System.Globalization.CultureInfo.InvariantCulture);
            return r.Length > l ? new string('*', l) : r.PadLeft(l);
        }), true);
        c.CreateFunction("tsql_objname", (object? v) => N(v) ? DBNull.Value : (object)S(v).Split('.').Last().Trim().Trim('[', ']', '"'), true);
        c.CreateFunction("tsql_raise", (object? m, object? n) => Guard(() => throw new SqlErrorException(S(m), N(n) ? 50000 : Convert.ToInt32(n))), false);
    }
}
