/*
 * Serves a stylesheet as a page: each request writes fixed CSS text, filling in pixel widths taken
 * from LS.General.GetNavigationLeftWidth() and border rules chosen by the current user's DarkMode
 * flag. FrameworkInitialize calls __BuildControlTree, which sets encoding and culture and installs
 * __Render__control1 as the only render delegate, so all output comes from that method. The
 * constructor fills a static file-dependency list once per AppDomain, and FrameworkInitialize
 * attaches it to every instance. Session state is read-only, view state and event validation are
 * off, and the response is marked to expire after 10080 minutes.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Xsl;

    #line 28 "Navigation.css.aspx"

    using LS;

    #line default
    #line hidden


    /// <summary>
    /// Because it implements IReadOnlySessionState, the page can read session data, which
    /// LS.User.Current() may need, without taking the session write lock.
    /// </summary>
    public class css_navigation_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {

        /// <summary>
        /// Static, so it is shared by every instance; it stays false only until the first
        /// constructor has stored the dependency list.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped result of GetWrappedFileDependencies for "~/css/Navigation.css.aspx".
        /// FrameworkInitialize passes it to AddWrappedFileDependencies, so the page is tied to its
        /// own .aspx file.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public css_navigation_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/Navigation.css.aspx";
            // Only the first construction builds the dependency array. Later instances reuse the
            // stored static object and skip this block.
            if ((ASP.css_navigation_css_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/Navigation.css.aspx";
                ASP.css_navigation_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_navigation_css_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts Context.Profile to DefaultProfile; nothing in the render path reads it.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by name, so only the
        /// render delegate produces output.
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

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(css_navigation_css_aspx @__ctrl) {

            #line 18 "Navigation.css.aspx"
            // With view state off, no hidden fields are written. With event validation off, no
            // validation data is kept, which suits a response that is plain CSS.
            @__ctrl.ResponseEncoding = @"utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;

            #line default
            #line hidden

            #line 20 "Navigation.css.aspx"
            // Runs during control-tree building, so culture is set before the render delegate
            // writes anything.
            this.InitializeCulture();

            #line default
            #line hidden

            // Replaces normal child-control rendering: the whole response body is the text that
            // __Render__control1 writes to __w.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Sends the text/css content type so browsers accept the response as a stylesheet,
            // even though it comes from a page.
            System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css; charset=utf-8");
            // Response.Expires counts minutes, so 10080 lets clients cache this CSS for seven
            // days. The values picked per user below are cached along with it.
            Response.Expires = 10080;
            // LS.User.Current() is read once here, and its DarkMode value picks the border colour
            // of #navigationLeft below.
            bool darkmode; var currentUser = LS.User.Current();
            
            #line 25 "Navigation.css.aspx"
            darkmode = currentUser.DarkMode;
            
            #line default
            #line hidden
            
#line 81 "Navigation.css.aspx"
             // navWidth is the base for every computed width below. Each block writes navWidth
             // minus a fixed offset, with no clamping. For example, navWidth = 280 gives 240, 186,
             // 226, 190, 210 and 201 pixels for the offsets 40, 94, 54, 90, 70 and 79.
             int navWidth = LS.General.GetNavigationLeftWidth(); 
            
            #line default
            #line hidden
            __w.Write("\r\n\r\n#navigationLeft {\r\n    display: flex;\r\n    flex-direction: column;\r\n    align-items: flex-start;\r\n    padding: 0px 24px 16px 24px;\r\n    position: fixed;\r\n    width: ");

            
            #line 107 "Navigation.css.aspx"
            // HtmlEncode of an integer writes only its digits (and a minus sign if negative), so
            // the number sits directly before the "px;" that the next write adds.
            __w.Write(System.Web.HttpUtility.HtmlEncode(navWidth-40));
            
            #line default
            #line hidden
            __w.Write("px;\r\n    height: 100%;\r\n    background: light-dark(var(--global-neutral-10), var(--global-dark-0));\r\n    flex: none;\r\n    order: 0;\r\n    flex-grow: 0;\r\n    margin: 0px 0px;\r\n    overflow-y: auto;\r\n    font-family: \'Inter\';\r\n    overflow-x: hidden;\r\n    font-style: normal;\r\n    font-size: 12px;\r\n    line-height: 100%;\r\n    font-feature-settings: \'salt\' on;\r\n    ");
            
#line 120 "Navigation.css.aspx"
             // Exactly one of the two border-right declarations is emitted, so #navigationLeft
             // gets one 3px border whose colour depends on the user's mode.
             if(darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\r\n        border-right: solid 3px var(--global-dark-20);\r\n    ");
            
#line 124 "Navigation.css.aspx"
             } else { 
            
            #line default
            #line hidden
            __w.Write("\r\n        border-right: solid 3px var(--global-neutral-30);\r\n    ");
            
#line 128 "Navigation.css.aspx"
            }
            
            #line default
            #line hidden
            __w.Write("\r\n    z-index: 11;\r\n    user-select: none;\r\n}\r\n\r\n.navigation-frame {\r\n    display: flex;\r\n    flex-direction: column;\r\n    align-items: flex-start;\r\n    padding: 0px;\r\n    position: static;\r\n    width: ");

            
            #line 138 "Navigation.css.aspx"
            // .navigation-frame is 94px narrower than navWidth; with navWidth = 280 it is 186px.
            __w.Write(System.Web.HttpUtility.HtmlEncode(navWidth-94));
            
            #line default
            #line hidden
            __w.Write("px;\r\n    flex: none;\r\n    flex-grow: 0;\r\n    margin-top: 16px;\r\n}\r\n\r\n.navigation-frame .navigation-link {\r\n    display: flex;\r\n    flex-direction: column;\r\n    align-items: flex-start;\r\n    position: static;\r\n    flex: none;\r\n    flex-grow: 0;\r\n    \r\n}\r\n\r\n.navigation-frame .navigation-link:not(:last-child) {\r\n    margin-bottom: 2px;\r\n}\r\n\r\n.navigation-frame > span {\r\n    font-weight: 600;\r\n    margin-bottom: 8px;\r\n    padding-left: 8px;\r\n}\r\n\r\n.navigation-frame .navigation-link > a {\r\n    font-weight: 400;\r\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\r\n    text-decoration: none;\r\n    padding: 4px 8px;\r\n    width: ");

            
            #line 180 "Navigation.css.aspx"
            // Link anchors use navWidth - 54. This is wider than their frame's navWidth - 94, so
            // with navWidth = 280 the anchor is 226px inside a 186px frame.
            __w.Write(System.Web.HttpUtility.HtmlEncode(navWidth-54));
            
            #line default
            #line hidden
            __w.Write("px;\r\n    border-radius: 4px;\r\n    height: 16px;\r\n    line-height: 100%;\r\n    display: flex;\r\n    align-items: center;\r\n}\r\n\r\n.navigation-frame .navigation-link > a .nav-icon {\r\n    width: 20px;\r\n    flex-shrink: 0;\r\n}\r\n\r\n.navigation-frame .navigation-link > a:not(.Button-sm) .nav-chevron {\r\n    width: 16px;\r\n    flex-shrink: 0;\r\n}\r\n\r\n.navigation-frame .navigation-link > a:not(.Button-sm) .nav-text {\r\n    width: ");

            
            #line 201 "Navigation.css.aspx"
            // The text span's width and max-width use the same value, navWidth - 90, so the text
            // cannot grow past it and is cut off with an ellipsis by the rules that follow.
            __w.Write(System.Web.HttpUtility.HtmlEncode(navWidth-90));
            
            #line default
            #line hidden
            __w.Write("px;\r\n    max-width: ");

            
            #line 202 "Navigation.css.aspx"
            __w.Write(System.Web.HttpUtility.HtmlEncode(navWidth-90));
            
            #line default
            #line hidden
            __w.Write("px;\r\n    word-wrap: break-word;\r\n    overflow: hidden;\r\n    text-overflow: ellipsis;\r\n    height: 16px;\r\n    line-height: 16px;\r\n}\r\n\r\n.navigation-frame .navigation-link > a.Button-sm .nav-text {\r\n    height: 15px;\r\n}\r\n\r\n.navigation-frame .nav-icon img {\r\n    margin-right: 8px;\r\n}\r\n\r\n.navigation-frame .navigation-link:not(.inactive-link) > a:not(.Button-sm):hover {\r\n    background: light-dark(var(--global-neutral-30), var(--global-dark-30)) !important;\r\n    color: light-dark(var(--global-neutral-100), var(--global-white-100)) !important;\r\n    text-decoration: none;\r\n}\r\n\r\n.navigation-frame .navigation-link:not(.inactive-link) .cloudInfo.is-new:not(.active) {\r\n    background: light-dark(var(--global-blue-10), var(--global-blue-40));\r\n}\r\n\r\n.navigation-frame .navigation-link > a.active {\r\n    background: light-dark(var(--global-neutral-30), var(--global-dark-30));\r\n    color: light-dark(var(--global-neutral-100), var(--global-white-100));\r\n    font-weight: 600;\r\n}\r\n\r\n.navigation-frame .navigation-link .left-menu-chevron:hover {\r\n    background-color: light-dark(var(--global-white-100), var(--global-dark-50));\r\n}\r\n\r\n.navigation-frame .navigation-link .navigation-amount {\r\n    color: var(--global-neutral-60);\r\n    margin-left: 8px;\r\n}\r\n\r\n.navigation-frame .inactive-link a {\r\n    color: var(--global-neutral-60);\r\n}\r\n\r\n/* button */\r\n\r\n.navigation-frame .navigation-link a.Button-sm {\r\n    padding: 4px 8px;\r\n    background: light-dark(var(--global-neutral-90), var(--global-dark-10));\r\n    ");
            
            #line 247 "Navigation.css.aspx"
            // LS.User.Current() is called again here rather than reusing darkmode. There is no
            // else branch, so in light mode Button-sm links get no border line at all.
            if(LS.User.Current().DarkMode) { 
            
            #line default
            #line hidden
            __w.Write("\r\n        border: 1px solid var(--global-neutral-80);\r\n    ");
            
#line 251 "Navigation.css.aspx"
            }
            
            #line default
            #line hidden
            __w.Write("\r\n    border-radius: 4px;\r\n    color: var(--global-white-100);\r\n    width: auto;\r\n    font-size: 14px;\r\n}\r\n\r\n.navigation-frame .navigation-link a.Button-sm:hover {\r\n    background: light-dark(var(--global-neutral-100), var(--global-dark-30));\r\n    color: var(--global-white-100);\r\n}\r\n\r\n/* zoom */\r\n\r\n.navigation-zoom {\r\n    padding: 16px;\r\n    background-color: light-dark(var(--global-white-100), var(--global-dark-0));\r\n    width: ");

            
            #line 267 "Navigation.css.aspx"
            // The zoom panel width is navWidth - 70; with navWidth = 280 that is 210px, before its
            // 16px padding.
            __w.Write(System.Web.HttpUtility.HtmlEncode(navWidth-70));
            
            #line default
            #line hidden
            __w.Write("px;\r\n    font-weight: 600;\r\n}\r\n\r\n.navigation-zoom a {\r\n    font-weight: normal;\r\n}\r\n\r\n.navigation-zoom .zoom-header {\r\n    display: flex;\r\n    justify-content: space-between;\r\n    align-items: center;\r\n}\r\n\r\n.navigation-zoom .zoom-data {\r\n    text-align: center;\r\n}\r\n\r\n.navigation-zoom #slider-range {\r\n    width: ");

            
            #line 285 "Navigation.css.aspx"
            // The slider track is navWidth - 79, 9px narrower than the zoom panel, for example
            // 201px when navWidth = 280.
            __w.Write(System.Web.HttpUtility.HtmlEncode(navWidth-79));
            
            #line default
            #line hidden
            // The rest of the stylesheet, the zoom slider and the popup menu, has fixed sizes and
            // does not depend on navWidth or the user.
            __w.Write("px;\r\n    margin-top: 12px;\r\n    height: 2px;\r\n}\r\n\r\n.navigation-zoom #sliderdata {\r\n    background: var(--global-cyan-50);\r\n    border-radius: 100px;\r\n    width: 30px;\r\n    color: var(--global-white-100);\r\n    font-weight: normal;\r\n    font-weight: 500;\r\n    font-size: 10px;\r\n    line-height: 100%;\r\n    margin-top: 12px;\r\n    padding: 3px 4px;\r\n}\r\n\r\n.navigation-zoom .ui-slider-range {\r\n    background: var(--global-cyan-60);\r\n}\r\n\r\n.navigation-zoom .ui-slider-handle {\r\n    background: var(--global-cyan-60);\r\n    border-radius: 100px;\r\n    height: 12px;\r\n    width: 12px;\r\n    top: -6px;\r\n}\r\n\r\n/* popup */\r\n\r\n.navigation-popup {\r\n    display: none;\r\n    left: -999px;\r\n    position: fixed;\r\n    border: 1px solid var(--global-neutral-30);\r\n    border-color: light-dark(var(--global-neutral-30), var(--global-dark-40));\r\n    background-color: light-dark(var(--global-white-100), var(--global-dark-30));\r\n    padding: 16px;\r\n    z-index: 100;\r\n    border-radius: 6px;\r\n    box-shadow: 0px 4px 100px rgba(176, 178, 181, 0.25);\r\n    font-family: \'Inter\';\r\n    font-style: normal;\r\n    font-size: 12px;\r\n    line-height: 100%;\r\n    font-feature-settings: \'salt\' on;\r\n    max-height: 140px;\r\n    overflow-x: hidden;\r\n    overflow-y: auto;\r\n}\r\n\r\n.navigation-popup > a {\r\n    font-weight: 400;\r\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\r\n    text-decoration: none;\r\n    padding: 5px 8px;\r\n    width: 150px;\r\n    border-radius: 4px;\r\n    display: flex;\r\n    align-items: center;\r\n    word-wrap: break-word;\r\n    overflow: hidden;\r\n    text-overflow: ellipsis;\r\n}\r\n\r\n.navigation-popup > a .nav-text {\r\n    overflow: hidden;\r\n    text-overflow: ellipsis;\r\n}\r\n\r\n.navigation-popup > a img {\r\n    margin-right: 8px;\r\n}\r\n\r\n.navigation-popup > a:hover {\r\n    background: light-dark(var(--global-neutral-30), var(--global-dark-50));\r\n    color: light-dark(var(--global-neutral-100), var(--global-white-100));\r\n    text-decoration: none;\r\n}\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // base.FrameworkInitialize must run first; __BuildControlTree then sets page
            // properties and the render delegate on this instance.
            base.FrameworkInitialize();
            @__BuildControlTree(this);
            // Attaches the static list built in the constructor, so changes to Navigation.css.aspx
            // are tracked through these dependencies.
            this.AddWrappedFileDependencies(ASP.css_navigation_css_aspx.@__fileDependencies);
            // Request validation is turned off for this page; the response does not echo any
            // request input.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed value that identifies this page type.
            return 1654595560;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Hands the request to the base Page pipeline, which calls FrameworkInitialize and
            // then renders through the delegate set above.
            base.ProcessRequest(context);
        }
    }
}
