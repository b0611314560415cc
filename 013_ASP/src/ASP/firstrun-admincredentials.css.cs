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
    /// Stylesheet for the first-run admin credentials dialog. Unlike the top bar, its content does
    /// not depend on the user. Only the image prefix varies.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Diagnostics.DebuggerDisplayAttribute("Title = {Title}")]
    public class css_firstrun_admincredentials_css_aspx : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, 
            System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first instance so the dependency list is built once for all requests.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;


        [System.Diagnostics.DebuggerNonUserCode()]
        public css_firstrun_admincredentials_css_aspx() {
            // Must be assigned before the dependency paths are wrapped, since "~/" is resolved
            // against it.
            this.AppRelativeVirtualPath = "~/css/firstrun-admincredentials.css.aspx";
            if ((ASP.css_firstrun_admincredentials_css_aspx.@__initialized == false)) {
                string[] fileDependencies = new string[] {
                        "~/css/firstrun-admincredentials.css.aspx"};
                ASP.css_firstrun_admincredentials_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                ASP.css_firstrun_admincredentials_css_aspx.@__initialized = true;
            }
        }

        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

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
        private void @__BuildControlTree(ASP.css_firstrun_admincredentials_css_aspx @__ctrl) {
			
			// Output encoding for the CSS text. The quoted font names in the literal are sent in
			// it.
			@__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Runs at build time, before any render. The output holds no culture-formatted values,
            // so this is only the page life-cycle default.
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            // Without this the browser would get the Page's default HTML type for this ".css.aspx"
            // URL.
            System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
			// 10080 minutes = 7 days. Changes to the rules or to the path prefix reach users only
			// after their cached copy expires.
			Response.Expires = 10080; // 1 week
			
            // The overlay z-index of 999999 keeps the dialog above the top bar, whose popup uses
            // 10000.
            @__w.Write("\r\n\r\n#builtInCredentialsOverlay {\r\n    background: rgb(0,0,0,0.7);\r\n    position: fixe" +
                    "d;\r\n    top: 0;\r\n    left: 0;\r\n    height: 100%;\r\n    width: 100%;\r\n    display: flex;\r" +
                    "\n    align-items: center;\r\n    justify-content: center;\r\n    z-index: 999999;\r\n    colo" +
                    "r: #555555;\r\n    font-weight: 200;\r\n    line-height: normal;\r\n    font-size: 16px;\r\n}\r\n\r" +
                    "\n#builtInCredentialsModal {\r\n    background: #f4f4f4;\r\n    border-radius: 4px;\r\n    wid" +
                    "th: 830px;\r\n    height: 715px;\r\n    font-family: \'Segoe UI\', Tahoma, Geneva, Verdana, san" +
                    "s-serif;\r\n    padding: 30px;\r\n    box-sizing: border-box;\r\n    position: relative;\r\n}\r" +
                    "\n\r\n    #builtInCredentialsModal input,\r\n    #builtInCredentialsModal textarea {\r\n        " +
                    "outline: 0;\r\n    }\r\n\r\n.builtInCredentialsHeader {\r\n    display: flex;\r\n    justify-cont" +
                    "ent: center;\r\n}\r\n\r\n    .builtInCredentialsHeader span {\r\n        font-size: 24px;\r\n  " +
                    "      font-weight: normal;\r\n    }\r\n\r\n#builtInCredentialsModal_screen1 fieldset {\r\n    bor" +
                    "der: 1px solid #d5d7d7;\r\n    border-radius: 4px;\r\n    width: 100%;\r\n    font-size: 0.8em" +
                    ";\r\n    padding: 15px;\r\n}\r\n\r\n#builtInCredentialsModal_screen2 fieldset,\r\n#btnAdminCredenti" +
                    "alSubmitKey_update fieldset {\r\n    border: 1px solid #d5d7d7;\r\n    border-radius: 4px;\r" +
                    "\n    font-size: 0.8em;\r\n    padding: 0px;\r\n}\r\n\r\n#builtInCredentialsOverlay fieldset legen" +
                    "d {\r\n    width: auto;\r\n    margin-left: auto;\r\n    margin-right: auto;\r\n}\r\n\r\n#builtInCre" +
                    "dentialsOverlay fieldset > span,\r\n#footerContainer_screen1 span {\r\n    text-align: cente" +
                    "r;\r\n    display: block;\r\n}\r\n\r\n#builtInCredentialsOverlay fieldset input:not([type=\"check" +
                    "box\"]),\r\n#builtInCredentialsOverlay fieldset .orangeBtn,\r\n#btnAdminCredentialSubmitKey,\r" +
                    "\n#btnAdminCredentialSubmitKey_update {\r\n    display: block;\r\n    margin: 15px auto;\r\n  " +
                    "  text-align: center;\r\n    width: 50%;\r\n}\r\n\r\n#btnContinue {\r\n    display: block;\r\n    mar" +
                    "gin: 15px auto;\r\n    height: 30px;\r\n    text-align: center;\r\n    width: 50%;\r\n}\r\n\r\n.stylis" +
                    "hbuiltInCredentialsOverlay {\r\n    border: 1px solid rgb(175, 175, 175);\r\n    border-rad" +
                    "ius: 4px;\r\n    padding: 2px 7px;\r\n    box-sizing: border-box;\r\n}\r\n\r\n::placeholder {\r\n    c" +
                    "olor: #d5d7d7;\r\n    opacity: 1; /* Firefox */\r\n}\r\n\r\n::-ms-input-placeholder { /* Microsoft" +
                    " Edge */\r\n    color: #d5d7d7;\r\n}\r\n\r\n#submitKey_update fieldset {\r\n    margin-top: 50px;\r" +
                    "\n    margin-bottom: 10px;\r\n    background-color: #ffffff;\r\n}\r\n\r\n#btnAdminCredentialSubmi" +
                    "tKey,\r\n#btnAdminCredentialSubmitKey_update {\r\n    margin-top: 15px;\r\n}\r\n\r\n.orangeBtn {\r\n " +
                    "   background-color: #ff8a00;\r\n    color: #ffffff;\r\n    border-color: #ff8a00;\r\n    " +
                    "cursor: pointer;\r\n    display: inline-block;\r\n    padding: 8px 20px;\r\n    line-height: 1" +
                    "4px;\r\n    border: solid 2px #F4F4F4 !important;\r\n}\r\n\r\n    .orangeBtn:hover {\r\n        back" +
                    "ground: #ff9911;\r\n        transition: all .5s;\r\n        text-decoration: none;\r\n    }" +
                    "\r\n\r\n.disabledBtn {\r\n    background: #ffad4d;\r\n    border-color: #ffb55d;\r\n}\r\n\r\n.invalidInpu" +
                    "t {\r\n    border: 1px solid #ff937f;\r\n    box-shadow: 1px 1px 2px rgb(249, 161, 161);\r\n}\r\n" +
                    "\r\n.errorBlock {\r\n    color: #ff0000;\r\n    text-align: center;\r\n    height: 18px;\r\n    wid" +
                    "th: 100%;\r\n    font-weight: 300;\r\n}\r\n\r\n#adminAccountUsername, #adminAccountPassword, #winU" +
                    "sername {\r\n    border-radius: 4px;\r\n    width: 250px;\r\n    padding: 3px;\r\n    margin-to" +
                    "p: 5px;\r\n    position: relative;\r\n}\r\n\r\n#showPasswordButton {\r\n    margin-left: -40px;\r\n  " +
                    "  font-size: 10px;\r\n    font-weight: bold;\r\n    cursor: pointer;\r\n    position: relative;" +
                    "\r\n}\r\n\r\n#passwordError, #usernameError, #winUsernameError, #globalAdminCredsError {\r\n    f" +
                    "ont-weight: 400;\r\n    color: #ff0000;\r\n}\r\n#winUsernameError {\r\n    display: inline-block" +
                    ";\r\n    max-width: 390px;\r\n}\r\n\r\n#globalAdminCredsError {\r\n    max-height: 45px;\r\n    fl" +
                    "oat: left;\r\n    overflow: hidden;\r\n    margin-top: -5px;\r\n}\r\n\r\n.titles {\r\n    font-wei" +
                    "ght: 500;\r\n    color: #555555 !important;\r\n}\r\n\r\n.inputError {\r\n    border-color: #ff00" +
                    "00;\r\n    color:#ff0000;\r\n}\r\n\r\n#reqUppercaseImg, #reqLowercaseImg, #reqNumberImg, #reqLeng" +
                    "thImg {\r\n    width: 16px;\r\n    height: 16px;\r\n    margin-right: 5px;\r\n}\r\n\r\n.adminCreden" +
                    "tialDiv {\r\n    text-align: left; \r\n    color: #808080;\r\n    width: 100%\r\n}\r\n\r\nli.reqError" +
                    " {\r\n    list-style-image: url(\'");
            // Produces url('<prefix>images/cross-circle.png'). The prefix must end with a
            // separator so that it and "images/" don't run together.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/cross-circle.png\');\r\n    color: #ff0000;\r\n}\r\n\r\nli.reqOk {\r\n    list-style-image" +
                    ": url(\'");
            // Same prefix rule for the tick icon shown on password rules that are met.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/check-circle.png\');\r\n    color: #008000;\r\n}\r\n\r\nhr {\r\n    color: #eeeeee;\r\n}\r" +
                    "\n");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Ties this compiled page to its .aspx source so edits trigger a rebuild.
            this.AddWrappedFileDependencies(ASP.css_firstrun_admincredentials_css_aspx.@__fileDependencies);
            // The stylesheet reads no form or query input, so validation is switched off.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Framework identity for this compiled page type. It is regenerated whenever the
            // markup changes.
            return -1252864441;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
