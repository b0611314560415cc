using System;
using LS.Enums;

public class Asset_AssetPageFeatureError : LS.NoViewStatePage
{
    public Feature? ErrorType;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The asset page names the unavailable feature as "feature" (its number or name); no or an unknown value shows nothing.
        if (Enum.TryParse(Request.QueryString["feature"], true, out Feature feature) && Enum.IsDefined(typeof(Feature), feature))
        {
            ErrorType = feature;
        }
    }
}
