// SQL Server stand-in (not Microsoft's code): what the TDS front end asks of the engine.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn;

public interface IEngine
{
    /// <summary>False when the login is refused (wrong user or password) or the database does not exist.</summary>
    bool CheckLogin(string user, string password);
    ISession OpenSession(string database);
}

/// <summary>One per TDS session (one per MARS stream). Not used from two threads at once.</summary>
public interface ISession : IDisposable
{
    string Database { get; }
    bool InTransaction { get; }
    IList<StatementResult> ExecuteBatch(string sql);
    /// <summary>Named procedure call; "sp_executesql" gets the statement as its first parameter, then @params, then the values.</summary>
    IList<StatementResult> ExecuteRpc(string procName, IList<RpcParam> parameters);
    void BeginTransaction();
    void Commit();
    void Rollback();
    /// <summary>Columns of a table, for "insert bulk" (COLMETADATA the client sends is matched against them).</summary>
    IList<ColumnInfo> GetTableColumns(string table);
    void BulkInsert(string table, IList<string> columns, IList<object?[]> rows);
}
