// Part of the System.Data.SqlClient stand-in: rewrites the T-SQL forms the code uses into MariaDB's
// (exec p a,b -> CALL p(a,b); select top N ... -> ... LIMIT N; isnull( -> ifnull(; getdate() -> now();
// db..table -> db.table). Nothing else.
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    internal static class TSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        internal static string Rewrite(string sql)
        {
            Match exec = Regex.Match(sql, @"^\s*exec\s+([\w.]+)\s*(.*?)\s*;?\s*$", Options);
            if (exec.Success)
            {
                sql = "CALL " + exec.Groups[1].Value + "(" + exec.Groups[2].Value + ")";
            }
            Match top = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s+(.*?)\s*;?\s*$", Options);
            if (top.Success)
            {
                sql = top.Groups[1].Value + top.Groups[3].Value + " LIMIT " + top.Groups[2].Value;
            }
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", Options);
            sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "now()", Options);
            return Regex.Replace(sql, @"\b(\w+)\.\.(\w+)", "$1.$2");
        }
    }
}
