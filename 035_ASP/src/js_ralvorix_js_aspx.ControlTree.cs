namespace ASP {
    using System.Web.UI;

    public partial class js_ralvorix_js_aspx {

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.js_ralvorix_js_aspx @__ctrl) {
            // The output is the console's script, not HTML.
            @__ctrl.ContentType = "text/javascript";
            @__ctrl.EnableViewState = false;
            // All output comes from this delegate; no child controls are added to the page.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
    }
}
