// SQL Server stand-in (not Microsoft's code): T-SQL data types, SQL Server's value conversions
// (CONVERT styles, implicit string/number/date conversions) and the functions registered in SQLite.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>A T-SQL type: kind, length (characters/bytes, -1 = max), precision and scale.</summary>
sealed record TT(SqlType T, int Len = 0, byte Prec = 0, byte Scale = 0, bool Identity = false)
{
    public bool IsStr => T is SqlType.NVarChar or SqlType.VarChar or SqlType.NChar or SqlType.Char or SqlType.NText or SqlType.Text;
    public bool IsInt => T is SqlType.Int or SqlType.BigInt or SqlType.SmallInt or SqlType.TinyInt;
    public bool IsNum => IsInt || T is SqlType.Bit or SqlType.Decimal or SqlType.Float or SqlType.Real or SqlType.Money;
    public bool IsDate => T is SqlType.DateTime or SqlType.Date;
    public bool IsBin => T is SqlType.VarBinary or SqlType.Image;
    public bool IsNational => T is SqlType.NVarChar or SqlType.NChar or SqlType.NText;

    public static readonly TT Int = new(SqlType.Int), BigInt = new(SqlType.BigInt), Bit = new(SqlType.Bit),
        Float = new(SqlType.Float), DateTime = new(SqlType.DateTime), Money = new(SqlType.Money, 0, 19, 4),
        NVar = new(SqlType.NVarChar, 4000), NVarMax = new(SqlType.NVarChar, -1), Guid = new(SqlType.UniqueIdentifier);
    public static TT Dec(int p, int s) => new(SqlType.Decimal, 0, (byte)Math.Min(38, Math.Max(1, p)), (byte)Math.Min(38, Math.Max(0, s)));

    /// <summary>The type written as T-SQL (kept as the SQLite declared type of a column).</summary>
    public string Code
    {
        get
        {
            string n = T switch { SqlType.UniqueIdentifier => "uniqueidentifier", _ => T.ToString().ToLowerInvariant() };
            if (IsStr && T is not (SqlType.Text or SqlType.NText) || T == SqlType.VarBinary) n += "(" + Len + ")";
            else if (T == SqlType.Decimal) n += "(" + Prec + "," + Scale + ")";
            if (Identity) n += " identity(1,1)";
            return n;
        }
    }

    static readonly ConcurrentDictionary<string, TT?> parsed = new(StringComparer.OrdinalIgnoreCase);
    static readonly Regex typeRx = new(@"^\s*([a-z_0-9 ]+?)\s*(?:\(\s*(-?\d+|max)\s*(?:,\s*(\d+)\s*)?\))?\s*(identity.*)?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>Parses a declared type such as "nvarchar(50)", "decimal(18,2)", "int identity(1,1)"; null when unknown.</summary>
    public static TT? Parse(string? decl) => decl == null ? null : parsed.GetOrAdd(decl, d =>
    {
        var m = typeRx.Match(d);
        if (!m.Success) return null;
        int a = m.Groups[2].Success ? (m.Groups[2].Value.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(m.Groups[2].Value)) : int.MinValue;
        int b = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : int.MinValue;
        var t = FromName(m.Groups[1].Value.Trim(), a, b, false);
        return t == null ? null : t with { Identity = m.Groups[4].Success };
    });

    /// <summary>Type from its T-SQL name; a/b are the (length|precision, scale) arguments or int.MinValue.
    /// inCast: CAST/CONVERT default a missing string length to 30, declarations to 1.</summary>
    public static TT? FromName(string name, int a, int b, bool inCast)
    {
        int len = a != int.MinValue ? a : inCast ? 30 : 1;
        switch (name.ToLowerInvariant())
        {
            case "int": case "integer": return Int;
            case "bigint": return BigInt;
            case "smallint": return new(SqlType.SmallInt);
            case "tinyint": return new(SqlType.TinyInt);
            case "bit": return Bit;
            case "decimal": case "numeric": case "dec": return Dec(a != int.MinValue ? a : 18, b != int.MinValue ? b : 0);
            case "money": return Money;
            case "smallmoney": return new(SqlType.Money, 0, 10, 4);
            case "float": case "double precision": return Float;
            case "real": return new(SqlType.Real);
            // The datetime2, datetimeoffset and smalldatetime types all become plain datetime
            // here, so their own precision, range and offset are lost; SQL Server keeps each as a
            // distinct type.
            case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return DateTime;
            case "date": return new(SqlType.Date);
            // The time type becomes varchar(16) in this stub, unlike SQL Server, where time is a
            // distinct temporal type.
            case "time": return new(SqlType.VarChar, 16);
            case "nvarchar": case "national character varying": return new(SqlType.NVarChar, len);
            case "varchar": case "character varying": return new(SqlType.VarChar, len);
            case "nchar": return new(SqlType.NChar, len);
            case "char": case "character": return new(SqlType.Char, len);
            case "ntext": case "xml": return new(SqlType.NText, -1);
            case "text": return new(SqlType.Text, -1);
            // Timestamp and rowversion become an ordinary varbinary with a declared length of 1,
            // and binary is not padded. In SQL Server, rowversion is an automatically generated
            // 8-byte binary value, and binary is fixed-length.
            case "varbinary": case "binary": case "timestamp": case "rowversion": return new(SqlType.VarBinary, a != int.MinValue ? a : inCast ? 30 : 1);
            case "image": return new(SqlType.Image, -1);
            case "uniqueidentifier": return Guid;
            case "sql_variant": case "sysname": return new(SqlType.NVarChar, name == "sysname" ? 128 : 4000);
            default: return null;
        }
    }

    public ColumnInfo Info(string name)
    {
        var c = new ColumnInfo { Name = name, Type = T, Precision = Prec, Scale = Scale };
        c.MaxLength = IsStr || IsBin ? (Len == 0 ? 4000 : Len) : 0;
        if (T == SqlType.Decimal && Prec == 0) c.Precision = 18;
        // Money here covers smallmoney as well, which FromName builds with precision 10.
        // Conversions and column info therefore use money's 19,4 range, whereas SQL Server limits
        // smallmoney to about ±214,748.3648.
        if (T == SqlType.Money) { c.Precision = 19; c.Scale = 4; }
        return c;
    }

    public static TT FromInfo(SqlType t, int len, byte prec, byte scale) => t switch
    {
        SqlType.Decimal => Dec(prec == 0 ? 18 : prec, scale),
        SqlType.Money => Money,
        _ => new(t, len)
    };
}

/// <summary>SQL Server's conversions between values; values are the kinds rows carry.</summary>
static class Conv
{
    public const string IsoFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Base = new(1900, 1, 1);

    public static string Iso(DateTime d) => d.ToString(IsoFormat, Inv);

    static string SrcName(object v, TT? from) => from != null && from.IsStr ? from.T.ToString().ToLowerInvariant() : v is string ? "nvarchar" : v.GetType().Name.ToLowerInvariant();

    /// <summary>Converts v to type 'to'. strict: assignment to a column (too long strings fail instead of being cut).
    /// style: the CONVERT style, or -1. dmy: session DATEFORMAT puts the day first.</summary>
    public static object? To(object? v, TT to, TT? from = null, int style = -1, bool strict = false, bool dmy = false)
    {
        if (v == null || v is DBNull) return null;
        if (v is string s0 && from != null && from.IsDate && !to.IsStr) v = ParseDate(s0, -1, false) ?? (object)s0;
        switch (to.T)
        {
            case SqlType.Int: return (int)Integer(v, to, int.MinValue, int.MaxValue, from);
            case SqlType.BigInt: return Integer(v, to, long.MinValue, long.MaxValue, from);
            case SqlType.SmallInt: return (short)Integer(v, to, short.MinValue, short.MaxValue, from);
            case SqlType.TinyInt: return (byte)Integer(v, to, 0, 255, from);
            case SqlType.Bit:
                if (v is string bs)
                {
                    bs = bs.Trim();
                    if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                    if (bs.Equals("false", StringComparison.OrdinalIgnoreCase) || bs == "") return false;
                    if (double.TryParse(bs, NumberStyles.Float, Inv, out var bd)) return bd != 0;
                    throw new SqlErrorException($"Conversion failed when converting the {SrcName(v, from)} value '{bs}' to data type bit.", 245);
                }
                if (v is bool b) return b;
                return Convert.ToDouble(v is DateTime ? 1 : v, Inv) != 0;
            case SqlType.Decimal: case SqlType.Money:
                {
                    decimal d;
                    if (v is string ds)
                    {
                        ds = ds.Trim();
                        if (!decimal.TryParse(ds, NumberStyles.Float, Inv, out d))
                        {
                            if (double.TryParse(ds, NumberStyles.Float, Inv, out var dd) && Math.Abs(dd) < 7.9e28) d = (decimal)dd;
                            else throw new SqlErrorException($"Error converting data type {SrcName(v, from)} to numeric.", 8114);
                        }
                    }
                    else if (v is DateTime dt) d = (decimal)(dt - Base).TotalDays;
                    else if (v is byte[] or Guid) throw new SqlErrorException($"Explicit conversion from data type {v.GetType().Name} to numeric is not allowed.", 529);
                    else
                    {
                        double dv = Convert.ToDouble(v, Inv);
                        if (v is double or float) { if (Math.Abs(dv) >= 7.9e28 || double.IsNaN(dv)) throw Overflow(to); d = (decimal)dv; }
                        else d = Convert.ToDecimal(v, Inv);
                    }
                    // Decimal values are held in .NET decimal, which stops near 7.9e28. So a
                    // decimal(38,s) value above that raises an overflow error, or fails to parse,
                    // here, although SQL Server accepts it.
                    int scale = to.T == SqlType.Money ? 4 : to.Scale, prec = to.T == SqlType.Money ? 19 : (to.Prec == 0 ? 18 : to.Prec);
                    d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
                    if (prec - scale < 29 && Math.Abs(d) >= Pow10(prec - scale)) throw Overflow(to);
                    if (to.T == SqlType.Decimal) d = decimal.Parse(d.ToString("F" + scale, Inv), Inv); // carry the scale
                    return d;
                }
            case SqlType.Float: case SqlType.Real:
                {
                    double d;
                    if (v is string fs)
                    {
                        if (!double.TryParse(fs.Trim(), NumberStyles.Float, Inv, out d))
                            throw new SqlErrorException($"Error converting data type {SrcName(v, from)} to float.", 8114);
                    }
                    else if (v is DateTime dt) d = (dt - Base).TotalDays;
                    else if (v is bool bb) d = bb ? 1 : 0;
                    else d = Convert.ToDouble(v, Inv);
                    return to.T == SqlType.Real ? (float)d : d;
                }
            case SqlType.DateTime: case SqlType.Date:
                {
                    DateTime d;
                    if (v is DateTime dt) d = dt;
                    else if (v is string ds)
                    {
                        if (ds.Trim() == "") d = Base;
                        else d = ParseDate(ds, style, dmy) ?? throw new SqlErrorException("Conversion failed when converting date and/or time from character string.", 241);
                    }
                    else if (v is byte[] or Guid or bool) throw new SqlErrorException($"Explicit conversion from data type {v.GetType().Name} to datetime is not allowed.", 529);
                    else d = Base.AddDays(Convert.ToDouble(v, Inv));
                    return to.T == SqlType.Date ? d.Date : d;
                }
            case SqlType.VarBinary: case SqlType.Image:
                if (v is byte[] bytes) return bytes;
                if (v is string bstr) return to.IsNational || from?.IsNational == true ? Encoding.Unicode.GetBytes(bstr) : Encoding.Latin1.GetBytes(bstr);
                if (v is Guid g) return g.ToByteArray();
                // Integers become 4 big-endian bytes, and a bigint is first narrowed to int. SQL
                // Server gives a bigint 8 bytes.
                if (v is long or int) return BitConverter.GetBytes(Convert.ToInt32(v)).AsSpan().ToArray().Reverse();
                throw new SqlErrorException($"Implicit conversion from data type {v.GetType().Name} to varbinary is not allowed.", 257);
            case SqlType.UniqueIdentifier:
                if (v is Guid) return v;
                if (v is byte[] gb && gb.Length == 16) return new Guid(gb);
                if (System.Guid.TryParse(v.ToString(), out var gg)) return gg;
                throw new SqlErrorException("Conversion failed when converting from a character string to uniqueidentifier.", 8169);
            default:
                {
                    string r = ToStr(v, from, style);
                    if (to.Len > 0 && r.Length > to.Len)
                    {
                        if (strict) throw new SqlErrorException("String or binary data would be truncated.", 8152);
                        r = r.Substring(0, to.Len);
                    }
                    return r;
                }
        }
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
    static SqlErrorException Overflow(TT to) => new($"Arithmetic overflow error converting expression to data type {to.Code}.", 8115);

    static long Integer(object v, TT to, long min, long max, TT? from)
    {
        long r;
        switch (v)
        {
            case string s:
                s = s.Trim();
                if (s == "") r = 0;
                else if (!long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out r))
                    throw new SqlErrorException($"Conversion failed when converting the {SrcName(v, from)} value '{s}' to data type {to.Code}.", 245);
                break;
            case bool b: r = b ? 1 : 0; break;
            case double d: if (double.IsNaN(d) || d >= 9.3e18 || d <= -9.3e18) throw Overflow(to); r = (long)Math.Truncate(d); break;
            case float f: r = (long)Math.Truncate(f); break;
            case decimal m: r = (long)decimal.Truncate(m); break;
            case DateTime dt: r = (long)Math.Round((dt - Base).TotalDays); break;
            case byte[] or Guid: throw new SqlErrorException($"Explicit conversion from data type {v.GetType().Name} to {to.Code} is not allowed.", 529);
            default: r = Convert.ToInt64(v, Inv); break;
        }
        if (r < min || r > max) throw Overflow(to);
        return r;
    }

    /// <summary>A value as SQL Server writes it as a string (CONVERT(varchar, v[, style])).</summary>
    public static string ToStr(object v, TT? from, int style)
    {
        switch (v)
        {
            case string s:
                if (from != null && from.IsDate && ParseDate(s, -1, false) is DateTime sd) return FormatDate(sd, style, from.T == SqlType.Date);
                if (from != null && from.T is SqlType.Decimal or SqlType.Money && decimal.TryParse(s, NumberStyles.Float, Inv, out var sdec))
                    return sdec.ToString("F" + (from.T == SqlType.Money ? 2 : from.Scale), Inv);
                return s;
            case DateTime d: return FormatDate(d, style, from?.T == SqlType.Date);
            case bool b: return b ? "1" : "0";
            case decimal m: return from?.T == SqlType.Money ? m.ToString("F2", Inv) : m.ToString(Inv);
            case double d:
                if (from != null && from.T == SqlType.Decimal) return d.ToString("F" + from.Scale, Inv);
                if (from != null && from.T == SqlType.Money) return d.ToString("F2", Inv);
                if (from != null && from.IsInt) return ((long)d).ToString(Inv);
                return FloatStr(d);
            case float f: return FloatStr(f);
            case long or int or short or byte:
                if (from != null && from.T == SqlType.Decimal && from.Scale > 0) return Convert.ToDecimal(v).ToString("F" + from.Scale, Inv);
                if (from != null && from.T == SqlType.Money) return Convert.ToDecimal(v).ToString("F2", Inv);
                return Convert.ToString(v, Inv)!;
            case Guid g: return g.ToString().ToUpperInvariant();
            case byte[] bytes: return from?.IsNational == true ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            default: return Convert.ToString(v, Inv) ?? "";
        }
    }

    static string FloatStr(double d)
    {
        if (d == Math.Floor(d) && Math.Abs(d) < 1e15) return d.ToString("0", Inv);
        string r = d.ToString("G6", Inv);
        return r.Contains('E') ? d.ToString("0.#####e+000", Inv) : r;
    }

    static readonly string[] Mon = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

    /// <summary>CONVERT(varchar, datetime, style).</summary>
    public static string FormatDate(DateTime d, int style, bool dateOnly)
    {
        string yy = (style is > 0 and < 100) ? d.ToString("yy", Inv) : d.ToString("yyyy", Inv);
        string am = d.Hour < 12 ? "AM" : "PM";
        string h12 = (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString(Inv);
        string mon = Mon[d.Month - 1];
        string tm = d.ToString("HH:mm:ss", Inv);
        switch (style % 100)
        {
            case 1: return d.ToString("MM/dd/", Inv) + yy;
            case 2: return yy + d.ToString(".MM.dd", Inv);
            case 3: return d.ToString("dd/MM/", Inv) + yy;
            case 4: return d.ToString("dd.MM.", Inv) + yy;
            case 5: return d.ToString("dd-MM-", Inv) + yy;
            case 6: return d.ToString("dd ", Inv) + mon + " " + yy;
            case 7: return mon + d.ToString(" dd, ", Inv) + yy;
            case 8: case 24: return tm;
            case 9: return $"{mon} {d.Day,2} {yy} {h12,2}:{d:mm:ss}:{d:fff}{am}";
            case 10: return d.ToString("MM-dd-", Inv) + yy;
            case 11: return yy + d.ToString("/MM/dd", Inv);
            case 12: return yy + d.ToString("MMdd", Inv);
            case 13: return d.ToString("dd ", Inv) + mon + " " + yy + " " + d.ToString("HH:mm:ss:fff", Inv);
            case 14: return d.ToString("HH:mm:ss:fff", Inv);
            case 20: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
            case 21: case 25: return dateOnly ? d.ToString("yyyy-MM-dd", Inv) : d.ToString(IsoFormat, Inv);
            case 23: return d.ToString("yyyy-MM-dd", Inv);
            case 26: case 27: return d.ToString(style == 126 ? "yyyy-MM-ddTHH:mm:ss.fff" : "yyyy-MM-ddTHH:mm:ss.fff", Inv);
            default:
                if (dateOnly) return d.ToString("yyyy-MM-dd", Inv);
                return $"{mon} {d.Day,2} {d.Year} {h12,2}:{d:mm}{am}";
        }
    }

    static readonly Regex isoRx = new(@"^(\d{4})-(\d{1,2})-(\d{1,2})(?:[ T]+(.*))?$", RegexOptions.Compiled);
    static readonly Regex numRx = new(@"^(\d{1,4})\s*([/.\-])\s*(\d{1,2})\s*\2\s*(\d{1,4})(?:\s+(.*))?$", RegexOptions.Compiled);
    static readonly Regex timeRx = new(@"^(\d{1,2})(?::(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,7}))?)?)?\s*([AaPp][Mm])?$", RegexOptions.Compiled);
    static readonly string[] textFormats = {
        "d MMMM yyyy", "d MMM yyyy", "d-MMM-yyyy", "d-MMMM-yyyy", "d MMM yy", "d-MMM-yy", "MMM d yyyy", "MMMM d yyyy", "MMM d, yyyy", "MMMM d, yyyy",
        "dddd, d MMMM yyyy", "dddd, MMMM d, yyyy", "ddd MMM d yyyy", "yyyyMMdd", "MMMM yyyy", "MMM yyyy" };

    /// <summary>Reads a date string the way SQL Server does (ISO forms, numeric forms ordered by the style or DATEFORMAT, month names).</summary>
    public static DateTime? ParseDate(string s, int style, bool dmy)
    {
        s = s.Trim();
        if (s.Length == 0) return null;
        Match m = isoRx.Match(s);
        if (m.Success) return Build(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), m.Groups[4].Success ? m.Groups[4].Value : null);
        m = numRx.Match(s);
        if (m.Success)
        {
            int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[3].Value), c = int.Parse(m.Groups[4].Value);
            string? time = m.Groups[5].Success ? m.Groups[5].Value : null;
            if (m.Groups[1].Value.Length == 4) return Build(a, b, c, time);           // yyyy/mm/dd
            int y = c < 100 ? (c < 50 ? 2000 + c : 1900 + c) : c;
            int st = style % 100;
            bool dayFirst = st is 3 or 4 or 5 or 6 or 13 ? true : st is 1 or 10 or 7 ? false : dmy;
            var r = dayFirst ? Build(y, b, a, time) : Build(y, a, b, time);
            // When no style is given and the DATEFORMAT order yields an impossible date, the order
            // is swapped and tried again. SQL Server reports a conversion error instead.
            if (r == null && style < 0) r = dayFirst ? Build(y, a, b, time) : Build(y, b, a, time);
            return r;
        }
        if (s.Length == 8 && long.TryParse(s, out _)) return Build(int.Parse(s[..4]), int.Parse(s[4..6]), int.Parse(s[6..]), null);
        // month names, with an optional time at the end
        string datePart = s, timePart = "";
        var tm = Regex.Match(s, @"\s+(\d{1,2}:\d{1,2}(?::\d{1,2}(?:[.:]\d{1,7})?)?\s*(?:[AaPp][Mm])?)$");
        if (tm.Success) { datePart = s[..tm.Index]; timePart = tm.Groups[1].Value; }
        datePart = Regex.Replace(datePart.Trim(), @"\s+", " ");
        if (DateTime.TryParseExact(datePart, textFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out var d))
            return timePart == "" ? d : Build(d.Year, d.Month, d.Day, timePart);
        if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
        return null;
    }

    static DateTime? Build(int y, int mo, int d, string? time)
    {
        // Years before 1753 are rejected for every target, including date. SQL Server's date type
        // accepts years from 0001.
        if (y < 1753 || y > 9999 || mo < 1 || mo > 12 || d < 1 || d > DateTime.DaysInMonth(y, mo)) return null;
        var r = new DateTime(y, mo, d);
        if (string.IsNullOrWhiteSpace(time)) return r;
        var t = timeRx.Match(time.Trim().TrimEnd('Z'));
        if (!t.Success) return null;
        int h = int.Parse(t.Groups[1].Value), mi = t.Groups[2].Success ? int.Parse(t.Groups[2].Value) : 0, se = t.Groups[3].Success ? int.Parse(t.Groups[3].Value) : 0;
        double frac = t.Groups[4].Success ? double.Parse("0." + t.Groups[4].Value, Inv) : 0;
        if (t.Groups[5].Success) { bool pm = char.ToUpperInvariant(t.Groups[5].Value[0]) == 'P'; if (h == 12) h = 0; if (pm) h += 12; }
        if (h > 23 || mi > 59 || se > 59) return null;
        return r.AddHours(h).AddMinutes(mi).AddSeconds(se).AddMilliseconds(Math.Round(frac * 1000));
    }

    /// <summary>A value as it is stored in SQLite: integers, doubles, text (dates as ISO text), blobs.</summary>
    public static object ToDb(object? v) => v switch
    {
        null or DBNull => DBNull.Value,
        bool b => b ? 1L : 0L,
        int or short or byte or sbyte or ushort or uint => Convert.ToInt64(v, Inv),
        decimal m => (double)m,
        float f => (double)f,
        DateTime d => Iso(d),
        Guid g => g.ToString().ToUpperInvariant(),
        TimeSpan ts => ts.ToString(),
        DateTimeOffset dto => Iso(dto.DateTime),
        _ => v
    };

    /// <summary>The SQL Server type of a value when nothing else says it.</summary>
    public static TT TypeOf(object? v) => v switch
    {
        null or DBNull => TT.Int,
        int => TT.Int, long => TT.BigInt, short => new TT(SqlType.SmallInt), byte => new TT(SqlType.TinyInt),
        bool => TT.Bit, decimal m => TT.Dec(38, m.Scale), double => TT.Float, float => new TT(SqlType.Real),
        DateTime => TT.DateTime, byte[] => new TT(SqlType.VarBinary, -1), Guid => TT.Guid,
        _ => TT.NVar
    };

    // ---- T-SQL LIKE / PATINDEX patterns ----
    static readonly ConcurrentDictionary<(string, char), Regex> likeCache = new();

    public static Regex LikeRegex(string pattern, char esc, bool anchorStart = true, bool anchorEnd = true)
    {
        // The regex is always built case-insensitive. SQL Server decides case sensitivity by the
        // collation.
        return likeCache.GetOrAdd((pattern + (anchorStart ? "\u0001" : "") + (anchorEnd ? "\u0002" : ""), esc), _ =>
        {
            var sb = new StringBuilder(anchorStart ? "^" : "");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (esc != '\0' && c == esc && i + 1 < pattern.Length) { sb.Append(Regex.Escape(pattern[++i].ToString())); continue; }
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[')
                {
                    int j = pattern.IndexOf(']', i + 1);
                    if (j < 0) { sb.Append("\\["); continue; }
                    string cls = pattern.Substring(i + 1, j - i - 1);
                    bool neg = cls.StartsWith('^');
                    if (neg) cls = cls[1..];
                    var cs = new StringBuilder(neg ? "[^" : "[");
                    foreach (char k in cls) cs.Append(k is '\\' or ']' or '[' or '^' ? "\\" + k : k.ToString());
                    sb.Append(cs).Append(']');
                    i = j;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            if (anchorEnd) sb.Append('$');
            return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });
    }

    public static bool Like(string value, string pattern, char esc = '\0')
    {
        // SQL Server ignores trailing blanks of the value when the pattern does not end in blanks
        if (!pattern.EndsWith(' ')) value = value.TrimEnd(' ');
        return LikeRegex(pattern, esc).IsMatch(value);
    }

    public static int PatIndex(string pattern, string value)
    {
        bool lead = pattern.StartsWith('%'), trail = pattern.EndsWith('%') && pattern.Length > 1;
        string core = pattern.Substring(lead ? 1 : 0, pattern.Length - (lead ? 1 : 0) - (trail ? 1 : 0));
        var m = LikeRegex(core, '\0', !lead, !trail).Match(value);
        return m.Success ? m.Index + 1 : 0;
    }

    // ---- dates ----
    public static DateTime? AsDate(object? v, bool dmy) => v switch
    {
        null or DBNull => null,
        DateTime d => d,
        string s => s.Trim() == "" ? Base : ParseDate(s, -1, dmy) ?? throw new SqlErrorException("Conversion failed when converting date and/or time from character string.", 241),
        _ => Base.AddDays(Convert.ToDouble(v, Inv))
    };

    public static string Part(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "dayofyear", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week",
        "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond",
        _ => throw new SqlErrorException($"'{p}' is not a recognized datepart option.", 155)
    };

    public static DateTime DateAdd(string part, long n, DateTime d) => Part(part) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths((int)n * 3), "month" => d.AddMonths((int)n),
        "dayofyear" or "day" or "weekday" => d.AddDays(n), "week" => d.AddDays(7 * n), "hour" => d.AddHours(n),
        "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), _ => d.AddMilliseconds(n)
    };

    public static long DateDiff(string part, DateTime a, DateTime b) => Part(part) switch
    {
        "year" => b.Year - a.Year,
        "quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "month" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "dayofyear" or "day" => (long)(b.Date - a.Date).TotalDays,
        "week" => ((long)(b.Date - a.Date).TotalDays + (int)a.DayOfWeek - (int)b.DayOfWeek) / 7,
        "hour" => (long)(Trunc(b, 3600) - Trunc(a, 3600)) / 3600,
        "minute" => (long)(Trunc(b, 60) - Trunc(a, 60)) / 60,
        "second" => (long)(Trunc(b, 1) - Trunc(a, 1)),
        _ => (long)(b - a).TotalMilliseconds
    };
    static double Trunc(DateTime d, int secs) => Math.Floor((d - Base).TotalSeconds / secs) * secs;

    public static long DatePart(string part, DateTime d) => Part(part) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
        "week" => CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
        "weekday" => (int)d.DayOfWeek + 1, "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, _ => d.Millisecond
    };
}

static class ByteExt { public static byte[] Reverse(this byte[] b) { Array.Reverse(b); return b; } }
