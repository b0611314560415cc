using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace LS
{
    /// <summary>The console's database access, provider-neutral: the provider is the one the connection string <c>ralvorix</c> names.</summary>
    public static class DB
    {
        /// <summary>
        /// Resolved on every call. A missing "ralvorix" entry throws NullReferenceException here.
        /// </summary>
        private static DbProviderFactory Factory =>
            DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["ralvorix"].ProviderName);

        /// <summary>
        /// Each call opens its own connection, and the caller's using block disposes it. Prepare
        /// runs on the connection string before the connection opens.
        /// </summary>
        private static DbConnection Open()
        {
            var connectionString = SqlServer.SqliteDialect.ConnectionString("ralvorix");
            SqlServer.SqliteDialect.Prepare(connectionString);
            var connection = Factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand Command(DbConnection connection, string sql, IEnumerable<DbParameter> parameters)
        {
            var command = connection.CreateCommand();
            // Every statement passes through Rewrite, so the text executed may differ from the
            // text given.
            command.CommandText = SqlServer.SqliteDialect.Rewrite(sql);
            foreach (var parameter in parameters) command.Parameters.Add(parameter);
            return command;
        }

        public static DbParameter NewDBParameter(string name, object value)
        {
            var parameter = Factory.CreateParameter();
            parameter.ParameterName = name;
            // Null becomes SQL NULL. Enums are sent as their Int32 value so SQL can compare them
            // with integer columns.
            parameter.Value = value == null ? System.DBNull.Value : value is System.Enum ? System.Convert.ToInt32(value) : value;
            return parameter;
        }

        /// <summary>Runs a query and returns its first result as a table, which enforces no constraint (a LEFT JOIN's NULLs stand in NOT NULL columns).</summary>
        public static DataTable ExecuteDataset(string sql, params DbParameter[] parameters)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                // A DataSet is used only because a bare DataTable has no EnforceConstraints
                // switch.
                var table = new DataSet { EnforceConstraints = false }.Tables.Add();
                table.Load(reader);
                return table;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows.
        /// </summary>
        public static object ExecuteScalar(string sql, params DbParameter[] parameters)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteScalar();
        }

        public static int ExecuteNonQuery(string sql, params DbParameter[] parameters)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }
    }
}
