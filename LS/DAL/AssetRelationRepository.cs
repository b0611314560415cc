using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Enums;
using LS.Models.Assets;

namespace LS.DAL
{
    /// <summary>Reads asset relations, user relations and relation types from the database.</summary>
    public class AssetRelationRepository
    {
        /// <summary>
        /// Inner joins drop any relation whose parent asset, child asset or type row is missing.
        /// The trailing space lets a WHERE clause be appended.
        /// </summary>
        private const string Relations =
            "SELECT r.ParentAssetID, p.AssetName AS ParentAssetName, r.ChildAssetID, c.AssetName AS ChildAssetName, t.Name AS RelationTypeName " +
            "FROM tblAssetRelations r JOIN tblAssets p ON p.AssetID = r.ParentAssetID JOIN tblAssets c ON c.AssetID = r.ChildAssetID " +
            "JOIN tblAssetRelationTypes t ON t.RelationTypeID = r.Type ";

        /// <summary>
        /// The parents of an asset are the relations where it is the child, ordered by parent name.
        /// </summary>
        public List<AssetRelation> GetParentRelations(int assetId) => ReadRelations(Relations + "WHERE r.ChildAssetID = @assetId ORDER BY p.AssetName", assetId);

        /// <summary>
        /// The children are the relations where the asset is the parent, ordered by child name.
        /// </summary>
        public List<AssetRelation> GetChildRelations(int assetId) => ReadRelations(Relations + "WHERE r.ParentAssetID = @assetId ORDER BY c.AssetName", assetId);

        /// <summary>
        /// Shared mapping. Every query passed in must return these five column names.
        /// </summary>
        private static List<AssetRelation> ReadRelations(string sql, int assetId) =>
            DB.ExecuteDataset(sql, DB.NewDBParameter("@assetId", assetId)).Rows.Cast<DataRow>().Select(row => new AssetRelation
            {
                ParentAssetID = Convert.ToInt32(row["ParentAssetID"]),
                ParentAssetName = Convert.ToString(row["ParentAssetName"]),
                ChildAssetID = Convert.ToInt32(row["ChildAssetID"]),
                ChildAssetName = Convert.ToString(row["ChildAssetName"]),
                RelationTypeName = Convert.ToString(row["RelationTypeName"])
            }).ToList();

        /// <summary>The user relations of an asset whose type is of <paramref name="kind"/>; with <paramref name="activeOnly"/> only those
        /// not ended, and with a non-empty <paramref name="userFilter"/> only users whose name contains it.</summary>
        public List<AssetUserRelation> GetAssetUserRelations(int assetId, RelationType kind, bool activeOnly, string userFilter) =>
            DB.ExecuteDataset("SELECT r.AssetID, r.Username, t.Name AS RelationTypeName FROM tblAssetUserRelations r " +
                    "JOIN tblAssetRelationTypes t ON t.RelationTypeID = r.RelationTypeID " +
                    "WHERE r.AssetID = @assetId AND (@kind = 0 OR t.Kind = @kind) " +
                    "AND (@activeOnly = 0 OR r.EndDate IS NULL OR r.EndDate > datetime('now')) " +
                    "AND instr(lower(r.Username), lower(@userFilter)) > 0 ORDER BY r.Username",
                    DB.NewDBParameter("@assetId", assetId), DB.NewDBParameter("@kind", kind),
                    DB.NewDBParameter("@activeOnly", activeOnly ? 1 : 0), DB.NewDBParameter("@userFilter", userFilter ?? ""))
                .Rows.Cast<DataRow>().Select(row => new AssetUserRelation
                {
                    AssetID = Convert.ToInt32(row["AssetID"]),
                    Username = Convert.ToString(row["Username"]),
                    RelationTypeName = Convert.ToString(row["RelationTypeName"])
                }).ToList();

        /// <summary>The relation types of <paramref name="kind"/>, or of every kind for <see cref="RelationType.All"/>.</summary>
        public List<AssetRelationType> GetAssetRelationTypes(RelationType kind) =>
            DB.ExecuteDataset("SELECT RelationTypeID, Name, Kind FROM tblAssetRelationTypes WHERE @kind = 0 OR Kind = @kind ORDER BY Name",
                    DB.NewDBParameter("@kind", kind))
                .Rows.Cast<DataRow>().Select(row => new AssetRelationType
                {
                    RelationTypeID = Convert.ToInt32(row["RelationTypeID"]),
                    Name = Convert.ToString(row["Name"]),
                    Kind = (RelationType)Convert.ToInt32(row["Kind"])
                }).ToList();
    }
}
