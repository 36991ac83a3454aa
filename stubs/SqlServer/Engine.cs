// Stands in for Microsoft SQL Server on 127.0.0.1: runs each T-SQL batch on one SQLite database, statement by
// statement (IF/ELSE evaluated here), and hands back each statement's result set or row count
// with the declared column types. The T-SQL functions the program calls are SQLite functions written here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer
{
    sealed class Result
    {
        public string[] Names, Types;
        public List<object[]> Rows;
        public int Cmd;
        public long Count = -1;
    }

    sealed class Engine
    {
        public const int Select = 0xC1, Insert = 0xC3, Update = 0xC5;
        readonly SqliteConnection db;
        readonly object gate = new object();
        Dictionary<string, List<KeyValuePair<string, string>>> tables;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public Engine(string file)
        {
            db = new SqliteConnection("Data Source=" + (file ?? ":memory:"));
            db.Open();
            Functions();
            LoadSchema();
        }

        public void Run(string sql, IDictionary<string, object> prms, Action<Result> emit)
        {
            lock (gate)
            {
                foreach (var n in Sql.Parse(Sql.Lex(sql))) Exec(n, prms, emit);
            }
        }

        public void RunFile(string sql)
        {
            lock (gate) Step("begin", null, _ => { });
            try { Run(sql, null, _ => { }); }
            finally { lock (gate) Step("commit", null, _ => { }); }
        }

        void Exec(Node n, IDictionary<string, object> prms, Action<Result> emit)
        {
            var rw = new Rewriter(tables, prms);
            if (n is IfNode f)
            {
                var cond = new List<Tok> { Tok.Id("select"), Tok.Id("case"), Tok.Id("when") };
                cond.AddRange(f.Cond);
                cond.AddRange(new[] { Tok.Id("then"), new Tok { K = K.Num, T = "1" }, Tok.Id("else"), new Tok { K = K.Num, T = "0" }, Tok.Id("end") });
                long v = 0;
                Step(rw.Rewrite(cond), prms, r => v = (long)r.Rows[0][0]);
                var branch = v == 1 ? f.Then : f.Else;
                if (branch != null) Exec(branch, prms, emit);
                return;
            }
            var st = ((Simple)n).T;
            string kind = st[0].T.ToLowerInvariant();
            Step(rw.Rewrite(st), prms, r =>
            {
                r.Cmd = kind == "insert" ? Insert : kind == "update" ? Update : kind == "select" ? Select : 0;
                // A statement with no result set that is not an INSERT or UPDATE, such as DELETE,
                // reports a count of -1 here, unlike SQL Server, which reports the rows a DELETE
                // affected unless NOCOUNT is on.
                if (r.Names == null && r.Cmd != Insert && r.Cmd != Update) r.Count = -1;
                emit(r);
            });
            if (kind == "create") LoadSchema();
        }

        // Prepares and runs SQLite statements; a result set keeps each column's declared type.
        void Step(string sql, IDictionary<string, object> prms, Action<Result> emit)
        {
            string rest = sql;
            while (!string.IsNullOrWhiteSpace(rest))
            {
                if (raw.sqlite3_prepare_v2(db.Handle, rest, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK)
                    throw new SqlError(raw.sqlite3_errmsg(db.Handle).utf8_to_string());
                using (stmt)
                {
                    rest = tail;
                    if (stmt == null || stmt.IsInvalid) continue;
                    for (int i = 1; i <= raw.sqlite3_bind_parameter_count(stmt); i++)
                    {
                        string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                        if (prms == null || !prms.TryGetValue(name, out var v)) throw new SqlError("Must declare the scalar variable \"" + name + "\".");
                        if (v == null) raw.sqlite3_bind_null(stmt, i);
                        else if (v is byte[] bytes) { if (bytes.Length == 0) raw.sqlite3_bind_zeroblob(stmt, i, 0); else raw.sqlite3_bind_blob(stmt, i, bytes); }
                        else raw.sqlite3_bind_text(stmt, i, (string)v);
                    }
                    int nc = raw.sqlite3_column_count(stmt);
                    var r = new Result();
                    if (nc > 0)
                    {
                        r.Names = new string[nc];
                        r.Types = new string[nc];
                        r.Rows = new List<object[]>();
                        for (int c = 0; c < nc; c++)
                        {
                            string name = raw.sqlite3_column_name(stmt, c).utf8_to_string();
                            bool plain = name.Length > 0 && (char.IsLetter(name[0]) || name[0] == '_') && name.All(ch => char.IsLetterOrDigit(ch) || ch == '_');
                            r.Names[c] = raw.sqlite3_column_origin_name(stmt, c).utf8_to_string() != null || plain ? name : "";
                            r.Types[c] = raw.sqlite3_column_decltype(stmt, c).utf8_to_string();
                        }
                    }
                    int rc;
                    while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                    {
                        var row = new object[nc];
                        for (int c = 0; c < nc; c++)
                        {
                            switch (raw.sqlite3_column_type(stmt, c))
                            {
                                case raw.SQLITE_INTEGER: row[c] = raw.sqlite3_column_int64(stmt, c); break;
                                case raw.SQLITE_FLOAT: row[c] = raw.sqlite3_column_double(stmt, c); break;
                                case raw.SQLITE_TEXT: row[c] = raw.sqlite3_column_text(stmt, c).utf8_to_string(); break;
                                case raw.SQLITE_BLOB: row[c] = raw.sqlite3_column_blob(stmt, c).ToArray(); break;
                            }
                        }
                        r.Rows?.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) throw new SqlError(raw.sqlite3_errmsg(db.Handle).utf8_to_string());
                    r.Count = nc > 0 ? r.Rows.Count : raw.sqlite3_changes(db.Handle);
                    emit(r);
                }
            }
        }

        void LoadSchema()
        {
            var t = new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
            var names = new List<string>();
            Step("select name from sqlite_master where type = 'table'", null, r => names.AddRange(r.Rows.Select(x => (string)x[0])));
            foreach (var name in names)
                Step("pragma table_info(\"" + name.Replace("\"", "\"\"") + "\")", null,
                    r => t[name] = r.Rows.Select(x => new KeyValuePair<string, string>((string)x[1], (string)x[2])).ToList());
            tables = t;
        }

        // ---- dates: stored as 'yyyy-MM-dd HH:mm:ss'; strings are read as SQL Server reads them (mdy) ----

        static readonly string[] Iso = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss" };
        /// <summary>
        /// Only styles 103 and 120 format a date in this stub; any other style, such as 101, which
        /// SQL Server writes as mm/dd/yyyy, leaves the value as its stored text.
        /// </summary>
        static readonly Dictionary<long, string> Styles = new Dictionary<long, string> { { 103, "dd/MM/yyyy" }, { 120, "yyyy-MM-dd HH:mm:ss" } };

        public static string Canon(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", Inv);

        public static bool TryDate(object v, bool isoOnly, out DateTime d)
        {
            d = default;
            if (!(v is string s)) return false;
            s = s.Trim();
            if (DateTime.TryParseExact(s, Iso, Inv, DateTimeStyles.None, out d)) return true;
            return !isoOnly && DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        static object N(object v) => v is DBNull ? null : v;

        static DateTime ToDate(object v)
        {
            if (v is string s && s.Trim().Length == 0) return new DateTime(1900, 1, 1);
            if (TryDate(v, false, out var d)) return d;
            throw new SqlError("Conversion failed when converting date and/or time from character string.");
        }

        static string Str(object v) => v is double x ? x.ToString("G15", Inv) : v is byte[] b ? System.Text.Encoding.Latin1.GetString(b) : Convert.ToString(v, Inv);

        void Functions()
        {
            db.CreateFunction("tsql_datetime", (object v) => N(v) == null ? null : Canon(ToDate(v)), true);
            db.CreateFunction("year", (object v) => N(v) == null ? null : (object)(long)ToDate(v).Year, true);
            db.CreateFunction("len", (object v) => N(v) == null ? null : (object)(long)Str(v).TrimEnd(' ').Length, true);
            db.CreateFunction("convert", (object[] a) => ConvertTo(a), true);
        }

        // CONVERT(type, value[, style]) to char, varchar or nvarchar: the type arrives as a string, e.g. 'varchar(10)'.
        static object ConvertTo(object[] a)
        {
            string type = Convert.ToString(a[0], Inv);
            object v = N(a[1]);
            long style = a.Length > 2 && N(a[2]) is long s ? s : 0;
            if (v == null) return null;
            string text = Styles.TryGetValue(style, out var fmt) && TryDate(v, true, out var d) ? d.ToString(fmt, Inv) : Str(v);
            // The type must carry a length in parentheses: 'varchar' alone makes int.Parse throw
            // here, where SQL Server's CONVERT takes a length of 30; the type name itself is never
            // checked, so only character results come back.
            int n = int.Parse(type.Substring(type.IndexOf('(') + 1).TrimEnd(')'), Inv);
            return text.Length > n ? text.Substring(0, n) : text;
        }
    }
}
