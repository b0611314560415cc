using System;

namespace LS
{
    /// <summary>Dashboard host of one widget: shows the user control at the query string's <c>path</c> (e.g. /Widgets/Site.ascx).</summary>
    public class WidgetHost : NoViewStatePage
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Controls.Add(LoadControl(Request.QueryString["path"]));
        }
    }
}
