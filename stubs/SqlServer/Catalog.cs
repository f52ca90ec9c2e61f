// Part of a stand-in for SQL Server, used because no SQL Server runs on these machines; it is not a
// real SQL Server. Catalog.cs: SQL Server types (catalog numbers, TDS encoding), value conversions,
// the sys.* catalog kept in an attached in-memory SQLite database, and GETUTCDATE/GETDATE/NEWID.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    /// <summary>A SQL Server type: name, length (characters, or bytes for binary; -1 = max), precision, scale.</summary>
    internal sealed class SqlType
    {
        // name, system_type_id, max_length, precision, scale
        static readonly string[] Table =
        {
            "int 56 4 10 0", "bigint 127 8 19 0", "smallint 52 2 5 0", "tinyint 48 1 3 0", "bit 104 1 1 0", "datetime 61 8 23 3",
            "float 62 8 53 0", "real 59 4 24 0", "money 60 8 19 4", "decimal 106 17 18 0", "numeric 108 17 18 0",
            "uniqueidentifier 36 16 0 0", "varchar 167 1 0 0", "nvarchar 231 2 0 0", "char 175 1 0 0", "nchar 239 2 0 0",
            "varbinary 165 1 0 0", "binary 173 1 0 0", "text 35 16 0 0", "ntext 99 16 0 0", "image 34 16 0 0", "sql_variant 98 8016 0 0",
        };

        /// <summary>
        /// date, datetime2 and smalldatetime become datetime here, and smallmoney becomes money,
        /// whereas SQL Server keeps each one as a separate type with its own system_type_id, range
        /// and precision.
        /// </summary>
        static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
        {
            { "integer", "int" }, { "smalldatetime", "datetime" }, { "date", "datetime" }, { "datetime2", "datetime" },
            { "smallmoney", "money" }, { "double", "float" }, { "sysname", "nvarchar" },
        };

        static readonly Regex Syntax = new Regex(@"^\s*(\w+)(?:\s*\(\s*(-?\d+|max)\s*(?:,\s*(\d+)\s*)?\))?", RegexOptions.IgnoreCase);
        static readonly Dictionary<string, int[]> Info = new Dictionary<string, int[]>();
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        /// <summary>Code page 1252, the one of the collation that the stand-in reports.</summary>
        public static readonly Encoding Latin = Encoding.GetEncoding(1252);

        public string Name;
        public int Len;
        public byte Prec, Scale;

        static SqlType()
        {
            foreach (string row in Table)
            {
                string[] f = row.Split(' ');
                Info[f[0]] = new[] { int.Parse(f[1]), int.Parse(f[2]), int.Parse(f[3]), int.Parse(f[4]) };
            }
        }

        public static IEnumerable<string> Names => Info.Keys;

        public int TypeId => Info[Name][0];

        public bool IsUnicode => Name == "nvarchar" || Name == "nchar" || Name == "ntext";

        public bool IsChars => IsUnicode || Name == "varchar" || Name == "char" || Name == "text";

        public bool IsVar => IsChars || Name == "varbinary" || Name == "binary" || Name == "image";

        bool IsDecimal => Name == "decimal" || Name == "numeric";

        /// <summary>sys.columns.max_length: bytes, -1 for (max).</summary>
        public int MaxLength => Name.EndsWith("text") || Name == "image" ? 16 : IsVar ? (Len < 0 ? -1 : IsUnicode ? 2 * Len : Len)
            : IsDecimal ? (Prec <= 9 ? 5 : Prec <= 19 ? 9 : Prec <= 28 ? 13 : 17) : Info[Name][1];

        /// <summary>Parses a declared type such as "nvarchar(50)", "decimal(18,2)" or "INTEGER"; null when unknown.</summary>
        public static SqlType Parse(string decl)
        {
            Match m = Syntax.Match(decl ?? string.Empty);
            string n = m.Groups[1].Value.ToLowerInvariant(), arg = m.Groups[2].Value.ToLowerInvariant(), alias;
            int[] info;
            if (!Aliases.TryGetValue(n, out alias))
                alias = n;
            if (!m.Success || !Info.TryGetValue(alias, out info))
                return null;
            SqlType t = new SqlType { Name = alias, Prec = (byte)info[2], Scale = (byte)info[3] };
            // A length on any type other than character, binary, decimal or numeric is ignored
            // here, so float(24) stays float, whereas SQL Server makes float(1) through float(24)
            // real.
            if (alias.EndsWith("text") || alias == "image")
                t.Len = -1;
            else if (t.IsVar)
                t.Len = n == "sysname" ? 128 : arg == "" ? 1 : arg == "max" || arg == "-1" ? -1 : Math.Max(1, int.Parse(arg));
            else if (t.IsDecimal && arg != "" && arg != "max")
            {
                t.Prec = byte.Parse(arg);
                t.Scale = m.Groups[3].Success ? byte.Parse(m.Groups[3].Value) : (byte)0;
            }
            return t;
        }

        /// <summary>The type of a parameter's TDS TYPE_INFO; null for sql_variant.</summary>
        public static SqlType FromTds(byte code, int max, byte prec, byte scale)
        {
            string n;
            switch (code)
            {
                case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                    n = max == 1 ? "tinyint" : max == 2 ? "smallint" : max == 8 ? "bigint" : "int";
                    break;
                case 0x68: case 0x32: n = "bit"; break;
                // A DATETIMN of length 4 and the fixed SMALLDATETIME code still give datetime
                // here, whereas SQL Server reads them as smalldatetime.
                case 0x6F: case 0x3D: case 0x3A: n = "datetime"; break;
                case 0x6D: case 0x3E: case 0x3B: n = max == 4 ? "real" : "float"; break;
                // A MONEYN of length 4 and the fixed SMALLMONEY code give money here, whereas SQL
                // Server reads them as smallmoney.
                case 0x6E: case 0x3C: case 0x7A: n = "money"; break;
                case 0x6A: case 0x6C: n = "decimal(" + prec + "," + scale + ")"; break;
                case 0x24: n = "uniqueidentifier"; break;
                case 0xA7: n = "varchar"; break;
                case 0xAF: n = "char"; break;
                case 0xE7: n = "nvarchar"; max /= 2; break;
                case 0xEF: n = "nchar"; max /= 2; break;
                case 0xA5: n = "varbinary"; break;
                case 0xAD: n = "binary"; break;
                case 0x23: n = "text"; break;
                case 0x63: n = "ntext"; break;
                case 0x22: n = "image"; break;
                // Codes that are not listed give null here, including those of date, time,
                // datetime2, datetimeoffset and xml, while SQL Server accepts parameters of these
                // types.
                default: return null;
            }
            SqlType t = Parse(n);
            if (t.IsVar && t.Len > 0)
                t.Len = max >= 0x7FFF ? -1 : Math.Max(1, max);
            return t;
        }

        /// <summary>A copy whose length holds every value (max past 8000 bytes).</summary>
        public SqlType Fit(IEnumerable<object> values)
        {
            SqlType t = (SqlType)MemberwiseClone();
            foreach (object v in values)
            {
                if (v == null || !IsVar || t.Len < 0)
                    continue;
                int n = IsChars ? Conv.ToText(v).Length : Conv.ToBytes(v).Length;
                t.Len = (IsUnicode ? 2 * n : n) > 8000 ? -1 : Math.Max(t.Len, n);
            }
            return t;
        }

        /// <summary>The type of values with no declared type: integers int or bigint, reals float, text nvarchar, blobs varbinary.</summary>
        public static SqlType Infer(IEnumerable<object> values)
        {
            int rank = 0;
            foreach (object v in values)
            {
                rank = Math.Max(rank, v is string ? 4 : v is byte[] ? 3 : v is double ? 2
                    : v is long && ((long)v < int.MinValue || (long)v > int.MaxValue) ? 1 : 0);
            }
            return Parse(new[] { "int", "bigint", "float", "varbinary", "nvarchar" }[rank]).Fit(values);
        }

        /// <summary>Writes the TDS TYPE_INFO of this type.</summary>
        public void WriteInfo(BinaryWriter w)
        {
            // decimal and numeric always announce 17 bytes here, whereas SQL Server sends the size
            // that fits the precision: 5, 9, 13 or 17.
            if (IsDecimal)
                w.Write(new byte[] { (byte)(Name == "decimal" ? 0x6A : 0x6C), 17, Prec, Scale });
            else if (!IsVar)
            {
                // INTN, BITN, DATETIMN, FLTN, MONEYN, GUID with their sizes
                int i = Array.IndexOf(new[] { "tinyint", "smallint", "int", "bigint", "bit", "datetime", "float", "real", "money" }, Name);
                w.Write(i < 0 ? new byte[] { 0x24, 16 } : new[] { new byte[] { 0x26, 0x26, 0x26, 0x26, 0x68, 0x6F, 0x6D, 0x6D, 0x6E }[i], (byte)Info[Name][1] });
            }
            else
            {
                w.Write(Name == "char" ? (byte)0xAF : Name == "nchar" ? (byte)0xEF : Name == "binary" ? (byte)0xAD
                    : IsUnicode ? (byte)0xE7 : IsChars ? (byte)0xA7 : (byte)0xA5);
                w.Write((ushort)(Len < 0 ? 0xFFFF : Math.Min(8000, IsUnicode ? 2 * Len : Len)));
                if (IsChars)
                    w.Write(Collation);
            }
        }

        /// <summary>Writes a value (null, or anything that Conv converts) in the TDS form of this type.</summary>
        public void WriteValue(BinaryWriter w, object v)
        {
            if (v == null && IsVar && Len < 0)
                w.Write(ulong.MaxValue);
            else if (v == null && IsVar)
                w.Write((ushort)0xFFFF);
            else if (v == null)
                w.Write((byte)0);
            else if (IsVar)
            {
                byte[] data = IsUnicode ? Encoding.Unicode.GetBytes(Conv.ToText(v)) : IsChars ? Latin.GetBytes(Conv.ToText(v)) : Conv.ToBytes(v);
                if (Len >= 0)
                    w.Write((ushort)data.Length);
                else
                {
                    // PLP: total length, one chunk, terminator
                    w.Write((ulong)data.Length);
                    if (data.Length > 0)
                        w.Write(data.Length);
                }
                w.Write(data);
                if (Len < 0)
                    w.Write(0);
            }
            else if (IsDecimal)
            {
                // Math.Round on a decimal rounds halves to even, so 2.5 at scale 0 gives 2 here,
                // whereas SQL Server rounds half away from zero and gives 3.
                decimal d = Math.Round(Conv.ToDec(v), Scale);
                for (int i = 0; i < Scale; i++)
                    d *= 10;
                int[] bits = decimal.GetBits(decimal.Truncate(d));
                w.Write(new byte[] { 17, (byte)(d < 0 ? 0 : 1) });
                w.Write(bits[0]);
                w.Write(bits[1]);
                w.Write(bits[2]);
                w.Write(0);
            }
            else
            {
                int size = Info[Name][1];
                w.Write((byte)size);
                switch (Name)
                {
                    case "bit": w.Write(Conv.ToBool(v)); break;
                    case "float": w.Write(Conv.ToDouble(v)); break;
                    case "real": w.Write((float)Conv.ToDouble(v)); break;
                    case "uniqueidentifier": w.Write(Conv.ToGuid(v).ToByteArray()); break;
                    case "datetime":
                        int days;
                        uint ticks;
                        Conv.ToTds(Conv.ToDate(v), out days, out ticks);
                        w.Write(days);
                        w.Write(ticks);
                        break;
                    case "money":
                        // Halves round to even here too, so 0.00005 gives 0, whereas SQL Server
                        // rounds it away from zero to 0.0001.
                        long m = (long)Math.Round(Conv.ToDec(v) * 10000);
                        w.Write((int)(m >> 32));
                        w.Write((uint)m);
                        break;
                    default:
                        long x = Conv.ToLong(v);
                        // Only int is checked; for smallint and tinyint just the low bytes are
                        // written, so 300 as tinyint goes out as 44 (300 − 256), whereas SQL
                        // Server raises an arithmetic overflow error.
                        w.Write(BitConverter.GetBytes(size == 4 ? checked((int)x) : x), 0, size);
                        break;
                }
            }
        }
    }

    /// <summary>Value conversions. Values in SQLite and in variables are long, double, string, byte[] or null.</summary>
    internal static class Conv
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Base = new DateTime(1900, 1, 1);

        public static string FormatDate(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

        /// <summary>Days since 1900-01-01 and 1/300 seconds since midnight, as TDS DATETIME holds them.</summary>
        public static void ToTds(DateTime d, out int days, out uint ticks)
        {
            days = (d.Date - Base).Days;
            ticks = (uint)Math.Round((d - d.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond);
            if (ticks >= 300u * 86400)
            {
                days++;
                ticks = 0;
            }
        }

        public static DateTime FromTds(int days, uint ticks) => Base.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));

        /// <summary>A time rounded to the 1/300 second that SQL Server's datetime keeps.</summary>
        public static DateTime RoundTds(DateTime d)
        {
            int days;
            uint ticks;
            ToTds(d, out days, out ticks);
            return FromTds(days, ticks);
        }

        /// <summary>Turns a value as Mono.Data.Sqlite reads it (typed by the declared column type) into a SQLite-side value.</summary>
        public static object Native(object v)
        {
            if (v is DBNull)
                return null;
            if (v is bool)
                return (bool)v ? 1L : 0L;
            if (v is DateTime)
                return FormatDate((DateTime)v);
            if (v is Guid)
                return v.ToString().ToUpperInvariant();
            if (v is float || v is decimal)
                return Convert.ToDouble(v, Inv);
            return v is int || v is short || v is byte ? Convert.ToInt64(v, Inv) : v;
        }

        /// <summary>Converts a value to the SQLite-side form of a variable's type.</summary>
        public static object Coerce(SqlType t, object v)
        {
            v = Native(v);
            if (t == null || v == null)
                return v;
            switch (t.Name)
            {
                case "int": case "bigint": case "smallint": case "tinyint": return ToLong(v);
                case "bit": return ToBool(v) ? 1L : 0L;
                case "datetime": return FormatDate(RoundTds(ToDate(v)));
                case "float": case "real": case "money": case "decimal": case "numeric": return ToDouble(v);
                case "uniqueidentifier": return ToGuid(v).ToString().ToUpperInvariant();
                default: return t.IsChars ? ToText(v) : v;
            }
        }

        public static long ToLong(object v) => v is string || v is double ? (long)ToDec(v) : Convert.ToInt64(v, Inv);

        public static bool ToBool(object v) => v is string ? ((string)v).Trim() == "1" || ((string)v).Trim().ToLowerInvariant() == "true"
            : Convert.ToDouble(v, Inv) != 0;

        public static double ToDouble(object v) => v is string ? double.Parse((string)v, NumberStyles.Float, Inv) : Convert.ToDouble(v, Inv);

        public static decimal ToDec(object v) => v is string ? decimal.Parse((string)v, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv);

        public static DateTime ToDate(object v) => v is DateTime ? (DateTime)v : DateTime.Parse(Convert.ToString(v, Inv), Inv);

        public static Guid ToGuid(object v) => v is Guid ? (Guid)v : v is byte[] ? new Guid((byte[])v) : new Guid(Convert.ToString(v, Inv));

        public static string ToText(object v) => v is byte[] ? Encoding.UTF8.GetString((byte[])v)
            : v is double ? ((double)v).ToString("R", Inv) : Convert.ToString(Native(v), Inv);

        public static byte[] ToBytes(object v) => v as byte[] ?? (v is Guid ? ((Guid)v).ToByteArray() : Encoding.UTF8.GetBytes(ToText(v)));
    }

    /// <summary>The SQLite side of a database: opening a connection, and the sys.* catalog views.</summary>
    internal static class Catalog
    {
        /// <summary>
        /// The sys tables hold only the columns created here, far fewer than SQL Server's catalog
        /// views. They are plain tables that Refresh fills, not views that track every change as
        /// SQL Server's do.
        /// </summary>
        const string Setup = "PRAGMA busy_timeout = 5000; PRAGMA foreign_keys = ON; ATTACH ':memory:' AS sys;" +
            "CREATE TABLE sys.tables (object_id int, name nvarchar(128) COLLATE NOCASE);" +
            "CREATE TABLE sys.objects (object_id int, name nvarchar(128) COLLATE NOCASE, type char(2));" +
            "CREATE TABLE sys.columns (object_id int, name nvarchar(128) COLLATE NOCASE, column_id int, system_type_id tinyint," +
            " user_type_id int, max_length smallint, precision tinyint, scale tinyint, is_nullable bit, is_identity bit, is_rowguidcol bit);" +
            "CREATE TABLE sys.types (system_type_id tinyint, user_type_id int, name nvarchar(128) COLLATE NOCASE);" +
            "CREATE TABLE sys.indexes (object_id int, index_id int, name nvarchar(128) COLLATE NOCASE, is_primary_key bit);" +
            "CREATE TABLE sys.index_columns (object_id int, index_id int, column_id int, key_ordinal tinyint);" +
            // Stored procedures. AUTOINCREMENT also makes sure that sqlite_sequence exists for IDENT_CURRENT.
            "CREATE TABLE IF NOT EXISTS main.__procedures (object_id INTEGER PRIMARY KEY AUTOINCREMENT," +
            " name nvarchar(128) UNIQUE COLLATE NOCASE, text ntext);";

        static readonly object Gate = new object();
        static bool registered;

        /// <summary>Opens the SQLite file of a database, with the catalog attached.</summary>
        public static SqliteConnection Open(string path)
        {
            lock (Gate)
            {
                if (!registered)
                {
                    SqliteFunction.RegisterFunction(typeof(GetUtcDate));
                    SqliteFunction.RegisterFunction(typeof(GetDate));
                    SqliteFunction.RegisterFunction(typeof(NewId));
                    registered = true;
                }
            }
            // Mono's Open sets the journal mode (DELETE unless told), which waits for every other connection.
            SqliteConnection db = new SqliteConnection("Data Source=" + path + ";Journal Mode=WAL");
            db.Open();
            Exec(db, Setup);
            foreach (string n in SqlType.Names)
                Exec(db, "INSERT INTO sys.types VALUES (?, ?, ?)", SqlType.Parse(n).TypeId, SqlType.Parse(n).TypeId, n);
            return db;
        }

        /// <summary>Runs SQL with positional (?) parameters; returns the rows changed.</summary>
        public static int Exec(SqliteConnection db, string sql, params object[] args)
        {
            using (SqliteCommand c = Command(db, sql, args))
                return c.ExecuteNonQuery();
        }

        /// <summary>Reads every row of a query with positional (?) parameters.</summary>
        public static List<object[]> Rows(SqliteConnection db, string sql, params object[] args)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteCommand c = Command(db, sql, args))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                while (r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = Conv.Native(r.GetValue(i));
                    rows.Add(row);
                }
            }
            return rows;
        }

        static SqliteCommand Command(SqliteConnection db, string sql, object[] args)
        {
            SqliteCommand c = new SqliteCommand(sql, db) { CommandTimeout = 5 };
            foreach (object a in args)
                c.Parameters.Add(new SqliteParameter { Value = a ?? DBNull.Value });
            return c;
        }

        /// <summary>Rebuilds sys.tables, sys.objects, sys.columns, sys.indexes and sys.index_columns.</summary>
        public static void Refresh(SqliteConnection db)
        {
            Exec(db, "DELETE FROM sys.tables; DELETE FROM sys.objects; DELETE FROM sys.columns; DELETE FROM sys.indexes;" +
                " DELETE FROM sys.index_columns; INSERT INTO sys.objects SELECT object_id + 1000000, name, 'P' FROM main.__procedures");
            foreach (object[] t in Rows(db, "SELECT rowid, name, upper(sql) LIKE '%AUTOINCREMENT%' FROM main.sqlite_master" +
                " WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name <> '__procedures'"))
            {
                Exec(db, "INSERT INTO sys.tables VALUES (?, ?); INSERT INTO sys.objects VALUES (?, ?, 'U')", t[0], t[1], t[0], t[1]);
                foreach (object[] c in Rows(db, "SELECT cid + 1, name, type, \"notnull\", pk FROM pragma_table_info(?)", t[1]))
                {
                    string decl = ((string)c[2]).ToUpperInvariant();
                    SqlType type = SqlType.Parse(decl) ?? SqlType.Parse("sql_variant");
                    long pk = (long)c[4];
                    Exec(db, "INSERT INTO sys.columns VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", t[0], c[1], c[0], type.TypeId, type.TypeId,
                        type.MaxLength, type.Prec, type.Scale, Bit((long)c[3] == 0 && pk == 0), Bit((long)t[2] == 1 && pk > 0 && decl == "INTEGER"),
                        Bit(decl.Contains("ROWGUIDCOL")));
                    if (pk > 0)
                        Exec(db, "INSERT INTO sys.index_columns VALUES (?, 1, ?, ?)", t[0], c[0], pk);
                }
                // Only a primary key index is listed, with index_id 1. Other indexes and heaps get
                // no row, whereas SQL Server lists every index and gives a table without a
                // clustered index a row with index_id 0.
                Exec(db, "INSERT INTO sys.indexes SELECT ?, 1, ?, 1 WHERE EXISTS (SELECT * FROM sys.index_columns WHERE object_id = ?)",
                    t[0], "PK_" + t[1], t[0]);
            }
        }

        static long Bit(bool b) => b ? 1 : 0;

        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetUtcDate : SqliteFunction
        {
            public override object Invoke(object[] args) => Conv.FormatDate(Conv.RoundTds(DateTime.UtcNow));
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args) => Conv.FormatDate(Conv.RoundTds(DateTime.Now));
        }

        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class NewId : SqliteFunction
        {
            public override object Invoke(object[] args) => Guid.NewGuid().ToString().ToUpperInvariant();
        }
    }
}
