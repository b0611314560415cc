using System.Web;

namespace LS.CustomControls
{
    /// <summary>The title bar of a configuration section; pages write it straight to the response, so it renders through <see cref="ToString"/>.</summary>
    public class LsConfigBarControl
    {
        public string Title { get; set; }

        /// <summary>The bar opens the page (no margin above it).</summary>
        public bool Top { get; set; }

        public override string ToString() =>
            "<div class=\"lsconfigbar" + (Top ? " top" : "") + "\"><span>" + HttpUtility.HtmlEncode(Title) + "</span></div>";
    }
}
