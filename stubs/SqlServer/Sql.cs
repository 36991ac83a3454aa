// Stands in for Microsoft SQL Server on 127.0.0.1: splits a T-SQL batch into statements (IF/ELSE, statements
// with no separator between them) and rewrites, token by token, the T-SQL forms this program uses into SQLite:
// ISNULL, CONVERT, TOP n, N'' literals, [names], '+' between strings, dates compared with or written into
// datetime columns, and T-SQL column types in CREATE TABLE.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Lex turns a batch into tokens, Parse groups them into Simple statements and IfNode branches,
    /// and a Rewriter built from the tables' declared column types and the parameter values turns
    /// each Simple's tokens into one SQLite statement, keeping the table aliases it finds from one
    /// rewritten statement to the next.
    /// </summary>
    enum K { Id, Str, Num, Prm, Op }

    sealed class Tok
    {
        public K K;
        public string T;
        public string[] Parts;
        public bool[] Quoted;

        public bool Is(string s) => K == K.Id && Parts.Length == 1 && !Quoted[0] && string.Equals(T, s, StringComparison.OrdinalIgnoreCase);
        public bool Op(string s) => K == K.Op && T == s;
        public string Last => Parts[Parts.Length - 1];

        public string Sql
        {
            get
            {
                switch (K)
                {
                    case K.Str: return "'" + T.Replace("'", "''") + "'";
                    case K.Id: return string.Join(".", Parts.Select((p, i) => Quoted[i] ? "\"" + p + "\"" : p));
                    default: return T;
                }
            }
        }

        public static Tok Id(string s) => new Tok { K = K.Id, T = s, Parts = new[] { s }, Quoted = new[] { false } };
    }

    sealed class SqlError : Exception
    {
        public SqlError(string message) : base(message) { }
    }

    abstract class Node { }
    sealed class Simple : Node { public List<Tok> T; }
    sealed class IfNode : Node { public List<Tok> Cond; public Node Then, Else; }

    static class Sql
    {
        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    i += c == '\'' ? 1 : 2;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new SqlError("Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok { K = K.Str, T = sb.ToString() });
                    continue;
                }
                // A 0x binary literal lexes as the number 0 followed by a name, and exponents such
                // as 1e5 are not read, while SQL Server accepts both.
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int b = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    r.Add(new Tok { K = K.Num, T = s.Substring(b, i - b) });
                    continue;
                }
                if (c == '@')
                {
                    int b = i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    r.Add(new Tok { K = K.Prm, T = s.Substring(b, i - b) });
                    continue;
                }
                // A name may not start with # here, so a #temp table name valid in SQL Server
                // splits into an operator and a name, and inside brackets a doubled ]] is not read
                // as one ] as SQL Server reads it.
                if (char.IsLetter(c) || c == '_' || c == '[')
                {
                    var parts = new List<string>();
                    var quoted = new List<bool>();
                    while (true)
                    {
                        char q = s[i];
                        if (q == '[')
                        {
                            int e = s.IndexOf(']', i + 1);
                            if (e < 0) throw new SqlError("Unclosed identifier " + s.Substring(i));
                            parts.Add(s.Substring(i + 1, e - i - 1)); quoted.Add(true); i = e + 1;
                        }
                        else if (q == '*') { parts.Add("*"); quoted.Add(false); i++; break; }
                        else
                        {
                            int b = i;
                            while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                            parts.Add(s.Substring(b, i - b)); quoted.Add(false);
                        }
                        if (i + 1 < n && s[i] == '.' && (char.IsLetter(s[i + 1]) || s[i + 1] == '_' || s[i + 1] == '[' || s[i + 1] == '*')) { i++; continue; }
                        break;
                    }
                    r.Add(new Tok { K = K.Id, T = string.Join(".", parts), Parts = parts.ToArray(), Quoted = quoted.ToArray() });
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<>" || two == ">=" || two == "<=")
                {
                    r.Add(new Tok { K = K.Op, T = two });
                    i += 2;
                    continue;
                }
                // A double-quoted name becomes operator and name tokens here, whereas SQL Server
                // with QUOTED_IDENTIFIER on reads it as one identifier.
                r.Add(new Tok { K = K.Op, T = c.ToString() });
                i++;
            }
            return r;
        }

        // ---- splitting a batch into statements ----

        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "select", "insert", "update", "if", "else", "create" };

        public static List<Node> Parse(List<Tok> toks)
        {
            int p = 0;
            var list = new List<Node>();
            while (p < toks.Count)
            {
                if (toks[p].Op(";")) { p++; continue; }
                list.Add(Stmt(toks, ref p));
            }
            return list;
        }

        static Node Stmt(List<Tok> t, ref int p)
        {
            while (p < t.Count && t[p].Op(";")) p++;
            if (p >= t.Count) throw new SqlError("Incorrect syntax near the end of the batch.");
            // There is no BEGIN ... END grouping: IF and ELSE take the next single statement, and
            // BEGIN stays a statement's first token, unlike SQL Server, which runs the whole
            // block.
            if (t[p].Is("if"))
            {
                p++;
                var node = new IfNode { Cond = Collect(t, ref p, true) };
                node.Then = Stmt(t, ref p);
                int q = p;
                while (q < t.Count && t[q].Op(";")) q++;
                if (q < t.Count && t[q].Is("else")) { p = q + 1; node.Else = Stmt(t, ref p); }
                return node;
            }
            return new Simple { T = Collect(t, ref p, false) };
        }

        // The tokens of one statement (or of an IF condition): up to ';' or the first keyword that starts another
        // statement outside parentheses and CASE ... END.
        static List<Tok> Collect(List<Tok> t, ref int p, bool cond)
        {
            var r = new List<Tok>();
            int depth = 0, cases = 0;
            for (; p < t.Count; p++)
            {
                var x = t[p];
                // Only SELECT, INSERT, UPDATE, IF, ELSE and CREATE end a statement, so a DELETE or
                // DECLARE following with no ';' runs into the statement before, whereas SQL Server
                // splits them.
                if (depth == 0 && cases == 0 && (r.Count > 0 || cond)
                    && (x.Op(";") || x.K == K.Id && x.Parts.Length == 1 && !x.Quoted[0] && Starters.Contains(x.T))) break;
                if (x.Op("(")) depth++;
                else if (x.Op(")")) depth--;
                else if (x.Is("case")) cases++;
                else if (x.Is("end") && cases > 0) cases--;
                r.Add(x);
            }
            return r;
        }
    }

    // Rewrites one statement for SQLite, given the tables' declared column types and the parameters' values.
    sealed class Rewriter
    {
        readonly Dictionary<string, List<KeyValuePair<string, string>>> tables;
        readonly IDictionary<string, object> prms;
        readonly Dictionary<string, string> alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "where", "on", "join", "inner", "left", "right", "full", "cross", "outer", "set", "values", "order", "group", "having",
            "union", "except", "intersect", "select", "as", "with", "from", "and", "or", "else", "if", "insert", "update", "delete", "into"
        };

        public Rewriter(Dictionary<string, List<KeyValuePair<string, string>>> tables, IDictionary<string, object> prms)
        {
            this.tables = tables;
            this.prms = prms;
        }

        sealed class Frame { public string Close = ")"; public string Limit; public bool Ins; public int Item; }

        public string Rewrite(List<Tok> st)
        {
            string first = st[0].T.ToLowerInvariant();
            if (first == "create") return CreateTable(st);

            for (int i = 1; i < st.Count; i++)
            {
                var p = st[i - 1];
                if (st[i].K != K.Id || !tables.ContainsKey(st[i].Last)) continue;
                if (!(p.Is("from") || p.Is("join") || p.Is("update") || p.Is("into") || p.Op(","))) continue;
                alias[st[i].T] = st[i].Last;
                int j = i + 1;
                if (j < st.Count && st[j].Is("as")) j++;
                if (j < st.Count && st[j].K == K.Id && st[j].Parts.Length == 1 && !NotAlias.Contains(st[j].T)) alias[st[j].T] = st[i].Last;
            }

            bool[] insDt = null;
            if (first == "insert")
            {
                int i = st.Count > 1 && st[1].Is("into") ? 2 : 1;
                if (i < st.Count && st[i].K == K.Id && tables.TryGetValue(st[i].Last, out var cols))
                {
                    string table = st[i].Last;
                    var names = new List<string>();
                    if (i + 1 < st.Count && st[i + 1].Op("("))
                        for (int j = i + 2; j < st.Count && !st[j].Op(")"); j++) { if (st[j].K == K.Id) names.Add(st[j].Last); }
                    else names = cols.Select(c => c.Key).ToList();
                    insDt = names.Select(c => IsDtType(TypeOf(table, c))).ToArray();
                }
            }

            var o = new List<string>();
            var frames = new Stack<Frame>();
            var top = new Frame();
            bool afterValues = false;
            for (int i = 0; i < st.Count; i++)
            {
                var t = st[i];
                var prev = i > 0 ? st[i - 1] : null;
                var next = i + 1 < st.Count ? st[i + 1] : null;
                var f = frames.Count > 0 ? frames.Peek() : top;
                // Only a bare TOP n becomes a limit; TOP (n) and TOP n PERCENT, which SQL Server
                // accepts, are not rewritten.
                if (t.Is("top") && prev != null && (prev.Is("select") || prev.Is("distinct")) && next != null)
                {
                    f.Limit = next.Sql;
                    i++;
                    continue;
                }
                if (t.Op("("))
                {
                    var nf = new Frame();
                    if (prev != null && prev.Is("isnull"))
                    {
                        string type = next != null && i + 2 < st.Count && st[i + 2].Op(",") ? ColType(next) : null;
                        o[o.Count - 1] = type != null ? "cast(ifnull" : "ifnull";
                        if (type != null) nf.Close = ") as " + type + ")";
                    }
                    else if (prev != null && prev.Is("convert"))
                    {
                        int d = 0, j = i + 1;
                        var sb = new StringBuilder();
                        for (; j < st.Count && !(d == 0 && (st[j].Op(",") || st[j].Op(")"))); j++)
                        {
                            if (st[j].Op("(")) d++;
                            if (st[j].Op(")")) d--;
                            sb.Append(st[j].T);
                        }
                        frames.Push(nf);
                        o.Add("(");
                        o.Add("'" + sb.ToString().Replace("'", "''") + "'");
                        i = j - 1;
                        continue;
                    }
                    else if (insDt != null && frames.Count == 0 && (prev != null && prev.Is("values") || afterValues && prev != null && prev.Op(",")))
                    {
                        nf.Ins = true;
                        afterValues = true;
                    }
                    frames.Push(nf);
                    o.Add("(");
                    continue;
                }
                if (t.Op(")") && frames.Count > 0)
                {
                    var cf = frames.Pop();
                    if (cf.Limit != null) o.Add("limit " + cf.Limit);
                    o.Add(cf.Close);
                    continue;
                }
                if (t.Op(",") && f.Ins) f.Item++;
                if (t.Op("+") && prev != null && next != null && (IsStr(prev) && !IsNum(next) || IsStr(next) && !IsNum(prev)))
                {
                    o.Add("||");
                    continue;
                }
                if (prev != null && next != null && (t.Op("=") || t.Op("<>") || t.Op("<") || t.Op(">") || t.Op("<=") || t.Op(">=")))
                {
                    if (IsDt(prev) && IsVal(next)) { o.Add(t.T); o.Add(Dt(next)); i++; continue; }
                    if (IsDt(next) && IsVal(prev)) o[o.Count - 1] = Dt(prev);
                }
                if (t.Is("between") && prev != null && IsDt(prev) && i + 3 < st.Count && IsVal(st[i + 1]) && st[i + 2].Is("and") && IsVal(st[i + 3]))
                {
                    o.Add("between " + Dt(st[i + 1]) + " and " + Dt(st[i + 3]));
                    i += 3;
                    continue;
                }
                if (IsVal(t) && prev != null && next != null && (prev.Op("(") || prev.Op(",")) && (next.Op(",") || next.Op(")"))
                    && f.Ins && f.Item < insDt.Length && insDt[f.Item])
                {
                    o.Add(Dt(t));
                    continue;
                }
                o.Add(t.Sql);
            }
            if (top.Limit != null) o.Add("limit " + top.Limit);
            return string.Join(" ", o);
        }

        // CREATE TABLE with T-SQL column types: (max) is dropped, text columns compare without case as SQL Server's
        // default collation does.
        string CreateTable(List<Tok> st)
        {
            var o = new List<string>();
            int d = 0;
            for (int i = 0; i < st.Count; i++)
            {
                var t = st[i];
                if (t.Op("(")) d++;
                if (t.Op(")")) d--;
                o.Add(t.Sql);
                bool colStart = d == 1 && (t.Op("(") || t.Op(",")) && i + 2 < st.Count && st[i + 1].K == K.Id;
                if (!colStart) continue;
                o.Add(st[i + 1].Sql);
                string type = st[i + 2].T.ToLowerInvariant();
                i += 2;
                if (i + 3 < st.Count && st[i + 1].Op("(") && st[i + 2].Is("max") && st[i + 3].Op(")"))
                {
                    o.Add(type);
                    i += 3;
                }
                else if (i + 1 < st.Count && st[i + 1].Op("("))
                {
                    o.Add(type);
                    for (i++; i < st.Count && !st[i].Op(")"); i++) o.Add(st[i].Sql);
                    o.Add(")");
                }
                else o.Add(type);
                if (type.Contains("char")) o.Add("collate nocase");
            }
            return string.Join(" ", o);
        }

        string TypeOf(string table, string col)
        {
            if (table == null || !tables.TryGetValue(table, out var cols)) return null;
            foreach (var c in cols) if (string.Equals(c.Key, col, StringComparison.OrdinalIgnoreCase)) return c.Value;
            return null;
        }

        string ColType(Tok t)
        {
            if (t.K != K.Id || t.Last == "*") return null;
            if (t.Parts.Length >= 2)
            {
                string q = t.Parts[t.Parts.Length - 2];
                var r = TypeOf(alias.TryGetValue(q, out var tb) ? tb : q, t.Last);
                if (r != null) return r;
            }
            foreach (var tb in alias.Values) { var r = TypeOf(tb, t.Last); if (r != null) return r; }
            foreach (var tb in tables.Keys) { var r = TypeOf(tb, t.Last); if (r != null) return r; }
            return null;
        }

        static bool IsDtType(string type) => type != null && (type.StartsWith("datetime", StringComparison.OrdinalIgnoreCase)
            || type.Equals("date", StringComparison.OrdinalIgnoreCase));

        bool IsDt(Tok t) => t.K == K.Id && IsDtType(ColType(t));
        static bool IsVal(Tok t) => t.K == K.Str || t.K == K.Prm;
        static string Dt(Tok t) => "tsql_datetime(" + t.Sql + ")";

        bool IsStr(Tok t)
        {
            if (t.K == K.Str) return true;
            if (t.K == K.Prm) return prms != null && prms.TryGetValue(t.T, out var v) && v is string;
            var type = t.K == K.Id ? ColType(t) : null;
            return type != null && type.Contains("char");
        }

        bool IsNum(Tok t)
        {
            if (t.K == K.Num) return true;
            var type = t.K == K.Id ? ColType(t) : null;
            return type != null && !(type.Contains("char") || IsDtType(type));
        }
    }
}
