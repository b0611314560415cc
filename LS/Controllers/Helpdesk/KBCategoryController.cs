using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    public static class KBCategoryController
    {
        private const string CacheKey = "LS.KBCategories";

        /// <summary>A copy of the cached categories by id, loaded from the database when the cache is empty; changes to it leave the cache untouched.</summary>
        public static Dictionary<int, KBCategory> GetClonedCachedKbCategories()
        {
            var categories = HttpRuntime.Cache[CacheKey] as Dictionary<int, KBCategory>;
            if (categories == null)
            {
                categories = new Dictionary<int, KBCategory>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT categoryid, name FROM htblkbcategories ORDER BY name").Rows)
                    categories[Convert.ToInt32(row["categoryid"])] = new KBCategory { CategoryId = Convert.ToInt32(row["categoryid"]), Name = Convert.ToString(row["name"]) };
                HttpRuntime.Cache[CacheKey] = categories;
            }
            return categories.ToDictionary(c => c.Key, c => c.Value.Clone());
        }

        /// <summary>The id of the category named <paramref name="name"/>; a category missing from the database is added and the cache emptied.</summary>
        public static int GetOrAddCategory(string name)
        {
            var id = DB.ExecuteScalar("SELECT categoryid FROM htblkbcategories WHERE name = @name", DB.NewDBParameter("@name", name));
            if (id != null) return Convert.ToInt32(id);
            id = DB.ExecuteScalar("INSERT INTO htblkbcategories (name) VALUES (@name); SELECT SCOPE_IDENTITY()", DB.NewDBParameter("@name", name));
            HttpRuntime.Cache.Remove(CacheKey);
            return Convert.ToInt32(id);
        }
    }
}
