/*
 * Serves a stylesheet for the ticket pages from a page handler whose only output is CSS text. When
 * a request runs, the page lifecycle calls FrameworkInitialize, which installs __Render__control1
 * as the render delegate. That method sets a text/css content type and a seven-day expiry, then
 * writes fixed CSS literals mixed with values worked out per request: an image path prefix used
 * twice, a margin taken from the menu height, and five rule bodies chosen by the current user's
 * DarkMode flag. Many colors instead use the CSS light-dark() function, which the browser resolves
 * from its own color scheme rather than from the server flag.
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
    using LS;
    
    
    /// <summary>
    /// Implementing IReadOnlySessionState, which itself extends IRequiresSessionState, gives the
    /// handler access to session data in read-only mode. The class adds no controls of its own, so
    /// the rendered response is exactly what the render delegate writes.
    /// </summary>
    public class css_ticket_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; once set to true,
        /// later constructors skip rebuilding the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built on the first construction; FrameworkInitialize
        /// passes this same object to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on each instance, but builds the dependency list only while the
        /// static flag is still false. The flag is set after the list is stored, so the first
        /// instance to finish construction fills __fileDependencies and later instances reuse it
        /// unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public css_ticket_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/ticket.css.aspx";
            if ((css_ticket_css_aspx.@__initialized == false)) {
                // The only dependency is the page's own file, so a change to ticket.css.aspx is
                // what invalidates the registered dependency.
                dependencies = new string[1];
                dependencies[0] = "~/css/ticket.css.aspx";
                css_ticket_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                css_ticket_css_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the context's profile to DefaultProfile on each access; nothing in this class
        /// reads it.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false turns off the automatic binding of Page_* methods by name, so no
        /// Page_Load-style handler on this class would run unless it were attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to global_asax on each access; the cast would fail if
        /// the application instance were of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Sets page options and hands all output to one render method instead of building child
        /// controls. ViewState and event validation are switched off because the response is a
        /// stylesheet with no form to post back. InitializeCulture runs here, before rendering, so
        /// any culture it sets applies to the numbers formatted later. SetRenderMethodDelegate
        /// makes __Render__control1 the whole body of the response.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(css_ticket_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Produces the complete stylesheet in one pass, writing literals and computed values in
        /// the order the CSS text needs. Several literals end in the middle of a rule, with an open
        /// brace or an unfinished property, and the next write completes it, so the writes cannot
        /// be reordered or dropped without breaking the CSS. The parameterContainer argument is not
        /// used.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Browsers apply a stylesheet based on its content type, so this header is what lets
            // the ticket pages load this .aspx response as CSS.
            System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
            // Response.Expires is measured in minutes, so 10080 gives an expiry of 7 days (10080 /
            // 60 / 24). While a client reuses a cached copy, the darkmode branches in it keep the
            // value they had when it was produced.
            Response.Expires = 10080;
            // Read once per request and reused by all five branches below, so every branch in one
            // response agrees on the same setting.
            bool darkmode = LS.User.Current().DarkMode;
            // Opens with form and currency layout rules and ends inside the url(' of the a.change
            // background, which the path prefix and the next literal complete.
            @__w.Write("\r\n\r\n.currency {\r\n    padding-left:12px;\r\n    box-sizing: border-box;\r\n}\r\n        \r\n" +
                    "#ticketdetailsfrm textarea {\r\n    box-sizing: border-box;\r\n}\r\n\r\n\r\n.currency-symbol " +
                    "{\r\n    position:absolute;\r\n    padding: 3px 5px;\r\n}\r\n        \r\n.MultiFile-wrap " +
                    "{\r\n    width: 0px;\r\n}\r\n#ticketdetailsfrm table tbody tr {\r\n    height: 25px;    " +
                    "      \r\n}\r\n       \r\na.change {\r\n    background: url(\'");
            // The prefix goes straight in front of "images/" with nothing added between them, so
            // it has to carry any leading path and trailing slash the image URL needs.
            __w.Write(LS.General.PathPrefix());
            @__w.Write("images/arrow_refresh.png\') no-repeat left;\r\n    padding-left: 16px;\r\n}\r\n       \r\na.add" +
                    " {\r\n          \r\n    background: url(\'");
            // Same prefix as for a.change, written in front of the second icon path; both url()
            // values therefore resolve against the same base.
            __w.Write(LS.General.PathPrefix());
            // Covers buttons, the upload progress bar, the tab strip, the ticket history and the
            // start of #ticketcont. In .knop the later padding: 4px 13px overrides the earlier
            // padding: 0 4px, since the later declaration wins. The #innerticket cells act as
            // tabs: rounded top corners, .selected drops its bottom border so it joins the content
            // below, and .last-child draws only a bottom border to finish the line. The
            // nth-child(2n - 1) selector matches rows 1, 3, 5 and so on (n = 1, 2, 3), giving
            // alternate history rows a background.
            @__w.Write("images/helpdeskadd.png\') no-repeat left;\r\n    padding-left: 16px;\r\n}\r\n.knop {\r\n    b" +
                    "ackground: none repeat scroll 0 0 #0571A6;\r\n    border-color: #045A8B;\r\n    borde" +
                    "r-radius: 3px 3px 3px 3px;\r\n    border-style: solid;\r\n    border-width: 1px;\r\n   " +
                    " color: #FFFFFF !important;\r\n    cursor: pointer;\r\n    font-size: 12px;\r\n    line" +
                    "-height: 1.35;\r\n    overflow: visible;\r\n    padding: 0 4px;\r\n    vertical-align: " +
                    "top;\r\n    width: auto;\r\n\r\n    padding: 4px 13px;\r\n}\r\n.knop:hover {\r\n\r\n    text" +
                    "-decoration: none;\r\n}\r\n" +
                    ".progress { position:relative; width:400px; border-radius: 3px;opacity: 1;height: 50px;}\r\n" +
                    ".waitmessage{ font-weight: bold;font-size: 21px;}\r\n" +
                    ".bar { position: absolute;bottom: 0px;background-color: #B4F5B4; width:0%; height:20px; border-radius: 3px;opacity: 1; }\r\n" +
                    ".barbg {position: absolute;bottom: 0px; background-color: #ffffff; width:100%; height:20px; border-radius: 3px;opacity: 1; }\r\n" +
                    ".percent {color: black ;position:absolute; display:inline-block; top:34px; left:48%;opacity: 1; }\r\n" +
                    "        \r\n" +
                    "#innerticket\r\n{\r\n    font-size: 13px;\r\n    height: 20%\r\n}\r\n" +
                    "#innerticket table\r\n{\r\n    width: 100%;\r\n}\r\n" +
                    "#innerticket tr td\r\n{\r\n" +
                    "    border: solid 1px #B6B6B6;\r\n" +
                    "    border-color: light-dark(#B6B6B6, var(--global-dark-40));\r\n" +
                    "    background-color: light-dark(#e2e2e2, var(--global-dark-50));\r\n" +
                    "    color: light-dark(var(--global-dark-100), var(--global-white-80));\r\n" +
                    "    cursor: pointer;\r\n" +
                    "    padding: 3px 5px;\r\n" +
                    "    border-top-left-radius: 5px;\r\n" +
                    "    border-top-right-radius: 5px;\r\n" +
                    "    white-space: nowrap;\r\n" +
                    "}\r\n" +
                    "#innerticket tr td.selected\r\n{\r\n" +
                    "    background-color: light-dark(#f0f5fa, var(--global-dark-7));\r\n" +
                    "    border-bottom: none;   \r\n" +
                    "    cursor: default; \r\n" +
                    "}\r\n" +
                    "#innerticket tr td.last-child\r\n{\r\n" +
                    "    background-color: light-dark(#f0f5fa, var(--global-dark-5));\r\n" +
                    "    color: light-dark(var(--global-white-100), var(--global-dark-5));\r\n" +
                    "    border: none;\r\n" +
                    "    border-bottom: solid 1px #B6B6B6;\r\n" +
                    "    border-color: light-dark(#B6B6B6, var(--global-dark-40));\r\n" +
                    "    cursor: default;\r\n" +
                    "    height: 0px;\r\n" +
                    "}\r\n" +
                    "#innerticket tr td:hover \r\n{\r\n" +
                    "    background-color: light-dark(#eeeeee, var(--global-dark-7));\r\n" +
                    "}\r\n" +
                    "#innerticket tr td.last-child:hover\r\n{\r\n" +
                    "    background-color: light-dark(#f0f5fa, var(--global-dark-5));\r\n" +
                    "}\r\n" +
                    "#innerticket tr td.selected:hover\r\n{\r\n" +
                    "    background-color: light-dark(#f0f5fa, var(--global-dark-7))\r\n" +
                    "}\r\n" +
                    "        \r\n#tickethistory \r\n{\r\n    width: 100%;\r\n    float: left;   \r\n  " +
                    "  max-width: 1200px;\r\n}\r\n#tickethistory table \r\n{\r\n    width: 98%;  \r\n    paddi" +
                    "ng-left: 25px;\r\n    border-collapse:collapse;\r\n    margin-left: 5px;\r\n}\r\n#tickethi" +
                    "story table tr:not(:last-child) td\r\n{\r\n    border-bottom: solid 1px lightgrey;\r" +
                    "\n    width: 750px;\r\n    padding: 3px;\r\n}\r\n        \r\n#tickethistory table tr:nth" +
                    "-child(2n - 1) td, #tickethistory table tr:nth-child(2n - 1)\r\n{\r\n" +
                    "    background-color: light-dark(#f8f8f8, var(--global-dark-30));   \r\n" +
                    "}\r\n#notificattickethistoryionsdiv table tr > td\r\n{\r\n    " +
                    "padding-top: 5px;\r\n    padding-bottom: 10px;\r\n}\r\n        \r\n#ticketschedule li\r" +
                    "\n{\r\n    margin-bottom: 5px;\r\n}\r\n     \r\n#ticketcont \r\n{\r\n    margin-top: ");
            // The top margin of #ticketcont is the menu height minus 51 pixels; for example a menu
            // height of 131 gives margin-top: 80px, and any height below 51 gives a negative
            // margin. The int is HTML-encoded through the object overload, which only turns it
            // into its digit string.
            __w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetMenuHeight() - 51)));
            // Starts with "px;" to finish the margin-top opened above, then styles the main
            // content panes, note links, attachments and note headers. Anchors in notes or in the
            // sanitized description with an empty or missing href inherit the text color and lose
            // the underline and pointer, so they do not look clickable. The literal ends inside
            // the open rule of #notes .internalnote, leaving its body to the branch below.
            @__w.Write("px;\r\n    width: 1024px; \r\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-7));\r\n" +
                    "}\r\n        \r\n#ticketcont p {\r\n    margin: 0px;\r\n}\r\n        \r\n#hdcontent \r\n{\r\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-7));\r\n" +
                    "    overflow-y: hide; \r\n    margin-left: 200px;\r\n}\r\n        \r\n" +
                    "#noteswrap, #ticketschedulewrapper, #tickethistory, #assetdetails, #userinfo \r\n{\r\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-7));  \r\n" +
                    "    width: 960px; \r\n    float: left;\r\n}\r\n\r\n#noteswrap > div\r\n{\r\n    padding-left: 10px;\r\n}\r\n        \r\n" +
                    "#noassets, #noevents \r\n{\r\n" +
                    "    color: light-dark(var(--global-red-100), var(--global-red-90));\r\n" +
                    "    padding-left: 15px;\r\n    padding-top: 15px;   \r\n}\r\n\r\n" +
                    "#insertemplatespan a\r\n{\r\n    display: block;\r\n    float: left;\r\n" +
                    "    background: light-dark(#F2F2F2, var(--global-neutral-60)); \r\n" +
                    "    padding-top: 5px;\r\n\tcolor:black;\r\n}\r\n" +
                    "        \r\n#userdataleft ul\r\n{\r\n    list-style: none;\r\n    padding-left:" +
                    " 0px;\r\n    margin-top: 0px;\r\n}\r\n#userdataleft ul li\r\n{\r\n    width: 195px;\r\n    tex" +
                    "t-overflow: ellipsis;\r\n    overflow: hidden;\r\n    background-color: #ffffff;\r\n  " +
                    "  border-bottom: 1px dotted #E1E1E1;\r\n}\r\n#userdataleft ul li:hover\r\n{\r\n    back" +
                    "ground-color: whitesmoke;\r\n}\r\n#userdataleft ul li a span\r\n{\r\n    width: 190px; " +
                    "\r\n    padding: 4px 5px 4px 4px; \r\n    color: black;\r\n    float: left;\r\n    te" +
                    "xt-overflow: ellipsis;\r\n    overflow: hidden;\r\n}\r\n#ticketdetails *\r\n{\r\n    max-" +
                    "width: 900px;\r\n    word-wrap: break-word;\r\n}\r\n#notes * \r\n{\r\n    max-width: 100" +
                    "0px;  \r\n}\r\n\t\t\r\n#ticketdetails  a\r\n{\r\n    color:#0563C1;\r\n    text-decoration" +
                    ":underline;\r\n}\r\n\t\r\n#ticketdetails \ta:link\r\n{\r\n    color:#0563C1;\r\n    text-d" +
                    "ecoration:underline;\r\n}\r\n\t\r\n#ticketdetails a:visited\r\n{\r\n    color:#0563C1;\r" +
                    "\n    text-decoration:underline;\r\n}\r\n#notes > div  a\r\n{\r\n    color:#0563C1;\r\n   " +
                    " text-decoration:underline;\r\n}\r\n\t\r\n#notes > div a:link\r\n{\r\n    color:#0563C1;\r" +
                    "\n    text-decoration:underline;\r\n}\r\n\t\r\n#notes > div a:link:hover {\r\n    color" +
                    ": #ff6600;\r\n}\r\n\t\r\n#notes > div a:visited\r\n{\r\n    color:#0563C1;\r\n    text-dec" +
                    "oration:underline;\r\n}\r\n#notes > div a[href=\"\"], #notes > div a:not([href]), #sanit" +
                    "izeddescription a[href=\"\"], #sanitizeddescription a:not([href])\r\n{\r\n    color: " +
                    "inherit;\r\n    text-decoration:none;\r\n    cursor: initial;\r\n}\r\n#notes > div table " +
                    "tbody td:nth-child(2) img \r\n{\r\n    max-width: 920px;   \r\n}\r\n#hdMenuLeft \r\n{\r\n " +
                    "   overflow-y: auto;\r\n    overflow-x: hidden;   \r\n}\r\n#noteanchor, #topanchor\r\n{" +
                    "\r\n    float: left;\r\n    margin-top: -180px;\r\n}\r\n#userdataleft div span \r\n{\r\n  " +
                    "  text-overflow: ellipsis;\r\n}\r\n.paperclip \r\n{\r\n    position: absolute;\r\n    le" +
                    "ft: 19px;\r\n    top: 19px;\r\n    transform:rotate(23deg);\r\n    -ms-transform:rotate" +
                    "(23deg);\r\n    -webkit-transform:rotate(23deg);\r\n}\r\n\r\n#notes .attach a, #notes .a" +
                    "ttach a:link, #notes .attach a:hover, #notes .attach a:visited\r\n{\r\n    font-fam" +
                    "ily:Arial, Helvetica, sans-serif;\r\n    font-size: 12px;\r\n" +
                    "    color: light-dark(var(--global-dark-100), var(--global-white-100));\r\n" +
                    "    text-decoration:none;\r\n}\r\n\r\n#addingnotes \r\n{\r\n    background-color: #38" +
                    "558F;\r\n    border-radius: 2px;\r\n    color: #FFFFFF;\r\n    height: 18px;\r\n    margin" +
                    "-bottom: 3px;\r\n    padding: 1px;\r\n}\r\n#beingedited \r\n{\r\n    float: left; \r\n    m" +
                    "argin-left: \r\n    10px; margin-top: \r\n    5px; color: #38558F;   \r\n}\r\n#noteinfo \r\n" +
                    "{\r\n    z-index: 99; \r\n    position: fixed; \r\n    padding: 10px; \r\n    box-shad" +
                    "ow: 2px 2px 2px #999999;   \r\n}\r\n\r\n.MultiFile-label \r\n{\r\n    min-width: 300px;\r\n  " +
                    "  margin-right: 15px;\r\n}\r\n#MultiFile1_wrap_list \r\n{\r\n    margin-top: 5px;   \r\n}" +
                    "\r\n.expandablenotediv > div\r\n{\r\n    display: none;   \r\n}\r\n.expandablenotediv > s" +
                    "pan \r\n{\r\n    cursor: pointer;   \r\n}\r\n\r\n#timeworked \r\n{\r\n    margin-left: 30px;\r" +
                    "\n    margin-bottom: 10px;   \r\n}\r\n\r\n#ticketcont a \r\n{\r\n    white-space: normal;" +
                    "\r\n    word-wrap: break-word;\r\n}\r\n#ticketdetails #ticketfiles a:link\r\n{\r\n    tex" +
                    "t-decoration: none;\r\n" +
                    "    color: light-dark(var(--global-dark-100), var(--global-white-80)) !important;  \r\n" +
                    "}\r\n.noteheader \r\n{\r\n    height: 25px;\r\n    line-height: 25px;\r\n    padding:5px" +
                    " 15px;\r\n    margin: -1px -1px 0px -1px;   \r\n}\r\n#notes .systemnote \r\n{\r\n    backgr" +
                    "ound: url(\"images/none\") repeat-x scroll 50% 50% #FFB7C6;\r\n    border: 1px solid" +
                    " #E57272;\r\n    border-radius: 5px;\r\n\r\n    overflow: hidden;\r\n}\r\n#notes .systemnot" +
                    "e .noteheader\r\n{\r\n    border-bottom: solid 1px #EF8181;\r\n    background-color: #" +
                    "F993A7;\r\n}\r\n.publicnote \r\n{\r\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-7));\r\n" +
                    "    border: solid 1px #ccc;\r\n" +
                    "    border-color: light-dark(#ccc, var(--global-dark-40));\r\n" +
                    "    border-radius: 3px;\r\n    overflow: hidden;\r\n}\r\n.publicnote .noteheader\r" +
                    "\n{\r\n    border-bottom: solid 1px #dfdfdf;\r\n" +
                    "    border-color: light-dark(#dfdfdf, var(--global-dark-50));\r\n" +
                    "    background-color: light-dark(#f7f7f7, var(--global-dark-5));\r\n" +
                    "}\r\n#notes .internalnote \r\n{\r\n    ");
            // Only background and border differ by mode here; each branch writes nothing but
            // property declarations, because the rule's braces come from the literals before and
            // after it.
            if (darkmode) {
                @__w.Write("\r\n        background-color: light-dark(var(--global-white-100), #262618);\r\n" +
                        "        border: solid 1px #4c4c30;\r\n    ");
            }
            else {
                // The light branch uses fixed colors rather than light-dark(), so these notes look
                // the same whatever color scheme the browser reports.
                @__w.Write("\r\n        background-color: #FFFFDD;\r\n        border: solid 1px #E5E552;\r\n    ");
            }
            // Closes the internal note rule with the radius and overflow both modes share. The
            // internal note header relies on light-dark() alone, not on the server flag, and the
            // literal ends inside the open #notes .outsidenote rule.
            @__w.Write("\r\n    border-radius: 3px;\r\n    overflow: hidden;\r\n}\r\n#notes .internalnote .noteh" +
                    "eader\r\n{\r\n    border-bottom: solid 1px #EAEA64;\r\n" +
                    "    border-color: light-dark(#EAEA64, #4c4c30);\r\n" +
                    "    background-color: light-dark(#F9F9AC,  #3d3d27);\r\n" +
                    "    color: light-dark(var(--global-dark-100), var(--global-dark-100));\r\n" +
                    "}\r\n#notes .outsidenote \r\n{\r\n    ");
            // The dark branch sets a full border, while the light branch sets only a bottom
            // border, so the two modes draw different outlines around outside notes.
            if (darkmode) {
                @__w.Write("\r\n        background-color: var(--global-dark-7);\r\n        border: solid 1px #D" +
                        "0A4FC;\r\n    ");
            }
            else {
                @__w.Write("\r\n        background-color: #D7B3FA;\r\n        border-bottom: solid 1px #C792FC;\r\n" +
                        "    ");
            }
            // The outside note header keeps the same purple border and background in both modes,
            // and its text color is forced with !important over any inherited link or text color.
            // The literal ends inside .notearrow, after the transparent top and bottom borders, so
            // that the branch supplies the right border.
            @__w.Write("\r\n    border-radius: 3px;\r\n    overflow: hidden;\r\n}\r\n" +
                    "#notes .outsidenote .noteheader \r\n{\r\n    border: solid 1px #C792FC;\r\n    background-color: #D0A4FC;\r\n}\r\n" +
                    "#notes .outsidenote .noteheader *\r\n{\r\n    color: var(--global-dark-100) !important;\r\n}\r\n" +
                    "#notes .internalnote .noteheader * {\r\n" +
                    "    color: light-dark(var(--global-dark-100), var(--global-white-100) ) !important;\r\n" +
                    "}\r\n#notesloadingdiv div table a.tryresendingnote \r\n{\r\n    text-decoration: non" +
                    "e;\r\n    color: #0084b4;\r\n}\r\n#ticketcont a.tryresendingnote {\r\n    white-space: " +
                    "nowrap;\r\n}\r\n#hdcontent .attach a\r\n{\r\n    color: #000000;   \r\n}\r\n#hdcontent .a" +
                    "ttach:hover\r\n{\r\n" +
                    "    background-color: light-dark(#dfdfdf, var(--global-dark-30));\r\n" +
                    "}\r\n#userdataleft a.popup \r\n{\r\n    text-decoration: none!important;\r\n}\r\n#n" +
                    "otes a.popup \r\n{\r\n" +
                    "    color: light-dark(var(--global-dark-100), var(--global-white-80)) !important;\r\n" +
                    "    text-decoration: none!important;\r\n}\r\n#userdataleft a.popup:hover" +
                    ", #notes a.popup:hover\r\n{\r\n    text-decoration: underline!important;\r\n    color" +
                    ": #ff6600!important;\r\n}\r\n#ticketfiles \r\n{\r\n    max-height: 100px;\r\n    overflow" +
                    ": auto; \r\n}\r\n#ticketfiles div \r\n{\r\n    float: left;   \r\n}\r\n#noteswrap #notes .n" +
                    "otetext \r\n{\r\n    max-width: 915px;\r\n    *width: 915px;\r\n    word-wrap: break-word;" +
                    "\r\n    overflow: auto;\r\n}\r\n.notearrow\r\n{\r\n    position: absolute;\r\n    left: 39p" +
                    "x;\r\n    top: 10px;\r\n    width: 0; \r\n    height: 0; \r\n    border-top: 8px solid t" +
                    "ransparent;\r\n    border-bottom: 8px solid transparent;\r\n    ");
            // A zero-size box with transparent top and bottom borders and a solid right border
            // draws a triangle pointing left; here it is 16px tall (8 + 8) and 10px wide, with its
            // tip at left: 39px.
            if (darkmode) {
                @__w.Write("\r\n        border-right:10px solid var(--global-dark-20);\r\n    ");
            }
            else {
                @__w.Write("\r\n        border-right:10px solid #ccc;\r\n    ");
            }
            // .notearrow2 is a smaller triangle, 12px tall (6 + 6) and 9px wide, placed at left 40
            // and top 12. Its vertical center, 12 + 6 = 18, matches the outer arrow's 10 + 8 = 18,
            // and its tip sits 1px further right, so the outer arrow shows as a 1px outline around
            // this fill.
            @__w.Write("\r\n}\r\n.notearrow2\r\n{\r\n    position: absolute;\r\n    left: 40px;\r\n    top: 12px;\r\n" +
                    "    width: 0; \r\n    height: 0; \r\n    border-top: 6px solid transparent;\r\n    bord" +
                    "er-bottom: 6px solid transparent;\r\n    ");
            // The dark fill matches the dark note header background, so the arrow appears joined
            // to the header of the note it points from.
            if (darkmode) {
                @__w.Write("\r\n        border-right: 9px solid var(--global-dark-5);\r\n    ");
            }
            else {
                @__w.Write("\r\n        border-right: 9px solid #f7f7f7;\r\n    ");
            }
            // These modifier classes change only border-right-color and depend on the size and
            // position from .notearrow or .notearrow2, so an element needs both the base class and
            // the modifier. The pairs give outline and fill colors for outside, system and
            // internal notes; the literal ends inside .notearrowdescription.
            @__w.Write("\r\n}\r\n.notearrowoutside \r\n{\r\n    border-right-color: #c288fc;\r\n}\r\n.notearrow2out" +
                    "side \r\n{\r\n    border-right-color: #d0a4fc;\r\n}\r\n.notearrowsystem \r\n{\r\n    border-" +
                    "right-color: #e57272;\r\n}\r\n.notearrow2system \r\n{\r\n    border-right-color: #f993a7;" +
                    "\r\n}\r\n.notearrowinternal \r\n{\r\n" +
                    "    border-right-color: light-dark(#E5E552, #4c4c30);\r\n" +
                    "}\r\n.notearrow2internal \r\n{\r\n" +
                    "    border-right-color: light-dark(#f9f9ac, #4c4c30);\r\n" +
                    "}\r\n.notearrowdescription\r\n{\r\n    ");
            // Uses the same outline colors as the base .notearrow branches above, so the
            // description arrow outline matches the default one in each mode.
            if (darkmode) {
                @__w.Write("\r\n        border-right-color: var(--global-dark-20);\r\n    ");
            }
            else {
                @__w.Write("\r\n        border-right-color: #ccc;\r\n    ");
            }
            // The description pair shifts both arrows 2px right (41 and 42) and keeps the 1px gap
            // between outline and fill. .ticketdatasplitter and .noteblock each appear twice in
            // this output; the browser merges both blocks, so the later margin-left: -5px and the
            // width and float settings add to the earlier rules. The vendor-prefixed gradients are
            // each followed by a solid background-color that shows where no gradient applies. Note
            // pagination uses a.selectedPage and a.unSelectedPage, which differ mainly in
            // background, color and cursor.
            @__w.Write("\r\n    left: 41px;\r\n}\r\n.notearrow2description\r\n{\r\n" +
                    "    border-right-color: light-dark(#F0F5FA, var(--global-dark-5));\r\n" +
                    "    left: 42px;\r\n}\r\n#sanitizeddescription \r\n{\r\n    word-wrap: break-word;\r\n}\r" +
                    "\n#tabbeddetails \r\n{\r\n    float: left;\r\n    width: 945px;\r\n    margin-bottom: 5px" +
                    ";\r\n    padding-bottom: 5px;\r\n}\r\n.ticketdatasplitter\r\n{\r\n    width: 935px;\r\n    b" +
                    "order: 0;\r\n    height: 1px;\r\n" +
                    "    background-image: -webkit-linear-gradient(left, rgba(0,60,180,0.15), rgba(0,60,180,0.15), rgba(0,60,180,0.05));\r\n" +
                    "    background-image: -moz-linear-gradient(left, rgba(0,60,180,0.15), rgba(0,60,180,0.15), rgba(0,60,180,00.05));\r\n" +
                    "    background-image: -ms-linear-gradient(left, rgba(0,60,180,0.15), rgba(0,60,180,0.15), rgba(0,60,180,0.05));\r\n" +
                    "    background-image: -o-linear-gradient(left, rgba(0,60,180,0.15), rgba(0,60,180,0.15), rgba(0,60,180,0.05));\r\n" +
                    "    background-color: #C0C7D6;\r\n    float: left;\r\n    margin-top: 2px;\r\n}\r\n" +
                    ".notedatasplitter {\r\n    width: 927px;\r\n    border: 0;\r\n    height: 1px;\r\n" +
                    "    background-image: -webkit-linear-gradient(left, rgba(0,60,180,0.05), rgba(0,60,180,0.15), rgba(0,60,180,0.15));\r\n" +
                    "    background-image: -moz-linear-gradient(left, rgba(0,60,180,0.05), rgba(0,60,180,0.15), rgba(0,60,180,00.15));\r\n" +
                    "    background-image: -ms-linear-gradient(left, rgba(0,60,180,0.05), rgba(0,60,180,0.15), rgba(0,60,180,0.15));\r\n" +
                    "    background-image: -o-linear-gradient(left, rgba(0,60,180,0.05), rgba(0,60,180,0.15), rgba(0,60,180,0.15));\r\n" +
                    "    background-color: #C0C7D6;\r\n    float: left;\r\n    margin-" +
                    "left: 10px;\r\n}\r\n.ticketispersonal \r\n{\r\n    margin-top: 7px;\r\n    opacity: 0.45;" +
                    "      \r\n}\r\n.removetask:hover \r\n{\r\n    text-decoration: none;   \r\n}\r\n#singleslast" +
                    "atus {\r\n    vertical-align: text-bottom;\r\n}    \r\n#singleslastatus dl {\r\n    margi" +
                    "n: 0px;\r\n}\r\n#singleslastatus dl dd {\r\n    float: left;\r\n    margin-right: 10px;\r" +
                    "\n    margin-left: 0px;   \r\n}\r\n    \r\n.fixed {\r\n    position: fixed;\r\n    left:26" +
                    "4px;\r\n    width: 944px; \r\n    z-index: 89;\r\n}\r\na.delAttachment {\r\n    padding-le" +
                    "ft: 5px;\r\n}\r\n    \r\n#ticketdetails \r\n{\r\nmin-height: 20px;\r\n}\r\n    \r\n#notes > div" +
                    " a.selectedPage {\r\n    border: 1px solid #A7A7A7;\r\n    border-radius: 5px;\r\n    w" +
                    "idth: 22px;\r\n    height: 22px;\r\n    display: inline-block;\r\n    text-align: cente" +
                    "r;\r\n    font-size: 15px;\r\n    text-decoration: none;\r\n    line-height: 23px;\r\n   " +
                    " box-shadow: 1px 1px 4px #BEBEBE;\r\n    color: black;\r\n    cursor: default;\r\n    bac" +
                    "kground: #CBE5FF;\r\n    cursor: default;\r\n}\r\n    \r\n#notes > div a.unSelectedPage {\r" +
                    "\n    border: 1px solid #A7A7A7;\r\n    border-radius: 5px;\r\n    width: 22px;\r\n    hei" +
                    "ght: 22px;\r\n    display: inline-block;\r\n    text-align: center;\r\n    font-size: 15" +
                    "px;\r\n    text-decoration: none;\r\n    line-height: 23px;\r\n    box-shadow: 1px 1px 4p" +
                    "x #BEBEBE;\r\n    color: #0563C1;\r\n    cursor: pointer;\r\n}\r\n    \r\n.icalendartable \r\n{" +
                    "\r\n    border: solid 1px #C1D4FF; \r\n    box-shadow: 0px 0px 5px #cccccc; \r\n    paddi" +
                    "ng: 3px; \r\n    border-radius: 3px; \r\n    border-collapse: collapse;\r\n    width: 9" +
                    "10px;   \r\n}\r\n.icalendartable > tbody > tr:first-child > td:first-child \r\n{\r\n    w" +
                    "idth: 65px;\r\n}\r\n.icalendartabledisplay \r\n{\r\n    border-radius: 5px;\r\n    width: " +
                    "65px;\r\n    border-collapse: collapse;\r\n    background-color: #ffffff;\r\n    margin" +
                    "-left: 7px;\r\n    margin-right: 7px;\r\n    float: left;\r\n    margin-top: 11px;\r\n}\r" +
                    "\n.icalendartabledisplay td \r\n{\r\n    text-align: center;\r\n}\r\n.icalendartabledispla" +
                    "y  tr:first-child td\r\n{\r\n    border-top-left-radius: 5px;\r\n    border-top-right-" +
                    "radius: 5px;\r\n    background-color: #3399FF;\r\n    color: #ffffff; \r\n}\r\n#titledata" +
                    "left \r\n{\r\n    height: 81px;\r\n}\r\n.Cagent {\r\n    display: block;\r\n    overflow: hid" +
                    "den;\r\n    text-overflow: ellipsis;\r\n    white-space: nowrap;\r\n    max-width: 165px" +
                    ";   \r\n}\r\n#subscribedinfo tbody tr:hover {\r\n" +
                    "    background-color: light-dark(#f5f5f5, var(--global-dark-20));\r\n" +
                    "}\r\n\r\n.noteblock {\r\n    position: relative;\r\n}\r\n    \r\n#customfieldstbl str" +
                    "ong \r\n{\r\n    vertical-align: top;\r\n}\r\n#ticketdetailsbar {\r\n    width: 928px;\r" +
                    "\n    height: 80%;\r\n    padding-left: 9px;\r\n}\r\n#despamify {\r\n    margin-top: -1px;" +
                    "\r\n    margin-right: 5px;\r\n    float: left;\r\n    padding-top: 2px\r\n}\r\n.Cstate {\r\n   " +
                    " white-space: normal;\r\n    display: inline-block;\r\n    vertical-align: top;\r\n}\r\n#" +
                    "ticketsubject {\r\n    font-size: 16px;\r\n    font-weight: bold;\r\n    margin-top: 2px" +
                    ";\r\n    word-wrap: break-word;\r\n    text-overflow: ellipsis;\r\n    white-space: no" +
                    "wrap;\r\n    overflow: hidden;\r\n    display: inline-block;\r\n    vertical-align: top" +
                    ";\r\n}\r\n.usernamemail b {\r\n    max-width: 585px;\r\n    overflow: hidden;\r\n    displa" +
                    "y: inline-block;\r\n    white-space: nowrap;\r\n    text-overflow: ellipsis;\r\n    ver" +
                    "tical-align: bottom;\r\n}\r\n#contfiles {    \r\n    padding-right: 2%;\r\n    width: 93%" +
                    ";\r\n    float:left;\r\n}\r\n#ticketfiles {\r\n    width: 100%;\r\n    float: left;\r\n    p" +
                    "adding-left:6px;\r\n}\r\n#notestimeworked {\r\n    width: 98%;\r\n    float: left;\r\n    ma" +
                    "x-width: 1200px;\r\n    padding-bottom: 5px;\r\n    padding-left: 12px;\r\n    padding-" +
                    "top: 0px;\r\n}\r\n.ticketdatasplitter {\r\n    margin-left: -5px;\r\n}\r\n#customfieldstbl {" +
                    "\r\n    margin-bottom:4px;\r\n    float: left;\r\n    margin-left: 10px;\r\n    margin-top" +
                    ":4px\r\n}\r\n#descriptionedit {\r\n    width: 97%;\r\n    margin-left: 2px;\r\n    margin-" +
                    "bottom:6px;\r\n    padding: 5px 10px;\r\n}\r\n#ticketschedule {\r\n    float: left;\r\n    m" +
                    "argin-left: 10px;\r\n    width: 96%;\r\n}\r\n#fromuserdet {\r\n    float: left;\r\n    margin" +
                    "-left: 25px;\r\n    border-spacing: 1em; \r\n}\r\n#fromuserdet tr:first-child img {\r\n    fl" +
                    "oat: left;\r\n}\r\n#subscribedinfo table thead tr:first-child th:not(:last-child) {\r\n" +
                    "    padding: 10px;\r\n    border-bottom: dotted 1px #ccc;\r\n}\r\n#noteswrap {\r\n    width" +
                    ": 1024px;\r\n    float:left;\r\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-7));\r\n" +
                    "    padding-top: 5px;\r\n}\r\n#notes {\r\n    width: 100%;\r\n    float: left;\r\n    mar" +
                    "gin-bottom: 5px;\r\n}\r\n#notesbanner {\r\n    width: 1010px;\r\n    max-width: 1025px;\r" +
                    "\n    margin-left: -10px;\r\n    height: 24px;\r\n" +
                    "    background-color: light-dark(#f0f5fa, var(--global-dark-5));\r\n" +
                    "    border-top: 1px solid #cccccc;\r\n    border-bottom: 1px solid #cccccc;\r\n" +
                    "    border-color: light-dark(#cccccc, var(--global-dark-50));\r\n" +
                    "    padding-top: 5px;\r\n    margin-bottom: 5px;\r\n    padding-left: 0px;\r\n}\r\n#" +
                    "notesbanner span {\r\n    float: left;\r\n    margin-left: 10px;\r\n    font-weight: " +
                    "bold;\r\n    font-size: 14px;\r\n}\r\n#notesbanner table {\r\n    margin-right: 23px;" +
                    "\r\n    float: left;\r\n    margin-top: -3px;\r\n}\r\n#notestopdiv ul, #notesbottomdiv ul " +
                    "{\r\n    float: right;\r\n    list-style: none;\r\n    font-size: 14px;\r\n    font-weig" +
                    "ht: bold;\r\n}\r\n.noteblock {\r\n    width: 100%;\r\n    float: left;\r\n    margin-botto" +
                    "m: 10px;\r\n    padding-top: 5px;\r\n}\r\n.noteblock > table {\r\n    width: 100%;\r\n    f" +
                    "loat: left;\r\n    padding-bottom: 5px;\r\n    table-layout: fixed;\r\n}\r\n.settimeworke" +
                    "d {\r\n    float: right;\r\n    margin-right: 5px;\r\n    margin-left: 5px;\r\n    margin" +
                    "-top: 4px;\r\n}\r\n.notetext {\r\n    float: left;\r\n    width: 97%;\r\n    margin-top: 5px" +
                    ";\r\n    margin-left: 10px;\r\n    font-size:13px;\r\n    padding: 10px;\r\n}\r\n.notefiles" +
                    " {\r\n    float: right;\r\n    margin-right: 5px;\r\n    margin-bottom: 7px;\r\n}\r\n#mai" +
                    "lreply {\r\n    width: 1016px;\r\n    float: left;\r\n    margin-top: 5px;\r\n    margin" +
                    "-bottom: 20px;\r\n}\r\n#mailreply .notearrow {\r\n    top: 29px;\r\n    border-right-colo" +
                    "r: #bbbbbb;\r\n    left: 39px;\r\n}\r\n#mailreply .notearrow2 {\r\n    top: 31px;\r\n" +
                    "    border-right-color: light-dark(#F2F2F2, var(--global-neutral-60));\r\n" +
                    "    left: 40px;\r\n    z-index: 1;\r\n}\r\n#txtmail {\r\n    width: 945px;\r\n    height:" +
                    " 250px;\r\n    resize: none;\r\n}\r\n#frmmail #ButtonBrowseOverlap {\r\n    z-index: 2;\r" +
                    "\n    margin-left: 20px;\r\n}\r\n#notetypeandstate {\r\n    margin-right: 10px;\r\n    " +
                    "width: 300px;\r\n    position: absolute;\r\n    top: 1px;\r\n    right: 200px;\r\n}\r\n#ti" +
                    "cketsearchleft {\r\n    width: 170px;\r\n    margin-left: 3px;\r\n    font-size: 13px;" +
                    "\r\n    padding-right: 30px;\r\n}\r\n#ticketsearchbtnleft {\r\n    position: absolute;" +
                    "\r\n    right: 30px;\r\n    top: 4px;\r\n}\r\n#ticketsearcherr {\r\n    padding: 3px 5px;\r\n" +
                    "    color: light-dark(var(--global-red-100), var(--global-red-90));\r\n" +
                    "    position: absolute;\r\n    top: 24px;\r\n    right: 27px;\r\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-20));\r\n" +
                    "    border: solid 1px #cccccc;\r\n    border-radius: 3px;\r\n    box-shadow: 1px" +
                    " 1px 1px #aaa;\r\n}\r\n.deleteccuser {\r\n    position: absolute;\r\n    top: 18px;\r\n    " +
                    "left: 22px;\r\n}\r\n#attachmentdisplay {\r\n    position: fixed;\r\n    display: none;\r\n  " +
                    "  border: solid 1px grey;\r\n    padding: 1px;\r\n    background-color: white;\r\n    " +
                    "box-shadow: 3px 3px 6px #BBBBBB;\r\n    z-index: 5;\r\n}\r\n.followupedit {\r\n    cursor" +
                    ": pointer;\r\n}\r\n#tickethistory ul {\r\n    max-width: 500px;\r\n    margin-left: 30px;" +
                    "\r\n}\r\n#tickethistory .displayspan {\r\n    max-width: 500px;\r\n}\r\n#tickethistory > " +
                    "table > tbody > tr > td:first-child > div:first-child {\r\n    margin-top: 5px;\r\n}\r" +
                    "\n#tickethistory > table > tbody > tr > td:first-child > div:first-child + div {\r\n" +
                    "    margin-bottom: 5px;\r\n}\r\n#ticketsFromUser {\r\n    float: left;\r\n    padding-top" +
                    ": 5px;\r\n    border-top: 2px solid #cccccc;\r\n" +
                    "    border-color: light-dark(#cccccc, var(--global-dark-40));\r\n" +
                    "}\r\n#ticketsFromUser ul {\r\n    float: left;\r\n    margin-left: 0px;\r\n    overflo" +
                    "w-y: auto;\r\n    overflow-x: hidden;\r\n    max-height: 240px;\r\n    width: 184px;\r" +
                    "\n}\r\n#ticketsFromUser ul li {\r\n    width: 250px;\r\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-7));\r\n" +
                    "}\r\n#ticketsFromUser ul li a span {\r\n" +
                    "    color: light-dark(#555555, var(--global-neutral-40));\r\n" +
                    "}\r\n#ticketsFromUser ul li.thisTicket {\r\n" +
                    "    background-color: light-dark(#777777, var(--global-dark-40));\r\n" +
                    "    color: light-dark(var(--global-white-100), var(--global-dark-7));\r\n" +
                    "}\r\n#ticketsFromUser ul li.thisTicket a span, #ticketsFromUser ul li a span:hover" +
                    " {\r\n    color: var(--global-white-100);\r\n" +
                    "}\r\n#ticketsFromUser ul li:hover {\r\n" +
                    "    background-color: light-dark(var(--global-neutral-80), var(--global-dark-50));\r\n" +
                    "}\r\n");
        }
        
        /// <summary>
        /// Runs when the page lifecycle starts, after the constructor, so the static dependency
        /// list already exists when it is read here. The base call has to come first; the control
        /// tree then sets the render delegate and encoding before dependencies are added and
        /// request validation is turned off.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(css_ticket_css_aspx.@__fileDependencies);
            // With validation disabled, ASP.NET does not run its request validation checks on
            // input for this page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a constant, so every instance and every request reports the same value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1044437092;
        }
        
        /// <summary>
        /// Adds nothing of its own; the base handler runs the page lifecycle, which calls
        /// FrameworkInitialize and ends up rendering through the delegate set in the control tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
