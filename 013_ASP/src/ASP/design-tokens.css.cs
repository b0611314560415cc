/*
 * Serves the shared design-token stylesheet: a :root block of color custom properties and two
 * @font-face rules for the Inter font. The other sheets read these tokens through var(), for
 * example --global-dark-0 and --global-white-100 in the asset sheet and --global-dark-10 in the
 * report sheet, so renaming a token here breaks those references. Setup follows the same path as
 * the other stylesheet pages. A single render method sets the headers, writes the CSS and inserts
 * the PathPrefix result before each font file path.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.Security;
    using RalvorixWebControls;
    using System.Web.UI;
    using System.Web.Services;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    
    
    public class css_design_tokens_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static across instances; guards the one-time dependency setup in the constructor.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Cached dependency list, attached to each instance in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_design_tokens_css_aspx() {
            this.AppRelativeVirtualPath = "~/css/design-tokens.css.aspx";
            // Later instances find the flag set and reuse the cached list.
            if ((ASP.css_design_tokens_css_aspx.__initialized == false)) {
                string[] fileDependencies = new string[1];
                fileDependencies[0] = "~/css/design-tokens.css.aspx";
                ASP.css_design_tokens_css_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                ASP.css_design_tokens_css_aspx.__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// With false, no Page_* methods are wired by name.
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
        /// Sets UTF-8 output, turns off view state and event validation, applies the culture, then
        /// routes all rendering to __Render__control1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.css_design_tokens_css_aspx @__ctrl) {
            
            #line 13 "C:\code\Ralvorix8\RalvoRix\webpages\css\design-tokens.css.aspx"
            __ctrl.ResponseEncoding = "utf-8";
            
            #line default
            #line hidden
            
            #line 14 "C:\code\Ralvorix8\RalvoRix\webpages\css\design-tokens.css.aspx"
            __ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 16 "C:\code\Ralvorix8\RalvoRix\webpages\css\design-tokens.css.aspx"
            __ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            this.InitializeCulture();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 3 "C:\code\Ralvorix8\RalvoRix\webpages\css\design-tokens.css.aspx"
            
    // Set before any body text so the response is handled as a stylesheet.
    HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    // Expires counts minutes, so 10080 is seven days of client caching.
    Response.Expires = 10080;


            #line default
            #line hidden
            // This block has no server-side dark-mode branch; the other sheets choose light or
            // dark tokens themselves through light-dark() or their own flag.
            @__w.Write(@"

:root {
    /* ***** Colors ***** */

    --global-blue-10: #D6EBF6;
    --global-blue-20: #D1F2FF;
    --global-blue-30: #3e607f;
    --global-blue-40: #183459;
    --global-blue-50: #1D2125;
    --global-blue-60: #003399;
    --global-blue-70: #0084B4;
    --global-blue-80: #87CEFA;

    --global-cyan-10: #e5f6ff;
    --global-cyan-20: #bae6ff;
    --global-cyan-30: #97d9fc;
    --global-cyan-40: #35B7F3;
    --global-cyan-50: #1192e8;
    --global-cyan-60: #0072c3;

    --global-neutral-10: #f7f7f7;
    --global-neutral-20: #efefef;
    --global-neutral-30: #e9e9e9;
    --global-neutral-40: #E4E4E4;
    --global-neutral-50: #C1C1C1;
    --global-neutral-60: #b0b2b5;
    --global-neutral-70: #808080;
    --global-neutral-80: #61656b;
    --global-neutral-90: #393e46;
    --global-neutral-100: #222831;

    --global-orange-10: #ffe8cc;
    --global-orange-40: #ffa133;
    --global-orange-50-base: #ff8a00;
    
    --global-white-100: #ffffff;
    --global-white-80: #cccccc;
    --global-white-60: #B6c2cf;

    --global-dark-0: #0D1117;
    --global-dark-5: #151B25;
    --global-dark-7: #1D2125;
    --global-dark-10: #202124;
    --global-dark-20: #2c333a;
    --global-dark-30: #22272b;
    --global-dark-40: #3D4750;
    --global-dark-50: #4e4d4c;
    --global-dark-60: #323130;
    --global-dark-100: #000000;

    --global-red-10: #FFD5D5;
    --global-red-50-base: #ff5f3d;
    --global-bordeaux: #4c0606;
    --global-red-90: #ff6666;
    --global-red-100: #ff0000;

    --global-green-50: #4CCD97;
}

/* ***** Fonts ***** */

@font-face {
    font-family: Inter;
    src: local(Inter-Regular), url(");

            #line 122 "C:\code\Ralvorix8\RalvoRix\webpages\css\design-tokens.css.aspx"
          // Inserted directly before "fonts/Inter-Regular.ttf"; because local(Inter-Regular) is
          // listed first, the file is fetched only when no installed font matches.
          __w.Write(LS.General.PathPrefix());

            #line default
            #line hidden
            @__w.Write(@"fonts/Inter-Regular.ttf) format(""truetype"");
    font-weight: normal;
    font-style: normal;
    font-stretch: normal;
}
@font-face {
    font-family: Inter;
    src: local(Inter-SemiBold), url(");

            #line 127 "C:\code\Ralvorix8\RalvoRix\webpages\css\design-tokens.css.aspx"
               __w.Write(LS.General.PathPrefix());

            #line default
            #line hidden
            // Both faces share the family name Inter, so text with font-weight 600 gets the
            // SemiBold file and normal weight gets Regular.
            @__w.Write(@"fonts/Inter-SemiBold.ttf) format(""truetype"");
    font-weight: 600;
    font-style: normal;
    font-stretch: normal;
}

");

        }
        
        /// <summary>
        /// Base setup runs first, then the control tree, then the cached dependency and the
        /// disabled request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_design_tokens_css_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a fixed value for the type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1252864441;
        }
        
        /// <summary>
        /// Plain delegation to the base handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
