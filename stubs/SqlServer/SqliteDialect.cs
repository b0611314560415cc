// Stand-in for SQL Server, which can't be had here: the database is one SQLite file reached through
// Mono.Data.Sqlite. This file creates that file from Database/schema.sql when it is missing, gives
// SQLite the T-SQL functions the code calls, and rewrites the T-SQL syntax SQLite can't parse.
using System;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public static class SqliteDialect
    {
        private static readonly object Gate = new object();
        private static bool _registered;

        /// <summary>The connection string named <paramref name="name"/>; RALVORIX_DB, when set, names the database file instead.</summary>
        public static string ConnectionString(string name)
        {
            var setting = ConfigurationManager.ConnectionStrings[name];
            if (setting == null && string.IsNullOrEmpty(Environment.GetEnvironmentVariable("RALVORIX_DB")))
                throw new ConfigurationErrorsException("Connection string '" + name + "' is missing.");
            return Resolve(setting?.ConnectionString);
        }

        /// <summary>Points a connection string at the database file: RALVORIX_DB when set, else its Data Source, a relative path taken from the app's base folder.</summary>
        public static string Resolve(string connectionString)
        {
            var file = Environment.GetEnvironmentVariable("RALVORIX_DB");
            if (!string.IsNullOrEmpty(file)) return "Data Source=" + file + ";Version=3";
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var source = Convert.ToString(builder["Data Source"]);
            if (!Path.IsPathRooted(source))
                builder["Data Source"] = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source));
            return builder.ConnectionString;
        }

        /// <summary>Creates the database file from the schema when it is missing, and registers the T-SQL functions.</summary>
        public static void Prepare(string connectionString)
        {
            lock (Gate)
            {
                if (!_registered)
                {
                    SqliteFunction.RegisterFunction(typeof(GetDate));
                    SqliteFunction.RegisterFunction(typeof(DateAdd));
                    SqliteFunction.RegisterFunction(typeof(DateDiff));
                    _registered = true;
                }
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                var file = Convert.ToString(builder["Data Source"]);
                if (File.Exists(file) && new FileInfo(file).Length > 0) return;
                var dir = Path.GetDirectoryName(Path.GetFullPath(file));
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                string schema;
                using (var stream = typeof(SqliteDialect).Assembly.GetManifestResourceStream("schema.sql"))
                using (var reader = new StreamReader(stream))
                    schema = reader.ReadToEnd();
                using (var connection = new SqliteConnection(connectionString))
                using (var command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = schema;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Rewrites the T-SQL that SQLite can't parse; every command passes through here.</summary>
        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            sql = Regex.Replace(sql, @"\b(DATEADD|DATEDIFF)\s*\(\s*(\w+)\s*,", "$1('$2',", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bGETUTCDATE\s*\(\s*\)", "GETDATE('utc')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
            var top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+|@\w+)\s*\)?\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            return sql;
        }

        internal static DateTime ToDate(object value)
        {
            if (value is DateTime d) return d;
            return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        internal static string FromDate(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }

    [SqliteFunction(Name = "GETDATE", Arguments = -1, FuncType = FunctionType.Scalar)]
    public class GetDate : SqliteFunction
    {
        /// <summary>
        /// Returns text cut to whole seconds, where SQL Server's GETDATE gives a datetime with
        /// milliseconds.
        /// </summary>
        public override object Invoke(object[] args) =>
            SqliteDialect.FromDate(args.Length > 0 && "utc".Equals(args[0]) ? DateTime.UtcNow : DateTime.Now);
    }

    /// <summary>DATEADD(part, n, date) with the parts the code uses.</summary>
    [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class DateAdd : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] == null || args[1] is DBNull || args[2] == null || args[2] is DBNull) return null;
            var n = Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
            var date = SqliteDialect.ToDate(args[2]);
            switch (Convert.ToString(args[0]).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": date = date.AddYears((int)n); break;
                case "month": case "mm": case "m": date = date.AddMonths((int)n); break;
                case "week": case "wk": case "ww": date = date.AddDays(7 * n); break;
                case "day": case "dd": case "d": date = date.AddDays(n); break;
                case "hour": case "hh": date = date.AddHours(n); break;
                case "minute": case "mi": case "n": date = date.AddMinutes(n); break;
                case "second": case "ss": case "s": date = date.AddSeconds(n); break;
                default: throw new ArgumentException("DATEADD part " + args[0]);
            }
            return SqliteDialect.FromDate(date);
        }
    }

    /// <summary>DATEDIFF(part, start, end) in whole days, hours, minutes or seconds.</summary>
    [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class DateDiff : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] == null || args[1] is DBNull || args[2] == null || args[2] is DBNull) return null;
            var start = SqliteDialect.ToDate(args[1]);
            var end = SqliteDialect.ToDate(args[2]);
            switch (Convert.ToString(args[0]).ToLowerInvariant())
            {
                // Whole days between the calendar dates, as SQL Server counts day boundaries.
                // Hours, minutes and seconds here cut the elapsed span down, so 10:59 to 11:01
                // gives 0 hours, where SQL Server counts the boundary and gives 1.
                case "day": case "dd": case "d": return (long)(end.Date - start.Date).TotalDays;
                case "hour": case "hh": return (long)(end - start).TotalHours;
                case "minute": case "mi": case "n": return (long)(end - start).TotalMinutes;
                // Any other part, month and year included, gives seconds here; SQL Server counts
                // that part's boundaries and rejects an unknown part.
                default: return (long)(end - start).TotalSeconds;
            }
        }
    }
}
