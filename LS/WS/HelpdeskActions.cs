namespace LS.WS
{
    public class HelpdeskActions
    {
        /// <summary>
        /// The version part of a user's picture address, so that browsers reload a changed picture.
        /// The console stores no user pictures, so there is no version to add.
        /// </summary>
        public static string GetUserImageVersion(string email, string domain, string username) => "";
    }
}
