/*
 * Sets up the helpdesk actions page when the framework initializes it, by building its control
 * tree and registering its file dependencies, and passes each request to the base page for
 * processing.
 */
namespace ASP {
    using System.Diagnostics;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler {

        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Runs after the base initialization so the page's controls exist before the file
            // dependencies are added.
            __BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns the same constant for every instance of this page type.
            return 1342386547;
        }
        
        [DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Adds no handling of its own.
            base.ProcessRequest(context);
        }
    }
}
