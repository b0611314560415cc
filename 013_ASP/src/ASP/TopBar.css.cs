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
    using System.Xml.Xsl;
    using RalvorixHelpDesk.controls;
    using RalvorixHelpDesk.database;


    /// <summary>
    /// Page whose whole output is a stylesheet. Dark mode only changes a few rules, which are
    /// picked on the server; the rest relies on CSS light-dark() in the browser.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Diagnostics.DebuggerDisplayAttribute("Title = {Title}")]
    public class css_topbar_css_aspx : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, 
            System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once, by the first instance built. Later instances reuse the shared dependency list
        /// and don't rebuild it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list for this stylesheet page. It is shared by every
        /// instance and attached to each one in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;


        [System.Diagnostics.DebuggerNonUserCode()]
        public css_topbar_css_aspx() {
            // Must be set before GetWrappedFileDependencies, which resolves the "~/" path against
            // it.
            this.AppRelativeVirtualPath = "~/css/TopBar.css.aspx";
            // This check is not locked. Two first requests at once may both build the list, but
            // they store equal values, so the last write is harmless.
            if ((ASP.css_topbar_css_aspx.@__initialized == false)) {
                string[] fileDependencies = new string[] {
                        "~/css/TopBar.css.aspx"};
                ASP.css_topbar_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                ASP.css_topbar_css_aspx.@__initialized = true;
            }
        }

        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// With this false, Page_Load-style handlers are not wired up by name. Only the render
        /// delegate produces output.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        protected global::global_asax ApplicationInstance {
            get {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.css_topbar_css_aspx @__ctrl) {
			
			// Sets the charset the stylesheet is sent in. The CSS literals below include quoted
			// font names, which rely on it.
			@__ctrl.ResponseEncoding = "utf-8";
            // The output is plain CSS, so view state and event validation have nothing to carry or
            // check.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Rendering is done by this one delegate. No child controls exist.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            // The ".css.aspx" extension would otherwise be served as HTML. Browsers may refuse a
            // stylesheet without this type.
            System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
			// Response.Expires is in minutes: 7 × 24 × 60 = 10080. Because a cached copy lasts
			// this long, a user's change to dark mode may not show in this sheet until the cache
			// expires.
			Response.Expires = 10080; // 1 week
			
   			// Read once per request so every branch below sees the same setting. It depends on the
   			// current user, so the output differs per user even though it sits at one URL.
   			bool darkMode = LS.User.Current().DarkMode;
			
            // Most colours use light-dark(light, dark), which the browser resolves from its colour
            // scheme. Only the rules below that branch on darkMode follow the user's saved
            // setting.
            @__w.Write("\r\n\r\n#TopBar {\r\n    display: flex;\r\n    flex-direction: column;\r\n    align-items: flex-star" +
                    "t;\r\n    padding: 0px;\r\n    position: fixed;\r\n    width: 100%;\r\n    left: 0px;\r\n    to" +
                    "p: 0px;\r\n    z-index: 100;\r\n}\r\n\r\n#Horizontal-devider {\r\n    position: static;\r\n    heig" +
                    "ht: 2px;\r\n    background: light-dark(#E9E9E9, #222831);\r\n    flex: none;\r\n    order: 1;" +
                    "\r\n    flex-grow: 0;\r\n    margin: 0px 0px;\r\n    width: 100%;\r\n}\r\n\r\n#Frame463 {\r\n    disp" +
                    "lay: flex;\r\n    flex-direction: column;\r\n    align-items: flex-start;\r\n    padding: 0px" +
                    ";\r\n    position: static;\r\n    height: 88px;\r\n    left: 0px;\r\n    top: 0px;\r\n    flex:" +
                    " none;\r\n    order: 0;\r\n    flex-grow: 0;\r\n    margin: 0px 0px;\r\n    width: 100%;\r\n}\r\n\r" +
                    "\n#Header {\r\n    display: flex;\r\n    flex-direction: row;\r\n    justify-content: space-" +
                    "between;\r\n    align-items: center;\r\n    position: static;\r\n    height: 56px;\r\n    left" +
                    ": 0px;\r\n    top: 0px;\r\n    background: light-dark(#F1F1F1, #222831);\r\n    flex: none;\r" +
                    "\n    order: 0;\r\n    flex-grow: 0;\r\n    margin: 0px 0px;\r\n    width: 100%;\r\n}\r\n\r\n#NavBar {" +
                    "\r\n    display: flex;\r\n    flex-direction: row;\r\n    align-items: center;\r\n    padding" +
                    ": 0px;\r\n    position: static;\r\n    height: 32px;\r\n    background: light-dark(#ffffff," +
                    " var(--global-dark-0));\r\n    flex: none;\r\n    order: 1;\r\n    flex-grow: 0;\r\n    margi" +
                    "n: 0px;\r\n    width: 100%;\r\n}\r\n\r\n#Frame1 {\r\n    display: flex;\r\n    flex-direction: r" +
                    "ow;\r\n    align-items: center;\r\n    padding: 0px;\r\n    position: static;\r\n    height: " +
                    "19px;\r\n    flex: none;\r\n    order: 0;\r\n    flex-grow: 0;\r\n    margin: 0px 16px;\r\n}\r\n\r\n#" +
                    "Frame9 {\r\n    display: flex;\r\n    flex-direction: row;\r\n    align-items: flex-start" +
                    ";\r\n    padding: 0px;\r\n    position: static;\r\n    height: 32px;\r\n    flex: none;\r\n    or" +
                    "der: 1;\r\n    flex-grow: 0;\r\n    margin-right: 22px;\r\n    background: light-dark(#F1F1F1," +
                    " #222831);\r\n}\r\n\r\n#Logo {\r\n    position: static;\r\n    flex: none;\r\n    order: 0;\r\n " +
                    "   flex-grow: 0;\r\n}\r\n\r\n#MenuVersion {\r\n    position: static;\r\n    height: 18px;\r\n  " +
                    "  font-family: \'Inter\';\r\n    font-style: normal;\r\n    font-weight: 400;\r\n    font-s" +
                    "ize: 12px;\r\n    line-height: 150%;\r\n    display: flex;\r\n    align-items: center;\r\n  " +
                    "  text-align: center;\r\n    font-feature-settings: \'salt\' on;\r\n    color: light-dark(va" +
                    "r(--global-dark-0), var(--global-white-100));\r\n    flex: none;\r\n    order: 1;\r\n    fle" +
                    "x-grow: 0;\r\n    margin: 3px 10px 0px 4px;\r\n}\r\n\r\n/* License message */\r\n\r\n#TrialMessage {\r\n" +
                    "    position: static;\r\n    height: 12px;\r\n    font-family: \'Inter\';\r\n    font-style" +
                    ": normal;\r\n    font-weight: 400;\r\n    font-size: 12px;\r\n    line-height: 100%;\r\n    f" +
                    "ont-feature-settings: \'salt\' on;\r\n    color: light-dark(var(--global-dark-0), #F7F7F7);\r" +
                    "\n    flex: none;\r\n    order: 2;\r\n    flex-grow: 0;\r\n    width: auto;\r\n    white-space" +
                    ": nowrap;\r\n    margin-right: 16px;\r\n}\r\n\r\n#TrialMessage table {\r\n    ");
            
            // The border colour in the table cell is chosen on the server, not with light-dark().
            // It must be the only declaration here, because the literal before and after supplies
            // the braces.
            if (darkMode) {
            
            @__w.Write("\r\n        border-left: solid 1px var(--global-dark-10);\r\n    ");
            
            }
            else {
            
            @__w.Write("\r\n        border-left: solid 1px var(--global-neutral-10);\r\n    ");
            
            }
            
            @__w.Write("\r\n}\r\n\r\n#TrialMessage a {\r\n    color: var(--global-orange-50-base);\r\n    font-" +
                    "weight: 600;\r\n}\r\n\r\n#TrialMessage img {\r\n    padding: 0px 4px;\r\n    margin-top: 1px" +
                    ";\r\n}\r\n\r\n#LicensePopup {\r\n    position: fixed;\r\n    top: 41px;\r\n    left: 250px;\r\n    ba" +
                    "ckground-color: light-dark(var(--global-white-100), var(--global-dark-10));\r\n    z-index" +
                    ": 10000;\r\n    padding: 16px;\r\n    border: 1px solid var(--global-neutral-30);\r\n    bord" +
                    "er-color: light-dark(var(--global-neutral-30), var(--global-neutral-80));\r\n    box-shadow" +
                    ": 0px 4px 100px rgba(176, 178, 181, 0.25);\r\n    border-radius: 6px;\r\n    color: light-d" +
                    "ark(var(--global-neutral-90), var(--global-white-100));\r\n    display: none;\r\n    user-s" +
                    "elect: none;\r\n    max-width: 256px;\r\n}\r\n\r\n#LicensePopup * {\r\n    float: left;\r\n    \r\n}\r" +
                    "\n\r\n#LicensePopup div {\r\n    word-wrap: break-word;\r\n    max-width: 220px;\r\n    white-s" +
                    "pace: break-spaces;\r\n    line-height: 125%;\r\n}\r\n\r\n#LicensePopup a {\r\n    padding: 7px 8" +
                    "px;\r\n    background: light-dark(var(--global-neutral-90), var(--global-white-100));\r\n    " +
                    "border-radius: 4px;\r\n    color: light-dark(var(--global-white-100), var(--global-dark-" +
                    "100));\r\n    margin-top: 12px;\r\n}\r\n\r\n#LicensePopup a:hover {\r\n    background: light-dark(" +
                    "var(--global-neutral-100), var(--global-white-80));\r\n    color: light-dark(var(--global" +
                    "-white-100), var(--global-dark-100));\r\n    text-decoration: none;\r\n}\r\n\r\n/* Search */\r\n\r\n" +
                    "#formc {\r\n    display: flex;\r\n    flex-direction: row;\r\n    align-items: flex-start;\r" +
                    "\n    padding: 0px;\r\n    position: static;\r\n    height: 32px;\r\n    flex: none;\r\n    orde" +
                    "r: 2;\r\n    flex-grow: 0;\r\n    margin: 0px 8px;\r\n}\r\n\r\n#q {\r\n    display: flex;\r\n    flex-dire" +
                    "ction: row;\r\n    align-items: center;\r\n    padding: 4px 4px 4px 30px;\r\n    position: st" +
                    "atic;\r\n    width: 200px;\r\n    height: 32px;\r\n    left: 0px;\r\n    top: 0px;\r\n    border: 1" +
                    "px solid #FFFFFF;\r\n    border-color: light-dark(#ffffff, var(--global-dark-50));\r\n    box-" +
                    "sizing: border-box;\r\n    border-radius: 6px;\r\n    flex: none;\r\n    order: 0;\r\n    flex-gr" +
                    "ow: 0;\r\n    margin: 0px 0px;\r\n    outline: none;\r\n    background: #ffffff url(\'");
            // The prefix is written straight before "images/". It must end with a separator, or
            // the URL joins into one path segment.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/search12.png\') no-repeat scroll left 10px center;\r\n    background-color: light" +
                    "-dark(var(--global-white-100), var(--global-dark-50));\r\n}\r\n\r\n#q:focus {\r\n    border: " +
                    "1px solid var(--global-cyan-50);\r\n    background: #ffffff url(\'");
            @__w.Write(LS.General.PathPrefix());
            // In dark mode a second background declaration comes after this one. Because it is
            // later in the same rule, it wins and swaps in the light icon on a dark fill.
            @__w.Write("images/search12-dark.png\') no-repeat scroll left 10px center;\r\n    ");
            // The light mode keeps the dark icon on white. Only dark mode overrides it, so
            // removing this branch gives a dark icon on a dark theme.
            if (darkMode) {
            @__w.Write("\r\n        background: var(--global-dark-50) url(\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/search12.png\') no-repeat scroll left 10px center;\r\n    ");
            }
            @__w.Write("\r\n}\r\n\r\n#q:hover {\r\n    background: #ffffff url(\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/search12-dark.png\') no-repeat scroll left 10px center;\r\n    ");
            // Mirrors the focus rule so hover and focus look the same in each mode.
            if (darkMode) {
            @__w.Write("\r\n        background: var(--global-dark-50) url(\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/search12.png\') no-repeat scroll left 10px center;\r\n    ");
            }
            @__w.Write("\r\n}\r\n\r\n#q::placeholder {\r\n    color: light-dark(var(--global-neutral-60), #dddddd)" +
                    ";\r\n}\r\n\r\n#q:hover::placeholder {\r\n    color: light-dark(var(--global-neutral-90), var(-" +
                    "-global-white-100));\r\n}\r\n\r\n#q:focus::placeholder {\r\n    color: light-dark(var(--global-" +
                    "neutral-100), #dddddd);\r\n}\r\n\r\n/* Right part */\r\n\r\n#CloudLinkInfo {\r\n    display: flex;\r" +
                    "\n    flex-direction: row;\r\n    align-items: flex-start;\r\n    padding: 0px;\r\n    pos" +
                    "ition: static;\r\n    height: 32px;\r\n    flex: none;\r\n    order: 0;\r\n    flex-grow: 0;\r\n   " +
                    " margin: 0px 24px;\r\n}\r\n\r\n#Frame8 {\r\n    display: flex;\r\n    flex-direction: row;\r\n    a" +
                    "lign-items: center;\r\n    padding: 0px;\r\n    position: static;\r\n    height: 32px;\r\n   " +
                    " flex: none;\r\n    order: 1;\r\n    flex-grow: 0;\r\n}\r\n\r\n#CloudLinkButton {\r\n    display: fl" +
                    "ex;\r\n    flex-direction: row;\r\n    align-items: flex-start;\r\n    padding: 0px;\r\n    p" +
                    "osition: static;\r\n    width: 184px;\r\n    height: 32px;\r\n    left: 208px;\r\n    top: 0px;" +
                    "\r\n    flex: none;\r\n    order: 1;\r\n    flex-grow: 0;\r\n    margin: 0px 8px;\r\n}\r\n\r\n#BarTool" +
                    " {\r\n    display: flex;\r\n    flex-direction: row;\r\n    align-items: flex-start;\r\n    pa" +
                    "dding: 0px;\r\n    position: static;\r\n    height: 25px;\r\n    flex: none;\r\n    order: 0;" +
                    "\r\n    flex-grow: 0;\r\n    margin: 0px 16px;\r\n}\r\n\r\n#userdetails {\r\n    position: static;" +
                    "\r\n    width: 24px;\r\n    height: 24px;\r\n    flex: none;\r\n    order: 1;\r\n    flex-grow: " +
                    "0;\r\n    margin-top: 1px;\r\n}\r\n\r\n#mainlsmenu {\r\n    width: 100%;\r\n    overflow-x: hidden" +
                    ";\r\n    height: 34px;\r\n}\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Makes the compiled page depend on its source file, so editing the .aspx causes a
            // recompile.
            this.AddWrappedFileDependencies(ASP.css_topbar_css_aspx.@__fileDependencies);
            // No posted input is read here, so request validation has nothing to check.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Used by the framework to tell compiled page types apart. It changes only when the
            // markup does.
            return 1654595560;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
