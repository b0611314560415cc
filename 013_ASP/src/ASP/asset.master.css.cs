/*
 * Serves the asset page stylesheet, mostly fixed text plus one section that changes with the
 * current user's dark-mode flag. Construction, FrameworkInitialize and the control tree follow the
 * same path as the other stylesheet pages: the file dependency is computed once into static
 * fields, then all output is routed to one render method. That method sets the CSS content type
 * and a seven-day expiry and reads DarkMode from LS.User.Current(). It uses that flag to pick one
 * of two box-shadow lines for the popup menus. Everywhere else, theme colors rely on the CSS
 * light-dark() function.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.Security;
    using RalvorixWebControls;
    using System.Linq;
    using System.Web.UI;
    using System.Web.Services;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    
    
    public class css_asset_master_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so once the first instance has run the constructor, every later instance skips
        /// the dependency setup.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Filled once in the constructor and attached to each instance in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_asset_master_css_aspx() {
            this.AppRelativeVirtualPath = "~/css/asset.master.css.aspx";
            if ((ASP.css_asset_master_css_aspx.__initialized == false)) {
                string[] fileDependencies = new string[1];
                fileDependencies[0] = "~/css/asset.master.css.aspx";
                ASP.css_asset_master_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                ASP.css_asset_master_css_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// The cast throws if the context's profile object is not a DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// With false, methods such as Page_Load are not hooked up by name.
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
        /// Called from FrameworkInitialize before the dependency list is attached, and ends by
        /// making __Render__control1 the only writer of output.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.css_asset_master_css_aspx @__ctrl) {

#line 13 "C:\code\Ralvorix8\RalvoRix\webpages\css\asset.master.css.aspx"
            __ctrl.ResponseEncoding = "utf-8";

#line default
#line hidden

#line 14 "C:\code\Ralvorix8\RalvoRix\webpages\css\asset.master.css.aspx"
            __ctrl.EnableViewState = false;

#line default
#line hidden

#line 16 "C:\code\Ralvorix8\RalvoRix\webpages\css\asset.master.css.aspx"
            __ctrl.EnableEventValidation = false;

#line default
#line hidden
            // Culture is applied here, before the render delegate is registered and before any
            // body text exists.
            this.InitializeCulture();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

#line 3 "C:\code\Ralvorix8\RalvoRix\webpages\css\asset.master.css.aspx"
      
    // This must come before the first Write, since headers cannot change once body output has been
    // flushed.
    HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires counts minutes, so 10080 minutes is seven days of client caching.
    Response.Expires = 10080;

    // Read once per request, and used only by the popup box-shadow branch below.
    var darkmode = LS.User.Current().DarkMode;

#line default
#line hidden
            // light-dark() takes the first color in a light color scheme and the second in a dark
            // one, so most theme switching in this sheet happens in the browser rather than on the
            // server.
            @__w.Write(@"

body {
    background-color: light-dark(var(--global-white-100), var(--global-dark-0));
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

.lef2 {
    position: relative;
}

.menupopuptbl, .menupopuptbl2, .menupopuptbl3 {
    position: absolute;
    background: light-dark(#FDFDFC, var(--global-dark-10));
    ");

#line 79 "C:\code\Ralvorix8\RalvoRix\webpages\css\asset.master.css.aspx"
            // The server flag picks the shadow color: the dark design token when true and #ccc
            // otherwise. The rest of the .menupopuptbl rule is the same for both branches.
            if (@darkmode) {
            
#line default
#line hidden
            @__w.Write(@"
        box-shadow: 2px 2px 3px var(--global-dark-30);
    ");
#line 81 "C:\code\Ralvorix8\RalvoRix\webpages\css\asset.master.css.aspx"
            } else {
            
#line default
#line hidden
            @__w.Write(@"
        box-shadow: 2px 2px 3px #ccc;
    ");
#line 83 "C:\code\Ralvorix8\RalvoRix\webpages\css\asset.master.css.aspx"
            }
            
#line default
#line hidden
            // The nested popup tables use z-index 101 so they stack above the first-level table at
            // 100. The #map pin arrows are CSS triangles: border-width 15px 10px 0 with a colored
            // top and transparent sides gives a downward point 20px wide and 15px tall. Bottom
            // -15px places it just below its box; positioned assets use -14px, so they overlap by
            // one pixel.
            @__w.Write(@"
    border: solid 1px #ccc;
    border-color: light-dark(#ccc, var(--global-neutral-80));
    padding: 2px 3px 3px 3px;
}

.menupopuptbl {
    left: -1px;
    top: 24px;
    z-index: 100;
}

.menupopuptbl tr td {
    border-bottom: 1px dotted #e1e1e1;
}

.menupopuptbl2 {
    left: 25px;
    top: -3px;
    z-index: 101;
}

.menupopuptbl3 {
    left: 23px;
    top: -3px;
    z-index: 101;
}

.menupopuptbl .popup:hover {
    color: #ff6600 !important;
}

/* moved from asset page */

#userRelationsTable p {
    margin-top: 3px;
    margin-bottom: 1px;
}

#hiddendiv {
    z-index: 1100;
    background: light-dark(var(--global-white-100), var(--global-dark-0));
    padding: 7px;
}

.hidden {
    display: none;
}

.last-child {
    border-bottom: 1px solid grey;
}

#map {
    float: left;
    position: relative;
    width: 100%;
}

#map > div {
    height: auto;
    margin: 2px;
    padding: 3px;
    z-index: 9;
    background: #121212;
    background: linear-gradient(#666666, #121212);
    border: 1px solid #555555;
}

    #map > div span, #map > div img {
        margin-right: 2px;
    }

#map a {
    color: #ffffff !important;
}

.draggable {
    box-shadow: 7px 6px 8px #777777;
    border-radius: 5px;
}

    .draggable img {
        cursor: pointer;
    }

div.assetpin:after {
    content: """";
    position: absolute;
    bottom: -15px; /* value = - border-top-width - border-bottom-width */
    left: 2px; /* controls horizontal position */
    border-width: 15px 10px 0; /* vary these values to change the angle of the vertex */
    border-style: solid;
    border-color: #121212 transparent;
    display: block;
    width: 0;
}

#userRelationsTable thead td {
    color: #333333;
}

#map > div.positionedasset:after {
    content: """";
    position: absolute;
    bottom: -14px; /* value = - border-top-width - border-bottom-width */
    left: 2px; /* controls horizontal position */
    border-width: 15px 10px 0; /* vary these values to change the angle of the vertex */
    border-style: solid;
    border-color: #00333E transparent;
    display: block;
    width: 0;
}

#map > div.positionedasset {
    height: auto;
    margin: 2px;
    padding: 3px;
    z-index: 10;
    background: #00333E;
    background: linear-gradient(#0077ff, #00333E);
    border: none;
}

.hiddenpin {
    font-size: 0px;
    line-height: 0;
    margin: 0;
    padding: 0;
    height: 0;
}

.dragimg {
    vertical-align: middle;
}

#assetMenuLeft > div {
    overflow-x: hidden;
    overflow-y: auto;
}

#assetDescription {
    color: #999999;
    overflow: hidden;
    text-overflow: ellipsis;
    width: 420px;
    display: inline-block;
    white-space: nowrap;
    word-break: break-all;
}

tr.assetsummaryrow > td:first-child {
    white-space: nowrap;
    min-width: 120px;
}

tr.assetsummaryrow > td:nth-child(2) {
    white-space: normal;
    max-width: 450px;
    word-break: break-all;
}

tr.assetsummaryrow td:nth-child(2) a {
    max-width: 430px;
    display: inline-block;
    word-wrap: break-word;
    white-space: pre-wrap;
}

tr.assetsummaryrow td:nth-child(2) img:first-child {
    vertical-align: top;
}

#switchinterfaces tbody td, #linuxinterfaces tbody td {
    vertical-align: top;
}
");

        }
        
        /// <summary>
        /// Base setup runs first, then the control tree wires the render delegate, then the cached
        /// file dependency is attached and request validation is turned off for this page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_asset_master_css_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a fixed value unrelated to the response content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 369184611;
        }
        
        /// <summary>
        /// Only delegates; all output comes from the render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
