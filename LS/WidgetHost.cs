using System;
using System.Web.UI.WebControls;

namespace LS
{
    /// <summary>
    /// Dashboard host of one widget (markup ~/widget.aspx): shows the user control at the query string's <c>path</c>
    /// (e.g. /Widgets/Site.ascx); a widget page (e.g. /Widgets/Chart.aspx?TabControlID=c1) is loaded into it by its script.
    /// </summary>
    public class WidgetHost : NoViewStatePage
    {
        protected PlaceHolder Widget;

        public string WidgetPath => Request.QueryString["path"] ?? "";

        public bool IsWidgetPage => WidgetPath.Contains(".aspx");

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (!IsWidgetPage) Widget.Controls.Add(LoadControl(WidgetPath));
        }
    }
}
