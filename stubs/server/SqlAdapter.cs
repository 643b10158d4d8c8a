// Part of the stand-in for the company's web service (customservice): turns the T-SQL the client
// sends into SQLite's dialect, rewriting only what the jobs' SQL needs.
using System;
using System.Text;

namespace CustomsServer
{
    public static class SqlAdapter
    {
        public static string Rewrite(string sql)
        {
            return SplitBatch(sql ?? "");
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
            bool selected = false;
            for (int i = 0; i < sql.Length;)
            {
                char ch = sql[i];
                int end = i + 1;
                if (ch == '\'' || ch == '"' || ch == '[')
                {
                    char close = ch == '[' ? ']' : ch;
                    while (end < sql.Length)
                    {
                        if (sql[end++] != close) continue;
                        if (close != ']' && end < sql.Length && sql[end] == close) { end++; continue; }
                        break;
                    }
                }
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
                    if (depth == 0 && Array.IndexOf(statementWords, word) >= 0)
                    {
                        if (first != null && !Continues(first, prev, word, selected))
                        {
                            sb.Append(';');
                            first = null;
                            selected = false;
                        }
                        if (word == "select") selected = true;
                    }
                    if (depth == 0 && first == null) first = word;
                    prev = word;
                    // T-SQL's isnull(a, b) is SQLite's ifnull(a, b).
                    if (word == "isnull" && end < sql.Length && sql[end] == '(') sb.Append("ifnull");
                    else sb.Append(sql, i, end - i);
                    i = end;
                    continue;
                }
                else if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (ch == ';') { first = null; selected = false; }

                if (!char.IsWhiteSpace(ch))
                {
                    prev = ch.ToString();
                    if (first == null && ch != ';') first = prev;
                }
                sb.Append(sql, i, end - i);
                i = end;
            }
            return sb.ToString();
        }

        // "union select", "insert into t select", "with c as (...) select" stay one statement.
        static bool Continues(string first, string prev, string word, bool selected)
        {
            if (prev == "union" || prev == "all" || prev == "except" || prev == "intersect") return true;
            return word == "select" && !selected && (first == "insert" || first == "with");
        }
    }
}
