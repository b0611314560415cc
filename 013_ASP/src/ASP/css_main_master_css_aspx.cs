/*
 * Serves a stylesheet as an ASP.NET page, so a request runs this page class and gets CSS text back
 * instead of HTML. The constructor records the page's virtual path and, on the first instance
 * only, stores the file dependency list in static fields. FrameworkInitialize then builds the
 * control tree: it fixes the response encoding, turns off view state and event validation, and
 * hands all rendering to __Render__control1. That render method sets a text/css content type and a
 * seven-day expiry. It then writes fixed CSS, splicing in the menu height and an image path prefix
 * taken from LS.General. Session state is requested read-only.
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
    ///css_main_master_css 的 ASP.NET 页
    ///</summary>
    public class css_main_master_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        /// <summary>
        /// 对象存储有关运行时生成的代码的信息。
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Static flag shared by every instance. It stays false until the first constructor call
        /// fills __fileDependencies; after that, later instances skip that work and reuse the
        /// stored list.
        /// </summary>
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public css_main_master_css_aspx() {
            string[] dependencies;
            // The path is set on every instance, before the dependency check, so each page object
            // knows its own virtual path even when the static list already exists.
            this.AppRelativeVirtualPath = "~/css/main.master.css.aspx";
            // Only the first construction builds the dependency list. The page's own source file
            // is its only entry.
            if ((ASP.css_main_master_css_aspx.__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/main.master.css.aspx";
                // The wrapped list is kept in a static field because FrameworkInitialize reads it
                // for every instance. The constructor always runs before FrameworkInitialize, so
                // the field is filled by the time it is read.
                ASP.css_main_master_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_main_master_css_aspx.__initialized = true;
            }
        }

        #line 1 "C:\xxampp\htdocs\css\main.master.css.aspx"
        /// <summary>
        /// Gives the request's profile typed as DefaultProfile. The cast throws
        /// InvalidCastException if Context.Profile holds some other type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        #line default
        
        /// <summary>
        /// Returning false stops the page from wiring handlers such as Page_Load by their names.
        /// All of this page's work happens in the render method instead.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        #line 1 "C:\xxampp\htdocs\css\main.master.css.aspx"
        /// <summary>
        /// Typed access to the application object. The cast to global_asax throws if the running
        /// application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        #line default
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(css_main_master_css_aspx __ctrl) {
            // UTF-8 applies to the whole response, including all the CSS text written by the
            // render method.
            __ctrl.ResponseEncoding = "utf-8";
            // View state and event validation exist for postback forms. This page emits only CSS,
            // so both are switched off.
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // Culture setup runs here, while the tree is built and before the render method writes
            // any values.
            this.InitializeCulture();
            // From here on, rendering this page means calling __Render__control1, which writes the
            // whole response itself; the page has no child controls to render.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        #line 1 "C:\xxampp\htdocs\css\main.master.css.aspx"
/// <summary>
/// Writes the entire stylesheet in one pass. The order of the Write calls is the order of the CSS
/// text, so moving a call moves its output within the file.
/// </summary>
private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
__w.Write("ï»¿\r\n");

#line 2 "C:\xxampp\htdocs\css\main.master.css.aspx"
// Marks the body as CSS, so browsers apply it as a stylesheet instead of handling it as HTML.
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires is counted in minutes. 10080 / 60 = 168 hours, and 168 / 24 = 7 days during which
    // browsers may reuse a cached copy. A new menu height or path prefix may therefore take that
    // long to reach a client.
    Response.Expires = 10080;

#line default
__w.Write("\r\n\r\n\r\n.grtop {height: ");

#line 5 "C:\xxampp\htdocs\css\main.master.css.aspx"
// The menu height feeds three rules: .grtop height twice, then #Maincontent margin-top, which
// starts the content below the menu. GetMenuHeight is called once per rule and HTML-encoded each
// time. If it returned 80, this rule would read .grtop {height: 80px;}.
__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));

#line default
__w.Write("px;}\r\n.grtop {height: ");

#line 6 "C:\xxampp\htdocs\css\main.master.css.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));

#line default
__w.Write("px;}\r\n#Maincontent {margin-top: ");

#line 7 "C:\xxampp\htdocs\css\main.master.css.aspx"
// Using the same value for the top margin keeps the main content level with the bottom edge of a
// menu whose height changes.
__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));

#line default
__w.Write("px;}\r\n#navLeft {top:78px;}\r\n#userdetailsdiv {top: 43px;}\r\n.navmenu .stippel {white-s" +
"pace: nowrap;}\r\n.lb-close img {display: none;}\r\n.notificationhistoryid \r\n{\r\n  " +
"  display: none;   \r\n}\r\n#mainlsmenu li\r\n{\r\n    float: left;\r\n}\r\n.snoozeselect op" +
"tion {\r\n    margin-left: 3px;\r\n    padding: 0px;\r\n}\r\n        \r\n.kbmenudot {\r\n " +
"   float: left;\r\n    position: absolute;\r\n    top: -5px;\r\n    font-size: 6px;\r\n  " +
"  width: 7px;\r\n    height: 7px;\r\n    border-radius: 5px;\r\n}\r\n        \r\n#serverl" +
"ogstbl, #serveroptionstbl, #scanningtargetstbl, #assetradartbl, #assetradarlogtbl, " +
"#Emailalertstbl {\r\n    display: none;\r\n    left: -999px;\r\n    position: fixed;\r\n " +
"   background: url(\"");

#line 49 "C:\xxampp\htdocs\css\main.master.css.aspx"
// Unlike the height, the prefix is written without encoding, directly before
// images/transparantgr.png. If it returned ../, the background would load
// ../images/transparantgr.png.
__w.Write(LS.General.PathPrefix());

#line default
// Everything from here to the end of the method is fixed text. The var(--global-...) and
// light-dark() values are resolved by the browser, not by this code.
__w.Write("images/transparantgr.png\") repeat scroll left top;\r\n    border: 0 none;\r\n    pad" +
"ding-left: 3px;\r\n}\r\n.serverlogstblright, .Emailalertstblright\r\n{\r\n    padding: " +
"5px 5px 5px 0px;\r\n    border-top-right-radius: 5px;\r\n    border-bottom-right-radius" +
": 5px;\r\n}\r\n.serverlogstblleft, .Emailalertstblleft {\r\n    padding: 5px 0px 5px 5p" +
"x;\r\n    border-top-left-radius: 5px;\r\n    border-bottom-left-radius: 5px;\r\n}\r\n.ser" +
"veroptionsmenuitem, .serverlogmenuitem, .scanningtargetsmenuitem, .assetradarmenui" +
"tem, .assetradarlogmenuitem, .Emailalertsmenuitem {\r\n    position: relative;\r\n}\r\n#a" +
"ssetradartbl > table, #assetradarlogtbl > table, #scanningtargetstbl > table {\r\n  " +
"  float: left;\r\n}\r\n\r\n\r\n#menuwebversion {\r\n    position: absolute;\r\n    right: " +
"5px;\r\n    top: 40px;\r\n    color: #CCC;\r\n    font-size:10px;\r\n    background-imag" +
"e: url(/images/bar2.png);\r\n    background-repeat: repeat-x;\r\n    width: 100px;\r\n " +
"   padding: 9px;\r\n    z-index: 1001;\r\n}\r\n@-moz-document url-prefix() {\r\n    #me" +
"nuwebversion {\r\n        top: 38px;\r\n    }\r\n}\r\n\r\n\r\n\r\n.menu__linktocloud {\r\n   " +
" display: flex;\r\n    flex-direction: row;\r\n    align-items: center;\r\n    padding: 7" +
"px 16px;\r\n    position: static;\r\n    width: 184px;\r\n    height: 32px;\r\n    left: 0" +
"px;\r\n    top: 0px;\r\n    background: var(--global-neutral-90);\r\n    border: 1px sol" +
"id var(--global-neutral-30);\r\n    border-color: light-dark(var(--global-neutral-30)" +
", var(--global-dark-50));\r\n    box-sizing: border-box;\r\n    border-radius: 6px;\r\n  " +
"  flex: none;\r\n    order: 0;\r\n    flex-grow: 0;\r\n    margin: 0px 0px;\r\n    text-d" +
"ecoration: none !important;\r\n}\r\n\r\n.menu__linktocloud span {\r\n    position: stat" +
"ic;\r\n    width: 128px;\r\n    height: 14px;\r\n    left: 40px;\r\n    top: 9px;\r\n  " +
"  font-family: \'Inter\';\r\n    font-style: normal;\r\n    font-weight: 400;\r\n    fon" +
"t-size: 13px;\r\n    line-height: 100%;\r\n    font-feature-settings: \'salt\' on;\r\n    c" +
"olor: #FFFFFF;\r\n    flex: none;\r\n    order: 1;\r\n    flex-grow: 0;\r\n    margin: 0px" +
" 8px;\r\n}\r\n\r\n.menu__linktocloud.readyToSync {\r\n    background: light-dark(var(--gl" +
"obal-white-100), var(--global-dark-100));\r\n    border: 1px solid var(--global-white" +
"-100);\r\n    border-color: light-dark(var(--global-white-80), var(--global-dark-50));\r\n" +
"}\r\n\r\n.menu__linktocloud.readyToSync span {\r\n    color: light-dark(var(--global-ne" +
"utral-90), var(--global-white-100));\r\n}\r\n\r\n.readyToSyncHover {\r\n    display: non" +
"e;\r\n    position: relative;\r\n    z-index: 1001;\r\n}\r\n\r\n.readyToSyncHover > div {" +
"\r\n    position: absolute;\r\n    top: 42px;\r\n    left: -290px;\r\n    background: light" +
"-dark(var(--global-white-100), var(--global-dark-100));\r\n    border: 1px solid --glo" +
"bal-neutral-30;\r\n    box-shadow: 0px 4px 16px rgba(0, 0, 0, 0.2);\r\n    border-radiu" +
"s: 4px;\r\n    width: 365px;\r\n    height: 30px;\r\n    padding: 12px 16px;\r\n}\r\n\r\n.read" +
"yToSyncHover > span {\r\n    position: absolute;\r\n    top: 41px;\r\n    left: -100px;\r" +
"\n    transform: rotate(-135deg);\r\n    -webkit-transform: rotate(-135deg);\r\n    backg" +
"round: light-dark(var(--global-white-100), var(--global-dark-100));\r\n    border-wid" +
"th: 0 3px 3px 0;\r\n    display: inline-block;\r\n    padding: 3px;\r\n    width: 20px;\r\n" +
"    height: 12px;\r\n}\r\n\r\n.menu__linktocloud.readyToSync:hover {\r\n    background: lig" +
"ht-dark(var(--global-neutral-10), var(--global-dark-7));\r\n}\r\n\r\n.menu__linktocloud.r" +
"eadyToSync:hover + .readyToSyncHover {\r\n    display: flex;\r\n}\r\n\r\n.menu__infoicon {" +
"\r\n    position: static;\r\n    width: 16px;\r\n    height: 16px;\r\n    flex: none;\r\n   " +
" order: 1;\r\n    flex-grow: 0;\r\n    margin: 12px 8px;\r\n}\r\n.menu__infoicon img {\r\n  " +
"  margin-top: -4px;\r\n}\r\n\r\n.menu__linked-overview {\r\n    width: 100%;\r\n    margin-" +
"bottom: 16px;\r\n}\r\n\r\n.menu__linked-overview td {\r\n    line-height: 20px;\r\n}\r\n\r\n.me" +
"nu__linked-overview-iconcell {\r\n    display: flex;\r\n    align-items: center;\r\n}\r\n");

#line default
}

#line 206 "C:\xxampp\htdocs\css\main.master.css.aspx"

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Order matters here. Base setup runs first, then the control tree installs the render
            // delegate and response settings, and only then are the constructor's stored
            // dependencies attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_main_master_css_aspx.__fileDependencies);
            // Request validation is off for this page, so incoming request values are not checked
            // for markup before the page runs.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns the same fixed constant for every instance, which identifies this page type
            // to the Page base class.
            return -957128423;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Runs the standard page lifecycle. That lifecycle calls FrameworkInitialize and then
            // renders through the delegate installed above.
            base.ProcessRequest(context);
        }
    }
}
