using System;
using System.Linq.Expressions;
using PrineMex.Domain.Warranty;
using Ralvorix.EF.Toolkit;

namespace PrineMex.IDL.Warranty
{
    public interface IInvalidWarrantySerialRepository
    {
        InvalidWarrantySerial FirstOrDefault(Expression<Func<InvalidWarrantySerial, bool>> predicate, IDbContext ctx);

        void AddAndSave(InvalidWarrantySerial serial, IDbContext ctx);

        void UpdateAndSave(InvalidWarrantySerial serial, IDbContext ctx);
    }

    /// <summary>The warranty API key rows (tsysWarrantyApiKey), one per warranty provider type.</summary>
    public interface IWarrantyApiKeyRepository
    {
        /// <summary>Records the scan's time and whether it ended in an error, and clears the manual trigger.</summary>
        void UpdateLastScan(string type, DateTime lastScan, bool hasError, IDbContext ctx);

        /// <summary>Stores the API requests used on the last scan's day.</summary>
        void UpdateRequests(string type, int requests, IDbContext ctx);

        void UpdateStatus(string type, string status, IDbContext ctx);
    }
}
