// Part of a stand-in for SQL Server, used because no SQL Server runs on these machines; it is not a
// real SQL Server. TSql.cs: runs the T-SQL that the project sends by splitting batches into
// statements and translating each one to SQLite. Only what the project needs is covered.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    /// <summary>An error that reaches the client as a TDS ERROR token (class 16).</summary>
    internal sealed class SqlError : Exception
    {
        public readonly int Number;

        public SqlError(int number, string message) : base(message)
        {
            Number = number;
        }

        /// <summary>Turns any failure into a SQL error, giving SQLite's messages a SQL Server number.</summary>
        public static SqlError From(Exception e)
        {
            string m = e.Message.Trim();
            m = m.Substring(m.LastIndexOf('\n') + 1);
            return e as SqlError ?? new SqlError(m.StartsWith("no such table") ? 208 : m.StartsWith("no such column") ? 207
                : m.Contains("UNIQUE constraint") ? 2627 : m.Contains("NOT NULL constraint") ? 515 : m.Contains("already exists") ? 2714
                : m.Contains("syntax error") || m.Contains("incomplete input") ? 102 : e is FormatException ? 245 : 50000, m);
        }
    }

    /// <summary>A T-SQL variable or parameter; the value is kept in SQLite form (long, double, string, byte[], null).</summary>
    internal sealed class Variable
    {
        public SqlType Type;
        public object Value;
    }

    /// <summary>An argument of a procedure call (Name null: by position); Value holds the output value afterwards.</summary>
    internal sealed class Arg
    {
        public string Name, Target;
        public object Value;
        public SqlType Type;
        public bool Output;
    }

    internal sealed class ResultSet
    {
        public string[] Names;
        public SqlType[] Types;
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>Receives what statements produce.</summary>
    internal interface IResults
    {
        void Rows(ResultSet rs);

        void Done(long count);
    }

    internal enum TK
    {
        Word, Id, Str, Num, Var, Sym,
    }

    internal sealed class Token
    {
        public TK Kind;
        public string Text;
        public int Pos;

        public bool Is(string word) => Kind == TK.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);

        public bool IsSym(string s) => Kind == TK.Sym && Text == s;
    }

    /// <summary>A connection to one database: its variables, @@ROWCOUNT, and the statements.</summary>
    internal sealed class Session : IDisposable
    {
        static readonly HashSet<string> Starts = Words("SELECT INSERT UPDATE DELETE SET DECLARE CREATE DROP TRUNCATE DBCC EXEC EXECUTE IF");
        static readonly HashSet<string> ListEnds = Words("FROM WHERE GROUP ORDER HAVING UNION EXCEPT INTERSECT INTO OPTION FOR");
        static readonly HashSet<string> ColumnWords = Words("NOT NULL PRIMARY CONSTRAINT IDENTITY ROWGUIDCOL UNIQUE COLLATE CHECK REFERENCES");
        static readonly Token Comma = new Token { Kind = TK.Sym, Text = "," };
        static readonly Regex Tokens = new Regex(@"\s+|--[^\n]*|/\*.*?(\*/|$)|(?<s>N?'(?:[^']|'')*')|(?<i>\[(?:[^\]]|\]\])*\]|""(?:[^""]|"""")*"")"
            + @"|(?<v>@[\w@#$]*)|(?<n>0x[0-9a-f]*|\d+\.?\d*(?:e[-+]?\d+)?|\.\d+)|(?<w>[\p{L}_#][\w#$]*)|<=|>=|<>|!=|!<|!>|.",
            RegexOptions.Singleline | RegexOptions.IgnoreCase);

        readonly SqliteConnection db;
        readonly List<string> used = new List<string>();
        Dictionary<string, Variable> vars = new Dictionary<string, Variable>();
        IResults sink;
        long rowCount;

        /// <summary>Opens (creating on first use) the file of a database in the data folder; names are case-insensitive.</summary>
        public Session(string folder, string database)
        {
            if (!Regex.IsMatch(database, @"^\w[\w\-. ]*$"))
                throw new SqlError(4060, "Cannot open database \"" + database + "\": not a usable name.");
            string path = Path.Combine(folder, database + ".db");
            foreach (string f in Directory.GetFiles(folder, "*.db"))
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(f), database, StringComparison.OrdinalIgnoreCase))
                    path = f;
            }
            db = Catalog.Open(path);
        }

        static HashSet<string> Words(string s) => new HashSet<string>(s.Split(' '), StringComparer.OrdinalIgnoreCase);

        public void Dispose() => db.Dispose();

        /// <summary>Runs a batch; parameters (sp_executesql) are its variables, keyed as <see cref="Key"/> says.</summary>
        public void Batch(string sql, Dictionary<string, Variable> parameters, IResults results)
        {
            vars = parameters ?? new Dictionary<string, Variable>();
            sink = results;
            Run(Split(Lex(sql)), sql);
        }

        /// <summary>Runs SQL meant for SQLite as it is (transactions).</summary>
        public void Exec(string sql) => Catalog.Exec(db, sql);

        /// <summary>The dictionary key of a variable or parameter name: lower case, with @.</summary>
        public static string Key(string name) => (name.StartsWith("@") ? name : "@" + name).ToLowerInvariant();

        /// <summary>Calls a stored procedure; arguments match parameters by name, else by position.</summary>
        public void Call(string name, List<Arg> args, IResults results)
        {
            sink = results;
            name = name.Substring(name.LastIndexOf('.') + 1).Trim('[', ']');
            List<object[]> found = Catalog.Rows(db, "SELECT text FROM main.__procedures WHERE name = ?", name);
            if (found.Count == 0)
                throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            string text = (string)found[0][0];
            List<Token> t = Lex(text);
            int i = 2, body, depth = 0;
            ObjName(t, ref i);
            for (body = i; body < t.Count && !(depth == 0 && t[body].Is("AS")); body++)
                depth += t[body].IsSym("(") ? 1 : t[body].IsSym(")") ? -1 : 0;
            bool parens = i < body && t[i].IsSym("(");
            Dictionary<string, Variable> scope = new Dictionary<string, Variable>();
            Dictionary<Arg, string> outs = new Dictionary<Arg, string>();
            int pos = 0;
            foreach (int[] r in Commas(t, parens ? i + 1 : i, parens ? body - 1 : body))
            {
                // @p [AS] type [= default] [OUTPUT]
                string key = Key(t[r[0]].Text);
                int j = r[0] + (t[r[0] + 1].Is("AS") ? 2 : 1), e = r[1], eq;
                bool isOut = t[e - 1].Is("OUTPUT") || t[e - 1].Is("OUT");
                e -= isOut || t[e - 1].Is("READONLY") ? 1 : 0;
                for (eq = j; eq < e && !t[eq].IsSym("="); eq++)
                {
                }
                Arg a = args.Find(x => x.Name != null && Key(x.Name) == key) ?? (pos < args.Count && args[pos].Name == null ? args[pos] : null);
                pos++;
                if (a == null && eq == e)
                    throw new SqlError(201, "Procedure or function '" + name + "' expects parameter '" + t[r[0]].Text + "', which was not supplied.");
                SqlType type = SqlType.Parse(Join(t, j, eq));
                scope[key] = new Variable { Type = type, Value = Conv.Coerce(type, a != null ? a.Value : Scalar(t, eq + 1, e)) };
                if (a != null && isOut)
                    outs[a] = key;
            }
            int end = t.Count;
            if (body + 1 < end && t[body + 1].Is("BEGIN") && t[end - 1].Is("END"))
            {
                body++;
                end--;
            }
            Dictionary<string, Variable> saved = vars;
            vars = scope;
            try
            {
                Run(Split(t.GetRange(body + 1, end - body - 1)), text);
            }
            finally
            {
                vars = saved;
            }
            foreach (KeyValuePair<Arg, string> o in outs)
                o.Key.Value = scope[o.Value].Value;
        }

        static List<Token> Lex(string s)
        {
            List<Token> list = new List<Token>();
            foreach (Match m in Tokens.Matches(s))
            {
                string v = m.Value;
                TK kind = m.Groups["s"].Success ? TK.Str : m.Groups["i"].Success ? TK.Id : m.Groups["v"].Success ? TK.Var
                    : m.Groups["n"].Success ? TK.Num : m.Groups["w"].Success ? TK.Word : TK.Sym;
                if (v == "'" || v == "[")
                    throw new SqlError(105, "Unclosed quotation mark after the character string '" + s.Substring(m.Index + 1) + "'.");
                if (kind == TK.Str || kind == TK.Id)
                {
                    // 'string', N'string', [name] or "name", with the closing character doubled inside
                    char close = v[v.Length - 1];
                    v = v.Substring(v.IndexOf(v[0] == '[' ? '[' : close) + 1, v.Length - v.IndexOf(v[0] == '[' ? '[' : close) - 2)
                        .Replace(new string(close, 2), close.ToString());
                }
                if (kind != TK.Sym || !string.IsNullOrWhiteSpace(v) && !v.StartsWith("--") && !v.StartsWith("/*"))
                    list.Add(new Token { Kind = kind, Text = v, Pos = m.Index });
            }
            return list;
        }

        /// <summary>
        /// Splits a batch into statements at statement keywords (and ;) outside parentheses. The SET of an
        /// UPDATE and the SELECT of INSERT ... SELECT or after UNION stay; CREATE PROCEDURE takes the rest.
        /// </summary>
        static List<List<Token>> Split(List<Token> t)
        {
            List<List<Token>> all = new List<List<Token>>();
            List<Token> cur = null;
            int depth = 0;
            bool seenSet = false, seenBody = false;
            for (int i = 0; i < t.Count; i++)
            {
                Token k = t[i], prev = i > 0 ? t[i - 1] : null;
                if (depth == 0 && k.IsSym(";"))
                {
                    cur = null;
                    continue;
                }
                if (depth == 0 && k.Kind == TK.Word && Starts.Contains(k.Text) && cur != null
                    && !(k.Is("SELECT") && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")))
                    && !(k.Is("SET") && cur[0].Is("UPDATE") && !seenSet) && !(k.Is("SELECT") && cur[0].Is("INSERT") && !seenBody))
                {
                    cur = null;
                }
                if (cur == null)
                {
                    all.Add(cur = new List<Token>());
                    seenSet = seenBody = false;
                }
                cur.Add(k);
                if (cur.Count == 2 && cur[0].Is("CREATE") && (k.Is("PROC") || k.Is("PROCEDURE")))
                {
                    cur.AddRange(t.GetRange(i + 1, t.Count - i - 1));
                    break;
                }
                seenSet |= depth == 0 && k.Is("SET");
                seenBody |= depth == 0 && (k.Is("VALUES") || k.Is("SELECT"));
                depth += k.IsSym("(") ? 1 : k.IsSym(")") ? -1 : 0;
            }
            return all;
        }

        void Run(List<List<Token>> statements, string source)
        {
            for (int i = 0; i < statements.Count; i++)
            {
                List<Token> s = statements[i];
                // An IF governs only the one statement that Split put after it. BEGIN is not a
                // statement keyword, so IF ... BEGIN ... END is not run as one block, and no ELSE
                // branch is read. SQL Server applies the condition to the whole block and to ELSE.
                if (s.Exists(x => x.Is("OBJECT_ID") || x.Is("sys")))
                    Catalog.Refresh(db);
                // IF condition: runs or skips the one statement that follows.
                if (!s[0].Is("IF"))
                    Statement(s, source);
                else if (Conv.ToLong(Query("SELECT CASE WHEN " + Tr(s, 1, s.Count) + " THEN 1 ELSE 0 END", null).Rows[0][0]) == 0)
                    i++;
            }
        }

        void Statement(List<Token> s, string source)
        {
            string second = s.Count > 1 ? s[1].Text.ToUpperInvariant() : string.Empty, name;
            bool proc = second == "PROC" || second == "PROCEDURE";
            int i = 2;
            switch (s[0].Text.ToUpperInvariant())
            {
                case "DECLARE":
                    // DECLARE @v [AS] type [= expr], ...
                    foreach (int[] r in Commas(s, 1, s.Count))
                    {
                        int j = r[0] + (s[r[0] + 1].Is("AS") ? 2 : 1), eq = s.FindIndex(j, r[1] - j, x => x.IsSym("="));
                        vars[Key(s[r[0]].Text)] = new Variable { Type = SqlType.Parse(Join(s, j, eq < 0 ? r[1] : eq)) };
                        if (eq > 0)
                            Assign(Key(s[r[0]].Text), Scalar(s, eq + 1, r[1]));
                    }
                    break;
                case "SET":
                    // SET @v = expr; SET options (NOCOUNT, IDENTITY_INSERT, ...) do nothing here.
                    if (s.Count > 2 && s[1].Kind == TK.Var && s[2].IsSym("="))
                        Assign(Key(s[1].Text), Scalar(s, 3, s.Count));
                    rowCount = s.Count > 2 && s[1].Kind == TK.Var ? 1 : 0;
                    break;
                case "SELECT":
                    Select(s);
                    break;
                case "INSERT":
                    Count(Insert(s));
                    break;
                case "UPDATE": case "DELETE":
                    Count(NonQuery(Tr(s, 0, s.Count)));
                    break;
                case "CREATE":
                    if (second == "TABLE")
                        CreateTable(s);
                    else if (!proc)
                        NonQuery(Tr(s, 0, s.Count));
                    else if (Catalog.Rows(db, "SELECT 1 FROM main.__procedures WHERE name = ?", name = ObjName(s, ref i)).Count > 0)
                        throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
                    else
                        Catalog.Exec(db, "INSERT INTO main.__procedures (name, text) VALUES (?, ?)", name, source.Substring(s[0].Pos));
                    break;
                case "DROP":
                    if (!proc)
                        NonQuery(Tr(s, 0, s.Count));
                    else if (Catalog.Exec(db, "DELETE FROM main.__procedures WHERE name = ?", name = ObjName(s, ref i)) == 0)
                        throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist.");
                    break;
                case "TRUNCATE":
                    // TRUNCATE becomes DELETE FROM, which leaves the table's main.sqlite_sequence
                    // row alone. The next identity therefore continues past the old values,
                    // whereas SQL Server's TRUNCATE TABLE resets the identity to its seed.
                    NonQuery("DELETE FROM " + Tr(s, 2, s.Count));
                    break;
                case "DBCC":
                    if (second == "CHECKIDENT")
                        CheckIdent(s);
                    break;
                case "EXEC": case "EXECUTE":
                    ExecProc(s);
                    break;
                default:
                    // Statements that start with any other word, such as BEGIN TRAN, WHILE, PRINT
                    // or RETURN, fail here with error 102, though SQL Server runs them.
                    throw new SqlError(102, "Incorrect syntax near '" + s[0].Text + "'.");
            }
        }

        void Count(long n)
        {
            rowCount = n;
            sink.Done(n);
        }

        void Assign(string key, object value)
        {
            Variable v;
            if (!vars.TryGetValue(key, out v))
                throw new SqlError(137, "Must declare the scalar variable \"" + key + "\".");
            v.Value = Conv.Coerce(v.Type, value);
        }

        object Scalar(List<Token> s, int from, int to)
        {
            ResultSet r = Query("SELECT " + Tr(s, from, to), null);
            return r.Rows.Count > 0 ? r.Rows[0][0] : null;
        }

        void Select(List<Token> s)
        {
            int start = 1, end, depth = 0;
            while (start < s.Count && (s[start].Is("DISTINCT") || s[start].Is("ALL")))
                start++;
            if (start + 1 < s.Count && s[start].Is("TOP"))
                start = s[start + 1].IsSym("(") ? Match(s, start + 1) + 1 : start + 2;
            for (end = start; end < s.Count && !(depth == 0 && s[end].Kind == TK.Word && ListEnds.Contains(s[end].Text)); end++)
                depth += s[end].IsSym("(") ? 1 : s[end].IsSym(")") ? -1 : 0;
            List<int[]> items = Commas(s, start, end);
            if (start + 1 < s.Count && s[start].Kind == TK.Var && s[start + 1].IsSym("="))
            {
                // SELECT @v = expr, ... [FROM ...]: every row assigns, so the last one wins.
                List<Token> t = s.GetRange(0, start);
                List<string> keys = new List<string>();
                foreach (int[] r in items)
                {
                    if (keys.Count > 0)
                        t.Add(Comma);
                    keys.Add(Key(s[r[0]].Text));
                    t.AddRange(s.GetRange(r[0] + 2, r[1] - r[0] - 2));
                }
                t.AddRange(s.GetRange(end, s.Count - end));
                ResultSet rs = Query(Tr(t, 0, t.Count), null);
                foreach (object[] row in rs.Rows)
                {
                    for (int i = 0; i < keys.Count; i++)
                        Assign(keys[i], row[i]);
                }
                Count(rs.Rows.Count);
                return;
            }
            // A result column that is CAST(... AS type), a variable or GETUTCDATE() gets that type.
            List<SqlType> hints = new List<SqlType>();
            foreach (int[] r in items)
            {
                Variable v;
                Token k = s[r[0]];
                SqlType hint = k.Kind == TK.Var && r[1] - r[0] <= 3 && vars.TryGetValue(Key(k.Text), out v) ? v.Type
                    : (k.Is("GETUTCDATE") || k.Is("GETDATE")) && r[1] - r[0] <= 5 ? SqlType.Parse("datetime") : null;
                if (k.Is("CAST") && s[r[0] + 1].IsSym("("))
                {
                    int close = Match(s, r[0] + 1), a = -1;
                    depth = 0;
                    for (int j = r[0] + 2; j < close; j++)
                    {
                        depth += s[j].IsSym("(") ? 1 : s[j].IsSym(")") ? -1 : 0;
                        a = depth == 0 && s[j].Is("AS") ? j : a;
                    }
                    hint = a > 0 && r[1] - close <= 3 ? SqlType.Parse(Join(s, a + 1, close)) : null;
                }
                hints.Add(hint);
            }
            ResultSet result = Query(Tr(s, 0, s.Count), hints);
            sink.Rows(result);
            Count(result.Rows.Count);
        }

        /// <summary>
        /// Runs a query. A column's type is its declared type, else the hint, else one that fits its values.
        /// </summary>
        ResultSet Query(string sql, List<SqlType> hints)
        {
            ResultSet rs = new ResultSet();
            using (SqliteCommand c = Command(sql))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                int n = r.FieldCount;
                rs.Names = new string[n];
                rs.Types = new SqlType[n];
                for (int i = 0; i < n; i++)
                {
                    rs.Names[i] = r.GetName(i);
                    rs.Types[i] = SqlType.Parse(r.GetDataTypeName(i));
                }
                while (r.Read())
                {
                    object[] row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    rs.Rows.Add(row);
                }
                for (int i = 0; i < n; i++)
                {
                    SqlType t = rs.Types[i] == null || rs.Types[i].Name == "sql_variant" ? (hints != null && hints.Count == n ? hints[i] : null) : rs.Types[i];
                    List<object> values = rs.Rows.ConvertAll(row => row[i]);
                    rs.Types[i] = t != null ? t.Fit(values) : SqlType.Infer(values);
                }
            }
            return rs;
        }

        int NonQuery(string sql)
        {
            using (SqliteCommand c = Command(sql))
                return c.ExecuteNonQuery();
        }

        /// <summary>A command binding every variable that the translations since the last command named.</summary>
        SqliteCommand Command(string sql)
        {
            SqliteCommand c = new SqliteCommand(sql, db) { CommandTimeout = 5 };
            foreach (string v in used)
                c.Parameters.Add(new SqliteParameter(v, vars[v].Value ?? DBNull.Value));
            used.Clear();
            return c;
        }

        /// <summary>Translates tokens [from, to) of a statement to SQLite.</summary>
        string Tr(List<Token> t, int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<int, string> limits = new Dictionary<int, string>();
            int depth = 0;
            string lim;
            for (int i = from; i < to; i++)
            {
                Token k = t[i], next = i + 1 < to ? t[i + 1] : null, prev = i > from ? t[i - 1] : null;
                string o = k.Text, u = k.Text.ToUpperInvariant();
                bool call = next != null && next.IsSym("(");
                if (k.Kind == TK.Str)
                    o = "'" + k.Text.Replace("'", "''") + "'";
                else if (u == "DBO" && next != null && next.IsSym("."))
                {
                    i++;
                    continue;
                }
                else if (k.Kind == TK.Id)
                    o = Quote(k.Text);
                else if (k.Kind == TK.Num && u.StartsWith("0X"))
                    o = "X'" + k.Text.Substring(2) + "'";
                else if (k.Kind == TK.Var)
                    o = Var(k.Text);
                else if (k.IsSym("("))
                    depth++;
                else if (k.IsSym(")"))
                {
                    // TOP n becomes LIMIT n at the end of its SELECT
                    if (limits.TryGetValue(depth, out lim))
                        sb.Append(" LIMIT ").Append(lim);
                    limits.Remove(depth--);
                }
                else if (k.Kind != TK.Word)
                {
                    // numbers and other symbols stay as they are
                }
                else if (call && (u == "OBJECT_ID" || u == "IDENT_CURRENT"))
                {
                    // Only the first argument is used, so the object-type argument of OBJECT_ID is
                    // ignored here, whereas SQL Server filters by it. IDENT_CURRENT reads
                    // main.sqlite_sequence, which has no row for a table created with seed 1
                    // before its first insert, so it gives NULL here. SQL Server returns the seed
                    // in that case.
                    int close = Match(t, i + 1);
                    List<int[]> args = Commas(t, i + 2, close);
                    string arg = args.Count > 0 ? Tr(t, args[0][0], args[0][1]) : "NULL";
                    o = u == "IDENT_CURRENT" ? "(SELECT seq FROM main.sqlite_sequence WHERE name = " + arg + " COLLATE NOCASE)"
                        : "(SELECT object_id FROM sys.objects WHERE name = replace(replace(replace(" + arg + ", '[', ''), ']', ''), 'dbo.', ''))";
                    i = close;
                }
                else if (call && u == "ISNULL")
                    o = "IFNULL";
                else if (u == "TOP" && prev != null && (prev.Is("SELECT") || prev.Is("DISTINCT")) && next != null)
                {
                    int e = call ? Match(t, i + 1) + 1 : i + 2;
                    limits[depth] = Tr(t, i + 1, e);
                    i = e - 1;
                    continue;
                }
                else if (u == "WITH" && call)
                {
                    // table hints
                    i = Match(t, i + 1);
                    continue;
                }
                else if (u == "MAX" && prev != null && prev.IsSym("(") && next != null && next.IsSym(")"))
                    o = "-1";
                else if ((u == "INSERT" || u == "DELETE") && next != null && !next.Is("INTO") && !next.Is("FROM"))
                    o = u == "INSERT" ? "INSERT INTO" : "DELETE FROM";
                sb.Append(sb.Length > 0 ? " " : "").Append(o);
            }
            if (limits.TryGetValue(0, out lim))
                sb.Append(" LIMIT ").Append(lim);
            return sb.ToString();
        }

        string Var(string name)
        {
            string key = Key(name);
            if (key == "@@rowcount")
                return rowCount.ToString(CultureInfo.InvariantCulture);
            if (!vars.ContainsKey(key))
                throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
            if (!used.Contains(key))
                used.Add(key);
            return key;
        }

        void CreateTable(List<Token> s)
        {
            int i = 2;
            string table = ObjName(s, ref i), identity = null;
            if (i >= s.Count || !s[i].IsSym("("))
                throw new SqlError(102, "Incorrect syntax near '" + table + "'.");
            List<int[]> items = Commas(s, i + 1, Match(s, i));
            List<string> defs = new List<string>(), uniques = new List<string>(), key = null;
            long seed = 1;
            foreach (int[] r in items)
            {
                // table constraints: [CONSTRAINT name] PRIMARY KEY (...) | UNIQUE (...)
                int j = r[0] + (s[r[0]].Is("CONSTRAINT") ? 2 : 0), open = s.FindIndex(j, x => x.IsSym("("));
                if (!s[j].Is("PRIMARY") && !s[j].Is("UNIQUE"))
                    continue;
                List<string> cols = Commas(s, open + 1, Match(s, open)).ConvertAll(c => Quote(s[c[0]].Text));
                if (s[j].Is("PRIMARY"))
                    key = cols;
                else
                    uniques.Add("UNIQUE (" + string.Join(", ", cols) + ")");
            }
            foreach (int[] r in items)
            {
                int j = r[0];
                // Table-level CHECK and FOREIGN KEY constraints are skipped, and a column's own
                // CHECK clause is read past and dropped, so this stub never enforces them, unlike
                // SQL Server, which rejects rows that break them.
                if (s[j].Kind != TK.Word && s[j].Kind != TK.Id || Words("CONSTRAINT PRIMARY UNIQUE FOREIGN CHECK").Contains(s[j].Text))
                    continue;
                // name type[(n[, m])] {IDENTITY(seed, step) | ROWGUIDCOL | [NOT] NULL | PRIMARY KEY | UNIQUE | DEFAULT expr | ...}
                string name = Quote(s[j].Text), type = s[j + 1].Text.ToLowerInvariant(), dflt = null, references = "";
                j += 2;
                if (j < r[1] && s[j].IsSym("("))
                {
                    type += Join(s, j, Match(s, j) + 1).ToLowerInvariant().Replace("max", "-1");
                    j = Match(s, j) + 1;
                }
                bool notNull = false, pk = false, unique = false, ident = false, rowGuid = false;
                while (j < r[1])
                {
                    Token k = s[j++];
                    if (k.Is("IDENTITY") && j < r[1] && s[j].IsSym("("))
                    {
                        // Only the seed is read; the step of IDENTITY(seed, step) is ignored, so
                        // identity values always rise by 1 here, whereas SQL Server adds the
                        // declared step.
                        seed = Conv.ToLong(s[j + 1].Text);
                        j = Match(s, j) + 1;
                    }
                    if (k.Is("DEFAULT"))
                    {
                        int e = j;
                        while (e < r[1] && !(s[e].Kind == TK.Word && ColumnWords.Contains(s[e].Text)))
                            e = s[e].IsSym("(") ? Match(s, e) + 1 : e + 1;
                        dflt = Tr(s, j, e);
                        j = e;
                    }
                    if (k.Is("REFERENCES"))
                    {
                        // A foreign key, enforced as SQL Server does.
                        int e = j + 1 < r[1] && s[j + 1].IsSym("(") ? Match(s, j + 1) + 1 : j + 1;
                        references = " REFERENCES " + Tr(s, j, e);
                        j = e;
                    }
                    j += k.Is("CONSTRAINT") || k.Is("COLLATE") ? 1 : 0;
                    ident |= k.Is("IDENTITY");
                    notNull |= k.Is("NOT");
                    pk |= k.Is("PRIMARY");
                    unique |= k.Is("UNIQUE");
                    rowGuid |= k.Is("ROWGUIDCOL");
                }
                if (ident)
                {
                    // SQLite numbers rows itself only in an INTEGER PRIMARY KEY AUTOINCREMENT column.
                    if (!pk && (key == null || key.Count != 1 || key[0] != name))
                        throw new SqlError(1750, "This stand-in supports IDENTITY only on the single-column primary key ('" + table + "').");
                    defs.Add(name + " INTEGER PRIMARY KEY AUTOINCREMENT");
                    identity = name;
                    continue;
                }
                bool text = type.Contains("char") || type.Contains("text") || type == "uniqueidentifier" || type == "sysname";
                // Every character column gets COLLATE NOCASE, and a COLLATE clause in the
                // statement is skipped, so a column declared with a case-sensitive collation still
                // compares case-insensitively here, unlike SQL Server, which honours the declared
                // collation.
                defs.Add(name + " " + type + (rowGuid ? " ROWGUIDCOL" : "") + (text ? " COLLATE NOCASE" : "") + (notNull ? " NOT NULL" : "")
                    + (pk ? " PRIMARY KEY" : "") + (unique ? " UNIQUE" : "") + (dflt != null ? " DEFAULT (" + dflt + ")" : "") + references);
            }
            if (identity == null && key != null)
                defs.Add("PRIMARY KEY (" + string.Join(", ", key) + ")");
            defs.AddRange(uniques);
            NonQuery("CREATE TABLE " + Quote(table) + " (" + string.Join(", ", defs) + ")");
            if (identity != null && seed != 1)
                Catalog.Exec(db, "INSERT INTO main.sqlite_sequence (name, seq) VALUES (?, ?)", table, seed - 1);
        }

        /// <summary>
        /// INSERT ... (columns) VALUES into a table whose IDENTITY column the statement leaves out gives each
        /// row the last identity value + 1, so that DBCC CHECKIDENT RESEED works as in SQL Server (SQLite
        /// alone would go on past the largest ID).
        /// </summary>
        long Insert(List<Token> s)
        {
            int i = s[1].Is("INTO") ? 2 : 1;
            string table = ObjName(s, ref i);
            int close = i < s.Count && s[i].IsSym("(") ? Match(s, i) : -1;
            if (close < 0 || close + 1 >= s.Count || !s[close + 1].Is("VALUES"))
                return NonQuery(Tr(s, 0, s.Count));
            List<object[]> id = Catalog.Rows(db, "SELECT m.name, p.name FROM main.sqlite_master m, pragma_table_info(m.name) p" +
                " WHERE m.type = 'table' AND m.name = ? COLLATE NOCASE AND m.sql LIKE '%AUTOINCREMENT%' AND p.pk = 1", table);
            // An identity column named in the column list is inserted as given, and SET
            // IDENTITY_INSERT does nothing in this stub. SQL Server refuses an explicit identity
            // value unless IDENTITY_INSERT is ON for that table.
            if (id.Count == 0 || s.GetRange(i, close - i).Exists(x => string.Equals(x.Text, (string)id[0][1], StringComparison.OrdinalIgnoreCase)))
                return NonQuery(Tr(s, 0, s.Count));
            long n = 0;
            string head = "INSERT INTO " + Quote((string)id[0][0]) + " (" + Quote((string)id[0][1]) + ", " + Tr(s, i + 1, close)
                + ") VALUES ((SELECT seq + 1 FROM main.sqlite_sequence WHERE name = '" + ((string)id[0][0]).Replace("'", "''") + "'), ";
            foreach (int[] r in Commas(s, close + 2, s.Count))
                n += NonQuery(head + Tr(s, r[0] + 1, r[1] - 1) + ")");
            return n;
        }

        void CheckIdent(List<Token> s)
        {
            // DBCC CHECKIDENT ('table', RESEED, value) sets the last identity value; NULL does nothing.
            List<int[]> args = Commas(s, 3, Match(s, 2));
            if (args.Count < 3 || !s[args[1][0]].Is("RESEED"))
                return;
            object value = Scalar(s, args[2][0], args[2][1]);
            string name = s[args[0][0]].Text.Trim('[', ']');
            List<object[]> t = Catalog.Rows(db, "SELECT name FROM main.sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", name);
            if (t.Count == 0)
                throw new SqlError(2501, "Cannot find a table or object with the name '" + name + "'.");
            // The stored value is the last one used, so the next INSERT always gets value + 1. SQL
            // Server gives the next row the value itself when the table has had no rows since it
            // was created or truncated.
            if (value != null && Catalog.Exec(db, "UPDATE main.sqlite_sequence SET seq = ? WHERE name = ?", value, t[0][0]) == 0)
                Catalog.Exec(db, "INSERT INTO main.sqlite_sequence (name, seq) VALUES (?, ?)", t[0][0], value);
        }

        void ExecProc(List<Token> s)
        {
            // EXEC proc [@p =] value [OUTPUT], ...
            int i = 1;
            string name = ObjName(s, ref i);
            List<Arg> args = new List<Arg>();
            foreach (int[] r in Commas(s, i, s.Count))
            {
                int a = r[0], b = r[1];
                Arg arg = new Arg();
                if (s[a].Kind == TK.Var && a + 1 < b && s[a + 1].IsSym("="))
                {
                    arg.Name = s[a].Text;
                    a += 2;
                }
                arg.Output = b > a + 1 && (s[b - 1].Is("OUTPUT") || s[b - 1].Is("OUT"));
                arg.Target = arg.Output && s[a].Kind == TK.Var ? Key(s[a].Text) : null;
                arg.Value = Scalar(s, a, arg.Output ? b - 1 : b);
                args.Add(arg);
            }
            Call(name, args, sink);
            foreach (Arg a in args)
            {
                if (a.Target != null)
                    Assign(a.Target, a.Value);
            }
        }

        static string ObjName(List<Token> s, ref int i)
        {
            while (i + 1 < s.Count && s[i + 1].IsSym("."))
                i += 2;
            return s[i++].Text;
        }

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        static string Join(List<Token> t, int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = from; i < to; i++)
                sb.Append(i > from && t[i].Kind == TK.Word && t[i - 1].Kind == TK.Word ? " " : "").Append(t[i].Text);
            return sb.ToString();
        }

        /// <summary>The index of the parenthesis that closes the one at <paramref name="open"/>.</summary>
        static int Match(List<Token> t, int open)
        {
            for (int i = open, depth = 0; i < t.Count; i++)
            {
                depth += t[i].IsSym("(") ? 1 : t[i].IsSym(")") ? -1 : 0;
                if (depth == 0)
                    return i;
            }
            throw new SqlError(102, "Incorrect syntax near '('.");
        }

        /// <summary>The non-empty ranges of [from, to) between commas outside parentheses.</summary>
        static List<int[]> Commas(List<Token> t, int from, int to)
        {
            List<int[]> list = new List<int[]>();
            for (int i = from, start = from, depth = 0; i <= to; i++)
            {
                if (i < to && !(depth == 0 && t[i].IsSym(",")))
                    depth += t[i].IsSym("(") ? 1 : t[i].IsSym(")") ? -1 : 0;
                else
                {
                    if (i > start)
                        list.Add(new[] { start, i });
                    start = i + 1;
                }
            }
            return list;
        }
    }
}
