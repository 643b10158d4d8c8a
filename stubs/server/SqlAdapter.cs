// Part of the stand-in for the company's web service (customservice): turns the T-SQL the client
// sends into SQLite's dialect, rewriting only what the jobs' SQL needs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace CustomsServer
{
    public static class SqlAdapter
    {
        public static string Rewrite(string sql)
        {
            return SplitBatch(Aliases(OtherDatabases(OracleConcat(sql ?? ""))));
        }

        // Oracle's "a || b" takes a NULL part as empty text where SQLite's gives NULL: each part of the
        // code's own || goes through ifnull(part, ''). The || that SplitBatch makes of T-SQL's + comes
        // later and keeps T-SQL's NULL.
        static string OracleConcat(string sql)
        {
            int[] opens = new int[sql.Length + 1], closes = new int[sql.Length + 1];
            HashSet<(int start, int end)> parts = new HashSet<(int, int)>();
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '\'' || sql[i] == '"' || sql[i] == '[') i = Quoted(sql, i) - 1;
                else if (sql[i] == '|' && i + 1 < sql.Length && sql[i + 1] == '|')
                {
                    // The part before: a literal, or a name or call (its parentheses matched backwards).
                    int last = i - 1;
                    while (last >= 0 && char.IsWhiteSpace(sql[last])) last--;
                    int start = last;
                    if (sql[start] == '\'') start = sql.LastIndexOf('\'', start - 1);
                    else
                    {
                        for (int depth = 0; sql[start] == ')' || depth > 0; start--)
                        {
                            depth += sql[start] == ')' ? 1 : sql[start] == '(' ? -1 : 0;
                            if (depth == 0) break;
                        }
                        while (start > 0 && NamePart(sql[start - 1])) start--;
                    }
                    // The part after: a literal, or a name and the call's parentheses.
                    int first = Skip(sql, i + 2), end = first;
                    if (sql[end] == '\'') end = Quoted(sql, end);
                    else
                    {
                        while (end < sql.Length && NamePart(sql[end])) end++;
                        for (int depth = 0, q = Skip(sql, end); q < sql.Length && (sql[q] == '(' || depth > 0); q++)
                        {
                            depth += sql[q] == '(' ? 1 : sql[q] == ')' ? -1 : 0;
                            if (depth == 0) end = q + 1;
                        }
                    }
                    foreach (var part in new[] { (start, last + 1), (first, end) })
                        if (parts.Add(part)) { opens[part.Item1]++; closes[part.Item2]++; }
                    i++;
                }
            }
            if (parts.Count == 0) return sql;
            StringBuilder sb = new StringBuilder(sql.Length + parts.Count * 12);
            for (int i = 0; i <= sql.Length; i++)
            {
                for (int k = 0; k < closes[i]; k++) sb.Append(", '')");
                for (int k = 0; k < opens[i]; k++) sb.Append("ifnull(");
                if (i < sql.Length) sb.Append(sql[i]);
            }
            return sb.ToString();
        }

        static bool NamePart(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '.';
        }

        // The end of the quoted text ('...', "..." or [...]) that starts at i; a doubled ' or " stays in it.
        static int Quoted(string sql, int i)
        {
            char close = sql[i] == '[' ? ']' : sql[i];
            int end = i + 1;
            while (end < sql.Length)
            {
                if (sql[end++] != close) continue;
                if (close != ']' && end < sql.Length && sql[end] == close) { end++; continue; }
                break;
            }
            return end;
        }

        // The server's other databases ([scmdata].[dbo].capa_stock, [list].[dbo].f_goodstype(x)) are one
        // name each here: a table keeps its own name; a function becomes the lookup in its table.
        static readonly Dictionary<string, string> lookups = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "f_goodstype", "select goodstype from goods_type where goodscode = " },
            { "f_attro_name", "select attro_name from attro where attro_cd = " },
            { "f_flowcode", "select flowname from flow where flowcode = " },
        };

        static string OtherDatabases(string sql)
        {
            sql = Regex.Replace(sql, @"\[\w+\]\.\[dbo\]\.(f_\w+)\(([^()]*)\)", m => "(" + lookups[m.Groups[1].Value] + "(" + m.Groups[2].Value + "))");
            return Regex.Replace(sql, @"\[\w+\]\.\[dbo\]\.", "");
        }

        static readonly string[] statementWords = { "select", "insert", "update", "delete" };

        // A T-SQL batch needs nothing between its statements ("select ... select ...", the
        // "UPDATE ... \r\n" lines CallService.SaveSql builds); SQLite needs ';'. One goes before
        // each top-level statement word that does not continue the statement before it.
        static string SplitBatch(string sql)
        {
            StringBuilder sb = new StringBuilder(sql.Length + 8);
            int depth = 0;
            string first = null, prev = null;
            Dictionary<int, string> limits = new Dictionary<int, string>();
            HashSet<int> unwrapped = new HashSet<int>();
            Dictionary<int, int> dateStarts = new Dictionary<int, int>();
            bool selected = false;
            // T-SQL's select item "alias = expression" is SQLite's "expression as alias": the depths in a
            // select list, the depth whose item starts next, and the alias that item's end gets.
            HashSet<int> listing = new HashSet<int>();
            Dictionary<int, string> aliases = new Dictionary<int, string>();
            int itemStart = -1;
            for (int i = 0; i < sql.Length;)
            {
                char ch = sql[i];
                int end = i + 1;
                if (ch == '\'' || ch == '"' || ch == '[') end = Quoted(sql, i);
                else if (ch == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    sb.Append(sql, i, end - i);
                    i = end;
                    continue;
                }
                else if (char.IsLetter(ch) || ch == '_' || ch == '@' || ch == '#')
                {
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_' || sql[end] == '@' || sql[end] == '#' || sql[end] == '$')) end++;
                    string word = sql.Substring(i, end - i).ToLowerInvariant();
                    // Oracle's schema base_db (OparateXML.GetCodeNo): the stand-in keeps one schema.
                    if (word == "base_db" && end < sql.Length && sql[end] == '.') { i = end + 1; continue; }
                    if (depth == 0 && Array.IndexOf(statementWords, word) >= 0)
                    {
                        if (first != null && !Continues(first, prev, word, selected))
                        {
                            Alias(sb, aliases, 0);
                            Limit(sb, limits, 0);
                            sb.Append(';');
                            first = null;
                            selected = false;
                            listing.Clear();
                        }
                        if (word == "select") selected = true;
                    }
                    if (depth == 0 && first == null) first = word;
                    int n = Skip(sql, end);
                    if (itemStart == depth && word != "distinct" && word != "all" && word != "top")
                    {
                        itemStart = -1;
                        if (n + 1 < sql.Length && sql[n] == '=' && sql[n + 1] != '=')
                        {
                            aliases[depth] = sql.Substring(i, end - i);
                            prev = "=";
                            i = n + 1;
                            continue;
                        }
                    }
                    if (word == "select") { listing.Add(depth); itemStart = depth; }
                    if (word == "from" && listing.Remove(depth)) Alias(sb, aliases, depth);
                    // "select top N ..." is "select ... limit N": the limit goes where the statement ends.
                    if (word == "top" && prev == "select" && n < sql.Length && char.IsDigit(sql[n]))
                    {
                        for (end = n; end < sql.Length && char.IsDigit(sql[end]); end++) { }
                        limits[depth] = sql.Substring(n, end - n);
                        i = end;
                        continue;
                    }
                    // Oracle's rownum, where it is not the name given to a column: the row's number (a
                    // column named rownum when it is one).
                    if (word == "rownum" && prev != "." && prev != "as" && prev != ")")
                    {
                        sb.Append("row_number() over ()");
                        if (n < sql.Length && (sql[n] == ',' || string.Compare(sql, n, "from", 0, 4, true) == 0)) sb.Append(" rownum");
                        prev = word;
                        i = end;
                        continue;
                    }
                    prev = word;
                    // An Oracle package function (PROC.f_getname(id)): SQLite takes no dotted function name.
                    if (end < sql.Length && sql[end] == '.')
                    {
                        int q = end + 1;
                        while (q < sql.Length && (char.IsLetterOrDigit(sql[q]) || sql[q] == '_')) q++;
                        int open = Skip(sql, q);
                        if (q > end + 1 && open < sql.Length && sql[open] == '(')
                        {
                            string name = sql.Substring(i, q - i).ToLowerInvariant();
                            i = Skip(sql, open + 1);
                            if (name == "proc.f_getname") sb.Append("(select NAME from O_ENTERPRISE where ID=");
                            else sb.Append("oracle_package('").Append(name).Append(i < sql.Length && sql[i] == ')' ? "'" : "', ");
                            depth++;
                            continue;
                        }
                    }
                    // Oracle's sysdate; a date it, to_date(...), trunc(...) or T-SQL's getdate() gives may have days added.
                    if (word == "sysdate" && (n >= sql.Length || sql[n] != '('))
                    {
                        int at = sb.Length;
                        sb.Append("getdate()");
                        i = DaysAdded(sql, end, sb, at);
                        continue;
                    }
                    if ((word == "to_date" || word == "trunc" || word == "getdate") && n < sql.Length && sql[n] == '(') dateStarts[depth + 1] = sb.Length;
                    // datediff(day, a, b), dateadd(day, n, d): SQLite would read the date part as a column.
                    if ((word == "datediff" || word == "dateadd") && n < sql.Length && sql[n] == '(')
                    {
                        int p = Skip(sql, n + 1), q = p;
                        while (q < sql.Length && char.IsLetter(sql[q])) q++;
                        sb.Append(sql, i, p - i).Append('\'').Append(sql, p, q - p).Append('\'');
                        depth++;
                        i = q;
                        continue;
                    }
                    // T-SQL's isnull(a, b) is SQLite's ifnull(a, b).
                    if (word == "isnull" && end < sql.Length && sql[end] == '(') sb.Append("ifnull");
                    // T-SQL's "delete t where ..." is "delete from t where ...".
                    else if (word == "delete" && !WordAt(sql, n, "from")) sb.Append(sql, i, end - i).Append(" from");
                    else sb.Append(sql, i, end - i);
                    i = end;
                    continue;
                }
                else if (char.IsDigit(ch))
                {
                    // A name that starts with a digit (customs_detail's 1ea02430_...): SQLite needs it quoted.
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_')) end++;
                    if (sql.IndexOf('_', i, end - i) > 0)
                    {
                        sb.Append('[').Append(sql, i, end - i).Append(']');
                        prev = sql.Substring(i, end - i);
                        i = end;
                        continue;
                    }
                    end = i + 1;
                }
                if (!char.IsWhiteSpace(ch) && itemStart == depth) itemStart = -1;
                if (ch == '(')
                {
                    depth++;
                    // T-SQL's "join ((select ...) t on ...)" is "join (select ...) t on ...": its outer pair goes.
                    if (prev == "join" && Skip(sql, end) < sql.Length && sql[Skip(sql, end)] == '(')
                    {
                        unwrapped.Add(depth);
                        prev = "(";
                        i = end;
                        continue;
                    }
                }
                else if (ch == ')')
                {
                    Alias(sb, aliases, depth);
                    listing.Remove(depth);
                    Limit(sb, limits, depth);
                    int start;
                    if (dateStarts.TryGetValue(depth, out start))
                    {
                        dateStarts.Remove(depth--);
                        sb.Append(')');
                        prev = ")";
                        i = DaysAdded(sql, end, sb, start);
                        continue;
                    }
                    if (unwrapped.Remove(depth--)) { prev = ")"; i = end; continue; }
                }
                // T-SQL joins strings with '+': a '+' beside a string literal is SQLite's '||'.
                else if (ch == '+' && (prev == "'" || (Skip(sql, end) < sql.Length && sql[Skip(sql, end)] == '\'')))
                {
                    sb.Append("||");
                    prev = "+";
                    i = end;
                    continue;
                }
                else if (ch == ';') { Alias(sb, aliases, 0); Limit(sb, limits, 0); first = null; selected = false; listing.Clear(); }
                else if (ch == ',' && listing.Contains(depth)) { Alias(sb, aliases, depth); itemStart = depth; }

                if (!char.IsWhiteSpace(ch))
                {
                    prev = ch.ToString();
                    if (first == null && ch != ';') first = prev;
                }
                sb.Append(sql, i, end - i);
                i = end;
            }
            Alias(sb, aliases, 0);
            Limit(sb, limits, 0);
            return sb.ToString();
        }

        static void Alias(StringBuilder sb, Dictionary<int, string> aliases, int depth)
        {
            string name;
            if (!aliases.TryGetValue(depth, out name)) return;
            sb.Append(" as ").Append(name).Append(' ');
            aliases.Remove(depth);
        }

        static bool WordAt(string sql, int i, string word)
        {
            int end = i + word.Length;
            return end <= sql.Length && string.Compare(sql, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (end == sql.Length || !(char.IsLetterOrDigit(sql[end]) || sql[end] == '_'));
        }

        static int Skip(string sql, int i)
        {
            while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
            return i;
        }

        // Oracle's date ± days (sysdate-1, to_date(...)-1+15): SQLite would take the date's text for
        // a number, so the date from start on goes to dateadd with the days that follow it.
        static int DaysAdded(string sql, int i, StringBuilder sb, int start)
        {
            StringBuilder days = new StringBuilder();
            for (int p = Skip(sql, i); p < sql.Length && (sql[p] == '+' || sql[p] == '-'); p = Skip(sql, p))
            {
                int q = Skip(sql, p + 1), e = q;
                while (e < sql.Length && (char.IsDigit(sql[e]) || sql[e] == '.')) e++;
                if (e == q) break;
                days.Append(sql[p]).Append(sql, q, e - q);
                i = p = e;
            }
            if (days.Length > 0) sb.Insert(start, "dateadd('day', " + days + ", ").Append(')');
            return i;
        }

        static void Limit(StringBuilder sb, Dictionary<int, string> limits, int depth)
        {
            string n;
            if (!limits.TryGetValue(depth, out n)) return;
            sb.Append("\nlimit ").Append(n);
            limits.Remove(depth);
        }

        // "union select", "insert into t select", "with c as (...) select" stay one statement.
        static bool Continues(string first, string prev, string word, bool selected)
        {
            if (prev == "union" || prev == "all" || prev == "except" || prev == "intersect") return true;
            return word == "select" && !selected && (first == "insert" || first == "with");
        }

        static bool registered;

        // The T-SQL functions the jobs' SQL calls, and the "datetime" collation; Database.Open calls
        // this before each connection opens (Mono.Data.Sqlite binds them at Open, per AppDomain).
        public static void Register()
        {
            lock (statementWords)
            {
                if (registered) return;
                foreach (Type t in new[] { typeof(GetDate), typeof(VarChar), typeof(ConvertTo), typeof(DateDiff), typeof(DateAdd), typeof(DateTimeOrder),
                    typeof(ToChar), typeof(ToDate), typeof(Trunc), typeof(Decode), typeof(Nvl), typeof(OraclePackage), typeof(Now) })
                    SqliteFunction.RegisterFunction(t);
                registered = true;
            }
        }

        const string Stamp = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] dateForms = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm",
            "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss" };

        static bool TryDate(object v, out DateTime d)
        {
            return DateTime.TryParseExact(Convert.ToString(v, CultureInfo.InvariantCulture), dateForms,
                CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        static DateTime Date(object v)
        {
            DateTime d;
            if (!TryDate(v, out d)) throw new FormatException("not a date: " + v);
            return d;
        }

        static void DayPart(object part)
        {
            string p = Convert.ToString(part).ToLowerInvariant();
            if (p != "day" && p != "dd" && p != "d") throw new NotSupportedException("date part " + part);
        }

        static bool AnyNull(object[] args)
        {
            return Array.Exists(args, a => a == null || a is DBNull);
        }

        // getdate(): now, as the text SQLite keeps dates in.
        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args) { return DateTime.Now.ToString(Stamp, CultureInfo.InvariantCulture); }
        }

        // varchar(n) as convert's first argument: the length.
        [SqliteFunction(Name = "varchar", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class VarChar : SqliteFunction
        {
            public override object Invoke(object[] args) { return args[0]; }
        }

        // convert(varchar(n), value[, style]): the value's text cut to n; a date with style 112
        // (yyyymmdd) or 120 (yyyy-mm-dd hh:mi:ss) first. Without a style the stored text is kept:
        // SQLite holds no type that tells a date from a string.
        [SqliteFunction(Name = "convert", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class ConvertTo : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (AnyNull(args)) return DBNull.Value;
                string text = Convert.ToString(args[1], CultureInfo.InvariantCulture);
                DateTime d;
                if (args.Length > 2 && TryDate(args[1], out d))
                {
                    int style = Convert.ToInt32(args[2]);
                    if (style == 112) text = d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    else if (style == 120) text = d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    else throw new NotSupportedException("convert style " + style);
                }
                int length = Convert.ToInt32(args[0]);
                return text.Length > length ? text.Substring(0, length) : text;
            }
        }

        // datediff(day, a, b): the day boundaries from a to b.
        [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (AnyNull(args)) return DBNull.Value;
                DayPart(args[0]);
                return (long)(Date(args[2]).Date - Date(args[1]).Date).TotalDays;
            }
        }

        // dateadd(day, n, d): d moved by n days.
        [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (AnyNull(args)) return DBNull.Value;
                DayPart(args[0]);
                return Date(args[2]).AddDays(Convert.ToDouble(args[1])).ToString(Stamp, CultureInfo.InvariantCulture);
            }
        }

        // The collation of the text date columns that customs.sql compares with strings: SQL Server
        // compares a datetime with a string ("createtime > '20240518'") as two dates, so texts that
        // read as dates compare as dates.
        [SqliteFunction(Name = "datetime", FuncType = FunctionType.Collation)]
        public class DateTimeOrder : SqliteFunction
        {
            public override int Compare(string param1, string param2)
            {
                DateTime x, y;
                if (TryDate(param1, out x) && TryDate(param2, out y)) return x.CompareTo(y);
                return string.CompareOrdinal(param1, param2);
            }
        }

        static bool IsNull(object v)
        {
            return v == null || v is DBNull;
        }

        // An Oracle date format ('yyyy-mm-dd hh24:mi:ss', 'YYYY/MM/DD HH24:MI:SS', ...) as .NET's; read
        // leniently, as Oracle reads '2024-5-3' with 'yyyy-mm-dd'.
        static string DateFormat(object oracle, bool read)
        {
            string f = Convert.ToString(oracle, CultureInfo.InvariantCulture).ToLowerInvariant()
                .Replace("hh24", "HH").Replace("mm", "MM").Replace("mi", "mm");
            return read ? f.Replace("MM", "M").Replace("dd", "d").Replace("HH", "H").Replace("mm", "m").Replace("ss", "s") : f;
        }

        // to_char(value): its text; to_char(date, format): the date in that format.
        [SqliteFunction(Name = "to_char", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class ToChar : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (AnyNull(args)) return DBNull.Value;
                if (args.Length == 1) return Convert.ToString(args[0], CultureInfo.InvariantCulture);
                return Date(args[0]).ToString(DateFormat(args[1], false), CultureInfo.InvariantCulture);
            }
        }

        // to_date(text, format): the date, as the text SQLite keeps dates in.
        [SqliteFunction(Name = "to_date", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class ToDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (AnyNull(args)) return DBNull.Value;
                return DateTime.ParseExact(Convert.ToString(args[0], CultureInfo.InvariantCulture), DateFormat(args[1], true),
                    CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces).ToString(Stamp, CultureInfo.InvariantCulture);
            }
        }

        // trunc(date): the date at midnight.
        [SqliteFunction(Name = "trunc", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Trunc : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (AnyNull(args)) return DBNull.Value;
                return Date(args[0]).Date.ToString(Stamp, CultureInfo.InvariantCulture);
            }
        }

        // decode(value, search, result, ..., [default]): the result of the first search equal to the
        // value, where null equals null; else the default, or null.
        [SqliteFunction(Name = "decode", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class Decode : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                int i = 1;
                for (; i + 1 < args.Length; i += 2)
                    if (Text(args[0]) == Text(args[i])) return args[i + 1];
                return i < args.Length ? args[i] : DBNull.Value;
            }

            static string Text(object v)
            {
                return IsNull(v) ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        // nvl(a, b): a, or b when a is null.
        [SqliteFunction(Name = "nvl", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Nvl : SqliteFunction
        {
            public override object Invoke(object[] args) { return IsNull(args[0]) ? args[1] : args[0]; }
        }

        // oracle_package('package.function', args...): a package function of the company's database
        // that the client only names and nothing in it shows the work of (Zg.f_getname,
        // custom_bl_o_pdentent.GetTableList, ...); a plain stand-in: an empty text.
        [SqliteFunction(Name = "oracle_package", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class OraclePackage : SqliteFunction
        {
            public override object Invoke(object[] args) { return ""; }
        }

        // MySQL's now() (OparateRoadBill.ReadyXml): getdate().
        [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class Now : GetDate { }

        // Oracle's table alias in "delete from t a where ...", "delete from t a" (SystemLogic.ClearLog) and
        // "update t a set a.c = v where a.k = ...": SQLite takes it after "as", and no alias on the columns SET names.
        static readonly Regex aliasedDelete = new Regex(@"\bdelete\s+from\s+([\w.]+)\s+(?!(?:as|where)\b)(\w+)\b\s*(?=where\b|;|$)", RegexOptions.IgnoreCase);
        static readonly Regex aliasedUpdate = new Regex(@"\bupdate\s+([\w.]+)\s+(?!(?:as|set)\b)(\w+)\s+set\b(.*?)(?=\bwhere\b|;|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        static string Aliases(string sql)
        {
            sql = aliasedDelete.Replace(sql, "delete from $1 as $2 ");
            return aliasedUpdate.Replace(sql, m => "update " + m.Groups[1].Value + " as " + m.Groups[2].Value + " set"
                + Regex.Replace(m.Groups[3].Value, @"\b" + Regex.Escape(m.Groups[2].Value) + @"\.", ""));
        }
    }
}
