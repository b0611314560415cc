/*
 * Serves a page through the standard ASP.NET page pipeline, with session state available
 * read-only. Initialization builds the control tree, registers file dependencies, then enables
 * request validation; request handling goes straight to the base Page.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Ralvorix;
    using Ralvorix.FeatureToggles;
    
    
    public partial class js_ralvorix_js_aspx : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            __BuildControlTree(this);
            AddWrappedFileDependencies(@__fileDependencies);
            // Validation applies when form, query string and cookie values are later read, so it
            // runs here before any page code touches them.
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant, so every instance reports the same type hash.
            return -1773551069;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
