// SQL Server stand-in (not Microsoft's code): the types shared by the TDS front end (Tds*.cs)
// and the T-SQL engine (Engine*.cs). Every database is a SQLite file in the data folder.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn;

/// <summary>The SQL Server types results and parameters carry on the wire.</summary>
public enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, Real, Money, NVarChar, VarChar, NChar, Char, NText, Text, DateTime, Date, VarBinary, Image, UniqueIdentifier }

public sealed class ColumnInfo
{
    public string Name = "";
    public SqlType Type;
    public int MaxLength;      // characters for strings, bytes for binary; -1 = max
    public byte Precision = 18;
    public byte Scale;
    public bool Nullable = true;
    public bool Identity;      // numbered by the table (SqlBulkCopy leaves it out unless KeepIdentity)
}

public abstract class StatementResult { }

/// <summary>A result set; row values are null (DBNull), long/int/short/byte, bool, decimal, double, string, DateTime, byte[] or Guid.</summary>
public sealed class ResultSetResult : StatementResult
{
    public List<ColumnInfo> Columns = new();
    public List<object?[]> Rows = new();
}

/// <summary>Rows touched by an INSERT/UPDATE/DELETE (DONE token with count).</summary>
public sealed class RowCountResult : StatementResult { public long Count; }

/// <summary>RETURN value of a procedure called by RPC.</summary>
public sealed class ReturnStatusResult : StatementResult { public int Status; }

/// <summary>The value of one OUTPUT parameter after a procedure ran (sent as RETURNVALUE, in the order of the call).</summary>
public sealed class OutputParamResult : StatementResult { public RpcParam Param = new(); }

public sealed class RpcParam
{
    public string Name = "";   // with '@', may be empty for positional
    public SqlType Type;
    public object? Value;      // same value kinds as rows
    public bool IsOutput;
    public int MaxLength;
    public byte Precision = 18;
    public byte Scale;
}

/// <summary>An error the client sees as a SqlException (ERROR token, then DONE with the error bit).</summary>
public sealed class SqlErrorException : Exception
{
    public int Number { get; }
    public byte Class { get; }
    public SqlErrorException(string message, int number = 50000, byte @class = 16) : base(message) { Number = number; Class = @class; }
}
