using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using SqlServer;

namespace PrineMex.DL.Infrastructure
{
    public interface IDB
    {
        IDbConnection NewDbConnection();
        void OpenConn(IDbConnection connection);
        void CloseConn(IDbConnection connection);
    }

    /// <summary>
    /// The product database (connection string "ralvorix"), reached through the ADO.NET provider the
    /// connection string names. Every command's SQL passes through <see cref="SqliteDialect.Rewrite"/>.
    /// </summary>
    public class DB : IDB
    {
        public static DB Instance { get; } = new DB();

        /// <summary>Set by callers whose SQL is T-SQL; every command is rewritten for the database file either way.</summary>
        public bool IsSqlServer { get; set; }

        private static DbProviderFactory Factory =>
            DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["ralvorix"]?.ProviderName ?? "Mono.Data.Sqlite");

        IDbConnection IDB.NewDbConnection() => NewDbConnection();

        /// <summary>A new, unopened connection to the product database.</summary>
        public IDbConnection NewDbConnection([CallerLineNumber] int line = 0, [CallerMemberName] string member = null, [CallerFilePath] string file = null) =>
            NewDbConnection(SqliteDialect.ConnectionString("ralvorix"));

        public IDbConnection NewDbConnection(string connectionString)
        {
            var resolved = SqliteDialect.Resolve(connectionString);
            SqliteDialect.Prepare(resolved);
            var connection = Factory.CreateConnection();
            connection.ConnectionString = resolved;
            return connection;
        }

        public void OpenConn(IDbConnection connection)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
        }

        public void CloseConn(IDbConnection connection)
        {
            if (connection != null && connection.State != ConnectionState.Closed)
                connection.Close();
        }

        public DbCommand NewDbCommand(string sql, IDbConnection connection, params DbParameter[] parameters)
        {
            var command = (DbCommand)connection.CreateCommand();
            command.CommandText = SqliteDialect.Rewrite(sql);
            command.Parameters.AddRange(parameters);
            return command;
        }

        public void AddParameterWithValue(DbCommand command, string name, object value) => command.Parameters.Add(NewDBParameter(name, value));

        public DbDataAdapter NewDbDataAdapter() => Factory.CreateDataAdapter();

        /// <summary>The first column of the first row, or null when there is none.</summary>
        public object ExecuteScalar(IDbConnection connection, string sql, params DbParameter[] parameters)
        {
            using (var command = NewDbCommand(sql, connection, parameters))
                return command.ExecuteScalar();
        }

        public DbParameter NewDBParameter(string name, object value)
        {
            var parameter = Factory.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        /// <summary>Runs the query on a connection of its own.</summary>
        public DataTable ExecuteDataset(string sql)
        {
            using (var connection = NewDbConnection())
            {
                OpenConn(connection);
                return ExecuteDataset(connection, sql);
            }
        }

        public DataTable ExecuteDataset(IDbConnection connection, string sql, params DbParameter[] parameters)
        {
            using (var command = NewDbCommand(sql, connection, parameters))
            using (var reader = command.ExecuteReader())
            {
                // A column declared INTEGER is read as SQL Server's integer (int), not as a 64-bit number.
                var table = new DataTable();
                for (var i = 0; i < reader.FieldCount; i++)
                    if (string.Equals(reader.GetDataTypeName(i), "INTEGER", StringComparison.OrdinalIgnoreCase) && !table.Columns.Contains(reader.GetName(i)))
                        table.Columns.Add(reader.GetName(i), typeof(int));
                table.Load(reader);
                return table;
            }
        }

        public int ExecuteNonQuery(IDbConnection connection, string sql, params DbParameter[] parameters)
        {
            using (var command = NewDbCommand(sql, connection, parameters))
                return command.ExecuteNonQuery();
        }
    }
}
