using System;
using System.Data;
using Ralvorix.EF.Toolkit;

namespace PrineMex.DL.Infrastructure
{
    public sealed class DbContextFactory : IDbContextFactory
    {
        private readonly IDB _db;

        public DbContextFactory(IDB db)
        {
            _db = db ?? throw new ArgumentNullException(nameof(db));
        }

        /// <summary>A context on the open <paramref name="connection"/>, which stays open when the context ends.</summary>
        public static IDbContext Create(IDbConnection connection) => new DbContext(connection, null);

        public IDbContext Create(IDbConnection connection = null, int line = 0, string member = null, string file = null)
        {
            if (connection != null)
                return new DbContext(connection, null);
            connection = _db.NewDbConnection();
            _db.OpenConn(connection);
            return new DbContext(connection, _db);
        }

        private sealed class DbContext : IDbContext
        {
            private readonly IDB _owner;

            public DbContext(IDbConnection connection, IDB owner)
            {
                Connection = connection;
                _owner = owner;
            }

            public IDbConnection Connection { get; }

            public void Dispose()
            {
                if (_owner == null)
                    return;
                _owner.CloseConn(Connection);
                Connection.Dispose();
            }
        }
    }
}
