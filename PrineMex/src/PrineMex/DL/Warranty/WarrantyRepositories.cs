using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using PrineMex.DL.Infrastructure;
using PrineMex.Domain.Warranty;
using PrineMex.IDL.Warranty;
using Ralvorix.EF.Toolkit;

namespace PrineMex.DL.Warranty
{
    public class InvalidWarrantySerialRepository : IInvalidWarrantySerialRepository
    {
        public InvalidWarrantySerial FirstOrDefault(Expression<Func<InvalidWarrantySerial, bool>> predicate, IDbContext ctx)
        {
            using (var table = DB.Instance.ExecuteDataset(ctx.Connection, "SELECT InvalidWarrantySerialId, Serialnumber, Message FROM tsysInvalidWarrantySerial"))
            {
                return table.AsEnumerable()
                    .Select(r => new InvalidWarrantySerial { InvalidWarrantySerialId = r.Field<int>("InvalidWarrantySerialId"), Serialnumber = r.Field<string>("Serialnumber"), Message = r.Field<string>("Message") })
                    .FirstOrDefault(predicate.Compile());
            }
        }

        public void AddAndSave(InvalidWarrantySerial serial, IDbContext ctx) =>
            DB.Instance.ExecuteNonQuery(ctx.Connection, "INSERT INTO tsysInvalidWarrantySerial (Serialnumber, Message) VALUES (@Serialnumber, @Message)",
                DB.Instance.NewDBParameter("@Serialnumber", serial.Serialnumber), DB.Instance.NewDBParameter("@Message", serial.Message));

        public void UpdateAndSave(InvalidWarrantySerial serial, IDbContext ctx) =>
            DB.Instance.ExecuteNonQuery(ctx.Connection, "UPDATE tsysInvalidWarrantySerial SET Serialnumber = @Serialnumber, Message = @Message WHERE InvalidWarrantySerialId = @Id",
                DB.Instance.NewDBParameter("@Serialnumber", serial.Serialnumber), DB.Instance.NewDBParameter("@Message", serial.Message), DB.Instance.NewDBParameter("@Id", serial.InvalidWarrantySerialId));
    }

    public class WarrantyApiKeyRepository : IWarrantyApiKeyRepository
    {
        public void UpdateLastScan(string type, DateTime lastScan, bool hasError, IDbContext ctx) =>
            Update(ctx, type, "LastScan = @LastScan, LastScanError = @HasError, Triggered = 0", DB.Instance.NewDBParameter("@LastScan", lastScan), DB.Instance.NewDBParameter("@HasError", hasError));

        public void UpdateRequests(string type, int requests, IDbContext ctx) =>
            Update(ctx, type, "Requests = @Requests", DB.Instance.NewDBParameter("@Requests", requests));

        public void UpdateStatus(string type, string status, IDbContext ctx) =>
            Update(ctx, type, "Status = @Status", DB.Instance.NewDBParameter("@Status", status));

        private static void Update(IDbContext ctx, string type, string assignments, params System.Data.Common.DbParameter[] parameters) =>
            DB.Instance.ExecuteNonQuery(ctx.Connection, "UPDATE tsysWarrantyApiKey SET " + assignments + " WHERE Type = @Type",
                parameters.Concat(new[] { DB.Instance.NewDBParameter("@Type", type) }).ToArray());
    }
}
