using System.Text.RegularExpressions;
using LS.Enums;

namespace LS.Models
{
    public class WebUser
    {
        /// <summary>The help desk agent of the session's user; 0 when the user is no agent.</summary>
        public int AgentId { get; set; }

        /// <summary>The permission's name in words, as the no-access page shows it.</summary>
        public static string GetPermissionDescription(Permission permission) =>
            Regex.Replace(permission.ToString().Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ");
    }
}
