/*
 * Serves a stylesheet from an ASP.NET page. On each request the render method sets a CSS content
 * type and a one-week expiry, writes fixed layout rules, and then picks one of two header blocks
 * based on a request value. The constructor stores the page's own path as a file dependency in
 * static fields. FrameworkInitialize then installs the render delegate and attaches that
 * dependency, and ProcessRequest hands the request to the base Page pipeline, which ends in
 * rendering. The page keeps no view state and has no auto-wired events.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using global::App_Code;
    
    
    #line 1 "C:\Software\Ralvorix\web\css\Client.master.css.aspx"
    // The class implements IReadOnlySessionState, so the handler gets session state that it can
    // read but not write back.
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Web.UI.ControlBuilderAttribute(typeof(System.Web.UI.FileLevelPageControlBuilder))]
    
    #line default
    
    #line hidden
    public class css_client_master_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// This flag is shared by every instance of the page. It turns true once the first instance
        /// that finds it false has filled __fileDependencies.
        /// </summary>
        static bool __initialized;
        
        static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public css_client_master_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/Client.master.css.aspx";
            // The dependency list is built the first time an instance sees the flag unset. Later
            // instances skip this block and reuse the stored object in FrameworkInitialize.
            if ((ASP.css_client_master_css_aspx.__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/Client.master.css.aspx";
                ASP.css_client_master_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_client_master_css_aspx.__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by name, so all output
        /// comes from the render delegate.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// This casts the running application object to global_asax. An application object of
        /// another type would throw InvalidCastException here.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(css_client_master_css_aspx __ctrl) {
            // The response is UTF-8, with no view state and no event validation. This fits a page
            // whose only output is stylesheet text with no postbacks.
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // This registers __Render__control1 as the page's render routine, so the CSS text it
            // writes makes up the response body.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
        #line 2 "C:\Software\Ralvorix\web\css\Client.master.css.aspx"
 
    System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires is measured in minutes, and 7 × 24 × 60 = 10080. Browsers may therefore reuse this
    // response for a week without asking again, whichever header block it contained.
    Response.Expires = 10080; // 1 week
    
#line default
#line hidden
            __w.Write("\r\n\r\n#Maincontent {margin-top: 71px;}\r\n#navLeft {top:78px;}\r\n#userdetailsdiv {top: 43px;}" +
                    "\r\n.navmenu .stippel {white-space: nowrap;}\r\n.lb-close img {display: none;}\r\n\r\n#user" +
                    "details \r\n{\r\n    margin-left: 5px; \r\n    margin-top: -5px; \r\n    float: left; \r\n   " +
                    " padding: 2px 7px; \r\n    background: #535353;\r\n    border-color: #333333;\r\n    text" +
                    "-shadow: none;         \r\n}\r\n#userdetails span \r\n{\r\n    color: #98BCDA;   \r\n}\r\n.not" +
                    "ificationhistoryid \r\n{\r\n    display: none;   \r\n}\r\n\r\n#MainContent_hdmenubar {\r\n    z" +
                    "-index: 100;\r\n    background-color: light-dark(var(--global-white-100), var(--global" +
                    "-dark-40));\r\n}\r\n\r\n");
            
        #line 78 "C:\Software\Ralvorix\web\css\Client.master.css.aspx"
  // Request looks the key up across the query string, form, cookies and server variables, and an
  // absent key gives null. Only the exact string "1" selects the custom-header block; any other
  // value, or none, selects the default block.
  if(Request["customheader"] == "1") { 
    
#line default
#line hidden
            __w.Write("\r\n    .grtop {height: ");
            
        #line 80 "C:\Software\Ralvorix\web\css\Client.master.css.aspx"
 // The header strip height is the value returned by LS.General.GetMenuHeight() plus 27. For a
 // returned 50, the rule becomes .grtop {height: 77px;}.
 __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight() + 27)); 
            
        #line default
        #line hidden
            __w.Write("px;} \r\n\r\n    #hdlogo \r\n    {\r\n        float: left;   \r\n    }\r\n        \r\n    #hdlog" +
                    "o img \r\n    {\r\n        max-height: 70px; \r\n        padding-left: 3px; \r\n       " +
                    " padding-top: 3px;   \r\n    }\r\n        \r\n    #hdtitle \r\n    {\r\n        font-size" +
                    ": 24px;\r\n        float: left;\r\n        margin-left: 10px;\r\n        margin-top:" +
                    " 20px;  \r\n    }\r\n");
            
        #line 113 "C:\Software\Ralvorix\web\css\Client.master.css.aspx"
  } else { 
    
#line default
#line hidden
            // The default header uses a fixed 40px strip, plus hover and option styles that are
            // written only in this branch.
            __w.Write("\r\n    .grtop {height: 40px;} \r\n    #userdetails:hover \r\n    {\r\n        backgroun" +
                    "d: #575757;\r\n    }\r\n    .snoozeselect option {\r\n        margin-left: 3px;\r\n   " +
                    "     padding: 0px;\r\n    }\r\n");
            
        #line 122 "C:\Software\Ralvorix\web\css\Client.master.css.aspx"
  } 
    
#line default
#line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base setup runs first, then the render delegate is installed, then the dependencies
            // stored by the constructor are attached. The constructor has already run by this
            // point, so __fileDependencies is filled.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_client_master_css_aspx.__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 369184611;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // This passes the request to the base page pipeline, which calls FrameworkInitialize
            // and later the render delegate.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
