/*
 * Serves the left-navigation stylesheet from an ASP.NET page. Its render method writes CSS whose
 * widths all derive from one base value and whose borders depend on a dark-mode flag. Each width
 * is LS.General.GetNavigationLeftWidth() minus a fixed offset, so the panel, frames, link anchors,
 * label cells, zoom box and slider resize together when that value changes. The constructor stores
 * the page's own path as a file dependency in static fields. FrameworkInitialize installs the
 * render delegate and attaches that dependency, and ProcessRequest runs the base page pipeline.
 * Colors mostly come from CSS variables through light-dark(), so the browser's color scheme picks
 * between each light and dark pair.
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
    
    
    #line 1 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
    // The class implements IReadOnlySessionState, so the handler gets session state that it can
    // read but not write back.
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Web.UI.ControlBuilderAttribute(typeof(System.Web.UI.FileLevelPageControlBuilder))]
    
    #line default
    
    #line hidden
    public class css_navigation_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// This flag is shared by every instance of this page type. It turns true once the first
        /// instance that finds it false has stored the wrapped dependency list in
        /// __fileDependencies.
        /// </summary>
        static bool __initialized;
        
        static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public css_navigation_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/Navigation.css.aspx";
            // Only an instance that sees the flag unset builds the dependency array. Later
            // instances skip this block, and FrameworkInitialize attaches whatever object is
            // already stored.
            if ((ASP.css_navigation_css_aspx.__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/Navigation.css.aspx";
                ASP.css_navigation_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_navigation_css_aspx.__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// With false here, methods such as Page_Load are not bound by name, so nothing runs
        /// between setup and the render delegate.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// This casts the running application object to global_asax. An application object of
        /// another type would throw InvalidCastException on access.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(css_navigation_css_aspx __ctrl) {
            // The response is UTF-8, with view state and event validation turned off. The page
            // writes plain stylesheet text and receives no postbacks.
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // This makes __Render__control1 the page's render routine, so everything it writes
            // through the HtmlTextWriter becomes the response body.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
        #line 2 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
 
    System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires is measured in minutes, and 7 × 24 × 60 = 10080. A browser may keep this response
    // for a week, including the border variant chosen for the DarkMode value at the time it was
    // fetched.
    Response.Expires = 10080; // 1 week

    // The DarkMode flag from LS.User.Current() is read once into a local before any text is
    // written. That local decides only the panel's right border below.
    var darkmode = LS.User.Current().DarkMode;
    
#line default
#line hidden
            // #navigationLeft is a fixed, full-height, scrollable column. As a traced example, a
            // base width of 250 from LS.General.GetNavigationLeftWidth() produces these widths:
            // panel 210px, .navigation-frame 156px, link anchor 196px, middle label cell 160px,
            // zoom box 180px, and slider 171px.
            __w.Write("\r\n\r\n#navigationLeft {\r\n    display: flex;\r\n    flex-direction: column;\r\n    align" +
                    "-items: flex-start;\r\n    padding: 0px 24px 16px 24px;\r\n    position: fixed;\r\n   " +
                    " width: ");
            
        #line 15 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
   // The panel width is the base width minus 40, for example 250 − 40 = 210. HtmlEncode writes the
   // integer as its decimal digits, with a leading minus sign if the result is negative.
   __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() - 40)); 
            
        #line default
        #line hidden
            __w.Write("px;\r\n    height: 100%;\r\n    background: light-dark(var(--global-neutral-10), var(-" +
                    "-global-dark-0));\r\n    flex: none;\r\n    order: 0;\r\n    flex-grow: 0;\r\n    margin" +
                    ": 0px 0px;\r\n    overflow-y: auto;\r\n    font-family: \'Inter\';\r\n    overflow-x: h" +
                    "idden;\r\n    font-style: normal;\r\n    font-size: 12px;\r\n    line-height: 100%;\r\n " +
                    "   font-feature-settings: \'salt\' on;\r\n    ");
            
        #line 27 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
   // Both branches write a solid 3px right border, so the panel's layout is the same in either
   // mode. Only the color variable changes: a dark one when darkmode is true and a neutral one
   // otherwise.
   if (darkmode) {
         
        #line default
        #line hidden
            __w.Write("\r\n        border-right: solid 3px var(--global-dark-20);\r\n    ");
            
        #line 29 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
   } else {
         
        #line default
        #line hidden
            __w.Write("\r\n        border-right: solid 3px var(--global-neutral-30);\r\n    ");
            
        #line 31 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
    } 
        
        #line default
        #line hidden
            // The frame sits inside the panel and stacks its links in a column. Its width is the
            // next derived value.
            __w.Write("\r\n    z-index: 11;\r\n    user-select: none;\r\n}\r\n\r\n.navigation-frame {\r\n    displa" +
                    "y: flex;\r\n    flex-direction: column;\r\n    align-items: flex-start;\r\n    padding" +
                    ": 0px;\r\n    position: static;\r\n    width: ");
            
        #line 41 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
      // The frame width is the base width minus 94. For a base of 250 this is 156px, which is
      // narrower than the panel's 210px.
      __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() - 94)); 
            
        #line default
        #line hidden
            __w.Write("px;\r\n    flex: none;\r\n    flex-grow: 0;\r\n    margin-top: 16px;\r\n}\r\n\r\n.navigati" +
                    "on-frame .navigation-link {\r\n    display: flex;\r\n    flex-direction: column;\r\n  " +
                    "  align-items: flex-start;\r\n    position: static;\r\n    flex: none;\r\n    flex-gr" +
                    "ow: 0;\r\n    \r\n}\r\n\r\n.navigation-frame .navigation-link:not(:last-child) {\r\n    ma" +
                    "rgin-bottom: 2px;\r\n}\r\n\r\n.navigation-frame > span {\r\n    font-weight: 600;\r\n    m" +
                    "argin-bottom: 8px;\r\n    padding-left: 8px;\r\n}\r\n\r\n.navigation-frame .navigation-lin" +
                    "k > a {\r\n    font-weight: 400;\r\n    color: light-dark(var(--global-neutral-90), var" +
                    "(--global-white-100));\r\n    text-decoration: none;\r\n    padding: 4px 8px;\r\n    w" +
                    "idth: ");
            
        #line 80 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
          // The link anchor width is the base width minus 54, which gives 196px for a base of 250.
          // The anchor also gets 4px by 8px padding and a fixed 16px height.
          __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() - 54)); 
            
        #line default
        #line hidden
            __w.Write("px;\r\n    border-radius: 4px;\r\n    height: 16px;\r\n    line-height: 100%;\r\n}\r\n\r\n." +
                    "navigation-frame .navigation-link > a td:first-child {\r\n    width: 16px;\r\n}\r\n\r\n.na" +
                    "vigation-frame .navigation-link > a:not(.Button-sm) td:last-child {\r\n    width: 16" +
                    "px;\r\n}\r\n\r\n.navigation-frame .navigation-link > a:not(.Button-sm) td:nth-child(2" +
                    ") {\r\n    width: ");
            
        #line 104 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
      // For non-button links, the middle table cell between the two 16px icon cells uses the base
      // width minus 90. That is 160px for a base of 250.
      __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() - 90)); 
            
        #line default
        #line hidden
            __w.Write("px;\r\n    max-width: ");
            
        #line 105 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
          // The same offset is written again for max-width, so width and max-width match. Together
          // with overflow hidden, this keeps long labels from widening the cell. Changing one
          // offset without the other lets the two values differ.
          __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() - 90)); 
            
        #line default
        #line hidden
            __w.Write("px;\r\n    word-wrap: break-word;\r\n    overflow: hidden;\r\n    text-overflow: ellip" +
                    "sis;\r\n    height: 16px;\r\n}\r\n\r\n.navigation-frame .navigation-link > a.Button-sm td:" +
                    "nth-child(2) {\r\n    height: 15px;\r\n}\r\n\r\n.navigation-frame td:first-child img {\r\n " +
                    "   margin-right: 8px;\r\n}\r\n\r\n.navigation-frame .navigation-link:not(.inactive-link" +
                    ") > a:not(.Button-sm):hover {\r\n    background: light-dark(var(--global-neutral-30)" +
                    ", var(--global-dark-30)) !important;\r\n    color: light-dark(var(--global-neutral-1" +
                    "00), var(--global-white-100)) !important;\r\n    text-decoration: none;\r\n}\r\n\r\n.navig" +
                    "ation-frame .navigation-link:not(.inactive-link) .cloudInfo.is-new:not(.active) {\r" +
                    "\n    background: light-dark(var(--global-blue-10), var(--global-blue-40));\r\n}\r\n\r" +
                    "\n.navigation-frame .navigation-link > a.active {\r\n    background: light-dark(var(-" +
                    "-global-neutral-30), var(--global-dark-30));\r\n    color: light-dark(var(--global-n" +
                    "eutral-100), var(--global-white-100));\r\n    font-weight: 600;\r\n}\r\n\r\n.navigation-fram" +
                    "e .navigation-link .left-menu-chevron:hover {\r\n    background-color: light-dark(va" +
                    "r(--global-white-100), var(--global-dark-50));\r\n}\r\n\r\n.navigation-frame .navigation-" +
                    "link .navigation-amount {\r\n    color: var(--global-neutral-60);\r\n    margin-left:" +
                    " 8px;\r\n}\r\n\r\n.navigation-frame .inactive-link a {\r\n    color: var(--global-neutral-" +
                    "60);\r\n}\r\n\r\n/* button */\r\n\r\n.navigation-frame .navigation-link a.Button-sm {\r\n  " +
                    "  padding: 4px 8px;\r\n    background: light-dark(var(--global-neutral-90), var(--glob" +
                    "al-dark-10));\r\n    ");
            
        #line 155 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
   // DarkMode is queried again here rather than taken from the darkmode local. When it is true,
   // the small button gets a 1px neutral border; when it is false, nothing is written at this
   // point. This border is the only part of the button rule that changes with the flag.
   if (LS.User.Current().DarkMode) { 
        
        #line default
        #line hidden
            __w.Write("\r\n        border: 1px solid var(--global-neutral-80);\r\n    ");
            
        #line 157 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
     } 
        
        #line default
        #line hidden
            // The button's color, radius and font size are fixed. Its hover state switches
            // background through light-dark() and keeps white text.
            __w.Write("\r\n    border-radius: 4px;\r\n    color: var(--global-white-100);\r\n    width: auto;" +
                    "\r\n    font-size: 14px;\r\n}\r\n\r\n.navigation-frame .navigation-link a.Button-sm:hover" +
                    " {\r\n    background: light-dark(var(--global-neutral-100), var(--global-dark-30)" +
                    ");\r\n    color: var(--global-white-100);\r\n}\r\n\r\n/* zoom */\r\n\r\n.navigation-zoom {" +
                    "\r\n    padding: 16px;\r\n    background-color: light-dark(var(--global-white-100), v" +
                    "ar(--global-dark-0));\r\n    width: ");
            
        #line 174 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
          // The zoom box width is the base width minus 70, which is 180px for a base of 250. It
          // has 16px padding on every side.
          __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() - 70)); 
            
        #line default
        #line hidden
            __w.Write("px;\r\n    font-weight: 600;\r\n}\r\n\r\n.navigation-zoom a {\r\n    font-weight: normal" +
                    ";\r\n}\r\n\r\n.navigation-zoom #restslider {\r\n    float: right;\r\n}\r\n\r\n.navigation-zoom" +
                    " #slider-range {\r\n    width: ");
            
        #line 187 "C:\Software\Ralvorix\web\css\Navigation.css.aspx"
   // The slider track width is the base width minus 79, which is 171px for a base of 250. The
   // #restslider element floats right in the same box.
   __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() - 79)); 
            
        #line default
        #line hidden
            // The rules that follow cover the slider badge, the ui-slider range and handle, and
            // the popup menu. None of them use the base width or the dark-mode flag; they rely on
            // fixed pixel sizes and light-dark() color pairs.
            __w.Write("px;\r\n    margin-top: 12px;\r\n    height: 2px;\r\n}\r\n\r\n.navigation-zoom #sliderdata " +
                    "{\r\n    background: var(--global-cyan-50);\r\n    border-radius: 100px;\r\n    width:" +
                    " 30px;\r\n    color: var(--global-white-100);\r\n    font-weight: normal;\r\n    font-w" +
                    "eight: 500;\r\n    font-size: 10px;\r\n    line-height: 100%;\r\n    margin-top: 12px;\r" +
                    "\n    padding: 3px 4px;\r\n}\r\n\r\n.navigation-zoom .ui-slider-range {\r\n    background: " +
                    "var(--global-cyan-60);\r\n}\r\n\r\n.navigation-zoom .ui-slider-handle {\r\n    background:" +
                    " var(--global-cyan-60);\r\n    border-radius: 100px;\r\n    height: 12px;\r\n    width:" +
                    " 12px;\r\n    top: -6px;\r\n}\r\n\r\n/* popup */\r\n\r\n.navigation-popup {\r\n    display: n" +
                    "one;\r\n    left: -999px;\r\n    position: fixed;\r\n    border: 1px solid var(--global" +
                    "-neutral-30);\r\n    border-color: light-dark(var(--global-neutral-30), var(--global" +
                    "-dark-40));\r\n    background-color: light-dark(var(--global-white-100), var(--glob" +
                    "al-dark-30));\r\n    padding: 16px;\r\n    z-index: 100;\r\n    border-radius: 6px;\r\n " +
                    "   box-shadow: 0px 4px 100px rgba(176, 178, 181, 0.25);\r\n    font-family: \'Inter\'" +
                    ";\r\n    font-style: normal;\r\n    font-size: 12px;\r\n    line-height: 100%;\r\n    fo" +
                    "nt-feature-settings: \'salt\' on;\r\n    max-height: 140px;\r\n    overflow-x: hidden;" +
                    "\r\n    overlow-y: auto;\r\n}\r\n\r\n.navigation-popup > a {\r\n    font-weight: 400;\r\n   " +
                    " color: light-dark(var(--global-neutral-90), var(--global-white-100));\r\n    text-de" +
                    "coration: none;\r\n    padding: 5px 8px;\r\n    width: 150px;\r\n    border-radius: 4px" +
                    ";\r\n    display: block;\r\n    word-wrap: break-word;\r\n    overflow: hidden;\r\n    tex" +
                    "t-overflow: ellipsis;\r\n}\r\n\r\n.navigation-popup > a img {\r\n    margin-right: 8px;\r\n}\r\n" +
                    "\r\n.navigation-popup > a:hover {\r\n    background: light-dark(var(--global-neutral-30" +
                    "), var(--global-dark-50));\r\n    color: light-dark(var(--global-neutral-100), var(-" +
                    "-global-white-100));\r\n    text-decoration: none;\r\n}\r\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Base setup runs first, then the render delegate is installed, then the dependency
            // object prepared in the constructor is attached. The constructor always runs before
            // this method, so the static field is already filled when it is read.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_navigation_css_aspx.__fileDependencies);
            // Request validation is turned off for this page. The render step here reads no
            // request values.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1654595560;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // This hands the request to the base page pipeline, which calls FrameworkInitialize
            // and then the render delegate to write the stylesheet.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
