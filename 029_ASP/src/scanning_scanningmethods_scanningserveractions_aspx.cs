/*
 * Sets up an ASP.NET page handler that builds its control tree during initialization, registers
 * its file dependencies and turns off request validation, then hands each request to the base page
 * class.
 */
namespace ASP {
    /// <summary>
    ///scanning_scanningmethods_scanningserveractions_aspx
    ///</summary>
    public partial class scanning_scanningmethods_scanningserveractions_aspx : global::Scanning_ScanningMethods_ScanningServerActions, System.Web.IHttpHandler {
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            __BuildControlTree(this);
            AddWrappedFileDependencies(@__fileDependencies);
            // Applied after the base initialization and control tree build, so requests to this
            // page skip ASP.NET request validation.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns the same constant on every call.
            return -456653392;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
