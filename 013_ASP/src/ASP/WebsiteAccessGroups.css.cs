/*
 * Serves a stylesheet for the website access groups table and its separate header table by writing
 * fixed CSS text to the response. The constructor records the page's file dependency once in
 * static fields. FrameworkInitialize then builds the control tree and attaches that dependency.
 * The control tree hands all output to a single render method. That method sets the CSS content
 * type and a caching lifetime before writing any text, then inserts the PathPrefix result in front
 * of the two sort-arrow image paths.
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
    
    
    public class css_websiteaccessgroups_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance and set to true after the first construction, so the dependency
        /// list is built only once per type.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list computed in the constructor, which FrameworkInitialize
        /// reads back for each request.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance, but only the first instance fills the static
        /// dependency fields; later ones reuse them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_websiteaccessgroups_css_aspx() {
            this.AppRelativeVirtualPath = "~/css/WebsiteAccessGroups.css.aspx";
            if ((ASP.css_websiteaccessgroups_css_aspx.__initialized == false)) {
                string[] fileDependencies = new string[1];
                fileDependencies[0] = "~/css/WebsiteAccessGroups.css.aspx";
                ASP.css_websiteaccessgroups_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                ASP.css_websiteaccessgroups_css_aspx.__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false means Page_* methods are not bound by name, so any lifecycle work has to
        /// be wired explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// The cast throws if the running application object is not a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Runs from FrameworkInitialize, and its last step replaces normal child rendering with
        /// the render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.css_websiteaccessgroups_css_aspx @__ctrl) {
            
            #line 13 "C:\code\ralvorix8\ralvorix\webpages\css\WebsiteAccessGroups.css.aspx"
            __ctrl.ResponseEncoding = "utf-8";
            
            #line default
            #line hidden
            
            #line 14 "C:\code\ralvorix8\ralvorix\webpages\css\WebsiteAccessGroups.css.aspx"
            __ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 16 "C:\code\ralvorix8\ralvorix\webpages\css\WebsiteAccessGroups.css.aspx"
            __ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            // Culture is set before the render delegate is registered and before any text is
            // written.
            this.InitializeCulture();
            // From here on, rendering this page means calling __Render__control1 with the response
            // writer.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 3 "C:\code\ralvorix8\ralvorix\webpages\css\WebsiteAccessGroups.css.aspx"
            
    // The header is set before the first Write, so the browser treats the body as a stylesheet
    // rather than HTML.
    HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires counts minutes, so 10080 / 60 / 24 gives seven days of client caching.
    Response.Expires = 10080;
    
            #line default
            #line hidden
            // Under fixed layout, the body table and the fake header share column widths so their
            // columns line up: columns 1, 2 and 6 are 16px, 3 is 350px with an ellipsis, 4 is
            // 160px and 5 is 100px. A later rule of equal specificity widens only the header's
            // fifth cell to 103px.
            @__w.Write("\r\n\r\n.websiteAccessGroupsTable, .fakeWebsiteAccessGroupsHeader {\r\n    margin-left: 5px;" +
                    "\r\n}\r\n\r\n.fakeWebsiteAccessGroupsHeader .filtercol {\r\n    width: 98%;\r\n}\r\n\r\n.fakeWebsite" +
                    "AccessGroupsHeader, .websiteAccessGroupsTable {\r\n    table-layout: fixed;\r\n}\r\n\r\n.fakeWe" +
                    "bsiteAccessGroupsHeader th.sortableTh {\r\n    cursor: pointer;\r\n}\r\n\r\n.fakeWebsiteAccessGrou" +
                    "psHeader select, .websiteAccessGroupsTable select {\r\n    width: 98%;\r\n}\r\n\r\n.websiteA" +
                    "ccessGroupsTable tr td:first-child, .websiteAccessGroupsTable tr td:nth-child(2)" +
                    ", .websiteAccessGroupsTable tr td:nth-child(6),\r\n.fakeWebsiteAccessGroupsHeader tr " +
                    "th:first-child, .fakeWebsiteAccessGroupsHeader tr th:nth-child(2), .fakeWebsiteAccessGroup" +
                    "sHeader tr th:nth-child(6) {\r\n    width: 16px;\r\n}\r\n\r\n.websiteAccessGroupsTable tr td:" +
                    "nth-child(4), .fakeWebsiteAccessGroupsHeader tr th:nth-child(4) {\r\n    width: 160px;\r\n" +
                    "}\r\n\r\n.websiteAccessGroupsTable tr td:nth-child(5), .fakeWebsiteAccessGroupsHeader tr " +
                    "th:nth-child(5) {\r\n    width: 100px;\r\n}\r\n\r\n.fakeWebsiteAccessGroupsHeader tr th:nth-" +
                    "child(5) {\r\n    width: 103px;\r\n}\r\n\r\n.websiteAccessGroupsTable tr td:nth-child(3), .fa" +
                    "keWebsiteAccessGroupsHeader tr th:nth-child(3) {\r\n    width: 350px;\r\n    max-width: 3" +
                    "50px;\r\n    overflow: hidden;\r\n    text-overflow: ellipsis;\r\n    word-wrap: break-wor" +
                    "d;\r\n}\r\n\r\n.websiteAccessGroupsContainer {\r\n    overflow-x: hidden;\r\n    overflow-y:" +
                    " auto;\r\n    max-height: 500px;\r\n    min-height: 500px;\r\n    width: 710px;\r\n}\r\n\r\n.fake" +
                    "WebsiteAccessGroupsHeader .sorting_desc {\r\n    background: url(\"");

            #line 99 "C:\code\ralvorix8\ralvorix\webpages\css\WebsiteAccessGroups.css.aspx"
           // The prefix text is written directly before "images/sort_asc.png" inside url("..."),
           // so the final url is the two joined as they stand.
           __w.Write(LS.General.PathPrefix());

            #line default
            #line hidden
            @__w.Write("images/sort_asc.png\") no-repeat scroll right center transparent;\r\n}\r\n\r\n.fakeWebsite" +
                    "AccessGroupsHeader .sorting_asc {\r\n    background: url(\"");

            #line 103 "C:\code\ralvorix8\ralvorix\webpages\css\WebsiteAccessGroups.css.aspx"
           __w.Write(LS.General.PathPrefix());

            #line default
            #line hidden
            // Unlike display none, visibility hidden keeps the element's space in the layout.
            @__w.Write("images/sort_desc.png\") no-repeat scroll right center transparent;\r\n}\r\n\r\n.notshown {" +
                    "\r\n    visibility: hidden;\r\n}\r\n");

        }
        
        /// <summary>
        /// Base setup runs first, then the control tree wires the render delegate, then the file
        /// dependency is attached and request validation is switched off for this page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_websiteaccessgroups_css_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a fixed value no matter what state the instance is in.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1252864441;
        }
        
        /// <summary>
        /// Adds nothing to the base handling; the request runs through the usual page lifecycle
        /// into the render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
