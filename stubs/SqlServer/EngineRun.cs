// SQL Server stand-in (not Microsoft's code): runs T-SQL batches and stored procedures: the procedural
// statements (DECLARE, SET, SELECT @v =, IF/ELSE, WHILE, BEGIN/END, RETURN, EXEC, TRY/CATCH, transactions)
// are interpreted here, the others are translated (EngineSql.cs) and run by SQLite with @variables as parameters.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Var { public TT T = TT.Int; public object? V; }

sealed class Ctx
{
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public List<StatementResult> Results = new();
    public int Return;
    public int Depth;
    public List<string> TableVars = new();
}

enum Flow { Next, Break, Continue, Return }

sealed partial class EngineSession
{
    static readonly ConcurrentDictionary<string, TSqlScript> parsed = new();

    static TSqlScript Parse(string sql)
    {
        if (parsed.TryGetValue(sql, out var s)) return s;
        var parser = new TSql160Parser(true);
        var frag = parser.Parse(new StringReader(sql), out IList<ParseError> errors);
        if (errors.Count > 0) throw new SqlErrorException(errors[0].Message, errors[0].Number is >= 46000 and < 47000 ? 102 : errors[0].Number, 15);
        s = (TSqlScript)frag;
        if (parsed.Count > 5000) parsed.Clear();
        parsed[sql] = s;
        return s;
    }

    public IList<StatementResult> ExecuteBatch(string sql)
    {
        var ctx = new Ctx();
        try { RunScript(sql, ctx); }
        finally { DropTableVars(ctx); }
        return ctx.Results;
    }

    void RunScript(string sql, Ctx ctx)
    {
        var script = Parse(sql);
        foreach (var batch in script.Batches)
            if (ExecList(batch.Statements, ctx, sql) == Flow.Return) return;
    }

    Flow ExecList(IList<TSqlStatement> list, Ctx ctx, string text)
    {
        foreach (var st in list)
        {
            var f = Exec(st, ctx, text);
            if (f != Flow.Next) return f;
        }
        return Flow.Next;
    }

    Plan Translate(Ctx ctx, Action<SqlGen> build)
    {
        var plan = new Plan();
        var g = new SqlGen(this, n => ctx.Vars.TryGetValue(n, out var v) ? v.T : null, plan);
        build(g);
        return plan;
    }

    Flow Exec(TSqlStatement st, Ctx ctx, string text)
    {
        try
        {
            var f = ExecInner(st, ctx, text);
            if (st is not (IfStatement or WhileStatement or BeginEndBlockStatement or TryCatchStatement)) ErrorNow = 0;
            return f;
        }
        catch (SqlErrorException e) { LastError = (e.Number, e.Message); throw; }
        catch (SqliteException e) { var m = Map(e); LastError = (m.Number, m.Message); throw m; }
    }

    Flow ExecInner(TSqlStatement st, Ctx ctx, string text)
    {
        switch (st)
        {
            case SelectStatement sel:
                {
                    bool assign = sel.QueryExpression is QuerySpecification qs && qs.SelectElements.Any(e => e is SelectSetVariable);
                    var plan = Translate(ctx, g => g.Select(sel, assign));
                    if (plan.Pre.Count > 0)
                    {
                        foreach (var p in plan.Pre) NonQuery(p, null, ctx);
                        Eng.SchemaChanged();
                        Count(NonQuery(plan.Sql, plan, ctx), ctx);
                    }
                    else if (plan.Assign != null) AssignFromQuery(plan, ctx);
                    else
                    {
                        var set = Query(plan, ctx);
                        RowCount = set.Rows.Count;
                        ctx.Results.Add(set);
                    }
                    return Flow.Next;
                }
            case InsertStatement ins:
                {
                    var plan = Translate(ctx, g => g.Insert(ins));
                    long n = NonQuery(plan.Sql, plan, ctx);
                    if (plan.Ident is (string t, string c) && n > 0)
                    {
                        using var cmd = Conn().CreateCommand();
                        cmd.CommandText = $"SELECT {SqlGen.Q(c)} FROM {(t.StartsWith('#') || t.StartsWith('@') ? "temp." : "")}{SqlGen.Q(t)} WHERE rowid = last_insert_rowid()";
                        var id = cmd.ExecuteScalar();
                        LastIdentity = id == null || id is DBNull ? LastIdentity : Convert.ToDecimal(id);
                    }
                    Count(n, ctx);
                    return Flow.Next;
                }
            case UpdateStatement upd:
                {
                    var plan = Translate(ctx, g => g.Update(upd));
                    if (plan.Assign != null) { AssignFromQuery(plan, ctx); Count(RowCount, ctx); }
                    else Count(NonQuery(plan.Sql, plan, ctx), ctx);
                    return Flow.Next;
                }
            case DeleteStatement del: { var plan = Translate(ctx, g => g.Delete(del)); Count(NonQuery(plan.Sql, plan, ctx), ctx); return Flow.Next; }
            case CreateTableStatement ct:
                {
                    List<string> sqls = null!;
                    Translate(ctx, g => sqls = g.CreateTable(ct, out _));
                    Ddl(sqls, ctx);
                    return Flow.Next;
                }
            case DropTableStatement dt:
                {
                    var sqls = new List<string>();
                    foreach (var o in dt.Objects)
                    {
                        string n = o.BaseIdentifier.Value;
                        bool temp = n.StartsWith('#');
                        string schema = temp ? "temp" : o.DatabaseIdentifier != null ? o.DatabaseIdentifier.Value : "main";
                        if (o.DatabaseIdentifier != null) Attach(schema);
                        if (Table(temp ? "temp" : o.DatabaseIdentifier?.Value, n) == null)
                        {
                            if (dt.IsIfExists) continue;
                            throw new SqlErrorException($"Cannot drop the table '{n}', because it does not exist or you do not have permission.", 3701);
                        }
                        sqls.Add($"DROP TABLE {SqlGen.Q(schema)}.{SqlGen.Q(n)}");
                        if (!temp) sqls.Add($"DELETE FROM {SqlGen.Q(schema)}.__tsql_ident WHERE tbl = {SqlGen.Lit(n)}");
                    }
                    Ddl(sqls, ctx);
                    return Flow.Next;
                }
            case TruncateTableStatement tr:
                {
                    var plan = Translate(ctx, g => g.Delete(new DeleteStatement { DeleteSpecification = new DeleteSpecification { Target = new NamedTableReference { SchemaObject = tr.TableName } } }));
                    NonQuery(plan.Sql, plan, ctx);
                    return Flow.Next;
                }
            case AlterTableAddTableElementStatement at:
                {
                    var sqls = new List<string>();
                    string tn = at.SchemaObjectName.BaseIdentifier.Value;
                    if (Table(tn.StartsWith('#') ? "temp" : null, tn) == null) throw new SqlErrorException($"Cannot find the object \"{tn}\" because it does not exist or you do not have permissions.", 4902);
                    Translate(ctx, g =>
                    {
                        foreach (var cd in at.Definition.ColumnDefinitions)
                            sqls.Add($"ALTER TABLE {(tn.StartsWith('#') ? "temp." : "")}{SqlGen.Q(tn)} ADD COLUMN {g.ColumnDef(cd, true, out var id)}");
                        if (at.Definition.TableConstraints.Count > 0 && at.Definition.ColumnDefinitions.Count == 0)
                            foreach (var con in at.Definition.TableConstraints)
                                if (con is UniqueConstraintDefinition u)
                                    sqls.Add($"CREATE UNIQUE INDEX {SqlGen.Q((u.ConstraintIdentifier?.Value ?? "UQ") + "_" + tn)} ON {SqlGen.Q(tn)} ({string.Join(", ", u.Columns.Select(c => SqlGen.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value)))})");
                    });
                    Ddl(sqls, ctx);
                    return Flow.Next;
                }
            case AlterTableDropTableElementStatement ad:
                {
                    string tn = ad.SchemaObjectName.BaseIdentifier.Value;
                    Ddl(ad.AlterTableDropTableElements.Where(e => e.TableElementType == TableElementType.Column)
                        .Select(e => $"ALTER TABLE {SqlGen.Q(tn)} DROP COLUMN {SqlGen.Q(e.Name.Value)}").ToList(), ctx);
                    return Flow.Next;
                }
            case CreateIndexStatement ci:
                {
                    string tn = ci.OnName.BaseIdentifier.Value;
                    Ddl(new() { $"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX {SqlGen.Q(tn + "." + ci.Name.Value)} ON {SqlGen.Q(tn)} ({string.Join(", ", ci.Columns.Select(c => SqlGen.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")))})" }, ctx);
                    return Flow.Next;
                }
            case DropIndexStatement di:
                {
                    Ddl(di.DropIndexClauses.OfType<DropIndexClause>().Select(c => $"DROP INDEX {(di.IsIfExists ? "IF EXISTS " : "")}{SqlGen.Q(c.Object.BaseIdentifier.Value + "." + c.Index.Value)}").ToList(), ctx);
                    return Flow.Next;
                }
            case CreateViewStatement cv:
                {
                    var plan = Translate(ctx, g => g.Select(cv.SelectStatement, false));
                    Ddl(new() { $"CREATE VIEW {SqlGen.Q(cv.SchemaObjectName.BaseIdentifier.Value)} AS {plan.Sql}" }, ctx);
                    return Flow.Next;
                }
            case DropViewStatement dv:
                Ddl(dv.Objects.Select(o => $"DROP VIEW {(dv.IsIfExists ? "IF EXISTS " : "")}{SqlGen.Q(o.BaseIdentifier.Value)}").ToList(), ctx);
                return Flow.Next;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    var v = new Var { T = SqlGen.TypeOf(d.DataType, false) };
                    if (ctx.Vars.ContainsKey(d.VariableName.Value))
                        throw new SqlErrorException($"The variable name '{d.VariableName.Value}' has already been declared. Variable names must be unique within a query batch or stored procedure.", 134);
                    if (d.Value != null) v.V = Conv.To(Eval(d.Value, ctx, out var src), v.T, src, -1, false, Dmy);
                    ctx.Vars[d.VariableName.Value] = v;
                }
                return Flow.Next;
            case DeclareTableVariableStatement tv:
                {
                    string name = "@" + tv.Body.VariableName.Value.TrimStart('@');
                    var ct = new CreateTableStatement { SchemaObjectName = new SchemaObjectName(), Definition = tv.Body.Definition };
                    ct.SchemaObjectName.Identifiers.Add(new Identifier { Value = "#" + name });
                    List<string> sqls = null!;
                    Translate(ctx, g => sqls = g.CreateTable(ct, out _));
                    sqls = sqls.Select(x => x.Replace(SqlGen.Q("#" + name), SqlGen.Q(name))).ToList();
                    sqls.Insert(0, $"DROP TABLE IF EXISTS temp.{SqlGen.Q(name)}");
                    Ddl(sqls, ctx);
                    ctx.TableVars.Add(name);
                    return Flow.Next;
                }
            case SetVariableStatement sv:
                {
                    if (sv.Expression == null || sv.CursorDefinition != null) throw Unsupported(st);
                    var v = GetVar(ctx, sv.Variable.Name);
                    var val = Eval(sv.Expression, ctx, out var src);
                    Assign(v, sv.AssignmentKind, val, src);
                    return Flow.Next;
                }
            case IfStatement ifs:
                if (EvalBool(ifs.Predicate, ctx)) return Exec(ifs.ThenStatement, ctx, text);
                return ifs.ElseStatement != null ? Exec(ifs.ElseStatement, ctx, text) : Flow.Next;
            case WhileStatement ws:
                {
                    int guard = 0;
                    while (EvalBool(ws.Predicate, ctx))
                    {
                        // This stub stops a WHILE loop with error 50000 after 10,000,000 passes.
                        // SQL Server has no such cap and lets the loop run until its predicate is
                        // false or it hits BREAK, RETURN or an error.
                        if (++guard > 10_000_000) throw new SqlErrorException("WHILE loop ran too long.", 50000);
                        var f = Exec(ws.Statement, ctx, text);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    return Flow.Next;
                }
            case BeginEndBlockStatement be: return ExecList(be.StatementList.Statements, ctx, text);
            case BreakStatement: return Flow.Break;
            case ContinueStatement: return Flow.Continue;
            case ReturnStatement rs:
                if (rs.Expression != null) ctx.Return = (int)Conv.To(Eval(rs.Expression, ctx, out var rsrc), TT.Int, rsrc)!;
                return Flow.Return;
            case ExecuteStatement es: ExecStatement(es, ctx); return Flow.Next;
            // PRINT is dropped here. SQL Server sends the printed text to the client as an
            // informational message.
            case PrintStatement: return Flow.Next;
            case RaiseErrorStatement re:
                {
                    var msg = Eval(re.FirstParameter, ctx, out _);
                    int sev = Convert.ToInt32(Eval(re.SecondParameter, ctx, out _) ?? 16);
                    // In this stub, a numeric first argument gives the text "Error n". SQL Server
                    // instead looks the number up in sys.messages and raises an error if it is not
                    // there.
                    string m = msg is string sm ? Format(sm, re.OptionalParameters.Select(p => Eval(p, ctx, out _)).ToList()) : $"Error {msg}";
                    // At severity 10 or lower this stub returns without sending anything. SQL
                    // Server passes such a RAISERROR to the client as an informational message.
                    if (sev > 10) throw new SqlErrorException(m, msg is string ? 50000 : Convert.ToInt32(msg), (byte)Math.Min(sev, 25));
                    return Flow.Next;
                }
            case ThrowStatement th:
                if (th.ErrorNumber == null)
                {
                    // This stub rethrows the last recorded error even outside a CATCH block, as
                    // long as any error has been seen in the session. SQL Server allows THROW
                    // without arguments only inside a CATCH block.
                    if (LastError is var (n, m)) throw new SqlErrorException(m, n);
                    throw new SqlErrorException("THROW without parameters should be executed inside a CATCH block.", 10704);
                }
                // No range check is made on the error number here. SQL Server rejects a THROW
                // whose error number is below 50000.
                throw new SqlErrorException(Convert.ToString(Eval(th.Message, ctx, out _)) ?? "", Convert.ToInt32(Eval(th.ErrorNumber, ctx, out _)));
            case TryCatchStatement tc:
                try { return ExecList(tc.TryStatements.Statements, ctx, text); }
                catch (SqlErrorException e)
                {
                    LastError = (e.Number, e.Message);
                    ErrorNow = e.Number;
                    return ExecList(tc.CatchStatements.Statements, ctx, text);
                }
            case BeginTransactionStatement: BeginTransaction(); return Flow.Next;
            case CommitTransactionStatement: Commit(); return Flow.Next;
            case RollbackTransactionStatement: Rollback(); return Flow.Next;
            // SAVE TRANSACTION is a no-op in this stub, so there is no savepoint to roll back to.
            // SQL Server records a named savepoint that a later ROLLBACK TRANSACTION with that
            // name returns to.
            case SaveTransactionStatement: return Flow.Next;
            case PredicateSetStatement ps:
                if (ps.Options.HasFlag(SetOptions.NoCount)) NoCount = ps.IsOn;
                return Flow.Next;
            case SetCommandStatement sc:
                foreach (var c in sc.Commands.OfType<GeneralSetCommand>())
                    if (c.CommandType == GeneralSetCommandType.DateFormat)
                        Dmy = (Eval(c.Parameter, ctx, out _) ?? (c.Parameter as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers[0].Value)?.ToString()?.StartsWith("d", StringComparison.OrdinalIgnoreCase) == true;
                    else if (c.CommandType == GeneralSetCommandType.Language)
                        Dmy = !(Convert.ToString(Eval(c.Parameter, ctx, out _)) ?? "").Contains("English", StringComparison.OrdinalIgnoreCase) || Convert.ToString(Eval(c.Parameter, ctx, out _))!.Contains("British", StringComparison.OrdinalIgnoreCase);
                return Flow.Next;
            // These SET options are accepted and ignored. In SQL Server, SET ROWCOUNT limits the
            // rows that later statements return or change, and SET TRANSACTION ISOLATION LEVEL
            // changes locking behaviour.
            case SetOnOffStatement: case SetTransactionIsolationLevelStatement: case SetRowCountStatement: return Flow.Next;
            case UseStatement us: Use(us.DatabaseName.Value); return Flow.Next;
            case CreateDatabaseStatement cd: Eng.CreateDatabaseFile(cd.DatabaseName.Value); return Flow.Next;
            case DropDatabaseStatement dd:
                foreach (var d in dd.Databases)
                {
                    if (dd.IsIfExists && !Eng.DatabaseExists(d.Value)) continue;
                    Eng.DropDatabaseFile(Eng.DbName(d.Value));
                }
                return Flow.Next;
            case BackupDatabaseStatement bd: Backup(bd, ctx); return Flow.Next;
            case ProcedureStatementBody pb:
                {
                    string name = pb.ProcedureReference.Name.BaseIdentifier.Value;
                    string body = text.Substring(pb.StartOffset, pb.FragmentLength);
                    using var cmd = Conn().CreateCommand();
                    // Anything other than CREATE PROCEDURE uses INSERT OR REPLACE. As a result, an
                    // ALTER PROCEDURE for a procedure that does not exist creates it here, whereas
                    // SQL Server raises an error.
                    cmd.CommandText = (pb is CreateProcedureStatement ? "INSERT" : "INSERT OR REPLACE") + " INTO main.__tsql_procs(name, body) VALUES ($n, $b)";
                    cmd.Parameters.AddWithValue("$n", name);
                    cmd.Parameters.AddWithValue("$b", body);
                    try { cmd.ExecuteNonQuery(); }
                    catch (SqliteException e) when (e.SqliteErrorCode == 19) { throw new SqlErrorException($"There is already an object named '{name}' in the database.", 2714); }
                    return Flow.Next;
                }
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects)
                {
                    using var cmd = Conn().CreateCommand();
                    cmd.CommandText = "DELETE FROM main.__tsql_procs WHERE name = $n";
                    cmd.Parameters.AddWithValue("$n", o.BaseIdentifier.Value);
                    if (cmd.ExecuteNonQuery() == 0 && !dp.IsIfExists)
                        throw new SqlErrorException($"Cannot drop the procedure '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.", 3701);
                }
                return Flow.Next;
            default: throw Unsupported(st);
        }
    }

    static SqlErrorException Unsupported(TSqlFragment f) => new($"The stand-in does not support the statement '{f.GetType().Name.Replace("Statement", "")}'.", 50000);

    static string Format(string m, List<object?> args)
    {
        int i = 0;
        // Flags, width and precision in a placeholder are matched but not applied; each
        // placeholder becomes the plain text of its argument. SQL Server's RAISERROR formats the
        // value with the width, precision and flags given.
        return Regex.Replace(m, @"%[-+ 0#]*\d*(?:\.\d+)?[disuxXo]", _ => i < args.Count ? Convert.ToString(args[i++]) ?? "(null)" : "");
    }

    void Ddl(List<string> sqls, Ctx ctx)
    {
        foreach (var s in sqls) NonQuery(s, null, ctx);
        Eng.SchemaChanged();
    }

    void Count(long n, Ctx ctx)
    {
        RowCount = n;
        if (!NoCount) ctx.Results.Add(new RowCountResult { Count = n });
    }

    static Var GetVar(Ctx ctx, string name) =>
        ctx.Vars.TryGetValue(name, out var v) ? v : throw new SqlErrorException($"Must declare the scalar variable \"{name}\".", 137);

    void Assign(Var v, AssignmentKind kind, object? val, TT? src)
    {
        if (kind != AssignmentKind.Equals)
        {
            if (v.V == null || val == null) { v.V = null; return; }
            if (v.T.IsStr && kind == AssignmentKind.AddEquals) val = (string)v.V + Conv.ToStr(val, src, -1);
            else
            {
                decimal a = Convert.ToDecimal(v.V is DateTime ? Conv.To(v.V, TT.Dec(38, 10)) : v.V), b = Convert.ToDecimal(val is string ? Conv.To(val, TT.Dec(38, 10)) : val);
                val = kind switch
                {
                    AssignmentKind.AddEquals => a + b, AssignmentKind.SubtractEquals => a - b, AssignmentKind.MultiplyEquals => a * b,
                    AssignmentKind.DivideEquals => b == 0 ? throw new SqlErrorException("Divide by zero error encountered.", 8134) : v.T.IsInt ? decimal.Truncate(a / b) : a / b,
                    AssignmentKind.ModEquals => a % b, _ => a + b
                };
            }
            src = null;
        }
        v.V = Conv.To(val, v.T, src, -1, false, Dmy);
    }

    // ---------------------------------------------------------------- running translated SQL
    SqliteCommand Command(string sql, Plan? plan, Ctx ctx)
    {
        var cmd = Conn().CreateCommand();
        cmd.CommandText = sql;
        if (plan != null)
            foreach (var p in plan.Params)
            {
                object? v = p switch
                {
                    "@__rowcount" => RowCount, "@__identity" => LastIdentity, "@__trancount" => (long)TranCount,
                    "@__error" => (long)ErrorNow, "@__errnum" => (long)(LastError?.Number ?? 0), "@__errmsg" => LastError?.Message,
                    _ => ctx.Vars.FirstOrDefault(kv => SqlGen.ParamName(kv.Key) == p).Value?.V
                };
                cmd.Parameters.AddWithValue(p, Conv.ToDb(v));
            }
        return cmd;
    }

    long NonQuery(string sql, Plan? plan, Ctx ctx)
    {
        using var cmd = Command(sql, plan, ctx);
        try { PendingError = null; return cmd.ExecuteNonQuery(); }
        catch (SqliteException e) { throw Map(e); }
    }

    ResultSetResult Query(Plan plan, Ctx ctx)
    {
        using var cmd = Command(plan.Sql, plan, ctx);
        var rows = new List<object?[]>();
        var outs = plan.Outs!;
        try
        {
            PendingError = null;
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                var row = new object?[outs.Count];
                for (int i = 0; i < outs.Count && i < r.FieldCount; i++)
                {
                    var raw = r.GetValue(i);
                    row[i] = raw is DBNull ? null : outs[i].T is TT t ? Conv.To(raw, t, t, -1, false, Dmy) : raw;
                }
                rows.Add(row);
            }
        }
        catch (SqliteException e) { throw Map(e); }
        var set = new ResultSetResult { Rows = rows };
        for (int i = 0; i < outs.Count; i++)
        {
            var t = outs[i].T;
            if (t == null)
            {
                // a type nothing declared (e.g. SELECT NULL): taken from the values
                var vals = rows.Select(x => x[i]).Where(x => x != null).ToList();
                t = vals.Count == 0 ? TT.Int
                    : vals.All(x => x is long) ? (vals.All(x => (long)x! is >= int.MinValue and <= int.MaxValue) ? TT.Int : TT.BigInt)
                    : vals.All(x => x is long or double) ? TT.Float
                    : vals.All(x => x is byte[]) ? new TT(SqlType.VarBinary, -1) : TT.NVarMax;
                foreach (var row in rows) row[i] = Conv.To(row[i], t, null);
            }
            var info = t.Info(outs[i].Name);
            // a value longer than the declared length (e.g. an expression typed 4000) goes out as (max)
            if (info.MaxLength > 0 && rows.Any(x => x[i] is string str && str.Length > info.MaxLength || x[i] is byte[] bin && bin.Length > info.MaxLength))
                info.MaxLength = -1;
            set.Columns.Add(info);
        }
        return set;
    }

    void AssignFromQuery(Plan plan, Ctx ctx)
    {
        var vars = plan.Assign!.Select(a => GetVar(ctx, a.Var)).ToList();
        using var cmd = Command(plan.Sql, plan, ctx);
        long n = 0;
        try
        {
            PendingError = null;
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                n++;
                for (int i = 0; i < vars.Count; i++)
                {
                    var raw = r.GetValue(i);
                    var src = plan.Outs![i].T;
                    object? val = raw is DBNull ? null : src != null ? Conv.To(raw, src, src, -1, false, Dmy) : raw;
                    Assign(vars[i], plan.Assign[i].Kind, val, src);
                }
            }
        }
        catch (SqliteException e) { throw Map(e); }
        RowCount = n;
    }

    /// <summary>The value of an expression (literals and variables directly, anything else through SQLite).</summary>
    object? Eval(ScalarExpression e, Ctx ctx, out TT? type)
    {
        switch (e)
        {
            case VariableReference v: { var x = GetVar(ctx, v.Name); type = x.T; return x.V; }
            case StringLiteral s: type = new TT(s.IsNational ? SqlType.NVarChar : SqlType.VarChar, Math.Max(1, s.Value.Length)); return s.Value;
            case IntegerLiteral i when int.TryParse(i.Value, out int iv): type = TT.Int; return iv;
            case NullLiteral: type = null; return null;
            case Literal l when l.LiteralType == LiteralType.Identifier: type = TT.NVar; return l.Value;
            case ColumnReferenceExpression c when c.MultiPartIdentifier?.Count == 1: type = TT.NVar; return c.MultiPartIdentifier.Identifiers[0].Value;
        }
        var plan = new Plan();
        var g = new SqlGen(this, n => ctx.Vars.TryGetValue(n, out var v) ? v.T : null, plan);
        var x2 = g.X(e, new Scope());
        plan.Sql = "SELECT " + x2.S;
        type = x2.T;
        using var cmd = Command(plan.Sql, plan, ctx);
        object? raw;
        try { PendingError = null; raw = cmd.ExecuteScalar(); }
        catch (SqliteException ex) { throw Map(ex); }
        if (raw == null || raw is DBNull) return null;
        return type != null ? Conv.To(raw, type, type, -1, false, Dmy) : raw;
    }

    bool EvalBool(BooleanExpression b, Ctx ctx)
    {
        var plan = new Plan();
        var g = new SqlGen(this, n => ctx.Vars.TryGetValue(n, out var v) ? v.T : null, plan);
        plan.Sql = $"SELECT CASE WHEN {g.B(b, new Scope())} THEN 1 ELSE 0 END";
        using var cmd = Command(plan.Sql, plan, ctx);
        try { PendingError = null; return Convert.ToInt64(cmd.ExecuteScalar()) == 1; }
        catch (SqliteException ex) { throw Map(ex); }
    }

    // ---------------------------------------------------------------- procedures
    sealed record Arg(string Name, object? Value, TT? Type, bool IsOutput, bool IsDefault = false);

    void ExecStatement(ExecuteStatement es, Ctx ctx)
    {
        var spec = es.ExecuteSpecification;
        switch (spec.ExecutableEntity)
        {
            case ExecutableStringList sl:
                {
                    string sql = string.Concat(sl.Strings.Select(x => Convert.ToString(Eval(x, ctx, out _))));
                    var inner = new Ctx { Results = ctx.Results, Depth = ctx.Depth + 1 };
                    try { RunScript(sql, inner); } finally { DropTableVars(inner); }
                    return;
                }
            case ExecutableProcedureReference pr:
                {
                    string name = pr.ProcedureReference.ProcedureReference?.Name.BaseIdentifier.Value
                        ?? Convert.ToString(GetVar(ctx, pr.ProcedureReference.ProcedureVariable.Name).V) ?? "";
                    var args = pr.Parameters.Select(p => p.ParameterValue is DefaultLiteral
                        ? new Arg(p.Variable?.Name ?? "", null, null, false, true)
                        : new Arg(p.Variable?.Name ?? "", Eval(p.ParameterValue, ctx, out var t), t, p.IsOutput)).ToList();
                    var outs = new Dictionary<int, object?>();
                    int ret = Call(name, args, ctx.Results, ctx.Depth + 1, outs);
                    for (int i = 0; i < args.Count; i++)
                        if (args[i].IsOutput && pr.Parameters[i].ParameterValue is VariableReference vr && outs.TryGetValue(i, out var ov))
                        {
                            var v = GetVar(ctx, vr.Name);
                            v.V = Conv.To(ov, v.T, null, -1, false, Dmy);
                        }
                    if (spec.Variable != null) GetVar(ctx, spec.Variable.Name).V = ret;
                    return;
                }
            default: throw Unsupported(spec);
        }
    }

    /// <summary>Runs a procedure (stored text, or sp_executesql); outs gets the OUTPUT values by argument index.</summary>
    int Call(string name, List<Arg> args, List<StatementResult> results, int depth, Dictionary<int, object?> outs)
    {
        if (depth > 32) throw new SqlErrorException("Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).", 217);
        var ctx = new Ctx { Results = results, Depth = depth };
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            if (args.Count == 0) throw new SqlErrorException("Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.", 201);
            string sql = Convert.ToString(args[0].Value) ?? "";
            var decls = args.Count > 1 ? ParseDecl(Convert.ToString(args[1].Value) ?? "") : new();
            int pos = 0;
            var bound = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < args.Count; i++)
            {
                var a = args[i];
                var d = a.Name != "" ? decls.FirstOrDefault(x => x.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) : pos < decls.Count ? decls[pos] : default;
                pos++;
                if (d.Name == null) throw new SqlErrorException($"{a.Name} is not a parameter for procedure sp_executesql.", 8145);
                ctx.Vars[d.Name] = new Var { T = d.T, V = a.IsDefault ? null : Conv.To(a.Value, d.T, a.Type, -1, false, Dmy) };
                bound[d.Name] = i;
            }
            foreach (var d in decls)
                if (!ctx.Vars.ContainsKey(d.Name))
                    throw new SqlErrorException($"The parameterized query '({Convert.ToString(args[1].Value)})' expects the parameter '{d.Name}', which was not supplied.", 8178);
            bool nc = NoCount, dmy = Dmy;
            try { RunScript(sql, ctx); }
            finally { DropTableVars(ctx); NoCount = nc; Dmy = dmy; }
            foreach (var (d, i) in bound) if (args[i].IsOutput) outs[i] = ctx.Vars[d].V;
            return 0;
        }
        var proc = LoadProc(name);
        var pars = proc.Parameters;
        var given = new Dictionary<int, int>();
        for (int i = 0; i < args.Count; i++)
        {
            int k = args[i].Name != "" ? IndexOf(pars, args[i].Name) : i;
            if (k < 0 || k >= pars.Count)
                throw args[i].Name != "" ? new SqlErrorException($"{args[i].Name} is not a parameter for procedure {name}.", 8145)
                    : new SqlErrorException($"Procedure or function {name} has too many arguments specified.", 8144);
            given[k] = i;
        }
        for (int k = 0; k < pars.Count; k++)
        {
            var p = pars[k];
            var v = new Var { T = SqlGen.TypeOf(p.DataType, false) };
            if (given.TryGetValue(k, out int i) && !args[i].IsDefault) v.V = Conv.To(args[i].Value, v.T, args[i].Type, -1, false, Dmy);
            else if (p.Value != null) v.V = Conv.To(Eval(p.Value, ctx, out var dt), v.T, dt, -1, false, Dmy);
            else if (!given.ContainsKey(k))
                throw new SqlErrorException($"Procedure or function '{name}' expects parameter '{p.VariableName.Value}', which was not supplied.", 201);
            ctx.Vars[p.VariableName.Value] = v;
        }
        bool saved = NoCount, savedDmy = Dmy;
        try { ExecList(proc.StatementList?.Statements ?? new List<TSqlStatement>(), ctx, ""); }
        finally { NoCount = saved; Dmy = savedDmy; DropTableVars(ctx); }
        foreach (var (k, i) in given)
            if (args[i].IsOutput && pars[k].Modifier == ParameterModifier.Output) outs[i] = ctx.Vars[pars[k].VariableName.Value].V;
        return ctx.Return;
    }

    static int IndexOf(IList<ProcedureParameter> ps, string name)
    {
        for (int i = 0; i < ps.Count; i++) if (ps[i].VariableName.Value.Equals(name, StringComparison.OrdinalIgnoreCase)) return i;
        return -1;
    }

    ProcedureStatementBody LoadProc(string name)
    {
        using var cmd = Conn().CreateCommand();
        cmd.CommandText = "SELECT body FROM main.__tsql_procs WHERE name = $n";
        cmd.Parameters.AddWithValue("$n", name);
        var body = cmd.ExecuteScalar() as string ?? throw new SqlErrorException($"Could not find stored procedure '{name}'.", 2812);
        return Parse(body).Batches[0].Statements.OfType<ProcedureStatementBody>().First();
    }

    static List<(string Name, TT T, bool Output)> ParseDecl(string decl)
    {
        var list = new List<(string, TT, bool)>();
        int depth = 0, start = 0;
        for (int i = 0; i <= decl.Length; i++)
        {
            if (i < decl.Length && decl[i] == '(') depth++;
            else if (i < decl.Length && decl[i] == ')') depth--;
            else if (i == decl.Length || decl[i] == ',' && depth == 0)
            {
                var part = decl.Substring(start, i - start).Trim();
                start = i + 1;
                if (part == "") continue;
                var m = Regex.Match(part, @"^(@\S+)\s+(?:AS\s+)?(.+?)(\s+(?:OUTPUT|OUT))?(?:\s*=\s*.*)?$", RegexOptions.IgnoreCase);
                if (!m.Success) throw new SqlErrorException($"Incorrect syntax near '{part}'.", 102);
                var t = TT.Parse(m.Groups[2].Value.Trim().Replace("max", "-1", StringComparison.OrdinalIgnoreCase)) ?? throw new SqlErrorException($"Column, parameter, or variable #{list.Count + 1}: Cannot find data type {m.Groups[2].Value}.", 2715);
                if (t.IsStr && !m.Groups[2].Value.Contains('(') && !Regex.IsMatch(m.Groups[2].Value, @"^\s*n?text\s*$", RegexOptions.IgnoreCase)) t = t with { Len = 1 };
                list.Add((m.Groups[1].Value, t, m.Groups[3].Success));
            }
        }
        return list;
    }

    public IList<StatementResult> ExecuteRpc(string procName, IList<RpcParam> parameters)
    {
        var results = new List<StatementResult>();
        var args = parameters.Select(p => new Arg(p.Name, p.Value, TT.FromInfo(p.Type, p.MaxLength, p.Precision, p.Scale), p.IsOutput)).ToList();
        var outs = new Dictionary<int, object?>();
        string name = procName.Split('.').Last().Trim('[', ']');
        int ret;
        try { ret = Call(name, args, results, 1, outs); }
        catch (SqliteException e) { throw Map(e); }
        results.Add(new ReturnStatusResult { Status = ret });
        for (int i = 0; i < parameters.Count; i++)
        {
            var p = parameters[i];
            if (!p.IsOutput) continue;
            var t = TT.FromInfo(p.Type, p.MaxLength, p.Precision, p.Scale);
            object? v = outs.TryGetValue(i, out var ov) ? ov : p.Value;
            results.Add(new OutputParamResult
            {
                Param = new RpcParam { Name = p.Name, Type = p.Type, MaxLength = p.MaxLength, Precision = p.Precision, Scale = p.Scale, IsOutput = true, Value = Conv.To(v, t, null, -1, false, Dmy) }
            });
        }
        return results;
    }

    void DropTableVars(Ctx ctx)
    {
        foreach (var t in ctx.TableVars)
            try { NonQuery($"DROP TABLE IF EXISTS temp.{SqlGen.Q(t)}", null, ctx); } catch (SqlErrorException) { }
        ctx.TableVars.Clear();
    }

    // ---------------------------------------------------------------- backup, bulk load
    /// <summary>Maps a Windows path as Mono's MONO_IOMAP does: C:\A\b.bak is ./C:/A/b.bak under the working folder.</summary>
    internal static string MapPath(string p)
    {
        string q = p.Replace('\\', '/');
        return q.StartsWith('/') ? q : Path.Combine(Directory.GetCurrentDirectory(), q);
    }

    void Backup(BackupDatabaseStatement bd, Ctx ctx)
    {
        string dbn = bd.DatabaseName.Value ?? Convert.ToString(Eval(bd.DatabaseName.ValueExpression, ctx, out _)) ?? "";
        if (!Eng.DatabaseExists(dbn)) throw new SqlErrorException($"Database '{dbn}' does not exist. Make sure that the name is entered correctly.", 911);
        // Only the first device is used. SQL Server stripes a backup across every device listed.
        var dev = bd.Devices.FirstOrDefault() ?? throw new SqlErrorException("BACKUP DATABASE needs a device.", 3201);
        string path = dev.PhysicalDevice != null ? Convert.ToString(Eval(dev.PhysicalDevice, ctx, out _)) ?? "" : dev.LogicalDevice?.Value ?? "";
        string target = MapPath(path);
        string? dir = Path.GetDirectoryName(target);
        if (dir == null || !Directory.Exists(dir))
            throw new SqlErrorException($"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).", 3201);
        if (File.Exists(target)) File.Delete(target);
        using var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Eng.DbPath(Eng.DbName(dbn)), Pooling = false, DefaultTimeout = 30 }.ToString());
        c.Open();
        using var cmd = c.CreateCommand();
        // The backup written here is a copy of the SQLite database file made by VACUUM INTO, not a
        // SQL Server backup set. A file made by SQL Server cannot be read back here, and the other
        // way round.
        cmd.CommandText = "VACUUM INTO $p";
        cmd.Parameters.AddWithValue("$p", target);
        try { cmd.ExecuteNonQuery(); }
        catch (SqliteException e) { throw new SqlErrorException($"BACKUP DATABASE is terminating abnormally. {e.Message}", 3013); }
    }

    public IList<ColumnInfo> GetTableColumns(string table)
    {
        var t = TableOf(table);
        return t.Cols.Select(c => { var i = c.Type.Info(c.Name); i.Nullable = !c.NotNull; i.Identity = c.Type.Identity; return i; }).ToList();
    }

    TableInfo TableOf(string table)
    {
        var parts = table.Split('.').Select(p => p.Trim().Trim('[', ']', '"')).ToArray();
        string name = parts.Last();
        string? schema = name.StartsWith('#') ? "temp" : parts.Length >= 3 && !parts[0].Equals(db, StringComparison.OrdinalIgnoreCase) ? parts[0] : null;
        if (schema != null && schema != "temp") Attach(schema);
        return Table(schema, name) ?? throw new SqlErrorException($"Invalid object name '{name}'.", 208);
    }

    public void BulkInsert(string table, IList<string> columns, IList<object?[]> rows)
    {
        var t = TableOf(table);
        var cols = columns.Select(c => t.Find(c.Trim('[', ']')) ?? throw new SqlErrorException($"Invalid column name '{c}'.", 207)).ToList();
        string q = (t.Schema == "" ? "" : SqlGen.Q(t.Schema) + ".") + SqlGen.Q(t.Name);
        var c0 = Conn();
        bool own = TranCount == 0;
        if (own) Raw(c0, "BEGIN IMMEDIATE");
        try
        {
            using var cmd = c0.CreateCommand();
            cmd.CommandText = $"INSERT INTO {q} ({string.Join(", ", cols.Select(c => SqlGen.Q(c.Name)))}) VALUES ({string.Join(", ", cols.Select((_, i) => "$p" + i))})";
            var ps = cols.Select((_, i) => cmd.Parameters.Add(new SqliteParameter("$p" + i, DBNull.Value))).ToList();
            foreach (var row in rows)
            {
                for (int i = 0; i < cols.Count; i++) ps[i].Value = Conv.ToDb(Conv.To(i < row.Length ? row[i] : null, cols[i].Type, null, -1, true, Dmy));
                cmd.ExecuteNonQuery();
            }
            if (own) Raw(c0, "COMMIT");
        }
        catch (Exception e)
        {
            if (own) try { Raw(c0, "ROLLBACK"); } catch (SqlErrorException) { }
            throw Map(e);
        }
    }
}
