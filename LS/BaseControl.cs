using System.Web.UI.HtmlControls;

namespace LS
{
    /// <summary>Base of the dashboard widgets (user controls).</summary>
    public class BaseControl : System.Web.UI.UserControl
    {
        /// <summary>The widget's settings form.</summary>
        protected HtmlForm WidgetForm;

        public new LS.User User => LS.User.Current();
    }
}
