using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Enums;
using PrineMex.IDL;
using Ralvorix.EF.Toolkit;

namespace PrineMex.DL
{
    /// <summary>When each cached data set last changed (tsysSystemUpdate).</summary>
    public class SystemUpdateRepository : ISystemUpdateRepository
    {
        public void UpdateCacheItems(IDbContext ctx, SystemUpdate item)
        {
            var db = DB.Instance;
            if (db.ExecuteNonQuery(ctx.Connection, "UPDATE tsysSystemUpdate SET LastUpdate = GETDATE() WHERE Item = @Item", db.NewDBParameter("@Item", item.ToString())) == 0)
                db.ExecuteNonQuery(ctx.Connection, "INSERT INTO tsysSystemUpdate (Item, LastUpdate) VALUES (@Item, GETDATE())", db.NewDBParameter("@Item", item.ToString()));
        }
    }
}
