// SQL Server stand-in (not Microsoft's code): TDS byte encoding: tokens and typed values written to
// the client (COLMETADATA, ROW, RETURNVALUE, DONE, ERROR, ENVCHANGE) and typed values read from it
// (RPC parameters, bulk-load rows), after the MS-TDS open specification.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>How a value travels: TDS type byte, length, precision/scale, PLP (max) or not.</summary>
struct Wire
{
    public byte Tds; public int Len; public byte Prec, Scale; public bool Plp;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General CI_AS, code page 1252

    /// <summary>
    /// Each type gets one fixed wire form here: a decimal always goes out with length 17 whatever
    /// its precision, and image, text and ntext go out as varbinary(max) or nvarchar(max). SQL
    /// Server instead sizes a decimal by its precision and sends those legacy types as IMAGE, TEXT
    /// and NTEXT with a text pointer.
    /// </summary>
    public static Wire For(SqlType t, int maxLen, byte prec, byte scale) => t switch
    {
        SqlType.BigInt => new Wire { Tds = 0x26, Len = 8 },
        SqlType.Int => new Wire { Tds = 0x26, Len = 4 },
        SqlType.SmallInt => new Wire { Tds = 0x26, Len = 2 },
        SqlType.TinyInt => new Wire { Tds = 0x26, Len = 1 },
        SqlType.Bit => new Wire { Tds = 0x68, Len = 1 },
        SqlType.Decimal => new Wire { Tds = 0x6A, Len = 17, Prec = (byte)Math.Clamp(Math.Max((int)prec, scale), 1, 38), Scale = scale },
        SqlType.Money => new Wire { Tds = 0x6E, Len = 8 },
        SqlType.Float => new Wire { Tds = 0x6D, Len = 8 },
        SqlType.Real => new Wire { Tds = 0x6D, Len = 4 },
        SqlType.DateTime => new Wire { Tds = 0x6F, Len = 8 },
        SqlType.Date => new Wire { Tds = 0x28 },
        SqlType.UniqueIdentifier => new Wire { Tds = 0x24, Len = 16 },
        SqlType.VarBinary => maxLen > 0 && maxLen <= 8000 ? new Wire { Tds = 0xA5, Len = maxLen } : new Wire { Tds = 0xA5, Len = 0xFFFF, Plp = true },
        SqlType.Image => new Wire { Tds = 0xA5, Len = 0xFFFF, Plp = true },
        SqlType.NText or SqlType.Text => new Wire { Tds = 0xE7, Len = 0xFFFF, Plp = true },
        // all character types go out as nvarchar: no code page loss; 0 = length unknown
        _ => maxLen < 0 || maxLen > 4000 ? new Wire { Tds = 0xE7, Len = 0xFFFF, Plp = true } : new Wire { Tds = 0xE7, Len = (maxLen == 0 ? 4000 : maxLen) * 2 },
    };
}

sealed class TdsWriter
{
    public readonly MemoryStream Ms = new();
    public void U8(int v) => Ms.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void U32(uint v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16)); }
    public void I32(int v) => U32((uint)v);
    public void U64(ulong v) { U32((uint)v); U32((uint)(v >> 32)); }
    public void Bytes(byte[] b) => Ms.Write(b, 0, b.Length);
    public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public byte[] ToArray() => Ms.ToArray();

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        U8(0xE3); U16(3 + 2 * (newValue.Length + oldValue.Length)); U8(type); BVarChar(newValue); BVarChar(oldValue);
    }
    public void EnvChangeBin(byte type, byte[] newValue, byte[] oldValue)
    {
        U8(0xE3); U16(3 + newValue.Length + oldValue.Length); U8(type);
        U8(newValue.Length); Bytes(newValue); U8(oldValue.Length); Bytes(oldValue);
    }
    public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
    public void Done(byte token, int status, int curCmd, long count) { U8(token); U16(status); U16(curCmd); U64((ulong)count); }

    public void Error(int number, byte cls, string message, string proc, byte token = 0xAA)
    {
        var body = new TdsWriter();
        body.I32(number); body.U8(1); body.U8(cls); body.UsVarChar(message);
        body.BVarChar("SQLSTANDIN"); body.BVarChar(proc); body.I32(1);
        U8(token); U16((int)body.Ms.Length); Bytes(body.ToArray());
    }

    public void TypeInfo(Wire w)
    {
        U8(w.Tds);
        switch (w.Tds)
        {
            case 0x6A: U8(w.Len); U8(w.Prec); U8(w.Scale); break;
            case 0x28: break;
            case 0xE7: U16(w.Len); Bytes(Wire.Collation); break;
            case 0xA5: U16(w.Len); break;
            default: U8(w.Len); break;
        }
    }

    /// <summary>Wire form of each column; string/binary columns whose values outgrow the declared length become max (PLP).</summary>
    public static Wire[] WiresFor(IList<ColumnInfo> cols, IList<object?[]> rows)
    {
        var ws = new Wire[cols.Count];
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i];
            ws[i] = Wire.For(c.Type, c.MaxLength, c.Precision, c.Scale);
            if ((ws[i].Tds == 0xE7 || ws[i].Tds == 0xA5) && !ws[i].Plp)
                foreach (var r in rows)
                    if (r[i] is string s && s.Length * 2 > ws[i].Len || r[i] is byte[] b && b.Length > ws[i].Len)
                    { ws[i] = new Wire { Tds = ws[i].Tds, Len = 0xFFFF, Plp = true }; break; }
        }
        return ws;
    }

    /// <summary>Columns flagged nullable unless <paramref name="noRows"/>: the client reads a NOT NULL column's
    /// INTN/BITN/FLTN/... values in the fixed-length form (it does so in bulk load rows, which the reader here accepts).</summary>
    public void ColMetadata(IList<ColumnInfo> cols, Wire[] ws, bool noRows = false)
    {
        U8(0x81); U16(cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            // updateable; nullable unless a NOT NULL column of a metadata-only answer (bulk copy); identity
            U32(0); U16((ushort)(0x04 | (cols[i].Nullable || !noRows ? 0x01 : 0) | (cols[i].Identity ? 0x10 : 0)));
            TypeInfo(ws[i]); BVarChar(cols[i].Name);
        }
    }

    public void Row(Wire[] ws, object?[] row)
    {
        U8(0xD1);
        for (int i = 0; i < ws.Length; i++) Value(ws[i], i < row.Length ? row[i] : null);
    }

    public void ReturnValue(int ordinal, RpcParam p)
    {
        var w = Wire.For(p.Type, p.MaxLength, p.Precision, p.Scale);
        if ((w.Tds == 0xE7 && p.Value is string s && s.Length * 2 > w.Len) || (w.Tds == 0xA5 && p.Value is byte[] b && b.Length > w.Len))
            w = new Wire { Tds = w.Tds, Len = 0xFFFF, Plp = true };
        U8(0xAC); U16(ordinal); BVarChar(p.Name); U8(0x01); U32(0); U16(0x01); TypeInfo(w); Value(w, p.Value);
    }

    public void Value(Wire w, object? v)
    {
        if (v is DBNull) v = null;
        if (v == null)
        {
            if (w.Plp) U64(ulong.MaxValue);
            else if (w.Tds == 0xE7 || w.Tds == 0xA5) U16(0xFFFF);
            else U8(0);
            return;
        }
        var inv = CultureInfo.InvariantCulture;
        switch (w.Tds)
        {
            case 0x26:
                long x = v is bool bo ? (bo ? 1 : 0) : Convert.ToInt64(v, inv);
                U8(w.Len); for (int i = 0; i < w.Len; i++) U8((int)(x >> (8 * i)));
                break;
            case 0x68: U8(1); U8(ToBool(v) ? 1 : 0); break;
            case 0x6D:
                double d = Convert.ToDouble(v, inv);
                U8(w.Len);
                if (w.Len == 4) Bytes(BitConverter.GetBytes((float)d)); else Bytes(BitConverter.GetBytes(d));
                break;
            case 0x6E:
                long m = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000m, MidpointRounding.AwayFromZero);
                U8(8); I32((int)(m >> 32)); U32((uint)m);
                break;
            case 0x6A: DecimalValue(Convert.ToDecimal(v, inv), w.Scale); break;
            case 0x6F:
                {
                    var dt = ToDateTime(v);
                    int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                    long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (t300 >= 300L * 86400) { days++; t300 = 0; }
                    U8(8); I32(days); U32((uint)t300);
                    break;
                }
            case 0x28:
                {
                    long days = ToDateTime(v).Date.Ticks / TimeSpan.TicksPerDay;
                    U8(3); U8((int)days); U8((int)(days >> 8)); U8((int)(days >> 16));
                    break;
                }
            case 0x24: U8(16); Bytes(v is Guid g ? g.ToByteArray() : v is byte[] gb ? gb : Guid.Parse(v.ToString()!).ToByteArray()); break;
            case 0xE7: LenBytes(w, Encoding.Unicode.GetBytes(ToStr(v))); break;
            case 0xA5: LenBytes(w, v is byte[] bb ? bb : Encoding.UTF8.GetBytes(ToStr(v))); break;
            default: throw new InvalidOperationException("cannot send TDS type " + w.Tds);
        }
    }

    void LenBytes(Wire w, byte[] b)
    {
        if (!w.Plp) { U16(b.Length); Bytes(b); return; }
        U64((ulong)b.Length);
        if (b.Length > 0) { U32((uint)b.Length); Bytes(b); }
        U32(0);
    }

    void DecimalValue(decimal d, byte scale)
    {
        int[] bits = decimal.GetBits(d);
        int e = (bits[3] >> 16) & 0xFF;
        bool neg = bits[3] < 0;
        var mant = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
        if (scale >= e) mant *= BigInteger.Pow(10, scale - e);
        else
        {
            var div = BigInteger.Pow(10, e - scale);
            var q = BigInteger.DivRem(mant, div, out var rem);
            mant = rem * 2 >= div ? q + 1 : q;
        }
        var mb = mant.ToByteArray(isUnsigned: true);
        if (mb.Length > 16) throw new OverflowException("decimal value too large");
        U8(17); U8(neg && !mant.IsZero ? 0 : 1);
        for (int i = 0; i < 16; i++) U8(i < mb.Length ? mb[i] : 0);
    }

    public static bool ToBool(object v) => v switch
    {
        bool b => b,
        string s => s.Trim() is "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase),
        _ => Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0,
    };
    public static DateTime ToDateTime(object v) => v is DateTime dt ? dt : DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture)!, CultureInfo.InvariantCulture);
    public static string ToStr(object v) => v switch
    {
        string s => s,
        bool b => b ? "1" : "0",
        DateTime dt => dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
        byte[] b => Convert.ToHexString(b),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture) ?? "",
    };
}

/// <summary>Type as the client describes it (RPC parameter or bulk-load column).</summary>
struct InType { public byte Tds; public int Len; public byte Prec, Scale; public bool Plp; }

sealed class TdsReader
{
    readonly byte[] b; public int Pos;
    static readonly Encoding Ansi;
    static TdsReader() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); Ansi = Encoding.GetEncoding(1252); }
    public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
    public bool End => Pos >= b.Length;
    public int U8() => b[Pos++];
    public int Peek() => b[Pos];
    public int U16() { int v = b[Pos] | b[Pos + 1] << 8; Pos += 2; return v; }
    public uint U32() { uint v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
    public int I32() => (int)U32();
    public ulong U64() { ulong v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarChar() => Str(U8());
    public string UsVarChar() => Str(U16());

    public InType TypeInfo()
    {
        var t = new InType { Tds = (byte)U8() };
        switch (t.Tds)
        {
            case 0x1F: t.Len = 0; break;
            case 0x30: case 0x32: t.Len = 1; break;
            case 0x34: t.Len = 2; break;
            case 0x38: case 0x3A: case 0x3B: case 0x7A: t.Len = 4; break;
            case 0x3C: case 0x3D: case 0x3E: case 0x7F: t.Len = 8; break;
            case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: t.Len = U8(); break;
            case 0x37: case 0x3F: case 0x6A: case 0x6C: t.Len = U8(); t.Prec = (byte)U8(); t.Scale = (byte)U8(); break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: t.Scale = (byte)U8(); break;
            case 0xA5: case 0xAD: t.Len = U16(); t.Plp = t.Len == 0xFFFF; break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.Len = U16(); t.Plp = t.Len == 0xFFFF; Pos += 5; break;
            case 0x22: t.Len = I32(); break;
            case 0x23: case 0x63: t.Len = I32(); Pos += 5; break;
            // Types missing from this switch, such as xml (0xF1), sql_variant or table-valued
            // parameters, are refused with error 8016, although SQL Server accepts them.
            default: throw new SqlErrorException($"TDS type 0x{t.Tds:X2} is not supported by this server", 8016);
        }
        return t;
    }

    public static SqlType SqlTypeOf(InType t) => t.Tds switch
    {
        0x30 => SqlType.TinyInt, 0x34 => SqlType.SmallInt, 0x38 => SqlType.Int, 0x7F => SqlType.BigInt,
        0x26 => t.Len switch { 1 => SqlType.TinyInt, 2 => SqlType.SmallInt, 8 => SqlType.BigInt, _ => SqlType.Int },
        0x32 or 0x68 => SqlType.Bit,
        0x37 or 0x3F or 0x6A or 0x6C => SqlType.Decimal,
        0x3B => SqlType.Real, 0x3E => SqlType.Float, 0x6D => t.Len == 4 ? SqlType.Real : SqlType.Float,
        0x3C or 0x7A or 0x6E => SqlType.Money,
        0x3A or 0x3D or 0x6F or 0x2A or 0x2B => SqlType.DateTime,
        0x28 => SqlType.Date,
        0x24 => SqlType.UniqueIdentifier,
        0xA5 or 0xAD => SqlType.VarBinary, 0x22 => SqlType.Image,
        0xA7 => SqlType.VarChar, 0xAF => SqlType.Char, 0xEF => SqlType.NChar, 0x23 => SqlType.Text, 0x63 => SqlType.NText,
        _ => SqlType.NVarChar, // nvarchar, null type, time
    };

    /// <summary>Characters for strings, bytes for binary, -1 for max.</summary>
    public static int MaxLenOf(InType t) => t.Plp || t.Tds is 0x22 or 0x23 or 0x63 ? -1 : t.Tds is 0xE7 or 0xEF ? t.Len / 2 : t.Len;

    /// <summary>Reads one value; bulk rows carry a text pointer before text/ntext/image data.</summary>
    public object? Value(InType t, bool bulk)
    {
        int n;
        switch (t.Tds)
        {
            case 0x1F: return null;
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x3A: case 0x3B: case 0x7A: case 0x3C: case 0x3D: case 0x3E: case 0x7F:
                n = t.Len; break;
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                if (t.Plp) return Decode(t, Plp());
                n = U16(); if (n == 0xFFFF) return null;
                return Decode(t, Bytes(n));
            case 0x22: case 0x23: case 0x63:
                if (bulk) { int tp = U8(); if (tp == 0) return null; Pos += tp + 8; }
                n = I32(); if (n == -1) return null;
                return Decode(t, Bytes(n));
            default:
                n = U8(); if (n == 0) return null; break;
        }
        var d = Bytes(n);
        switch (t.Tds)
        {
            case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                return n switch { 1 => d[0], 2 => BitConverter.ToInt16(d), 4 => BitConverter.ToInt32(d), _ => (object)BitConverter.ToInt64(d) };
            case 0x32: case 0x68: return d[0] != 0;
            case 0x3B: case 0x3E: case 0x6D: return n == 4 ? BitConverter.ToSingle(d) : BitConverter.ToDouble(d);
            case 0x3C: case 0x7A: case 0x6E:
                return n == 4 ? BitConverter.ToInt32(d) / 10000m : (((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000m;
            case 0x3A: case 0x3D: case 0x6F:
                if (n == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * (TimeSpan.TicksPerSecond / 300.0)));
            case 0x37: case 0x3F: case 0x6A: case 0x6C:
                {
                    var mag = new BigInteger(d.AsSpan(1), isUnsigned: true);
                    // Decimals are turned into .NET decimal, so a mantissa of 96 bits or more, or
                    // a scale above 28, fails with error 8115, although SQL Server holds decimals
                    // of up to 38 digits.
                    if (mag >= BigInteger.One << 96 || t.Scale > 28) throw new SqlErrorException("decimal parameter out of range", 8115);
                    var bs = mag.ToByteArray(isUnsigned: true); Array.Resize(ref bs, 12);
                    return new decimal(BitConverter.ToInt32(bs, 0), BitConverter.ToInt32(bs, 4), BitConverter.ToInt32(bs, 8), d[0] == 0, t.Scale);
                }
            case 0x24: return new Guid(d);
            case 0x28: return new DateTime(Days3(d, 0) * TimeSpan.TicksPerDay);
            case 0x29: return TimeSpan.FromTicks(Time(d, n, t.Scale)).ToString(); // time: no value kind of its own
            case 0x2A: return new DateTime(Days3(d, n - 3) * TimeSpan.TicksPerDay + Time(d, n - 3, t.Scale));
            case 0x2B:
                return new DateTime(Days3(d, n - 5) * TimeSpan.TicksPerDay + Time(d, n - 5, t.Scale)).AddMinutes(BitConverter.ToInt16(d, n - 2));
        }
        throw new SqlErrorException($"TDS type 0x{t.Tds:X2} is not supported by this server", 8016);
    }

    static long Days3(byte[] d, int at) => d[at] | d[at + 1] << 8 | d[at + 2] << 16;
    static long Time(byte[] d, int len, byte scale)
    {
        long v = 0; for (int i = len - 1; i >= 0; i--) v = v << 8 | d[i];
        for (int s = scale; s < 7; s++) v *= 10;
        return v;
    }

    byte[] Plp()
    {
        ulong total = U64();
        if (total == ulong.MaxValue) return null!;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    static object? Decode(InType t, byte[]? d) => d == null ? null : t.Tds switch
    {
        0xE7 or 0xEF or 0x63 => Encoding.Unicode.GetString(d),
        0xA7 or 0xAF or 0x23 => Ansi.GetString(d),
        _ => d,
    };
}
