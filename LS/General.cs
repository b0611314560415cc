using System.Web;

namespace LS
{
    public static class General
    {
        /// <summary>The site's base URL, ending in "/".</summary>
        public static string PathPrefix()
        {
            var root = HttpRuntime.AppDomainAppVirtualPath ?? "/";
            return root.EndsWith("/") ? root : root + "/";
        }

        /// <summary>Height in pixels of the current user's top menu.</summary>
        public static int GetMenuHeight() => User.Current().MenuHeight;

        /// <summary>Width in pixels of the current user's left navigation panel.</summary>
        public static int GetNavigationLeftWidth() => User.Current().NavigationLeftWidth;

        /// <summary>The console's version: the version of its assembly.</summary>
        public static string GetWebversion(bool full)
        {
            var version = typeof(General).Assembly.GetName().Version;
            return full ? version.ToString() : version.ToString(3);
        }
    }
}
