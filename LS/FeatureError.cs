using System;
using System.Text.RegularExpressions;
using LS.Enums;

namespace LS
{
    /// <summary>FeatureError.aspx: the message of an unavailable feature; <c>assetpage=1</c> draws it inside an asset page.</summary>
    public class FeatureError : NoViewStatePage
    {
        public bool AssetPage;
        public string Message = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            AssetPage = Request.QueryString["assetpage"] == "1";
            // TryParse also accepts numeric strings that name no member, and IsDefined rejects
            // those. Unknown features leave Message empty. "ScanServer" is shown as "Scan Server".
            if (Enum.TryParse(Request.QueryString["feature"], true, out Feature feature) && Enum.IsDefined(typeof(Feature), feature))
                Message = Tr.Do("{0} is not enabled in this installation.", Tr.TranslationEncoding.HTML,
                    Regex.Replace(feature.ToString(), "(?<=[a-z])(?=[A-Z])", " "));
        }
    }
}
