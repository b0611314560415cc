/*
 * Shows a feature error for an asset page by running FeatureError.aspx on the server and writing
 * its output in place of this page's own content. It does so only when ErrorType has a value, and
 * otherwise renders nothing. The first instance records the .aspx and its code-behind as file
 * dependencies in static fields, and every instance reuses them. FrameworkInitialize then builds
 * the control tree, attaches those dependencies and turns on request validation.
 */
namespace ASP {
    using Ralvorix;
    using Ralvorix.Accountability;
    using Ralvorix.Accountability.Group;
    using Ralvorix.AssetCredentials;
    using Ralvorix.Discovery;
    using Ralvorix.Localization;
    using Ralvorix.Permissions;
    using Ralvorix.SharedActionPanel;
    using Ralvorix.Web;
    using Ralvorix.Web.UserProfile;
    using System.Data.Odbc;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class asset_assetpagefeatureerror_aspx : global::Asset_AssetPageFeatureError, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so the dependency setup in the constructor runs for the first instance only and
        /// is shared by later ones.
        /// </summary>
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public asset_assetpagefeatureerror_aspx() {
            this.AppRelativeVirtualPath = "~/Asset/AssetPageFeatureError.aspx";
            if ((global::ASP.asset_assetpagefeatureerror_aspx.__initialized == false)) {
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/Asset/AssetPageFeatureError.aspx";
                dependencies[1] = "~/Asset/AssetPageFeatureError.aspx.cs";
                global::ASP.asset_assetpagefeatureerror_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.asset_assetpagefeatureerror_aspx.__initialized = true;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.asset_assetpagefeatureerror_aspx __ctrl) {
            // View state is off because the page has no controls whose state needs to survive
            // postbacks.
            __ctrl.EnableViewState = false;
            this.InitializeCulture();
            // The render delegate replaces normal child rendering, so the page outputs only what
            // __Render__control1 writes.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            if ((this.ErrorType.HasValue == true)) {
                // The cast writes the enum's number, not its name: a value of 3 gives PathPrefix()
                // followed by "FeatureError.aspx?assetpage=1&feature=3".
                this.Server.Execute((LS.General.PathPrefix() + ("FeatureError.aspx?assetpage=1&feature=" + ((int)(this.ErrorType.Value)).ToString())));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.asset_assetpagefeatureerror_aspx.__fileDependencies);
            // Marks the request collections for validation, which then runs when they are first
            // read.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
