// Stand-in for DbLinq's IVendor and SqliteVendor (DbLinq is served by no registry). A vendor is the SQL dialect:
// Mono's System.Data.Linq writes SQL Server's dialect, and SqliteVendor turns it into SQLite's before it runs.
using System.Data;
using System.Text.RegularExpressions;

namespace DbLinq.Vendor
{
    public interface IVendor
    {
        string VendorName { get; }
        IDbConnection CreateDbConnection(string connectionString);
        string Translate(string sql);
    }
}

namespace DbLinq.Sqlite
{
    public class SqliteVendor : DbLinq.Vendor.IVendor
    {
        public string VendorName { get { return "SQLite"; } }

        public IDbConnection CreateDbConnection(string connectionString)
        {
            return new System.Data.SQLite.SQLiteConnection(connectionString);
        }

        public string Translate(string sql)
        {
            if (sql == null) return null;
            sql = Regex.Replace(sql, @"(?<=[^;\s])\s*\n\s*\n(?=SELECT )", ";\n"); // INSERT ... then SELECT of the new key
            sql = sql.Replace("SCOPE_IDENTITY()", "last_insert_rowid()").Replace("COUNT_BIG(", "COUNT(").Replace("LEN(", "length(")
                .Replace("[dbo].", ""); // SQL Server's default schema: SQLite has none
            for (int i; (i = sql.IndexOf("CONVERT(")) >= 0; )
            {   // CONVERT(type, expression) -> CAST(expression AS type)
                int comma = Find(sql, i + 8, ','), close = Find(sql, comma + 1, ')');
                string type = Regex.Replace(sql.Substring(i + 8, comma - i - 8), @"\(.*\)", "");
                sql = sql.Substring(0, i) + "CAST(" + sql.Substring(comma + 1, close - comma - 1).Trim() + " AS " + type + ")" + sql.Substring(close + 1);
            }
            for (Match m; (m = Regex.Match(sql, @"SELECT TOP \(([^)]+)\) ")).Success; )
            {   // SELECT TOP (n) ... -> SELECT ... LIMIT n, at the end of the same (sub)query
                int end = Find(sql, m.Index + m.Length, ')');
                sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(m.Index + m.Length, end - m.Index - m.Length) + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>Index of stop, or of the parenthesis or ';' that ends the level starting at from, outside quotes.</summary>
        static int Find(string sql, int from, char stop)
        {
            for (int i = from, depth = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' && (i = sql.IndexOf('\'', i + 1)) < 0) break;
                if (c == '(') depth++;
                else if (depth == 0 && (c == stop || c == ')' || c == ';')) return i;
                else if (c == ')') depth--;
            }
            return sql.Length;
        }
    }
}
