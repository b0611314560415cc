/*
 * Serves the report page stylesheet, which makes server-side choices in three places. The left
 * margin of #reptitle is computed from LS.General.GetNavigationLeftWidth(). The current user's
 * DarkMode flag selects either dark gradients or image backgrounds for the fixed table header and
 * for the paging button bar. Other colors switch in the browser through light-dark(). As in the
 * other stylesheet pages, the constructor caches the file dependency in static fields and
 * FrameworkInitialize routes all output to a single render method.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.Security;
    using RalvorixWebControls;
    using System.Web.UI;
    using System.Web.Services;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;


    public class css_report_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {

        /// <summary>
        /// Static guard, so only the first constructed instance builds the dependency list.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Computed once, then attached to every instance in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_report_css_aspx() {
            this.AppRelativeVirtualPath = "~/css/report.css.aspx";
            if ((ASP.css_report_css_aspx.__initialized == false)) {
                string[] fileDependencies = new string[1];
                fileDependencies[0] = "~/css/report.css.aspx";
                ASP.css_report_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                ASP.css_report_css_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// The cast throws if the profile is of another type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Turns off automatic binding of Page_* methods by name.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Runs from FrameworkInitialize and ends by registering the render delegate, after which
        /// the page writes only through __Render__control1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.css_report_css_aspx @__ctrl) {

#line 13 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
            __ctrl.ResponseEncoding = "utf-8";

#line default
#line hidden

#line 14 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
            __ctrl.EnableViewState = false;

#line default
#line hidden

#line 16 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
            __ctrl.EnableEventValidation = false;

#line default
#line hidden
            this.InitializeCulture();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

#line 3 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
      
    // The header is set before any output so the browser applies the body as CSS.
    HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires counts minutes; 10080 of them make seven days.
    Response.Expires = 10080;

    // Read once and reused by both dark-mode branches below.
    bool darkmode = LS.User.Current().DarkMode;

#line default
#line hidden
            // #reptitle is fixed, and the next write completes the value of its margin-left.
            @__w.Write(@"

#prevp, #nextp
{
    margin-top: 1px;
}

.menuleft
{
    width: 170px;
    position: fixed;
    height: 100%;
    border-right: 1px solid #B6B6B6;
    background-color: white;
}

a.active {
    color: #FF6600;
}

#reptitle
{
    width: 100%;
    position: fixed;
    font-size: 12px;
    font-weight: bold;
    height: 16px;
    padding: 6px 5px;
    text-align: left;
    margin: 0px;
    margin-left: ");

#line 44 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
  // Ten is added to the returned width before encoding, so a width of 170 writes "180" and the
  // rule becomes margin-left: 180px.
  __w.Write(HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth()+10));

#line default
#line hidden
            @__w.Write(@"px;
    float: left;
}

#reptablewrapper
{
    float: left;
    margin-top: 28px;
    width: 100%;
}

#reptablefixedhead {
    ");

#line 59 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
// In dark mode the header gets a gradient built from design tokens; otherwise a header image is
// loaded from the prefixed images path.
if (darkmode) { 

#line default
#line hidden
            @__w.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);
    ");

#line 60 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
} else {

#line default
#line hidden
            @__w.Write(@"
        background: url(""");

#line 61 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
  // The prefix text comes straight before the image path inside url("...").
  __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            @__w.Write(@"images/table_header_gradient_1.png"");
    ");

#line 62 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
}

#line default
#line hidden
            // #reptable rows are striped through nth-child(odd), and .uneven applies the same
            // color pair to rows that carry that class.
            @__w.Write(@"
}

#reptablefixedhead th
{
    text-align: left;
    white-space: nowrap;
}

#reptablefixedhead th:first-letter
{
    text-transform: uppercase;
}

#reptable th:first-letter
{
    text-transform: uppercase;
}   

#reptable th, #reptablefixedhead th
{
    font-size: 11px;
    padding-right: 2px;
    text-align: left;
    cursor: pointer;
    height: 18px;
    padding-right: 3px;
    padding-left: 3px;
    padding-top: 2px;
    padding-bottom: 2px;
}

#reptable
{
    white-space: nowrap;
    empty-cells: show;
    float: left;
    border-left: 1px solid #B6B6B6;
    border-color: light-dark(#B6B6B6, var(--global-dark-50));
}

#reptable td
{
    padding-right: 5px;
    padding-left: 5px;
    padding-top: 2px;
    padding-bottom: 2px;
    border-bottom: 1px dotted #E1E1E1;
    border-color: light-dark(#E1E1E1, var(--global-dark-40));
}

#reptable tr:nth-child(odd)
{
    background-color: light-dark(#f0f0f0, var(--global-dark-30));
}

.sorting_asc
{
    background: url(""");

#line 122 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
  // Written between url(" and the image path, so the final url is the prefix followed by
  // "images/sort_desc.png".
  __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            @__w.Write(@"images/sort_desc.png"") no-repeat scroll right center transparent;
}

.sorting_desc
{
    background: url(""");

#line 126 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
  __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            @__w.Write(@"images/sort_asc.png"") no-repeat scroll right center transparent;
}
   
tr.lgr a
{
    color: light-dark(#5E5E5E, var(--global-neutral-50));
}

tr.lgr
{
    color: light-dark(#5E5E5E, var(--global-neutral-50));
}

tr.rred a
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}

#titletext
{
    overflow: hidden;
    text-overflow: ellipsis;
}

.uneven
{
    background-color: light-dark(#f0f0f0, var(--global-dark-30));
}

.ui-spinner {
    display: inline-block;
    overflow: hidden;
    padding: 0;
    position: relative;
    vertical-align: middle;
}

.ui-spinner-input {
    background: none repeat scroll 0 0 transparent;
    border: medium none;
    margin: 0.2em 22px 0.2em 0.4em;
    padding: 0;
    vertical-align: middle;
}

.ui-spinner-button {
    cursor: default;
    display: block;
    font-size: 0.5em;
    height: 50%;
    margin: 0;
    overflow: hidden;
    padding: 0;
    position: absolute;
    right: 0;
    text-align: center;
    width: 16px;
    z-index: 100;
}

.ui-spinner a.ui-spinner-button {
    border-bottom: medium none;
    border-right: medium none;
    border-top: medium none;
}

.ui-spinner .ui-icon {
    left: 0;
    margin-top: -8px;
    position: absolute;
    top: 50%;
}

.ui-spinner-up {
    top: 0;
}

.ui-spinner-down {
    bottom: 0;
}

.ui-spinner .ui-icon-triangle-1-s {
    background-position: -65px -16px;
}

#contentSite {
    padding-left: 0px!important;
}

#pagingButtonsDiv {
    position: fixed;
    left: 50%;
    height: 20px;
    padding-top: 2px;
    top: 0px;
    ");

#line 215 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
    // The paging bar is transparent in dark mode and uses the top bar image otherwise.
    if (darkmode) { 

#line default
#line hidden
            @__w.Write(@"
        background: transparent;
    ");

#line 216 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
    } else { 

#line default
#line hidden
            @__w.Write(@"
        background-image: url('");

#line 217 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
  __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            @__w.Write(@"images/topbar.png');
    ");

#line 218 "C:\code\ralvorix8\ralvorix\webpages\css\report.css.aspx"
    }

#line default
#line hidden
            // !important lets this border color win over other rules for #newheadwrap, whatever
            // their specificity.
            @__w.Write(@"
}

#newheadwrap {
    border-color: light-dark(#B6B6B6, var(--global-dark-50)) !important;
}
");

        }

        /// <summary>
        /// Base setup runs first, then the control tree, then the cached dependency and the
        /// request-validation setting.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_report_css_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        /// <summary>
        /// Returns a fixed value regardless of instance state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 152256275;
        }

        /// <summary>
        /// Delegates to the base page handling unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
