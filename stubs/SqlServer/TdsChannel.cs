// SQL Server stand-in (not Microsoft's code): the requests of one TDS session (one MARS stream):
// SQL batches, RPC (sp_executesql and procedures), transaction-manager requests, bulk load and
// attention, handed to an ISession; results go back as TDS tokens.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn;

sealed class TdsChannel
{
    const int SelectCmd = 0xC1, InsertCmd = 0xC3;
    readonly TdsConnection conn;
    readonly Action<byte, byte[]> send;
    readonly ChunkStream input = new();
    public BlockingCollection<byte[]> Input => input.Chunks;
    ISession? own;      // this stream's session; a request carrying a transaction descriptor goes to the session holding it
    int generation;
    string? bulkTable; ISession? bulkSession;

    // the last DONE of a batch is held back: it gets the MORE bit only if another token follows
    bool pending; byte pToken; int pStatus, pCmd; long pCount;

    static readonly Regex BulkMeta = new(@"^\s*select\s+@@trancount\s*;?\s*set\s+fmtonly\s+on\s+select\s+\*\s+from\s+(?<t>.+?)\s+set\s+fmtonly\s+off\b(?<c>.*sp_tablecollations)?", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex InsertBulk = new(@"^\s*insert\s+bulk\s+(?<t>(?:\[[^\]]*\]|[^\s(\[])+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex NamePart = new(@"\[(?<p>[^\]]*)\]|(?<p>[^.\[\]\s]+)");
    static readonly string[] ProcIds = { "", "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec", "sp_cursorunprepare", "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute", "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };

    public static readonly bool Trace = Environment.GetEnvironmentVariable("TDS_TRACE") == "1";

    public TdsChannel(TdsConnection c, ISession? s, Action<byte, byte[]> send) { conn = c; own = s; generation = c.ResetGeneration; this.send = send; }

    public void Run()
    {
        try
        {
            while (TdsConnection.ReadMessage(input) is var (type, status, data))
            {
                var w = new TdsWriter();
                pending = false;
                if (type == 6) { w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); send(4, w.ToArray()); continue; }
                if (data.Length == 0) continue; // message the client gave up (IGNORE bit)
                if ((status & 0x08) != 0) { Interlocked.Increment(ref conn.ResetGeneration); conn.CurrentDatabase = conn.LoginDatabase; }
                try
                {
                    if (generation != conn.ResetGeneration)
                    {   // RESETCONNECTION: a pooled connection starts over, in the login database
                        generation = conn.ResetGeneration;
                        DropSession();
                    }
                    own ??= conn.OpenSession();
                }
                catch (Exception e) { Error(w, e, ""); w.Done(0xFD, TdsWriter.DoneError, 0, 0); send(4, w.ToArray()); continue; }
                if (Trace) Console.Error.WriteLine($"[{conn.Spid}] message {type} status {status} {data.Length} bytes");
                try
                {
                    switch (type)
                    {
                        case 1: SqlBatch(data, w); break;
                        case 3: Rpc(data, w); break;
                        case 14: TransactionRequest(data, w); break;
                        case 7: BulkLoad(data, w); break;
                        default: throw new SqlErrorException($"TDS message type {type} is not supported");
                    }
                }
                catch (Exception e) { w = new TdsWriter(); Error(w, e, ""); w.Done(0xFD, TdsWriter.DoneError, 0, 0); } // a malformed request
                if (Trace) Console.Error.WriteLine($"[{conn.Spid}] reply {w.Ms.Length} bytes: {Convert.ToHexString(w.ToArray(), 0, (int)Math.Min(w.Ms.Length, 1000))}");
                send(4, w.ToArray());
            }
        }
        catch (Exception e) { if (e is not (System.IO.IOException or ObjectDisposedException or System.Net.Sockets.SocketException)) Console.Error.WriteLine(e); }
        finally { DropSession(); }
    }

    void DropSession()
    {
        if (own == null) return;
        conn.Forget(own);
        try { own.Dispose(); } catch { }
        own = null;
    }

    /// <summary>Skips ALL_HEADERS, returning the transaction descriptor it carries (0 if none).</summary>
    static long AllHeaders(TdsReader r)
    {
        int start = r.Pos, total = r.I32();
        long descriptor = 0;
        while (r.Pos < start + total)
        {
            int at = r.Pos, len = r.I32(), htype = r.U16();
            if (htype == 2) descriptor = (long)r.U64();
            r.Pos = at + len;
        }
        // Only header type 2, the transaction descriptor, is read; other ALL_HEADERS entries such
        // as a query-notification request are skipped unread, whereas SQL Server acts on them.
        r.Pos = start + total;
        return descriptor;
    }

    ISession Route(long descriptor) => conn.SessionOfTransaction(descriptor) ?? own!;

    static void Error(TdsWriter w, Exception e, string proc)
    {
        if (e is SqlErrorException se) w.Error(se.Number, se.Class, se.Message, proc);
        else { Console.Error.WriteLine(e); w.Error(50000, 16, e.Message, proc); }
    }

    void Done(TdsWriter w, byte token, int status, int cmd, long count)
    {
        FlushPending(w, true);
        pending = true; pToken = token; pStatus = status; pCmd = cmd; pCount = count;
    }
    void FlushPending(TdsWriter w, bool more)
    {
        if (pending) w.Done(pToken, pStatus | (more ? TdsWriter.DoneMore : 0), pCmd, pCount);
        pending = false;
    }

    /// <summary>Result sets, row counts, return status and output values; DONE or DONEINPROC after each statement.</summary>
    void Results(TdsWriter w, IList<StatementResult> results, IList<RpcParam>? call, byte doneToken)
    {
        int outSeen = 0;
        foreach (var res in results)
        {
            switch (res)
            {
                case ResultSetResult rs when rs.Columns.Count > 0:
                    FlushPending(w, true);
                    var ws = TdsWriter.WiresFor(rs.Columns, rs.Rows);
                    w.ColMetadata(rs.Columns, ws);
                    foreach (var row in rs.Rows) w.Row(ws, row);
                    Done(w, doneToken, TdsWriter.DoneCount, SelectCmd, rs.Rows.Count);
                    break;
                case RowCountResult rc:
                    Done(w, doneToken, TdsWriter.DoneCount, InsertCmd, rc.Count);
                    break;
                case ReturnStatusResult st:
                    FlushPending(w, true);
                    w.U8(0x79); w.I32(st.Status);
                    break;
                case OutputParamResult op:
                    FlushPending(w, true);
                    int ordinal = call == null ? outSeen : Math.Max(0, IndexOf(call, op.Param.Name, outSeen));
                    w.ReturnValue(ordinal, op.Param);
                    outSeen = ordinal + 1;
                    break;
            }
        }
    }

    static int IndexOf(IList<RpcParam> call, string name, int fallback)
    {
        for (int i = 0; i < call.Count; i++)
            if (call[i].Name.TrimStart('@').Equals(name.TrimStart('@'), StringComparison.OrdinalIgnoreCase)) return i;
        for (int i = fallback; i < call.Count; i++) if (call[i].IsOutput) return i;
        return fallback;
    }

    /// <summary>Runs work on a session; reports transaction and database changes, then the final DONE (or error).</summary>
    void Execute(ISession s, TdsWriter w, Action work, byte finalToken, string proc, bool? committed = null, bool more = false)
    {
        lock (s)
        {
            bool failed = false;
            string db = s.Database;
            long start = w.Ms.Length; bool wasPending = pending;
            try { work(); }
            catch (Exception e)
            {   // drop what the failed request had written (it may stop inside a row), then report the error
                w.Ms.SetLength(start); pending = wasPending;
                FlushPending(w, true); Error(w, e, proc); failed = true;
            }
            var env = new TdsWriter();
            conn.TransactionChanged(s, committed ?? !failed, env);
            string now = s.Database;
            if (!string.Equals(now, db, StringComparison.OrdinalIgnoreCase)) { env.EnvChange(1, now, db); conn.CurrentDatabase = now; }
            if (env.Ms.Length > 0 || failed || finalToken != 0xFD)
            {
                FlushPending(w, true);
                w.Bytes(env.ToArray());
                w.Done(finalToken, (failed ? TdsWriter.DoneError : 0) | (more ? TdsWriter.DoneMore : 0), 0, 0);
            }
            else if (pending) FlushPending(w, false);
            else w.Done(0xFD, 0, 0, 0);
        }
    }

    void SqlBatch(byte[] data, TdsWriter w)
    {
        var r = new TdsReader(data);
        var s = Route(AllHeaders(r));
        string sql = Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos);
        if (Trace) Console.Error.WriteLine($"[{conn.Spid}] batch: {sql}");
        Execute(s, w, () =>
        {
            if (BulkMeta.Match(sql) is { Success: true } m) BulkMetadata(s, w, TableName(m.Groups["t"].Value), m.Groups["c"].Success);
            else if (InsertBulk.Match(sql) is { Success: true } ib) { bulkTable = TableName(ib.Groups["t"].Value); bulkSession = s; }
            else Results(w, s.ExecuteBatch(sql), null, 0xFD);
        }, 0xFD, "");
    }

    static string Shorten(object? v) => v == null ? "NULL" : v is byte[] b ? $"<{b.Length} bytes>" : TdsWriter.ToStr(v) is var t && t.Length > 200 ? t[..200] + "..." : TdsWriter.ToStr(v);

    static string TableName(string multipart) => NamePart.Matches(multipart).Last().Groups["p"].Value;

    /// <summary>SqlBulkCopy's first batch: @@trancount, the table's columns (FMTONLY), their collations.</summary>
    void BulkMetadata(ISession s, TdsWriter w, string table, bool collations)
    {
        // The single column holds 1 when the session is in a transaction and 0 otherwise, where
        // SQL Server's @@trancount gives the nesting depth, which can be more than 1.
        var trancount = new ResultSetResult { Columns = { new ColumnInfo { Name = "", Type = SqlType.Int, Nullable = false } }, Rows = { new object?[] { s.InTransaction ? 1 : 0 } } };
        Results(w, new StatementResult[] { trancount }, null, 0xFD);
        var cols = s.GetTableColumns(table);
        FlushPending(w, true);
        w.ColMetadata(cols, TdsWriter.WiresFor(cols, Array.Empty<object?[]>()), noRows: true);
        Done(w, 0xFD, 0, SelectCmd, 0);
        if (!collations) return;
        var coll = new ResultSetResult
        {
            Columns = {
                new ColumnInfo { Name = "colid", Type = SqlType.Int },
                new ColumnInfo { Name = "name", Type = SqlType.NVarChar, MaxLength = 128 },
                new ColumnInfo { Name = "tds_collation_100", Type = SqlType.VarBinary, MaxLength = 5 },
                new ColumnInfo { Name = "collation_name", Type = SqlType.NVarChar, MaxLength = 128 } },
        };
        for (int i = 0; i < cols.Count; i++)
        {
            bool text = cols[i].Type is SqlType.NVarChar or SqlType.VarChar or SqlType.NChar or SqlType.Char or SqlType.NText or SqlType.Text;
            // Every text column is reported with the same fixed collation and collation name,
            // while SQL Server returns each column's own collation.
            coll.Rows.Add(new object?[] { i + 1, cols[i].Name, text ? Wire.Collation : null, text ? "SQL_Latin1_General_CP1_CI_AS" : null });
        }
        Results(w, new StatementResult[] { coll }, null, 0xFD);
    }

    void Rpc(byte[] data, TdsWriter w)
    {
        var r = new TdsReader(data);
        var s = Route(AllHeaders(r));
        while (!r.End)
        {
            int nameLen = r.U16();
            string proc;
            if (nameLen == 0xFFFF) { int id = r.U16(); proc = id < ProcIds.Length ? ProcIds[id] : "proc#" + id; }
            else proc = r.Str(nameLen);
            // The RPC option flags are read and then ignored, so a request for recompilation or
            // for no metadata changes nothing here, unlike SQL Server.
            r.U16(); // option flags
            var call = new List<RpcParam>();
            Exception? bad = null;
            try
            {
                while (!r.End && r.Peek() is not (0xFF or 0x80 or 0xFE))
                {
                    var p = new RpcParam { Name = r.BVarChar() };
                    int flags = r.U8();
                    p.IsOutput = (flags & 0x01) != 0;
                    var t = r.TypeInfo();
                    p.Type = TdsReader.SqlTypeOf(t); p.MaxLength = TdsReader.MaxLenOf(t);
                    if (t.Tds is 0x6A or 0x6C or 0x37 or 0x3F) { p.Precision = t.Prec; p.Scale = t.Scale; }
                    p.Value = r.Value(t, false);
                    call.Add(p); // a DEFAULT-flagged value (C# null from AddWithValue) is taken as NULL, as this program's screens rely on

                }
            }
            catch (Exception e) { bad = e; r.Pos = data.Length; }
            if (Trace) Console.Error.WriteLine($"[{conn.Spid}] rpc {proc}: " + string.Join(", ", call.Select(p => $"{p.Name} {p.Type}({p.MaxLength}){(p.IsOutput ? " out" : "")}={Shorten(p.Value)}")));
            bool last = r.End;
            if (!last) r.U8(); // batch separator
            Execute(s, w, () =>
            {
                if (bad != null) throw bad;
                Results(w, s.ExecuteRpc(proc, call), call, 0xFF);
            }, 0xFE, proc, more: !last);
        }
    }

    void TransactionRequest(byte[] data, TdsWriter w)
    {
        var r = new TdsReader(data);
        var s = Route(AllHeaders(r));
        int request = r.U16();
        bool? committed = request == 7 ? true : request == 8 ? false : null;
        Execute(s, w, () =>
        {
            switch (request)
            {
                case 5: s.BeginTransaction(); break;
                case 7: case 8:
                    r.BVarChar(); // name (savepoints are not supported)
                    bool beginAgain = !r.End && (r.U8() & 0x01) != 0;
                    if (request == 7) s.Commit(); else s.Rollback();
                    if (beginAgain)
                    {
                        var env = new TdsWriter();
                        conn.TransactionChanged(s, request == 7, env);
                        w.Bytes(env.ToArray());
                        s.BeginTransaction(); // reported below like any other begin
                    }
                    break;
                // Only begin, commit and rollback are handled; any other transaction-manager
                // request, such as saving a transaction, fails with error 50000, whereas SQL
                // Server carries it out.
                default: throw new SqlErrorException($"transaction manager request {request} is not supported", 50000);
            }
        }, 0xFD, "", committed);
    }

    void BulkLoad(byte[] data, TdsWriter w)
    {
        var s = bulkSession ?? own!;
        string? table = bulkTable;
        bulkTable = null; bulkSession = null;
        int count = 0;
        Execute(s, w, () =>
        {
            if (table == null) throw new SqlErrorException("bulk load without insert bulk", 4804);
            var r = new TdsReader(data);
            var names = new List<string>(); var types = new List<InType>(); var rows = new List<object?[]>();
            while (!r.End)
            {
                int token = r.U8();
                if (token == 0x81)
                {
                    int n = r.U16();
                    for (int i = 0; i < n; i++)
                    {
                        r.U32(); r.U16();
                        var t = r.TypeInfo();
                        if (t.Tds is 0x22 or 0x23 or 0x63) { int parts = r.U8(); for (int k = 0; k < parts; k++) r.UsVarChar(); }
                        types.Add(t); names.Add(r.BVarChar());
                    }
                }
                else if (token is 0xD1 or 0xD2)
                {
                    byte[]? nulls = token == 0xD2 ? r.Bytes((types.Count + 7) / 8) : null;
                    var row = new object?[types.Count];
                    for (int i = 0; i < types.Count; i++)
                        row[i] = nulls != null && (nulls[i / 8] & (1 << (i % 8))) != 0 ? null : r.Value(types[i], true);
                    rows.Add(row);
                }
                else if (token == 0xFD) break;
                else throw new SqlErrorException($"unexpected token 0x{token:X2} in bulk load", 4804);
            }
            s.BulkInsert(table, names, rows);
            count = rows.Count;
            Done(w, 0xFD, TdsWriter.DoneCount, InsertCmd, count);
        }, 0xFD, "");
    }
}
