using System.Collections.Generic;
using System.Text;
using System.Web;

namespace LS.CustomControls
{
    /// <summary>Base of the console's markup helpers; each writes its HTML through <see cref="ToString"/>.</summary>
    public class LsControl
    {
        public string ID { get; set; }
        public string Class { get; set; }
        public string Rel { get; set; }
        public string CustomStyle { get; set; }

        /// <summary>
        /// Null or empty values omit the attribute entirely. The leading space lets results be
        /// appended straight after a tag name.
        /// </summary>
        protected static string Attribute(string name, string value) =>
            string.IsNullOrEmpty(value) ? "" : " " + name + "=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"";

        /// <summary>
        /// Class is left out because each control merges it with its own class names.
        /// </summary>
        protected string Common() => Attribute("id", ID) + Attribute("rel", Rel) + Attribute("style", CustomStyle);
    }

    public class LsIconControl : LsControl
    {
        public string Image { get; set; }
        public int Size { get; set; } = 16;

        /// <summary>
        /// The path prefix makes src always present even when Image is null. Size sets both width
        /// and height.
        /// </summary>
        public override string ToString() =>
            "<img alt=\"\"" + Attribute("src", General.PathPrefix() + "images/" + Image) + " width=\"" + Size + "\" height=\"" + Size + "\"" +
            Attribute("class", Class) + Common() + " />";
    }

    /// <summary>A link drawn as a button; disabled buttons carry the disabled attribute.</summary>
    public class LsButtonControl : LsControl
    {
        public string Text { get; set; }
        public string Link { get; set; }
        public bool IsDisabled { get; set; }
        public LsIconControl Icon { get; set; }

        /// <summary>
        /// With Class "primary" the class is "button primary"; with no Class it is just "button". A
        /// null Link gives "#", and a null Icon adds nothing.
        /// </summary>
        public override string ToString() =>
            "<a" + Attribute("class", ("button " + Class).Trim()) + Attribute("href", Link ?? "#") + Common() +
            (IsDisabled ? " disabled=\"disabled\"" : "") + ">" + Icon + HttpUtility.HtmlEncode(Text) + "</a>";
    }

    /// <summary>A section heading bar with an optional online help link and an anchor to jump to.</summary>
    public class LsConfigBarControl : LsControl
    {
        public string Title { get; set; }
        public string OnlineHelp { get; set; }
        public bool Top { get; set; }
        public string GotoId { get; set; }
        public string GotoStyle { get; set; }

        /// <summary>
        /// Top with Class "x" gives "configbar top x". Top alone is trimmed to "configbar top".
        /// </summary>
        public override string ToString() =>
            (string.IsNullOrEmpty(GotoId) ? "" : "<a" + Attribute("id", GotoId) + Attribute("name", GotoId) + Attribute("style", GotoStyle) + "></a>") +
            "<div" + Attribute("class", ("configbar" + (Top ? " top " : " ") + Class).Trim()) + Common() + "><h2>" + HttpUtility.HtmlEncode(Title) + "</h2>" +
            (string.IsNullOrEmpty(OnlineHelp) ? "" : "<a class=\"onlinehelp\" target=\"_blank\"" + Attribute("href", OnlineHelp) + ">Online help</a>") + "</div>";
    }

    /// <summary>A tab strip: one tab per name, linking to Links[i], with a delete link (DeleteClass) to DeleteLinks[i].</summary>
    public class LsTabsControl : LsControl
    {
        public string Selected { get; set; }
        public string DeleteClass { get; set; }
        public List<string> Names { get; set; } = new List<string>();
        public List<string> Links { get; set; } = new List<string>();
        public List<string> DeleteLinks { get; set; } = new List<string>();
        public List<string> Icons { get; set; } = new List<string>();

        public override string ToString()
        {
            var html = new StringBuilder("<div" + Attribute("class", ("tabs " + Class).Trim()) + Common() + ">");
            for (var i = 0; i < Names.Count; i++)
            {
                // Matching is case-insensitive, so tabs with equal names are all selected.
                html.Append("<div class=\"tab" + (string.Equals(Names[i], Selected, System.StringComparison.OrdinalIgnoreCase) ? " selected" : "") + "\"><a" +
                    Attribute("href", i < Links.Count ? Links[i] : "#") + ">");
                // Icons repeat in turn: with two icons, the third tab gets Icons[0].
                if (Icons.Count > 0) html.Append(new LsIconControl { Image = Icons[i % Icons.Count] });
                html.Append(HttpUtility.HtmlEncode(Names[i]) + "</a>");
                // Tabs beyond the length of DeleteLinks get no delete link, and a null DeleteClass
                // leaves the link without a class.
                if (i < DeleteLinks.Count) html.Append("<a" + Attribute("class", DeleteClass) + Attribute("href", DeleteLinks[i]) + ">x</a>");
                html.Append("</div>");
            }
            return html.Append("</div>").ToString();
        }
    }
}
