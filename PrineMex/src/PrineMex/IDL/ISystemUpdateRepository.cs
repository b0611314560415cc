using PrineMex.Domain.Enums;
using Ralvorix.EF.Toolkit;

namespace PrineMex.IDL
{
    public interface ISystemUpdateRepository
    {
        /// <summary>Marks the cached data set as changed, so its readers reload it.</summary>
        void UpdateCacheItems(IDbContext ctx, SystemUpdate item);
    }
}
