using System;
using System.Globalization;
using PrineMex.DL.Infrastructure;

namespace PrineMex.Utilities.Data
{
    /// <summary>Reads the clock of the product database (GETDATE()).</summary>
    public class DateTimeService : IDateTimeService
    {
        /// <summary>
        /// Uses the database server's clock (its local time, not UTC), so values compare with times
        /// written there by GETDATE().
        /// </summary>
        public DateTime GetDatabaseDateTime()
        {
            using (var connection = DB.Instance.NewDbConnection())
            {
                DB.Instance.OpenConn(connection);
                using (var command = DB.Instance.NewDbCommand("SELECT GETDATE()", connection))
                    return Convert.ToDateTime(command.ExecuteScalar(), CultureInfo.InvariantCulture);
            }
        }
    }
}
