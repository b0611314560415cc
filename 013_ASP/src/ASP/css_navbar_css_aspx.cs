/*
 * Serves the navigation bar stylesheet as an ASP.NET page. The constructor records the page's
 * virtual path and, once, its file dependency list, and FrameworkInitialize installs
 * __Render__control1 as the only renderer. The render method sets a text/css type and a seven-day
 * expiry, then reads the current user's dark mode setting. It writes CSS whose icon filters, popup
 * shadow, border, background and search box backgrounds differ between light and dark. Image URLs
 * are built from LS.General.PathPrefix. The output depends on the requesting user, yet the expiry
 * lets a browser reuse one copy for the full seven days.
 */
namespace ASP {
    using System;
    using System.Data.SqlClient;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using LS;
    
    
    /// <summary>
    ///css_navbar_css 的 ASP.NET 页
    ///</summary>
    public class css_navbar_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        /// <summary>
        /// 对象存储有关运行时生成的代码的信息。
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Static and shared by every instance. It turns true after the first constructor call has
        /// stored the dependency list, so later instances skip that work.
        /// </summary>
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public css_navbar_css_aspx() {
            string[] dependencies;
            // Set per instance, ahead of the static check, so every page object carries its own
            // virtual path.
            this.AppRelativeVirtualPath = "~/css/NavBar.css.aspx";
            // The dependency list is built only on the first construction, and all later instances
            // reuse it.
            if ((ASP.css_navbar_css_aspx.__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/NavBar.css.aspx";
                // FrameworkInitialize passes this stored value to AddWrappedFileDependencies for
                // every instance. The constructor runs first, so the field is filled before that
                // call.
                ASP.css_navbar_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_navbar_css_aspx.__initialized = true;
            }
        }

        #line 1 "C:\xxampp\htdocs\css\NavBar.css.aspx"
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if the request's profile is not a
                // DefaultProfile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        #line default
        
        protected override bool SupportAutoEvents {
            get {
                // False means no handlers are wired by name. The render method does all of the
                // page's work.
                return false;
            }
        }
        
        #line 1 "C:\xxampp\htdocs\css\NavBar.css.aspx"
        protected global_asax ApplicationInstance {
            get {
                // The cast throws if the running application object is not a global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        #line default
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(css_navbar_css_aspx __ctrl) {
            // Encoding, view state and event validation settings apply to the whole response. With
            // no form or postback, view state and event validation are switched off.
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // Culture is initialized while the tree is built, before any render code runs.
            this.InitializeCulture();
            // Rendering is handed entirely to __Render__control1; no child controls are rendered.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        #line 1 "C:\xxampp\htdocs\css\NavBar.css.aspx"
/// <summary>
/// Writes the whole navigation bar stylesheet. Fixed text alternates with branches on the user's
/// dark mode setting, and each branch inserts or replaces declarations inside a rule that is
/// already open. Moving a Write call can leave a rule unclosed or put a declaration in the wrong
/// rule.
/// </summary>
private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
// Declares the body as CSS so browsers use it as a stylesheet.
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires is in minutes: 10080 / 60 / 24 = 7 days. A browser may keep this user-specific CSS
    // that long, so a changed dark mode setting may not show until the cached copy expires.
    Response.Expires = 10080;
    // Read once into darkMode so most branches agree; LS.User.Current() must return a user here,
    // or this throws before any CSS is written.
    bool darkMode = LS.User.Current().DarkMode;

#line default
// Static rules for the top menu bar and its items. Colours use light-dark(), so the browser picks
// one of the two values by colour scheme. The server-side branches below handle what light-dark()
// cannot, such as image filters and shadows.
__w.Write("\r\n\r\n.navmenu {\r\n    list-style-type: none;\r\n    width: 100%;\r\n    display: blo" +
"ck;\r\n    outline: 0 none;\r\n    padding: 0;\r\n    margin-top: 0px;\r\n    position: rel" +
"ative;\r\n}\r\n\r\n.maindropdown {\r\n    float: left;\r\n    margin: 0px;\r\n    display: blo" +
"ck;\r\n    padding-left:0px;\r\n    padding-right:0px;\r\n    position:relative;\r\n    z-" +
"index:1000;\r\n}\r\n\r\n.maindropdown a {\r\n    color: light-dark(var(--global-neutral-9" +
"0), var(--global-white-100));\r\n}\r\n\r\n.maindropdown .wspan {\r\n    font-family: \'Int" +
"er\';\r\n    font-style: normal;\r\n    font-weight: 400;\r\n    color: light-dark(var(--" +
"global-neutral-90), var(--global-white-100));\r\n    height: 20px;\r\n    display: inlin" +
"e-block;\r\n    border-radius: 2px;\r\n    margin: 6px 12px 4px 12px;\r\n    padding: 0px" +
" 8px;\r\n    line-height: 20px;\r\n    user-select: none;\r\n}\r\n\r\n.maindropdown .wspan" +
" * {\r\n    float: left;\r\n}\r\n\r\n.maindropdown > a {\r\n    text-decoration: none !import" +
"ant;\r\n    display: inline-block;\r\n}\r\n\r\n.maindropdown > a:hover .wspan {\r\n    backg" +
"round: light-dark(var(--global-neutral-30), var(--global-dark-30));\r\n}\r\n\r\n.maindropdown" +
" .wspan img {\r\n    margin-right: 8px;\r\n    margin-top: 4px;\r\n    ");

#line 50 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 // In dark mode the menu icons get filter: invert(1), which turns dark icon pixels light so they
 // show on a dark bar. In light mode the img rule simply ends after margin-top.
 if (darkMode) { 
__w.Write("\r\n        filter: invert(1);\r\n    ");
 } 
// The first text closes the img rule whichever way the branch went, so the braces stay balanced in
// both themes.
__w.Write("\r\n    }\r\n\r\n.maindropdown .wspan:hover {\r\n    text-decoration: none !important;\r\n}\r" +
"\n\r\n.newMenuItem {\r\n    float: right;\r\n    color: light-dark(var(--global-cyan-60), v" +
"ar(--global-cyan-20));\r\n}\r\n\r\n.wspan .newMenuItem {\r\n    margin-left: 8px;\r\n}\r\n\r\n." +
"cloudMenuItem {\r\n    float: right;\r\n}\r\n\r\n");

#line 68 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 // Applies the same inversion to cloud menu icons. Here the whole .cloudMenuItem img rule is
 // written only in dark mode, rather than one declaration inside a shared rule.
 if (darkMode) { 
__w.Write("\r\n    .cloudMenuItem img {\r\n        filter: invert(1);\r\n    }\r\n");

#line 72 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 } 
// Opens the .menubox popup rule and leaves it open. The branch below adds theme-specific shadow,
// border and background before the shared declarations close it.
__w.Write("\r\n\r\n.wspan .cloudMenuItem {\r\n    margin-left: 8px;\r\n}\r\n\r\n/* Menu popup */\r\n\r\n" +
".menubox {\r\n    display: none;\r\n    position: fixed;\r\n    z-index: 2000;\r\n    outline" +
": 0 none;\r\n    overflow: hidden;\r\n    top: 0;\r\n    padding: 0px;\r\n    ");

#line 96 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 // This branch calls LS.User.Current() again instead of using darkMode, so it reads the setting a
 // second time.
 if (LS.User.Current().DarkMode) { 
// Dark theme: a dark shadow, a near-black border and a dark background for the popup.
__w.Write("\r\n        box-shadow: 0px 4px 25px var(--global-dark-10);\r\n        border: 1px sol" +
"id #111111;\r\n        background: var(--global-dark-60);\r\n    ");

#line 99 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 } else { 
// Light theme: a soft grey shadow, a neutral border and a white background. Exactly one of the two
// blocks is written, so the rule always gets one shadow, one border and one background.
__w.Write("\r\n        box-shadow: 0px 4px 25px rgba(176, 178, 181, 0.25);\r\n        border: 1px" +
" solid var(--global-neutral-30);\r\n        background: var(--global-white-100);\r\n  " +
"  ");

#line 102 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 } 
// Fixed layout for the popup, its two columns, links and search box, the same for both themes. The
// search box rule stays open at the end for the image URL that follows.
__w.Write("\r\n    border-radius: 6px;\r\n    font-family: \'Inter\';\r\n    font-style: normal;\r\n   " +
" font-weight: normal;\r\n    font-size: 12px;\r\n    color: light-dark(var(--global-neut" +
"ral-90), var(--global-white-100));\r\n    line-height: 100%;\r\n    font-feature-settings" +
": \'salt\' on;\r\n    user-select: none;\r\n    line-height: 100%;\r\n}\r\n\r\n.menubox a * {" +
"\r\n    pointer-events: none;\r\n}\r\n\r\n.menubox .left-navbar-column {\r\n    padding: 8p" +
"x 0px 16px 16px;\r\n    width: 226px;\r\n    vertical-align: top;\r\n}\r\n\r\n.navbar-frames" +
"-holder {\r\n    overflow-x: hidden;\r\n    overflow-y: auto;\r\n}\r\n\r\n.navbar-frame {\r\n  " +
"  display: flex;\r\n    flex-direction: column;\r\n    align-items: flex-start;\r\n    pa" +
"dding: 8px 16px 0px 0px;\r\n    gap: 2px;\r\n    width: 226px;\r\n    flex: none;\r\n    fl" +
"ex-grow: 0;\r\n}\r\n\r\n.navbar-frame > span {\r\n    display: flex;\r\n    flex-direction: " +
"row;\r\n    align-items: center;\r\n    padding: 0px 8px;\r\n    gap: 19px;\r\n    height:" +
" 20px;\r\n    flex: none;\r\n    order: 0;\r\n    flex-grow: 0;\r\n    font-weight: 600;\r\n" +
"}\r\n\r\n.navbar-link > a, .navbar-frame > a {\r\n    font-weight: 400;\r\n    color: light" +
"-dark(var(--global-neutral-90), var(--global-white-100));\r\n    text-decoration: none;" +
"\r\n    border-radius: 4px;\r\n    width: 210px;\r\n    padding: 4px 8px;\r\n    height: 1" +
"6px;\r\n    display: block;\r\n    border-radius: 4px;\r\n    cursor: pointer;\r\n}\r\n\r\n.men" +
"ubox .inactive-link a {\r\n    color: var(--global-neutral-60);\r\n    cursor: default;" +
"\r\n}\r\n\r\n.navbar-frame > a {\r\n    font-weight: 600;\r\n}\r\n\r\n.navbar-link:not(.inactive" +
"-link) > a:hover, .navbar-frame > a:hover, .navbar-frame > a.active {\r\n    background" +
": light-dark(var(--global-neutral-30), var(--global-dark-50));\r\n}\r\n\r\n.navbar-link > " +
"a td:first-child {\r\n    width: 16px;\r\n}\r\n\r\n.navbar-link > a td:nth-child(2) {\r\n    wi" +
"dth: 100%;\r\n    max-width: 130px;\r\n    word-wrap: break-word;\r\n    overflow: hidden" +
";\r\n    text-overflow: ellipsis;\r\n    height: 16px;\r\n}\r\n\r\n.navbar-frame .navigation-" +
"amount {\r\n    text-align: right;\r\n    font-weight: 400;\r\n    color: light-dark(var(" +
"--global-neutral-80), #dddddd);\r\n}\r\n\r\n.left-navbar-column td:first-child img, .right" +
"-navbar-column td:first-child img {\r\n    margin-right: 8px;\r\n    margin-top: 0px;\r\n}\r" +
"\n\r\n.navbar-frame > a td:first-child {\r\n    width: 100%;\r\n    max-width: 160px;\r\n    wo" +
"rd-wrap: break-word;\r\n    overflow: hidden;\r\n    text-overflow: ellipsis;\r\n    heigh" +
"t: 16px;\r\n}\r\n\r\n.navbar-frame > a td:nth-child(3) img {\r\n    margin-left: 10px;\r\n}\r\n\r" +
"\n@-moz-document url-prefix() {\r\n    .navbar-frame > a td:nth-child(3) img {\r\n      " +
"  margin-top: 1px;\r\n    }\r\n}\r\n\r\n/* Right-column */\r\n\r\n.right-navbar-column {\r\n   " +
" vertical-align: top;\r\n    width: 226px;\r\n    border-left: 1px solid var(--global-neu" +
"tral-60);\r\n    border-color: light-dark(var(--global-neutral-60), #3e3d3c);\r\n    displa" +
"y: none;\r\n    padding: 8px 0px 16px 16px;\r\n    background: light-dark(var(--global-whi" +
"te-100), var(--global-dark-60));\r\n}\r\n\r\n.right-navbar-column > div {\r\n    overflow-x:" +
" hidden;\r\n    overflow-y: scroll;\r\n    padding-right: 16px;\r\n}\r\n\r\n.navigation-popup-l" +
"ist .navbar-link a.selected {\r\n    background: light-dark(var(--global-neutral-30), var" +
"(--global-dark-50));\r\n}\r\n\r\n/* Search */\r\n\r\n.menubox .navbar-search {\r\n    display:" +
" flex;\r\n    flex-direction: row;\r\n    align-items: center;\r\n    padding: 4px 4px 4px 3" +
"0px;\r\n    width: 220px;\r\n    height: 32px;\r\n    border: 1px solid var(--global-neutra" +
"l-60);\r\n    border-color: light-dark(#ffffff, var(--global-dark-50));\r\n    box-sizing: " +
"border-box;\r\n    border-radius: 6px;\r\n    flex: none;\r\n    flex-grow: 0;\r\n    order: 0" +
";\r\n    flex-grow: 0;\r\n    margin: 8px 0px 16px 0px;\r\n    background: #ffffff url(\'");

#line 399 "C:\xxampp\htdocs\css\NavBar.css.aspx"
// First of several PathPrefix splices. Each one is written raw directly before an images/ path, so
// a prefix of / gives /images/search12.png.
__w.Write(LS.General.PathPrefix());

#line default
// The :focus rule first sets the dark icon on a white field for both themes.
__w.Write("images/search12.png\') no-repeat scroll left 10px center;\r\n    background-color: li" +
"ght-dark(#ffffff, var(--global-dark-50));\r\n    outline: none;\r\n}\r\n\r\n.menubox .navbar" +
"-search:focus {\r\n    border: 1px solid var(--global-cyan-50);\r\n    background: #fffff" +
"f url(\'");

#line 404 "C:\xxampp\htdocs\css\NavBar.css.aspx"
__w.Write(LS.General.PathPrefix());

#line default
__w.Write("images/search12-dark.png\') no-repeat scroll left 10px center;\r\n    ");

#line 405 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 // In dark mode a second background declaration is appended inside the same :focus rule. The later
 // of two equal declarations wins in CSS, so a focused box gets the light icon on a dark field. In
 // light mode the first declaration stands.
 if (darkMode) { 
__w.Write("\r\n        background: var(--global-dark-50) url(\'");

#line 406 "C:\xxampp\htdocs\css\NavBar.css.aspx"
__w.Write(LS.General.PathPrefix());

#line default
__w.Write("images/search12.png\') no-repeat scroll left 10px center;\r\n    ");

#line 407 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 } 
// Hover repeats the focus pattern: the light-theme background comes first, and a dark override is
// appended only when darkMode is true.
__w.Write("\r\n}\r\n\r\n.menubox .navbar-search:hover {\r\n    background: #ffffff url(\'");

#line 410 "C:\xxampp\htdocs\css\NavBar.css.aspx"
__w.Write(LS.General.PathPrefix());

#line default
__w.Write("images/search12-dark.png\') no-repeat scroll left 10px center;\r\n    ");

#line 411 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 // With darkMode true, the hovered box ends with background: var(--global-dark-50) plus the
 // search12.png image, which overrides the white field written just above.
 if (darkMode) { 
__w.Write("\r\n        background: var(--global-dark-50) url(\'");

#line 412 "C:\xxampp\htdocs\css\NavBar.css.aspx"
__w.Write(LS.General.PathPrefix());

#line default
__w.Write("images/search12.png\') no-repeat scroll left 10px center;\r\n    ");

#line 413 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 } 
// Placeholder colours and the search label rule are fixed text. The label rule is left open so the
// branch below can add to it.
__w.Write("\r\n}\r\n\r\n.menubox .navbar-search::placeholder {\r\n    color: light-dark(var(--globa" +
"l-neutral-60), #dddddd);\r\n}\r\n\r\n.menubox .navbar-search:hover::placeholder {\r\n    co" +
"lor: light-dark(var(--global-neutral-90), var(--global-white-100));\r\n}\r\n\r\n.menubox ." +
"navbar-search:focus::placeholder {\r\n    color: light-dark(var(--global-neutral-100), #" +
"dddddd);\r\n}\r\n\r\n.left-navbar-column .navbar-search {\r\n    margin-bottom: 0px;\r\n}\r\n\r" +
"\n.navbar-search-label {\r\n    display: none;\r\n    padding: 3px 5px;\r\n    color: lig" +
"ht-dark(var(--global-red-100), var(--global-red-90));\r\n    position: absolute;\r\n    t" +
"op: 80px;\r\n    left: 40px;\r\n    background-color: light-dark(var(--global-white-100), " +
"var(--global-dark-20));\r\n    border: solid 1px #cccccc;\r\n    border-radius: 3px;\r\n   " +
" ");

#line 509 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 // The test is inverted here: the label's small drop shadow is added only in light mode, and dark
 // mode gets none.
 if (!darkMode) { 
__w.Write("\r\n        box-shadow: 1px 1px 1px #aaa;\r\n    ");

#line 511 "C:\xxampp\htdocs\css\NavBar.css.aspx"
 } 
// The remaining rules, including the scrollbar styling, are the same for both themes.
__w.Write("\r\n    height: 16px;\r\n    line-height: 100%;\r\n}\r\n\r\n.cloudInfo .wspan, a.is-new" +
", tr.is-new {\r\n    background: light-dark(var(--global-blue-10), var(--global-blue-40)" +
");\r\n}\r\ntr.is-new span {\r\n    pointer-events: none;\r\n}\r\n\r\n/* Scrollbar visibility f" +
"ix */\r\n\r\n@-moz-document url-prefix() {\r\n    .right-navbar-column > div {\r\n        o" +
"verflow-y: auto;\r\n    }\r\n}\r\n\r\n.menubox div {\r\n    scrollbar-width: thin;\r\n}\r\n\r\n.menub" +
"ox ::-webkit-scrollbar {\r\n    -webkit-appearance: none;\r\n    width: 10px;\r\n}\r\n\r\n.men" +
"ubox ::-webkit-scrollbar-thumb {\r\n    border-radius: 5px;\r\n    background-color: rgba" +
"(0,0,0,.5);\r\n    -webkit-box-shadow: 0 0 1px rgba(255,255,255,.5);\r\n}\r\n");

#line default
}

#line 548 "C:\xxampp\htdocs\css\NavBar.css.aspx"

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base setup runs first. The control tree then installs the render delegate, and only
            // after that are the constructor's stored dependencies attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_navbar_css_aspx.__fileDependencies);
            // Request values are not checked for markup before this page runs.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // The same fixed constant for every instance, identifying this page type to the Page
            // base class.
            return 1044437092;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Runs the standard page lifecycle, which calls FrameworkInitialize and then renders
            // through the installed delegate.
            base.ProcessRequest(context);
        }
    }
}
