// SQL Server stand-in (not Microsoft's code): turns parsed T-SQL (ScriptDom) into SQLite's SQL, working out
// the T-SQL type of every expression so that '+' joins strings, comparisons convert like SQL Server's,
// assignments to columns convert to the column's type and result sets carry the types SqlClient expects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Translates parsed T-SQL statements into SQLite SQL while tracking each expression's T-SQL type
/// as an E (SQL text plus type). Statement methods (Select, Insert, Update, Delete, CreateTable)
/// fill the shared Plan with the SQL, statements to run first, result columns, variable assignments
/// and the parameter names used. Queries and expressions recurse through Query, X and B, resolving
/// columns through a chain of Scope objects that ends in the enclosing query. Types are then used
/// to decide where tsql_cv conversions, COLLATE NOCASE or arithmetic result types are needed.
/// </summary>
readonly record struct E(string S, TT? T);

sealed record SCol(string Name, TT? T);
sealed record STable(string Alias, TableInfo? Info, List<SCol> Cols);

sealed class Scope
{
    public Scope? Parent;
    public List<STable> Tables = new();
    public List<SCol>? Outputs;
}

/// <summary>One translated statement.</summary>
sealed class Plan
{
    public string Sql = "";
    public List<string> Pre = new();
    public List<SCol>? Outs;                       // a result set (or values for SELECT @v = ...)
    public List<(string Var, AssignmentKind Kind)>? Assign;
    public HashSet<string> Params = new(StringComparer.OrdinalIgnoreCase);
    public (string Table, string Col)? Ident;
    public bool Ddl;
}

sealed class SqlGen
{
    readonly EngineSession s;
    readonly Func<string, TT?> varType;
    readonly Plan plan;
    readonly Dictionary<string, STable> ctes = new(StringComparer.OrdinalIgnoreCase);
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public SqlGen(EngineSession s, Func<string, TT?> varType, Plan plan) { this.s = s; this.varType = varType; this.plan = plan; }

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Lit(string v) => "'" + v.Replace("'", "''") + "'";
    static bool Eq(string? a, string? b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    static SqlErrorException Err(string m, int n = 50000) => new(m, n);
    static SqlErrorException NotSupported(TSqlFragment f) => new($"The stand-in does not support '{f.GetType().Name}' here.", 50000);

    public static string ParamName(string var)
    {
        var n = var.TrimStart('@').ToLowerInvariant();
        var sb = new System.Text.StringBuilder("@");
        foreach (char c in n) sb.Append(char.IsAsciiLetterOrDigit(c) || c == '_' ? c : '_');
        if (var.StartsWith("@@")) sb.Insert(1, "__");
        return sb.ToString();
    }

    // ---------------------------------------------------------------- types
    public static TT TypeOf(DataTypeReference d, bool inCast)
    {
        string name = d.Name.BaseIdentifier.Value;
        int a = int.MinValue, b = int.MinValue;
        if (d is ParameterizedDataTypeReference p && p.Parameters.Count > 0)
        {
            a = p.Parameters[0] is MaxLiteral || Eq(p.Parameters[0].Value, "max") ? -1 : int.Parse(p.Parameters[0].Value, Inv);
            if (p.Parameters.Count > 1) b = int.Parse(p.Parameters[1].Value, Inv);
        }
        return TT.FromName(name, a, b, inCast) ?? throw Err($"Column, parameter, or variable: cannot find data type {name}.", 2715);
    }

    static int Rank(TT t) => t.T switch
    {
        SqlType.Float => 9, SqlType.Real => 8, SqlType.Decimal => 7, SqlType.Money => 6, SqlType.BigInt => 5,
        SqlType.Int => 4, SqlType.SmallInt => 3, SqlType.TinyInt => 2, SqlType.Bit => 1, _ => 0
    };

    static (int P, int S) PS(TT t) => t.T switch
    {
        SqlType.Decimal => (t.Prec == 0 ? 18 : t.Prec, t.Scale), SqlType.Money => (19, 4), SqlType.BigInt => (19, 0),
        SqlType.Int => (10, 0), SqlType.SmallInt => (5, 0), SqlType.TinyInt => (3, 0), _ => (1, 0)
    };

    static TT? Arith(TT? a, TT? b, BinaryExpressionType op)
    {
        if (a == null || !a.IsNum) return b != null && b.IsNum ? b : a?.IsStr == true && b?.IsStr == true ? TT.Float : b ?? a;
        if (b == null || !b.IsNum) return a;
        if (a.T is SqlType.Float or SqlType.Real || b.T is SqlType.Float or SqlType.Real) return TT.Float;
        if (a.T is SqlType.Decimal || b.T is SqlType.Decimal)
        {
            var (p1, s1) = PS(a); var (p2, s2) = PS(b);
            int p, sc;
            switch (op)
            {
                case BinaryExpressionType.Multiply: p = p1 + p2 + 1; sc = s1 + s2; break;
                case BinaryExpressionType.Divide: sc = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + sc; break;
                default: sc = Math.Max(s1, s2); p = sc + Math.Max(p1 - s1, p2 - s2) + 1; break;
            }
            if (p > 38) { int whole = p - sc; sc = Math.Max(Math.Min(sc, 6), 38 - whole); p = 38; }
            return TT.Dec(p, sc);
        }
        if (a.T == SqlType.Money || b.T == SqlType.Money) return TT.Money;
        var r = Rank(a) >= Rank(b) ? a : b;
        return r.T == SqlType.Bit ? TT.Int : r;
    }

    static TT? Higher(TT? a, TT? b)
    {
        if (a == null) return b;
        if (b == null) return a;
        if (a.IsDate || b.IsDate) return a.IsDate ? a : b;
        if (a.IsNum || b.IsNum) return a.IsNum && b.IsNum ? (Rank(a) >= Rank(b) ? (a.T == SqlType.Decimal && b.T == SqlType.Decimal ? TT.Dec(Math.Max(a.Prec, b.Prec), Math.Max(a.Scale, b.Scale)) : a) : b) : a.IsNum ? a : b;
        if (a.IsStr && b.IsStr) return new TT(a.IsNational || b.IsNational ? SqlType.NVarChar : SqlType.VarChar, a.Len < 0 || b.Len < 0 ? -1 : Math.Max(a.Len, b.Len));
        return a;
    }

    static bool Strish(E e) => e.T == null || e.T.IsStr;

    /// <summary>An expression converted to a type with SQL Server's rules (strict: column assignment).</summary>
    public static string Wrap(E e, TT to, bool strict)
    {
        if (e.S == "NULL") return e.S;
        var f = e.T;
        if (f != null)
        {
            bool same = f.T == to.T || (f.IsInt && to.IsInt && Rank(f) <= Rank(to)) || (f.IsStr && to.IsStr);
            if (same && to.IsStr && to.Len > 0 && (f.Len <= 0 || f.Len > to.Len)) same = false;
            if (same && to.T == SqlType.Decimal && (f.T != SqlType.Decimal || f.Scale > to.Scale || f.Prec - f.Scale > to.Prec - to.Scale)) same = false;
            if (same && to.T == SqlType.Date) same = false;
            if (same) return e.S;
        }
        return $"tsql_cv({e.S}, {Lit(to.Code)}, {(f == null ? "NULL" : Lit(f.Code))}, NULL, {(strict ? 1 : 0)})";
    }

    // ---------------------------------------------------------------- names
    /// <summary>A table name as SQLite sees it, and the schema (attached database or temp) to look it up in.</summary>
    (string Sql, string? Schema, string Name) Tbl(SchemaObjectName o)
    {
        string name = o.BaseIdentifier.Value;
        string? dbn = o.DatabaseIdentifier?.Value;
        if (name.StartsWith("#@")) name = name[1..];
        if (name.StartsWith('#') || name.StartsWith('@')) return ($"temp.{Q(name)}", "temp", name);
        if (dbn != null && !Eq(dbn, s.Database))
        {
            s.Attach(dbn);
            return ($"{Q(dbn)}.{Q(name)}", dbn, name);
        }
        return (Q(name), null, name);
    }

    /// <summary>The target of INSERT/UPDATE/DELETE: a table or a table variable.</summary>
    NamedTableReference Target(TableReference t)
    {
        if (t is NamedTableReference n) return n;
        if (t is VariableTableReference v)
        {
            var o = new SchemaObjectName();
            o.Identifiers.Add(new Identifier { Value = "#@" + v.Variable.Name.TrimStart('@') });
            return new NamedTableReference { SchemaObject = o, Alias = v.Alias };
        }
        throw NotSupported(t);
    }

    TableInfo Info(SchemaObjectName o, out string sql)
    {
        var (q, schema, name) = Tbl(o);
        sql = q;
        return s.Table(schema, name) ?? throw Err($"Invalid object name '{name}'.", 208);
    }

    static STable FromInfo(string alias, TableInfo t) => new(alias, t, t.Cols.Select(c => new SCol(c.Name, c.Type)).ToList());

    // ---------------------------------------------------------------- queries
    public (string Sql, List<SCol> Outs) Query(QueryExpression q, Scope? parent, IList<TT>? wrap = null, bool assign = false)
    {
        switch (q)
        {
            case QuerySpecification qs: return Spec(qs, parent, wrap, assign);
            case QueryParenthesisExpression p:
                {
                    var (sql, outs) = Query(p.QueryExpression, parent, wrap, assign);
                    if (p.OrderByClause == null && p.OffsetClause == null) return (sql, outs);
                    var sc = new Scope { Parent = parent, Outputs = outs };
                    return ($"SELECT * FROM ({sql}){OrderBy(p.OrderByClause, sc)}{Offset(p.OffsetClause, sc)}", outs);
                }
            case BinaryQueryExpression b:
                {
                    var (l, lo) = Query(b.FirstQueryExpression, parent, wrap);
                    var (r, ro) = Query(b.SecondQueryExpression, parent, wrap);
                    if (lo.Count != ro.Count) throw Err("All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.", 205);
                    string op = b.BinaryQueryExpressionType switch
                    {
                        BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION",
                        BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT"
                    };
                    var outs = lo.Select((c, i) => new SCol(c.Name, Higher(c.T, ro[i].T))).ToList();
                    var sc = new Scope { Parent = parent, Outputs = outs };
                    return ($"{Member(b.FirstQueryExpression, l)} {op} {Member(b.SecondQueryExpression, r)}{OrderBy(b.OrderByClause, sc)}{Offset(b.OffsetClause, sc)}", outs);
                }
            default: throw NotSupported(q);
        }
    }

    static string Member(QueryExpression q, string sql) =>
        q.OrderByClause != null || q.OffsetClause != null || (q is QuerySpecification qs && qs.TopRowFilter != null) || q is QueryParenthesisExpression
            ? $"SELECT * FROM ({sql})" : sql;

    (string, List<SCol>) Spec(QuerySpecification qs, Scope? parent, IList<TT>? wrap, bool assign)
    {
        var sc = new Scope { Parent = parent };
        string from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(t => TRef(t, sc)));
        var items = new List<string>();
        var outs = new List<SCol>();
        foreach (var el in qs.SelectElements)
        {
            switch (el)
            {
                case SelectStarExpression st:
                    {
                        string? qual = st.Qualifier?.Identifiers.Last().Value;
                        var tabs = sc.Tables.Where(t => qual == null || Eq(t.Alias, qual) || Eq(t.Info?.Name, qual)).ToList();
                        if (tabs.Count == 0) throw Err(qual == null ? "Must specify table to select from." : $"The object or column name \"{qual}\" could not be bound.", qual == null ? 263 : 4104);
                        foreach (var t in tabs)
                            foreach (var c in t.Cols)
                            {
                                var e = new E($"{Q(t.Alias)}.{Q(c.Name)}", c.T);
                                items.Add(Item(e, outs.Count, wrap) + " AS " + Q(c.Name));
                                outs.Add(new SCol(c.Name, WrapT(e.T, outs.Count, wrap)));
                            }
                        break;
                    }
                case SelectScalarExpression ss:
                    {
                        var e = X(ss.Expression, sc);
                        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct && e.T?.IsStr == true && ss.Expression is not ColumnReferenceExpression && wrap == null)
                            e = e with { S = e.S + " COLLATE NOCASE" };   // DISTINCT compares strings case-insensitively
                        string name = ss.ColumnName?.Value ?? (ss.Expression is ColumnReferenceExpression cr && cr.ColumnType != ColumnType.Wildcard ? cr.MultiPartIdentifier.Identifiers.Last().Value : "");
                        items.Add(Item(e, outs.Count, wrap) + (name != "" ? " AS " + Q(name) : ""));
                        outs.Add(new SCol(name, WrapT(e.T, outs.Count, wrap)));
                        break;
                    }
                case SelectSetVariable sv:
                    {
                        if (!assign) throw Err("A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 141);
                        var e = X(sv.Expression, sc);
                        items.Add(e.S);
                        outs.Add(new SCol(sv.Variable.Name, e.T));
                        plan.Assign ??= new();
                        plan.Assign.Add((sv.Variable.Name, sv.AssignmentKind));
                        break;
                    }
                default: throw NotSupported(el);
            }
        }
        if (plan.Assign != null && assign && plan.Assign.Count != outs.Count)
            throw Err("A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 141);
        string where = qs.WhereClause?.SearchCondition != null ? " WHERE " + B(qs.WhereClause.SearchCondition, sc) : "";
        string group = "";
        if (qs.GroupByClause != null)
            group = " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? (X(eg.Expression, sc) is var ge && ge.T?.IsStr == true && eg.Expression is not ColumnReferenceExpression ? ge.S + " COLLATE NOCASE" : X(eg.Expression, sc).S) : throw NotSupported(g)));
        string having = qs.HavingClause != null ? " HAVING " + B(qs.HavingClause.SearchCondition, sc) : "";
        sc.Outputs = outs;
        string order = OrderBy(qs.OrderByClause, sc);
        string limit = "";
        if (qs.TopRowFilter != null)
        {
            if (qs.TopRowFilter.Percent)
            {
                var n = X(qs.TopRowFilter.Expression, sc).S;
                limit = $" LIMIT (SELECT CAST(((count(*) * ({n})) + 99.999999) / 100 AS INTEGER){from}{where})";
            }
            else limit = " LIMIT " + X(qs.TopRowFilter.Expression, sc).S;
        }
        string offset = Offset(qs.OffsetClause, sc);
        if (offset != "" && limit != "") throw Err("A TOP can not be used in the same query or sub-query as a OFFSET.", 10741);
        string distinct = qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        return ($"SELECT {distinct}{string.Join(", ", items)}{from}{where}{group}{having}{order}{limit}{offset}", outs);
    }

    static string Item(E e, int i, IList<TT>? wrap) => wrap != null && i < wrap.Count ? Wrap(e, wrap[i], true) : e.S;
    static TT? WrapT(TT? t, int i, IList<TT>? wrap) => wrap != null && i < wrap.Count ? wrap[i] : t;

    string OrderBy(OrderByClause? o, Scope sc)
    {
        if (o == null) return "";
        return " ORDER BY " + string.Join(", ", o.OrderByElements.Select(el =>
        {
            E e = el.Expression is ColumnReferenceExpression cr ? ColRef(cr, sc, true) : X(el.Expression, sc);
            string t = e.T?.IsStr == true ? e.S + " COLLATE NOCASE" : e.S;
            return t + (el.SortOrder == SortOrder.Descending ? " DESC" : "");
        }));
    }

    string Offset(OffsetClause? o, Scope sc) => o == null ? "" :
        " LIMIT " + (o.FetchExpression != null ? X(o.FetchExpression, sc).S : "-1") + " OFFSET " + X(o.OffsetExpression, sc).S;

    string TRef(TableReference t, Scope sc)
    {
        switch (t)
        {
            case NamedTableReference n:
                {
                    string baseName = n.SchemaObject.BaseIdentifier.Value;
                    string alias = n.Alias?.Value ?? baseName;
                    if (n.SchemaObject.SchemaIdentifier == null && ctes.TryGetValue(baseName, out var cte))
                    {
                        sc.Tables.Add(cte with { Alias = alias });
                        return $"{Q(baseName)} AS {Q(alias)}";
                    }
                    if (SystemView(n.SchemaObject) is (string vsql, List<SCol> vcols))
                    {
                        sc.Tables.Add(new STable(alias, null, vcols));
                        return $"({vsql}) AS {Q(alias)}";
                    }
                    var info = Info(n.SchemaObject, out string sql);
                    sc.Tables.Add(FromInfo(alias, info));
                    return $"{sql} AS {Q(alias)}";
                }
            case QualifiedJoin j:
                {
                    string l = TRef(j.FirstTableReference, sc), r = TRef(j.SecondTableReference, sc);
                    string kind = j.QualifiedJoinType switch
                    {
                        QualifiedJoinType.Inner => "JOIN", QualifiedJoinType.LeftOuter => "LEFT JOIN",
                        QualifiedJoinType.RightOuter => "RIGHT JOIN", _ => "FULL JOIN"
                    };
                    return $"{l} {kind} {r} ON {B(j.SearchCondition, sc)}";
                }
            case UnqualifiedJoin u:
                // Only CROSS JOIN is accepted among unqualified joins; CROSS APPLY and OUTER
                // APPLY, which SQL Server supports, throw the not-supported error here.
                if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw NotSupported(u);
                return $"{TRef(u.FirstTableReference, sc)} CROSS JOIN {TRef(u.SecondTableReference, sc)}";
            case JoinParenthesisTableReference p:
                return "(" + TRef(p.Join, sc) + ")";
            case QueryDerivedTable d:
                {
                    var (sql, outs) = Query(d.QueryExpression, sc.Parent);
                    if (d.Columns != null && d.Columns.Count > 0) outs = outs.Select((c, i) => i < d.Columns.Count ? c with { Name = d.Columns[i].Value } : c).ToList();
                    string alias = d.Alias?.Value ?? "__d" + sc.Tables.Count;
                    sc.Tables.Add(new STable(alias, null, outs));
                    return $"({Rename(sql, outs, d.Columns?.Count > 0)}) AS {Q(alias)}";
                }
            case VariableTableReference v:
                {
                    var name = "@" + v.Variable.Name.TrimStart('@');
                    var info = s.Table("temp", name) ?? throw Err($"Must declare the table variable \"{v.Variable.Name}\".", 1087);
                    string alias = v.Alias?.Value ?? v.Variable.Name;
                    sc.Tables.Add(FromInfo(alias, info));
                    return $"temp.{Q(name)} AS {Q(alias)}";
                }
            default: throw NotSupported(t);
        }
    }

    /// <summary>A derived table's SQL with its columns named as the outer query sees them.</summary>
    static string Rename(string sql, List<SCol> outs, bool force = false) => !force && !outs.Any(c => c.Name == "") && outs.Select(c => c.Name.ToLowerInvariant()).Distinct().Count() == outs.Count ? sql :
        $"SELECT {string.Join(", ", outs.Select((c, i) => $"NULL AS {Q(c.Name == "" ? "__c" + i : c.Name)}"))} WHERE 0 UNION ALL SELECT * FROM ({sql})";

    /// <summary>sys.* and INFORMATION_SCHEMA look-ups, computed from SQLite's own catalog.</summary>
    (string, List<SCol>)? SystemView(SchemaObjectName o)
    {
        string schema = o.SchemaIdentifier?.Value ?? "", name = o.BaseIdentifier.Value.ToLowerInvariant();
        string user = "m.type IN ('table','view') AND m.name NOT LIKE '\\_\\_tsql%' ESCAPE '\\' AND m.name NOT LIKE 'sqlite%'";
        TT nv = new(SqlType.NVarChar, 128);
        if (Eq(schema, "INFORMATION_SCHEMA"))
        {
            if (name == "tables")
                return ($"SELECT {Lit(s.Database)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, CASE m.type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM main.sqlite_master m WHERE {user}",
                    new() { new("TABLE_CATALOG", nv), new("TABLE_SCHEMA", nv), new("TABLE_NAME", nv), new("TABLE_TYPE", new TT(SqlType.VarChar, 10)) });
            if (name == "columns")
                return ($"SELECT {Lit(s.Database)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, CASE WHEN p.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, lower(trim(substr(p.type, 1, instr(p.type || '(', '(') - 1))) AS DATA_TYPE FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE {user}",
                    new() { new("TABLE_CATALOG", nv), new("TABLE_SCHEMA", nv), new("TABLE_NAME", nv), new("COLUMN_NAME", nv), new("ORDINAL_POSITION", TT.Int), new("IS_NULLABLE", new TT(SqlType.VarChar, 3)), new("DATA_TYPE", nv) });
            if (name == "routines")
                return ("SELECT name AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE, 'dbo' AS ROUTINE_SCHEMA FROM main.__tsql_procs",
                    new() { new("ROUTINE_NAME", nv), new("ROUTINE_TYPE", nv), new("ROUTINE_SCHEMA", nv) });
        }
        if (Eq(schema, "sys") || schema == "" && name.StartsWith("sys"))
        {
            var cols = new List<SCol> { new("name", nv), new("object_id", TT.Int), new("type", new TT(SqlType.Char, 2)), new("type_desc", new TT(SqlType.NVarChar, 60)) };
            string tables = $"SELECT m.name AS name, m.rowid AS object_id, CASE m.type WHEN 'view' THEN 'V' ELSE 'U' END AS type, CASE m.type WHEN 'view' THEN 'VIEW' ELSE 'USER_TABLE' END AS type_desc FROM main.sqlite_master m WHERE {user}";
            string procs = "SELECT name, 1000000 + rowid, 'P', 'SQL_STORED_PROCEDURE' FROM main.__tsql_procs";
            switch (name)
            {
                case "tables": return (tables.Replace("m.type IN ('table','view')", "m.type = 'table'"), cols);
                case "views": return (tables.Replace("m.type IN ('table','view')", "m.type = 'view'"), cols);
                case "procedures": return (procs.Replace("SELECT name, 1000000 + rowid, 'P', 'SQL_STORED_PROCEDURE'", "SELECT name AS name, 1000000 + rowid AS object_id, 'P' AS type, 'SQL_STORED_PROCEDURE' AS type_desc"), cols);
                case "objects": case "sysobjects": case "all_objects":
                    return ($"{tables} UNION ALL {procs}", cols.Select(c => c.Name == "type" && name == "sysobjects" ? c with { Name = "xtype" } : c).ToList());
                case "columns": case "syscolumns":
                    return ($"SELECT p.name AS name, m.rowid AS object_id, p.cid + 1 AS column_id FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE {user}",
                        new() { new("name", nv), new(name == "syscolumns" ? "id" : "object_id", TT.Int), new("column_id", TT.Int) });
                case "databases": case "sysdatabases":
                    {
                        var names = s.Eng.DatabaseNames().ToList();
                        string rows = string.Join(" UNION ALL ", names.Select((d, i) => $"SELECT {Lit(d)} AS name, {i + 1} AS database_id"));
                        return (rows, new() { new("name", nv), new(name == "sysdatabases" ? "dbid" : "database_id", TT.Int) });
                    }
            }
        }
        return null;
    }

    // ---------------------------------------------------------------- expressions
    public E X(ScalarExpression e, Scope sc)
    {
        switch (e)
        {
            case ColumnReferenceExpression c: return ColRef(c, sc, false);
            case IntegerLiteral l: return new(l.Value, long.TryParse(l.Value, out var iv) && iv is >= int.MinValue and <= int.MaxValue ? TT.Int : TT.Dec(l.Value.Length, 0));
            case NumericLiteral l:
                {
                    string v = l.Value;
                    int dot = v.IndexOf('.');
                    if (v.Contains('e') || v.Contains('E')) return new(v, TT.Float);
                    int sc2 = dot < 0 ? 0 : v.Length - dot - 1;
                    return new(v.StartsWith('.') ? "0" + v : v, TT.Dec(Math.Max(1, v.Replace(".", "").TrimStart('0').Length), sc2));
                }
            case RealLiteral l: return new(l.Value, TT.Float);
            case MoneyLiteral l: return new(l.Value.TrimStart('$'), TT.Money);
            case StringLiteral l: return new(Lit(l.Value), new TT(l.IsNational ? SqlType.NVarChar : SqlType.VarChar, Math.Max(1, l.Value.Length)));
            case NullLiteral: return new("NULL", null);
            case BinaryLiteral l: return new("X'" + l.Value[2..] + "'", new TT(SqlType.VarBinary, Math.Max(1, (l.Value.Length - 2) / 2)));
            case DefaultLiteral: return new("DEFAULT", null);
            case VariableReference v: return Var(v.Name);
            case GlobalVariableExpression g: return Global(g.Name);
            case ParenthesisExpression p: { var x = X(p.Expression, sc); return new("(" + x.S + ")", x.T); }
            case UnaryExpression u:
                {
                    var x = X(u.Expression, sc);
                    return u.UnaryExpressionType switch
                    {
                        UnaryExpressionType.Negative => new("(-" + x.S + ")", x.T),
                        UnaryExpressionType.BitwiseNot => new("(~" + x.S + ")", x.T),
                        _ => x
                    };
                }
            case BinaryExpression b: return Bin(b, sc);
            case FunctionCall f: return Fn(f, sc);
            case ConvertCall c: return Cast(c.DataType, c.Parameter, c.Style, sc);
            case CastCall c: return Cast(c.DataType, c.Parameter, null, sc);
            case TryConvertCall c: return Cast(c.DataType, c.Parameter, c.Style, sc);
            case TryCastCall c: return Cast(c.DataType, c.Parameter, null, sc);
            case LeftFunctionCall l: { var a = X(l.Parameters[0], sc); return new($"tsql_left({a.S}, {X(l.Parameters[1], sc).S})", StrT(a.T)); }
            case RightFunctionCall r: { var a = X(r.Parameters[0], sc); return new($"tsql_right({a.S}, {X(r.Parameters[1], sc).S})", StrT(a.T)); }
            case CoalesceExpression c:
                {
                    var xs = c.Expressions.Select(x => X(x, sc)).ToList();
                    var t = xs.Select(x => x.T).Aggregate((TT?)null, Higher);
                    return new($"coalesce({string.Join(", ", xs.Select(x => Fit(x, t)))})", t);
                }
            case NullIfExpression n: { var a = X(n.FirstExpression, sc); var b = X(n.SecondExpression, sc); var (l, r) = Coerce(a, b); return new($"nullif({l}, {r})", a.T); }
            case IIfCall i:
                {
                    var a = X(i.ThenExpression, sc); var b = X(i.ElseExpression, sc);
                    var t = Higher(a.T, b.T);
                    return new($"(CASE WHEN {B(i.Predicate, sc)} THEN {Fit(a, t)} ELSE {Fit(b, t)} END)", t);
                }
            case SearchedCaseExpression c:
                {
                    var whens = c.WhenClauses.Select(w => (B(w.WhenExpression, sc), X(w.ThenExpression, sc))).ToList();
                    E? els = c.ElseExpression != null ? X(c.ElseExpression, sc) : null;
                    var t = whens.Select(w => w.Item2.T).Append(els?.T).Aggregate((TT?)null, Higher);
                    return new("(CASE" + string.Concat(whens.Select(w => $" WHEN {w.Item1} THEN {Fit(w.Item2, t)}")) + (els != null ? " ELSE " + Fit(els.Value, t) : "") + " END)", t);
                }
            case SimpleCaseExpression c:
                {
                    var input = X(c.InputExpression, sc);
                    var whens = c.WhenClauses.Select(w => { var (l, r) = Coerce(input, X(w.WhenExpression, sc)); return ($"{l} = {r}", X(w.ThenExpression, sc)); }).ToList();
                    E? els = c.ElseExpression != null ? X(c.ElseExpression, sc) : null;
                    var t = whens.Select(w => w.Item2.T).Append(els?.T).Aggregate((TT?)null, Higher);
                    return new("(CASE" + string.Concat(whens.Select(w => $" WHEN {w.Item1} THEN {Fit(w.Item2, t)}")) + (els != null ? " ELSE " + Fit(els.Value, t) : "") + " END)", t);
                }
            case ScalarSubquery q:
                {
                    var (sql, outs) = Query(q.QueryExpression, sc);
                    if (outs.Count != 1) throw Err("Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.", 116);
                    return new("(" + sql + ")", outs[0].T);
                }
            case ParameterlessCall p:
                return p.ParameterlessCallType switch
                {
                    ParameterlessCallType.CurrentTimestamp => new("tsql_now()", TT.DateTime),
                    ParameterlessCallType.CurrentDate => new("tsql_cv(tsql_now(), 'date', 'datetime')", new TT(SqlType.Date)),
                    _ => new(Lit("dbo"), new TT(SqlType.NVarChar, 128))
                };
            default: throw NotSupported(e);
        }
    }

    /// <summary>A branch of CASE/COALESCE converted when its type differs from the result's (strings to dates, numbers to text...).</summary>
    static string Fit(E x, TT? t)
    {
        if (t == null || x.T == null || x.S == "NULL") return x.S;
        if (t.IsDate && x.T.IsStr) return $"tsql_cv({x.S}, 'datetime', {Lit(x.T.Code)}, NULL, 0)";
        if (t.IsStr && !x.T.IsStr) return $"tsql_cv({x.S}, {Lit(new TT(SqlType.NVarChar, 4000).Code)}, {Lit(x.T.Code)}, NULL, 0)";
        if (t.IsNum && x.T.IsStr) return $"CAST({x.S} AS NUMERIC)";
        return x.S;
    }

    static TT StrT(TT? t) => t != null && t.IsStr ? t : TT.NVar;

    E Var(string name)
    {
        var t = varType(name.ToLowerInvariant());
        if (t == null) throw Err($"Must declare the scalar variable \"{name}\".", 137);
        string p = ParamName(name);
        plan.Params.Add(p);
        return new(p, t);
    }

    E Global(string name)
    {
        switch (name.ToUpperInvariant())
        {
            case "@@ROWCOUNT": plan.Params.Add("@__rowcount"); return new("@__rowcount", TT.Int);
            case "@@IDENTITY": plan.Params.Add("@__identity"); return new("@__identity", TT.Dec(38, 0));
            case "@@TRANCOUNT": plan.Params.Add("@__trancount"); return new("@__trancount", TT.Int);
            case "@@ERROR": plan.Params.Add("@__error"); return new("@__error", TT.Int);
            // @@SPID is always 51 here, while SQL Server returns the id of the current session.
            case "@@SPID": return new("51", TT.Int);
            case "@@VERSION": return new(Lit("SQL Server stand-in on SQLite"), TT.NVar);
            case "@@SERVERNAME": return new(Lit(Environment.MachineName), TT.NVar);
            // @@FETCH_STATUS is always -1 here, while SQL Server reports the outcome of the
            // session's last cursor fetch (0 after a successful one).
            case "@@FETCH_STATUS": return new("-1", TT.Int);
            default: throw Err($"Must declare the scalar variable \"{name}\".", 137);
        }
    }

    E Bin(BinaryExpression b, Scope sc)
    {
        var l = X(b.FirstExpression, sc);
        var r = X(b.SecondExpression, sc);
        switch (b.BinaryExpressionType)
        {
            case BinaryExpressionType.Add:
            case BinaryExpressionType.Concat:
                if (Strish(l) && Strish(r) && (l.T != null || r.T != null) || b.BinaryExpressionType == BinaryExpressionType.Concat)
                {
                    var t = new TT(l.T?.IsNational == true || r.T?.IsNational == true || l.T == null || r.T == null ? SqlType.NVarChar : SqlType.VarChar,
                        l.T == null || r.T == null || l.T.Len < 0 || r.T.Len < 0 || l.T.Len + r.T.Len > 8000 ? -1 : l.T.Len + r.T.Len);
                    return new($"({l.S} || {r.S})", t);
                }
                if (l.T?.IsDate == true && r.T?.IsNum == true) return new($"tsql_dateadd('day', {r.S}, {l.S})", l.T);
                if (r.T?.IsDate == true && l.T?.IsNum == true) return new($"tsql_dateadd('day', {l.S}, {r.S})", r.T);
                if (l.T?.IsDate == true && r.T?.IsDate == true) return new($"tsql_cv(tsql_cv({l.S}, 'float', 'datetime') + tsql_cv({r.S}, 'float', 'datetime'), 'datetime', 'float')", TT.DateTime);
                return new($"({Num(l)} + {Num(r)})", Arith(l.T, r.T, b.BinaryExpressionType));
            case BinaryExpressionType.Subtract:
                if (l.T?.IsDate == true && r.T?.IsNum == true) return new($"tsql_dateadd('day', -({r.S}), {l.S})", l.T);
                if (l.T?.IsDate == true && r.T?.IsDate == true) return new($"tsql_cv(tsql_cv({l.S}, 'float', 'datetime') - tsql_cv({r.S}, 'float', 'datetime'), 'datetime', 'float')", TT.DateTime);
                return new($"({Num(l)} - {Num(r)})", Arith(l.T, r.T, b.BinaryExpressionType));
            case BinaryExpressionType.Multiply: return new($"({Num(l)} * {Num(r)})", Arith(l.T, r.T, b.BinaryExpressionType));
            case BinaryExpressionType.Divide:
                {
                    var t = Arith(l.T, r.T, b.BinaryExpressionType);
                    // Any quotient whose type is not an integer, decimal and money included, is
                    // computed in SQLite floating point, whereas SQL Server divides decimal and
                    // money exactly; the last digits can therefore differ.
                    string num = t != null && !t.IsInt ? $"CAST({Num(l)} AS REAL)" : Num(l);
                    return new($"(CASE WHEN {Num(r)} = 0 THEN tsql_raise('Divide by zero error encountered.', 8134) ELSE {num} / {Num(r)} END)", t);
                }
            case BinaryExpressionType.Modulo: return new($"({Num(l)} % {Num(r)})", Arith(l.T, r.T, b.BinaryExpressionType));
            case BinaryExpressionType.BitwiseAnd: return new($"({l.S} & {r.S})", Arith(l.T, r.T, b.BinaryExpressionType));
            case BinaryExpressionType.BitwiseOr: return new($"({l.S} | {r.S})", Arith(l.T, r.T, b.BinaryExpressionType));
            case BinaryExpressionType.BitwiseXor: return new($"(({l.S} | {r.S}) - ({l.S} & {r.S}))", Arith(l.T, r.T, b.BinaryExpressionType));
            default: throw NotSupported(b);
        }
    }

    /// <summary>Numbers stored as text (or typed as strings) are made numeric with SQL Server's conversion rules.</summary>
    static string Num(E e) => e.T != null && e.T.IsStr ? $"tsql_cv({e.S}, 'float', {Lit(e.T.Code)}, NULL, 0)" : e.S;

    E Cast(DataTypeReference dt, ScalarExpression p, ScalarExpression? style, Scope sc)
    {
        var to = TypeOf(dt, true);
        var v = X(p, sc);
        string st = style != null ? X(style, sc).S : "NULL";
        if (v.S == "NULL") return new("NULL", to);
        if (v.T != null && style == null)
        {
            if (to.T == SqlType.Float && v.T.IsNum) return new($"CAST({v.S} AS REAL)", to);
            if (to.T == v.T.T && !to.IsStr && to.T != SqlType.Decimal) return new(v.S, to);
        }
        return new($"tsql_cv({v.S}, {Lit(to.Code)}, {(v.T == null ? "NULL" : Lit(v.T.Code))}, {st}, 0)", to);
    }

    string PartName(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers.Last().Value,
        Literal l => l.Value,
        _ => throw NotSupported(e)
    };

    E Fn(FunctionCall f, Scope sc)
    {
        string name = f.FunctionName.Value.ToUpperInvariant();
        var ps = f.Parameters;
        E A(int i) => X(ps[i], sc);
        string over = "";
        if (f.OverClause != null)
        {
            var parts = new List<string>();
            if (f.OverClause.Partitions?.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", f.OverClause.Partitions.Select(x => X(x, sc).S)));
            if (f.OverClause.OrderByClause != null) parts.Add(OrderBy(f.OverClause.OrderByClause, sc).Trim());
            over = " OVER (" + string.Join(" ", parts) + ")";
        }
        string distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        switch (name)
        {
            case "ISNULL":
                {
                    var a = A(0); var b = A(1);
                    var t = a.T ?? b.T;
                    return new($"ifnull({a.S}, {Fit(b, t)})", t);
                }
            case "COUNT": return new($"count({distinct}{(ps.Count == 0 ? "*" : A(0).S)}){over}", TT.Int);
            case "COUNT_BIG": return new($"count({distinct}{A(0).S}){over}", TT.BigInt);
            case "SUM":
                {
                    var a = A(0);
                    TT? t = a.T == null ? null : a.T.T switch
                    {
                        SqlType.Int or SqlType.SmallInt or SqlType.TinyInt or SqlType.Bit => TT.Int,
                        SqlType.BigInt => TT.BigInt, SqlType.Decimal => TT.Dec(38, a.T.Scale), SqlType.Money => TT.Money,
                        SqlType.Float or SqlType.Real => TT.Float,
                        _ => throw Err($"Operand data type {a.T.Code} is invalid for sum operator.", 8117)
                    };
                    return new($"sum({distinct}{a.S}){over}", t);
                }
            case "AVG":
                {
                    var a = A(0);
                    if (a.T != null && a.T.IsInt) return new($"CAST(avg({distinct}{a.S}){over} AS INTEGER)", a.T.T == SqlType.BigInt ? TT.BigInt : TT.Int);
                    TT? t = a.T == null ? null : a.T.T switch
                    {
                        SqlType.Decimal => TT.Dec(38, Math.Max(6, (int)a.T.Scale)), SqlType.Money => TT.Money,
                        SqlType.Float or SqlType.Real => TT.Float,
                        _ => throw Err($"Operand data type {a.T.Code} is invalid for avg operator.", 8117)
                    };
                    return new($"avg({distinct}{a.S}){over}", t);
                }
            case "MAX": case "MIN":
                {
                    var a = A(0);
                    return new($"{name.ToLowerInvariant()}({distinct}{(a.T?.IsStr == true ? a.S + " COLLATE NOCASE" : a.S)}){over}", a.T);
                }
            case "ROW_NUMBER": case "RANK": case "DENSE_RANK": return new($"{name.ToLowerInvariant()}(){over}", TT.BigInt);
            case "LEN": return new($"length(rtrim({A(0).S}))", TT.Int);
            case "DATALENGTH": { var a = A(0); return new(a.T?.IsNational == true ? $"(length({a.S}) * 2)" : $"length(CAST({a.S} AS BLOB))", TT.Int); }
            case "SUBSTRING": { var a = A(0); return new($"tsql_substring({a.S}, {A(1).S}, {A(2).S})", StrT(a.T)); }
            case "LEFT": { var a = A(0); return new($"tsql_left({a.S}, {A(1).S})", StrT(a.T)); }
            case "RIGHT": { var a = A(0); return new($"tsql_right({a.S}, {A(1).S})", StrT(a.T)); }
            case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM":
                { var a = A(0); return new($"{name.ToLowerInvariant()}({a.S})", StrT(a.T)); }
            case "REPLACE": { var a = A(0); return new($"tsql_replace({a.S}, {A(1).S}, {A(2).S})", a.T?.IsStr == true && a.T.Len > 0 ? new TT(a.T.T, 8000) : StrT(a.T)); }
            case "REPLICATE": { var a = A(0); return new($"tsql_replicate({a.S}, {A(1).S})", new TT(a.T?.IsNational == true ? SqlType.NVarChar : SqlType.VarChar, -1)); }
            case "SPACE": return new($"tsql_replicate(' ', {A(0).S})", new TT(SqlType.VarChar, -1));
            case "REVERSE": { var a = A(0); return new($"tsql_reverse({a.S})", StrT(a.T)); }
            case "STUFF": { var a = A(0); return new($"tsql_stuff({a.S}, {A(1).S}, {A(2).S}, {A(3).S})", StrT(a.T)); }
            case "STR": return new($"tsql_str({A(0).S}, {(ps.Count > 1 ? A(1).S : "NULL")}, {(ps.Count > 2 ? A(2).S : "NULL")})", new TT(SqlType.VarChar, 64));
            case "CHARINDEX": return new($"tsql_charindex({A(0).S}, {A(1).S}, {(ps.Count > 2 ? A(2).S : "NULL")})", TT.Int);
            case "PATINDEX": return new($"tsql_patindex({A(0).S}, {A(1).S})", TT.Int);
            case "CONCAT": return new("(" + string.Join(" || ", ps.Select((_, i) => { var a = A(i); return $"ifnull({(a.T?.IsStr == false ? Fit(a, TT.NVar) : a.S)}, '')"; })) + ")", TT.NVarMax);
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return new("tsql_now()", TT.DateTime);
            case "GETUTCDATE": case "SYSUTCDATETIME": return new("tsql_utcnow()", TT.DateTime);
            case "DATEADD": { var d = A(2); return new($"tsql_dateadd({Lit(PartName(ps[0]))}, {A(1).S}, {d.S})", d.T?.IsDate == true ? d.T : TT.DateTime); }
            case "DATEDIFF": return new($"tsql_datediff({Lit(PartName(ps[0]))}, {A(1).S}, {A(2).S})", TT.Int);
            case "DATEPART": return new($"tsql_datepart({Lit(PartName(ps[0]))}, {A(1).S})", TT.Int);
            case "DATENAME": return new($"tsql_datename({Lit(PartName(ps[0]))}, {A(1).S})", TT.NVar);
            case "YEAR": case "MONTH": case "DAY": return new($"tsql_datepart({Lit(name.ToLowerInvariant())}, {A(0).S})", TT.Int);
            case "ROUND": { var a = A(0); return new($"tsql_round({Num(a)}, {A(1).S}, {(ps.Count > 2 ? A(2).S : "NULL")})", a.T?.IsStr == true ? TT.Float : a.T); }
            case "ABS": { var a = A(0); return new($"abs({Num(a)})", a.T?.IsStr == true ? TT.Float : a.T); }
            case "FLOOR": case "CEILING": { var a = A(0); return new($"tsql_{name.ToLowerInvariant()}({Num(a)})", a.T?.T == SqlType.Decimal ? TT.Dec(a.T.Prec, 0) : a.T?.IsStr == true ? TT.Float : a.T); }
            case "POWER": { var a = A(0); return new($"tsql_power({Num(a)}, {A(1).S})", a.T?.IsInt == true ? a.T : TT.Float); }
            case "SQRT": return new($"tsql_sqrt({A(0).S})", TT.Float);
            case "SIGN": { var a = A(0); return new($"(CASE WHEN {a.S} > 0 THEN 1 WHEN {a.S} < 0 THEN -1 WHEN {a.S} = 0 THEN 0 END)", a.T); }
            case "NEWID": return new("tsql_newid()", TT.Guid);
            case "ISNUMERIC": return new($"tsql_isnumeric({A(0).S})", TT.Int);
            // ISDATE gives 1 for every non-null argument here, while SQL Server gives 0 for a
            // string that is not a valid date or time.
            case "ISDATE": return new($"(CASE WHEN {A(0).S} IS NULL THEN 0 ELSE 1 END)", TT.Int);
            case "SCOPE_IDENTITY": plan.Params.Add("@__identity"); return new("@__identity", TT.Dec(38, 0));
            case "IDENT_CURRENT": return new($"(SELECT cur FROM main.__tsql_ident WHERE tbl = {A(0).S})", TT.Dec(38, 0));
            case "ERROR_MESSAGE": plan.Params.Add("@__errmsg"); return new("@__errmsg", new TT(SqlType.NVarChar, 4000));
            case "ERROR_NUMBER": plan.Params.Add("@__errnum"); return new("@__errnum", TT.Int);
            case "XACT_STATE": plan.Params.Add("@__trancount"); return new("(CASE WHEN @__trancount > 0 THEN 1 ELSE 0 END)", TT.Int);
            // ERROR_SEVERITY and ERROR_STATE are fixed at 16 and 1 here, while SQL Server returns
            // the values of the error actually caught, and NULL outside a CATCH block.
            case "ERROR_SEVERITY": return new("16", TT.Int);
            case "ERROR_STATE": return new("1", TT.Int);
            // DB_NAME ignores any argument and always names the session's current database, while
            // SQL Server's DB_NAME(id) returns the name of the database with that id.
            case "DB_NAME": return new(Lit(s.Database), new TT(SqlType.NVarChar, 128));
            // These return the fixed text 'dbo' (or the machine name for HOST_NAME), whereas SQL
            // Server returns the session's actual login, user or application name.
            case "SUSER_NAME": case "SUSER_SNAME": case "USER_NAME": case "HOST_NAME": case "APP_NAME":
                return new(Lit(name == "HOST_NAME" ? Environment.MachineName : "dbo"), new TT(SqlType.NVarChar, 128));
            case "OBJECT_ID":
                {
                    var a = A(0);
                    string n = $"tsql_objname({a.S})";
                    return new($"(SELECT rowid FROM main.sqlite_master WHERE type IN ('table','view') AND name = {n} COLLATE NOCASE UNION ALL SELECT 1000000 + rowid FROM main.__tsql_procs WHERE name = {n} UNION ALL SELECT -rowid FROM temp.sqlite_master WHERE type = 'table' AND name = {n} COLLATE NOCASE LIMIT 1)", TT.Int);
                }
            // DB_ID gives 1 only for a NULL argument and NULL for any name, while SQL Server
            // returns the id of the named database, or of the current one when called without an
            // argument.
            case "DB_ID": return new($"(CASE WHEN {A(0).S} IS NULL THEN 1 END)", TT.Int);
            default:
                throw Err($"'{f.FunctionName.Value}' is not a recognized built-in function name.", 195);
        }
    }

    E ColRef(ColumnReferenceExpression c, Scope sc, bool orderBy)
    {
        if (c.ColumnType == ColumnType.Wildcard) return new("*", null);
        if (c.MultiPartIdentifier == null) throw NotSupported(c);
        var ids = c.MultiPartIdentifier.Identifiers;
        string col = ids[^1].Value;
        string? qual = ids.Count >= 2 ? ids[^2].Value : null;
        if (orderBy && qual == null && sc.Outputs != null)
        {
            var o = sc.Outputs.FirstOrDefault(x => Eq(x.Name, col));
            if (o != null) return new(Q(o.Name), o.T);
        }
        for (var s2 = sc; s2 != null; s2 = s2.Parent)
        {
            if (qual != null)
            {
                var t = s2.Tables.FirstOrDefault(x => Eq(x.Alias, qual)) ?? s2.Tables.FirstOrDefault(x => Eq(x.Info?.Name, qual));
                if (t == null) continue;
                var cc = t.Cols.FirstOrDefault(x => Eq(x.Name, col)) ?? throw Err($"Invalid column name '{col}'.", 207);
                return new($"{Q(t.Alias)}.{Q(cc.Name)}", cc.T);
            }
            var hits = s2.Tables.Where(x => x.Cols.Any(y => Eq(y.Name, col))).ToList();
            if (hits.Count > 1) throw Err($"Ambiguous column name '{col}'.", 209);
            if (hits.Count == 1)
            {
                var cc = hits[0].Cols.First(y => Eq(y.Name, col));
                return new($"{Q(hits[0].Alias)}.{Q(cc.Name)}", cc.T);
            }
        }
        if (qual != null) throw Err($"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.", 4104);
        for (var s2 = sc; s2 != null; s2 = s2.Parent)
        {
            var o = s2.Outputs?.FirstOrDefault(x => Eq(x.Name, col));
            if (o != null) return new(Q(o.Name), o.T);
        }
        throw Err($"Invalid column name '{col}'.", 207);
    }

    // ---------------------------------------------------------------- predicates
    /// <summary>Both sides of a comparison converted as SQL Server would (strings to dates or numbers), case-insensitive for strings.</summary>
    static (string, string) Coerce(E l, E r)
    {
        string ls = l.S, rs = r.S;
        if (l.T?.IsDate == true && r.T?.IsStr == true) rs = $"tsql_cv({rs}, 'datetime', {Lit(r.T.Code)}, NULL, 0)";
        else if (r.T?.IsDate == true && l.T?.IsStr == true) ls = $"tsql_cv({ls}, 'datetime', {Lit(l.T.Code)}, NULL, 0)";
        else if (l.T?.IsNum == true && r.T?.IsStr == true) rs = l.T.T == SqlType.Bit ? $"tsql_cv({rs}, 'bit', NULL, NULL, 0)" : $"CAST({rs} AS NUMERIC)";
        else if (r.T?.IsNum == true && l.T?.IsStr == true) ls = r.T.T == SqlType.Bit ? $"tsql_cv({ls}, 'bit', NULL, NULL, 0)" : $"CAST({ls} AS NUMERIC)";
        else if (Strish(l) && Strish(r) && (l.T != null || r.T != null)) rs += " COLLATE NOCASE";
        return (ls, rs);
    }

    public string B(BooleanExpression b, Scope sc)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var (l, r) = Coerce(X(c.FirstExpression, sc), X(c.SecondExpression, sc));
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.IsDistinctFrom => "IS NOT", BooleanComparisonType.IsNotDistinctFrom => "IS",
                        _ => throw NotSupported(c)
                    };
                    return $"{l} {op} {r}";
                }
            case BooleanBinaryExpression bb:
                return $"({B(bb.FirstExpression, sc)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression, sc)})";
            case BooleanNotExpression n: return $"NOT ({B(n.Expression, sc)})";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression, sc) + ")";
            case BooleanIsNullExpression n: return $"{X(n.Expression, sc).S} IS {(n.IsNot ? "NOT " : "")}NULL";
            case BooleanTernaryExpression t:
                {
                    var x = X(t.FirstExpression, sc);
                    var (x1, lo) = Coerce(x, X(t.SecondExpression, sc));
                    var (_, hi) = Coerce(x, X(t.ThirdExpression, sc));
                    if (lo.EndsWith(" COLLATE NOCASE")) { lo = lo[..^15]; hi = hi[..^15]; x1 = $"({x1} COLLATE NOCASE)"; }
                    return $"{x1} {(t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {lo} AND {hi}";
                }
            case LikePredicate l:
                {
                    var x = X(l.FirstExpression, sc);
                    string xs = x.T?.IsDate == true ? $"tsql_cv({x.S}, 'varchar(30)', 'datetime', NULL, 0)" : x.S;
                    return $"{xs} {(l.NotDefined ? "NOT " : "")}LIKE {X(l.SecondExpression, sc).S}{(l.EscapeExpression != null ? " ESCAPE " + X(l.EscapeExpression, sc).S : "")}";
                }
            case InPredicate i:
                {
                    var x = X(i.Expression, sc);
                    string not = i.NotDefined ? "NOT " : "";
                    if (i.Subquery != null)
                    {
                        var (sql, outs) = Query(i.Subquery.QueryExpression, sc);
                        var (l, _) = Coerce(x, new E("", outs.Count > 0 ? outs[0].T : null));
                        return $"{(Strish(x) ? $"({l} COLLATE NOCASE)" : l)} {not}IN ({sql})";
                    }
                    var vals = i.Values.Select(v => Coerce(x, X(v, sc))).ToList();
                    string lhs = vals.Count > 0 ? vals[0].Item1 : x.S;
                    bool ci = vals.Any(v => v.Item2.EndsWith(" COLLATE NOCASE"));
                    return $"{(ci ? $"({lhs} COLLATE NOCASE)" : lhs)} {not}IN ({string.Join(", ", vals.Select(v => v.Item2.EndsWith(" COLLATE NOCASE") ? v.Item2[..^15] : v.Item2))})";
                }
            case ExistsPredicate e: return $"EXISTS ({Query(e.Subquery.QueryExpression, sc).Sql})";
            case SubqueryComparisonPredicate sq:
                {
                    var x = X(sq.Expression, sc);
                    var (sql, outs) = Query(sq.Subquery.QueryExpression, sc);
                    string op = sq.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", _ => "<>"
                    };
                    string col = Q(outs[0].Name == "" ? "__c0" : outs[0].Name);
                    string sub = $"SELECT 1 FROM ({Rename(sql, outs)}) AS __s WHERE ";
                    return sq.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All
                        ? $"NOT EXISTS ({sub}NOT ({x.S} {op} __s.{col}))"
                        : $"EXISTS ({sub}{x.S} {op} __s.{col})";
                }
            default: throw NotSupported(b);
        }
    }

    // ---------------------------------------------------------------- statements
    public void Ctes(WithCtesAndXmlNamespaces? w, out string prefix)
    {
        prefix = "";
        if (w == null || w.CommonTableExpressions.Count == 0) return;
        var parts = new List<string>();
        foreach (var c in w.CommonTableExpressions)
        {
            var (sql, outs) = Query(c.QueryExpression, null);
            if (c.Columns?.Count > 0) outs = outs.Select((o, i) => i < c.Columns.Count ? o with { Name = c.Columns[i].Value } : o).ToList();
            ctes[c.ExpressionName.Value] = new STable(c.ExpressionName.Value, null, outs);
            parts.Add($"{Q(c.ExpressionName.Value)} AS ({Rename(sql, outs, c.Columns?.Count > 0)})");
        }
        prefix = "WITH " + string.Join(", ", parts) + " ";
    }

    public void Select(SelectStatement st, bool assign)
    {
        Ctes(st.WithCtesAndXmlNamespaces, out string with);
        var (sql, outs) = Query(st.QueryExpression, null, null, assign);
        if (st.Into != null)
        {
            if (outs.Any(o => o.Name == "")) throw Err("An object or column name is missing or empty.", 1038);
            var (q, schema, _) = Tbl(st.Into);
            plan.Pre.Add($"CREATE {(schema == "temp" ? "TEMP " : "")}TABLE {(schema == "temp" ? Q(st.Into.BaseIdentifier.Value) : q)} ({string.Join(", ", outs.Select(o => Q(o.Name) + " " + (o.T ?? TT.NVar).Code + ((o.T ?? TT.NVar).IsStr ? " COLLATE NOCASE" : "")))})");
            plan.Sql = $"INSERT INTO {q} {with}{sql}";
            plan.Ddl = true;
            return;
        }
        plan.Sql = with + sql;
        plan.Outs = outs;
    }

    public void Insert(InsertStatement st)
    {
        Ctes(st.WithCtesAndXmlNamespaces, out string with);
        var spec = st.InsertSpecification;
        var target = Target(spec.Target);
        var info = Info(target.SchemaObject, out string q);
        List<Col> cols = spec.Columns.Count > 0
            ? spec.Columns.Select(c => info.Find(c.MultiPartIdentifier.Identifiers.Last().Value) ?? throw Err($"Invalid column name '{c.MultiPartIdentifier.Identifiers.Last().Value}'.", 207)).ToList()
            : info.Cols.Where(c => !c.Type.Identity).ToList();
        var ident = info.Cols.FirstOrDefault(c => c.Type.Identity);
        if (ident != null)
        {
            // Listing the identity column always throws 544 here, even though the message mentions
            // IDENTITY_INSERT; SQL Server accepts an explicit identity value once SET
            // IDENTITY_INSERT is ON.
            if (cols.Contains(ident)) throw Err($"Cannot insert explicit value for identity column in table '{info.Name}' when IDENTITY_INSERT is set to OFF.", 544);
            plan.Ident = (info.Name, ident.Name);
        }
        string colList = "(" + string.Join(", ", cols.Select(c => Q(c.Name))) + ")";
        string src;
        switch (spec.InsertSource)
        {
            case ValuesInsertSource v when v.IsDefaultValues: src = "DEFAULT VALUES"; colList = ""; break;
            case ValuesInsertSource v:
                {
                    var sc = new Scope();
                    src = "VALUES " + string.Join(", ", v.RowValues.Select(rv =>
                    {
                        if (rv.ColumnValues.Count != cols.Count)
                            throw Err(rv.ColumnValues.Count > cols.Count ? "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement."
                                : "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", rv.ColumnValues.Count > cols.Count ? 110 : 109);
                        return "(" + string.Join(", ", rv.ColumnValues.Select((x, i) => x is DefaultLiteral ? DefaultOf(info, cols[i]) : Wrap(X(x, sc), cols[i].Type, true))) + ")";
                    }));
                    break;
                }
            case SelectInsertSource si:
                {
                    var (sql, outs) = Query(si.Select, null, cols.Select(c => c.Type).ToList());
                    if (outs.Count != cols.Count) throw Err("The select list for the INSERT statement contains " + (outs.Count > cols.Count ? "more" : "fewer") + " items than the insert list. The number of SELECT values must match the number of INSERT columns.", 120);
                    src = sql;
                    break;
                }
            default: throw NotSupported(spec.InsertSource);
        }
        plan.Sql = $"{with}INSERT INTO {q} {colList} {src}";
    }

    string DefaultOf(TableInfo t, Col c)
    {
        using var cmd = s.Conn().CreateCommand();
        cmd.CommandText = $"SELECT dflt_value FROM pragma_table_info({Lit(t.Name)}) WHERE name = {Lit(c.Name)}";
        return cmd.ExecuteScalar() as string ?? "NULL";
    }

    /// <summary>The FROM of an UPDATE/DELETE: the target joined to its row in the FROM by rowid.</summary>
    (string From, string TargetAlias, Scope Sc) DmlFrom(NamedTableReference nt, FromClause from, out TableInfo info, out string q)
    {
        var sc = new Scope();
        string f = string.Join(", ", from.TableReferences.Select(t => TRef(t, sc)));
        string tn = nt.SchemaObject.BaseIdentifier.Value;
        var hit = sc.Tables.FirstOrDefault(t => Eq(t.Alias, tn)) ?? sc.Tables.FirstOrDefault(t => Eq(t.Info?.Name, tn) && nt.SchemaObject.SchemaIdentifier == null);
        if (hit?.Info == null)
        {
            info = Info(nt.SchemaObject, out q);
            sc.Tables.Add(FromInfo("__t", info));
            f += ", " + q + " AS \"__t\"";
            return (f, "__t", sc);
        }
        info = hit.Info;
        q = hit.Info.Schema == "temp" ? "temp." + Q(hit.Info.Name) : hit.Info.Schema != "" ? Q(hit.Info.Schema) + "." + Q(hit.Info.Name) : Q(hit.Info.Name);
        return (f, hit.Alias, sc);
    }

    public void Update(UpdateStatement st)
    {
        Ctes(st.WithCtesAndXmlNamespaces, out string with);
        var u = st.UpdateSpecification;
        var nt = Target(u.Target);
        TableInfo info; string q; Scope sc; string? from = null, alias;
        if (u.FromClause != null) (from, alias, sc) = DmlFrom(nt, u.FromClause, out info, out q);
        else
        {
            info = Info(nt.SchemaObject, out q);
            alias = nt.Alias?.Value ?? info.Name;
            sc = new Scope();
            sc.Tables.Add(FromInfo(alias, info));
        }
        var sets = new List<string>();
        var returning = new List<string>();
        foreach (var sclause in u.SetClauses)
        {
            if (sclause is not AssignmentSetClause a) throw NotSupported(sclause);
            if (a.Variable != null)
            {
                // SET @v = column = expression / SET @v = expression: the value comes back through RETURNING
                plan.Assign ??= new();
                plan.Outs ??= new();
                plan.Assign.Add((a.Variable.Name, a.AssignmentKind));
                if (a.Column == null)
                {
                    var ve = X(a.NewValue, sc);
                    returning.Add(ve.S);
                    plan.Outs.Add(new SCol(a.Variable.Name, ve.T));
                    continue;
                }
                var vc = info.Find(a.Column.MultiPartIdentifier.Identifiers.Last().Value) ?? throw Err($"Invalid column name '{a.Column.MultiPartIdentifier.Identifiers.Last().Value}'.", 207);
                returning.Add(Q(vc.Name));
                plan.Outs.Add(new SCol(a.Variable.Name, vc.Type));
            }
            if (a.Column == null) continue;
            string cn = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
            var col = info.Find(cn) ?? throw Err($"Invalid column name '{cn}'.", 207);
            if (col.Type.Identity) throw Err($"Cannot update identity column '{col.Name}'.", 8102);
            E v = X(a.NewValue, sc);
            if (a.AssignmentKind != AssignmentKind.Equals)
            {
                var cur = new E($"{Q(alias)}.{Q(col.Name)}", col.Type);
                v = a.AssignmentKind == AssignmentKind.AddEquals && col.Type.IsStr ? new E($"({cur.S} || {v.S})", col.Type)
                    : new E($"({Num(cur)} {AssignOp(a.AssignmentKind)} {Num(v)})", Arith(col.Type, v.T, BinaryExpressionType.Add));
            }
            sets.Add($"{Q(col.Name)} = {(v.S == "DEFAULT" ? DefaultOf(info, col) : Wrap(v, col.Type, true))}");
        }
        string where = u.WhereClause?.SearchCondition != null ? B(u.WhereClause.SearchCondition, sc) : "";
        if (u.WhereClause?.Cursor != null) throw NotSupported(u.WhereClause);
        string top = u.TopRowFilter != null ? " LIMIT " + X(u.TopRowFilter.Expression, sc).S : "";
        if (from != null)
        {
            // SQL Server accepts UPDATE TOP (n) together with a FROM clause; here that combination
            // throws.
            if (top != "") throw Err("The stand-in does not support TOP together with FROM in an UPDATE.");
            plan.Sql = $"{with}UPDATE {q} AS \"__u\" SET {string.Join(", ", sets)} FROM {from} WHERE \"__u\".rowid = {Q(alias)}.rowid{(where != "" ? " AND (" + where + ")" : "")}";
        }
        else if (top != "")
            plan.Sql = $"{with}UPDATE {q} AS {Q(alias)} SET {string.Join(", ", sets)} WHERE rowid IN (SELECT rowid FROM {q} AS {Q(alias)}{(where != "" ? " WHERE " + where : "")}{top})";
        else plan.Sql = $"{with}UPDATE {q} AS {Q(alias)} SET {string.Join(", ", sets)}{(where != "" ? " WHERE " + where : "")}";
        if (returning.Count > 0)
        {
            // SQL Server allows an UPDATE whose SET clauses only assign variables; here at least
            // one column assignment is required.
            if (sets.Count == 0) throw Err("The stand-in needs a column assignment in an UPDATE that sets variables.");
            plan.Sql += " RETURNING " + string.Join(", ", returning);
        }
    }

    static string AssignOp(AssignmentKind k) => k switch
    {
        AssignmentKind.AddEquals => "+", AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*",
        AssignmentKind.DivideEquals => "/", AssignmentKind.ModEquals => "%", AssignmentKind.BitwiseAndEquals => "&",
        AssignmentKind.BitwiseOrEquals => "|", _ => "+"
    };

    public void Delete(DeleteStatement st)
    {
        Ctes(st.WithCtesAndXmlNamespaces, out string with);
        var d = st.DeleteSpecification;
        var nt = Target(d.Target);
        if (d.FromClause != null || d.TopRowFilter != null)
        {
            TableInfo info; string q, alias; Scope sc; string from;
            if (d.FromClause != null) (from, alias, sc) = DmlFrom(nt, d.FromClause, out info, out q);
            else
            {
                info = Info(nt.SchemaObject, out q);
                alias = info.Name; sc = new Scope(); sc.Tables.Add(FromInfo(alias, info)); from = $"{q} AS {Q(alias)}";
            }
            string where = d.WhereClause?.SearchCondition != null ? " WHERE " + B(d.WhereClause.SearchCondition, sc) : "";
            string top = d.TopRowFilter != null ? " LIMIT " + X(d.TopRowFilter.Expression, sc).S : "";
            plan.Sql = $"{with}DELETE FROM {q} WHERE rowid IN (SELECT {Q(alias)}.rowid FROM {from}{where}{top})";
        }
        else
        {
            var info = Info(nt.SchemaObject, out string q);
            var sc = new Scope();
            string alias = nt.Alias?.Value ?? info.Name;
            sc.Tables.Add(FromInfo(alias, info));
            string where = d.WhereClause?.SearchCondition != null ? " WHERE " + B(d.WhereClause.SearchCondition, sc) : "";
            plan.Sql = $"{with}DELETE FROM {q} AS {Q(alias)}{where}";
        }
    }

    /// <summary>A column definition in SQLite form (declared type = the T-SQL type, NOCASE text, constraints).</summary>
    public string ColumnDef(ColumnDefinition cd, bool adding, out (long Seed, long Incr)? identity)
    {
        identity = null;
        // Computed columns, which SQL Server supports, throw the not-supported error here.
        if (cd.ComputedColumnExpression != null) throw NotSupported(cd);
        var t = TypeOf(cd.DataType, false);
        if (cd.IdentityOptions != null)
        {
            t = t with { Identity = true };
            long seed = cd.IdentityOptions.IdentitySeed != null ? long.Parse(X(cd.IdentityOptions.IdentitySeed, new Scope()).S.Trim('(', ')'), Inv) : 1;
            long incr = cd.IdentityOptions.IdentityIncrement != null ? long.Parse(X(cd.IdentityOptions.IdentityIncrement, new Scope()).S.Trim('(', ')'), Inv) : 1;
            identity = (seed, incr);
        }
        string code = t.Code.Replace("(-1)", "(-1)");
        var sb = new System.Text.StringBuilder($"{Q(cd.ColumnIdentifier.Value)} {code}");
        if (t.IsStr) sb.Append(" COLLATE NOCASE");
        bool notNull = false, pk = false; string? dflt = null;
        // Only NULL/NOT NULL, PRIMARY KEY, UNIQUE and DEFAULT column constraints are carried over;
        // CHECK and FOREIGN KEY column constraints are dropped, while SQL Server enforces them.
        foreach (var con in cd.Constraints)
        {
            switch (con)
            {
                case NullableConstraintDefinition n: notNull = !n.Nullable; break;
                case UniqueConstraintDefinition u: if (u.IsPrimaryKey) pk = true; else sb.Append(" UNIQUE"); break;
                case DefaultConstraintDefinition d: dflt = X(d.Expression, new Scope()).S; break;
            }
        }
        if (cd.DefaultConstraint != null) dflt = X(cd.DefaultConstraint.Expression, new Scope()).S;
        if (pk) { sb.Append(" PRIMARY KEY"); notNull = true; }
        // An identity column never gets NOT NULL in SQLite, because the after-insert trigger fills
        // in its value only after the row has been stored with NULL.
        if (notNull && !t.Identity && !(adding && dflt == null)) sb.Append(" NOT NULL");
        if (dflt != null) sb.Append($" DEFAULT ({dflt})");
        return sb.ToString();
    }

    public List<string> CreateTable(CreateTableStatement ct, out string name)
    {
        if (ct.SelectStatement != null || ct.Definition == null) throw NotSupported(ct);
        var (q, schema, n) = Tbl(ct.SchemaObjectName);
        name = n;
        var defs = new List<string>();
        var after = new List<string>();
        foreach (var cd in ct.Definition.ColumnDefinitions)
        {
            defs.Add(ColumnDef(cd, false, out var id));
            if (id is (long seed, long incr))
            {
                string c = cd.ColumnIdentifier.Value;
                string ident = schema == "temp" ? "temp.__tsql_ident" : "main.__tsql_ident";
                if (schema == "temp") after.Add("CREATE TEMP TABLE IF NOT EXISTS __tsql_ident(tbl TEXT PRIMARY KEY COLLATE NOCASE, col TEXT, cur INTEGER, incr INTEGER)");
                after.Add($"INSERT OR REPLACE INTO {ident}(tbl, col, cur, incr) VALUES ({Lit(n)}, {Lit(c)}, {seed - incr}, {incr})");
                string tr = Q("__ident_" + n);
                string tq = schema == "temp" ? Q(n) : q;
                after.Add($"CREATE {(schema == "temp" ? "TEMP " : "")}TRIGGER {tr} AFTER INSERT ON {tq} FOR EACH ROW WHEN NEW.{Q(c)} IS NULL BEGIN " +
                          $"UPDATE __tsql_ident SET cur = cur + incr WHERE tbl = {Lit(n)}; " +
                          $"UPDATE {tq} SET {Q(c)} = (SELECT cur FROM __tsql_ident WHERE tbl = {Lit(n)}) WHERE rowid = NEW.rowid; END");
            }
        }
        foreach (var con in ct.Definition.TableConstraints)
        {
            // Only PRIMARY KEY and UNIQUE table constraints are kept; CHECK and FOREIGN KEY table
            // constraints are dropped without error, while SQL Server enforces them.
            if (con is UniqueConstraintDefinition u)
                defs.Add((u.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", u.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
        }
        var list = new List<string> { $"CREATE {(schema == "temp" ? "TEMP " : "")}TABLE {(schema == "temp" ? Q(n) : q)} ({string.Join(", ", defs)})" };
        list.AddRange(after);
        return list;
    }
}
