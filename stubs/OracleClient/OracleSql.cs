// Stand-in for Oracle's client (System.Data.OracleClient): the little rewriting that lets Oracle SQL run on MariaDB in
// sql_mode=ORACLE with Oracle's meaning, together with the functions of stubs/oracle/compat.sql. Outside string
// literals, quoted names and comments it turns
//   - the bare token `sysdate` into `ora_sysdate()` (a day number: days since 1970-01-01, fraction = time of day, so
//     `sysdate-1` is a day earlier and `date - date` a number of days);
//   - `to_char(` into `ora_to_char(` (which formats day numbers with Oracle masks); a one-argument call gets a NULL mask;
//   - the bind variables `:NAME` into MySqlConnector's `@NAME`;
//   - the empty literal '' into NULL (in Oracle '' IS NULL: `col = ''` is never true, `nvl(x,'')` is x, inserting ''
//     stores NULL), except after COMMENT or a prefix such as N''.
// `to_date`, `to_number` and `userenv` are functions of compat.sql under their Oracle names and need no rewriting.
using System.Collections.Generic;
using System.Text;

namespace System.Data.OracleClient
{
    internal static class OracleSql
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);

        /// <summary>A DateTime as the day number Oracle dates are represented by here (to the second, like DATE).</summary>
        internal static double ToDayNumber(DateTime d)
        {
            long ticks = d.Ticks - d.Ticks % TimeSpan.TicksPerSecond;
            return (ticks - Epoch.Ticks) / (double)TimeSpan.TicksPerDay;
        }

        internal static string Rewrite(string sql, List<string> bindNames)
        {
            if (string.IsNullOrEmpty(sql))
                return sql ?? "";
            StringBuilder sb = new StringBuilder(sql.Length + 32);
            Stack<int[]> parens = new Stack<int[]>();   // per open '(' : { is to_char's, commas at top level }
            bool pendingToChar = false;
            int n = sql.Length;
            int i = 0;
            while (i < n)
            {
                char c = sql[i];
                char next = i + 1 < n ? sql[i + 1] : '\0';
                int j;
                if (c == '\'')
                {
                    // Oracle string literal: '' inside, backslash is an ordinary character (NO_BACKSLASH_ESCAPES)
                    j = i + 1;
                    while (j < n)
                    {
                        if (sql[j] == '\'')
                        {
                            if (j + 1 < n && sql[j + 1] == '\'') { j += 2; continue; }
                            break;
                        }
                        j++;
                    }
                    j = Math.Min(j + 1, n);
                    char before = sb.Length > 0 ? sb[sb.Length - 1] : ' ';
                    if (j - i == 2 && !IsIdentPart(before) && !LastWordIs(sb, "COMMENT"))
                        sb.Append("NULL");              // Oracle: the empty string is NULL
                    else
                        sb.Append(sql, i, j - i);
                    i = j;
                    pendingToChar = false;
                    continue;
                }
                if (c == '"' || c == '`')
                {
                    j = sql.IndexOf(c, i + 1);
                    j = j < 0 ? n : j + 1;
                    sb.Append(sql, i, j - i);
                    i = j;
                    pendingToChar = false;
                    continue;
                }
                if (c == '-' && next == '-')
                {
                    j = sql.IndexOf('\n', i);
                    j = j < 0 ? n : j;
                    sb.Append(sql, i, j - i);
                    i = j;
                    continue;
                }
                if (c == '/' && next == '*')
                {
                    j = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    j = j < 0 ? n : j + 2;
                    sb.Append(sql, i, j - i);
                    i = j;
                    continue;
                }
                if (c == ':' && (IsIdentStart(next) || char.IsDigit(next)) && (i == 0 || sql[i - 1] != ':'))
                {
                    j = i + 1;
                    while (j < n && IsIdentPart(sql[j]))
                        j++;
                    string name = sql.Substring(i + 1, j - i - 1);
                    if (bindNames != null)
                        bindNames.Add(name);
                    sb.Append('@').Append(name);
                    i = j;
                    pendingToChar = false;
                    continue;
                }
                if (IsIdentStart(c))
                {
                    j = i;
                    while (j < n && IsIdentPart(sql[j]))
                        j++;
                    string ident = sql.Substring(i, j - i);
                    int k = j;
                    while (k < n && char.IsWhiteSpace(sql[k]))
                        k++;
                    bool call = k < n && sql[k] == '(';
                    bool qualified = LastNonSpace(sb) == '.';
                    pendingToChar = false;
                    if (!qualified && !call && ident.Equals("sysdate", StringComparison.OrdinalIgnoreCase))
                        sb.Append("ora_sysdate()");
                    else if (!qualified && call && ident.Equals("to_char", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.Append("ora_to_char");
                        pendingToChar = true;
                    }
                    else
                        sb.Append(ident);
                    i = j;
                    continue;
                }
                if (c == '(')
                {
                    parens.Push(new[] { pendingToChar ? 1 : 0, 0 });
                    pendingToChar = false;
                }
                else if (c == ',')
                {
                    if (parens.Count > 0)
                        parens.Peek()[1]++;
                }
                else if (c == ')')
                {
                    if (parens.Count > 0)
                    {
                        int[] frame = parens.Pop();
                        if (frame[0] == 1 && frame[1] == 0)
                            sb.Append(", NULL");
                    }
                }
                if (!char.IsWhiteSpace(c))
                    pendingToChar = false;
                sb.Append(c);
                i++;
            }
            return sb.ToString();
        }

        private static bool IsIdentStart(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        private static bool IsIdentPart(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }

        private static bool LastWordIs(StringBuilder sb, string word)
        {
            int k = sb.Length - 1;
            while (k >= 0 && char.IsWhiteSpace(sb[k]))
                k--;
            int end = k + 1;
            while (k >= 0 && IsIdentPart(sb[k]))
                k--;
            return end - k - 1 == word.Length
                && string.Compare(sb.ToString(k + 1, word.Length), word, StringComparison.OrdinalIgnoreCase) == 0;
        }

        private static char LastNonSpace(StringBuilder sb)
        {
            for (int k = sb.Length - 1; k >= 0; k--)
                if (!char.IsWhiteSpace(sb[k]))
                    return sb[k];
            return '\0';
        }
    }
}
