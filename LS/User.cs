using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using LS.Enums;

namespace LS
{
    /// <summary>
    /// The signed-in console user. The name comes from the web server's sign-in (LOGON_USER); the
    /// user's settings and permissions from the web user tables. An unknown or missing name gives a
    /// user with no permission.
    /// </summary>
    public class User
    {
        private readonly HashSet<string> _permissions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public string Username { get; private set; } = "";
        public int WebUserId { get; private set; }
        public bool DarkMode { get; private set; }
        public int MenuHeight { get; private set; } = 60;
        public int NavigationLeftWidth { get; private set; } = 250;
        public int AgentId { get; private set; }

        /// <summary>The user of the current request, loaded once per request.</summary>
        public static User Current()
        {
            var context = HttpContext.Current;
            if (context == null) return new User();
            if (context.Items["LS.User"] is User cached) return cached;
            var user = Load(context.Request.ServerVariables["LOGON_USER"]);
            context.Items["LS.User"] = user;
            return user;
        }

        private static User Load(string name)
        {
            var user = new User();
            if (string.IsNullOrEmpty(name)) return user;
            var rows = DB.ExecuteDataset("SELECT WebUserID, Username, DarkMode, MenuHeight, NavigationLeftWidth, AgentID FROM tblWebUsers WHERE Username = @name",
                DB.NewDBParameter("@name", name));
            if (rows.Rows.Count == 0) return user;
            var row = rows.Rows[0];
            user.WebUserId = Convert.ToInt32(row["WebUserID"]);
            user.Username = Convert.ToString(row["Username"]);
            user.DarkMode = Convert.ToBoolean(row["DarkMode"]);
            user.MenuHeight = Convert.ToInt32(row["MenuHeight"]);
            user.NavigationLeftWidth = Convert.ToInt32(row["NavigationLeftWidth"]);
            user.AgentId = row["AgentID"] == DBNull.Value ? 0 : Convert.ToInt32(row["AgentID"]);
            foreach (DataRow permission in DB.ExecuteDataset("SELECT Permission FROM tblWebUserPermissions WHERE WebUserID = @id",
                         DB.NewDBParameter("@id", user.WebUserId)).Rows)
                user._permissions.Add(Convert.ToString(permission["Permission"]));
            return user;
        }

        public bool IsInRole(Permission permission) => _permissions.Contains(permission.ToString());

        /// <summary>A help desk agent is a web user linked to an agent.</summary>
        public bool IsAgent() => AgentId > 0;

        /// <summary>Sends a user without <paramref name="permission"/> to the no-access page and ends the response.</summary>
        public void CheckRoleRedirect(Permission permission)
        {
            if (IsInRole(permission)) return;
            HttpContext.Current.Response.Redirect(General.PathPrefix() + "noaccess.aspx?failed=1&permissions=" +
                HttpUtility.UrlEncode(Models.WebUser.GetPermissionDescription(permission)), true);
        }
    }
}
