// Stand-in for the Jet OLE DB provider over SQLite (Mono.Data.Sqlite): the Jet SQL the program
// issues, turned into SQLite SQL at execution (the program's SQL text stays as written). Outside
// quoted strings: '?' -> @p0, @p1 ... (bound by position); #yyyy-MM-dd# -> 'yyyy-MM-dd 00:00:00'
// (dates are stored as that text); "/ 1000" -> "/ 1000.0" (Jet's '/' always divides as floating
// point); "select [distinct] top n ..." -> "select [distinct] ... limit n".
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private static readonly Regex top = new Regex(@"^\s*select\s+(distinct\s+)?top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex riqi = new Regex(@"#([^#]*)#");
        private static readonly Regex chu = new Regex(@"/(\s*)(\d+)(?![\w.])");

        internal static string Fanyi(string sql, out int shu)
        {
            StringBuilder sb = new StringBuilder();
            int n = 0;
            int i = 0;
            while (i < sql.Length)
            {
                int q = sql.IndexOf('\'', i);
                string duan = q < 0 ? sql.Substring(i) : sql.Substring(i, q - i);
                duan = riqi.Replace(duan, delegate (Match m)
                {
                    DateTime d;
                    if (!DateTime.TryParse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                        return m.Value;
                    return "'" + d.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                });
                duan = chu.Replace(duan, "/$1$2.0");
                duan = Regex.Replace(duan, @"\?", m => "@p" + n++);
                sb.Append(duan);
                if (q < 0)
                    break;
                // a quoted string, '' inside it included, is copied as it is
                int j = q + 1;
                while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'')))
                    j += sql[j] == '\'' ? 2 : 1;
                j = Math.Min(j + 1, sql.Length);
                sb.Append(sql, q, j - q);
                i = j;
            }
            shu = n;
            string s = sb.ToString();
            Match t = top.Match(s);
            if (t.Success)
                s = "select " + t.Groups[1].Value + s.Substring(t.Length).TrimEnd(' ', '\t', '\r', '\n', ';') + " limit " + t.Groups[2].Value;
            return s;
        }

        /// <summary>
        /// A parameter value as it is stored: dates as 'yyyy-MM-dd HH:mm:ss' text.
        /// </summary>
        internal static object Zhi(object v)
        {
            if (v == null)
                return DBNull.Value;
            if (v is DateTime)
                return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
            return v;
        }
    }
}
