/*
 * Serves the help desk master stylesheet as a page whose response body is CSS text rather than
 * HTML. One render method writes fixed CSS blocks in order and splices in per-request values:
 * pixel offsets computed from LS.General.GetMenuHeight(), a path prefix for one image, and
 * alternative declarations chosen by the current user's DarkMode flag and by the request values
 * "aa" and "agent". FrameworkInitialize installs that method as the page's only output, so
 * ProcessRequest runs the normal page lifecycle and ends by calling it. Static fields cache the
 * page's file dependency list so it is built once and reused by every instance.
 */
using LS;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASP {
    /// <summary>
    /// Handles requests for the stylesheet path set in the constructor. The session marker
    /// interfaces give the request read-only session access, and all output comes from the render
    /// delegate installed in __BuildControlTree.
    /// </summary>
    public class css_helpdesk_master_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Becomes true once the first instance has filled __fileDependencies. It is static, so
        /// every later instance skips the setup in the constructor.
        /// </summary>
        private static bool __initialized;
        /// <summary>
        /// Wrapped dependency list for the page's own file, built once in the constructor and
        /// attached again in each FrameworkInitialize call.
        /// </summary>
        private static object __fileDependencies;
        [System.Diagnostics.DebuggerNonUserCode]
        public css_helpdesk_master_css_aspx() {
            // Ties the page to its virtual path. The same path is the single entry of the
            // dependency list built below.
            this.AppRelativeVirtualPath = "~/css/helpdesk.master.css.aspx";
            if (!__initialized) {
                string[] dependencies = new string[1];
                dependencies[0] = "~/css/helpdesk.master.css.aspx";
                // Converts the virtual path array into the object form that
                // AddWrappedFileDependencies accepts in FrameworkInitialize.
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        /// <summary>
        /// Typed view of the request's profile. The cast throws InvalidCastException if the context
        /// holds a profile of another type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        /// <summary>
        /// Returning false stops handlers such as Page_Load from being wired up automatically by
        /// name, so the page lifecycle runs no such methods here.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        /// <summary>
        /// Typed view of the application object; the cast throws if the running application
        /// instance is not global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControlTree(css_helpdesk_master_css_aspx __ctrl) {
            // The CSS text goes out as utf-8. View state and event validation are switched off, so
            // no hidden form state is produced or checked for this response.
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
              // Culture setup runs here, while the control tree is built, so it is already in
              // place when the render delegate writes its output.
              this.InitializeCulture();
            // Rendering calls __Render__control1 instead of rendering child controls, so the
            // entire response body is whatever that method writes.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        /// <summary>
        /// Writes the stylesheet to __w in a single pass. Literal text between computed values is
        /// copied verbatim, so a rule can be split across writes, for example "margin-top: " ending
        /// one literal and "px;" starting the next. Any edit must keep each rule balanced across
        /// those splits.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Browsers apply a stylesheet only when it is served as text/css; without this header
            // the page would announce HTML.
            HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
            // Response.Expires is measured in minutes: 7 * 24 * 60 = 10080, one week. Clients may
            // keep using a cached copy, with its computed offsets and dark-mode choices, for that
            // long.
            Response.Expires = 7 * 24 * 60;
            // The flag is read once per request and reused by every darkMode branch below, so all
            // of them pick the same theme for this response.
            bool darkMode = LS.User.Current().DarkMode;
            __w.Write(@"

a {
    border:none;
    outline:none;
}


#hdcontent 
{
    margin-top: ");
            // Places content below the fixed bars. With a menu height of 40 this writes 104px. The
            // fast actions bar then spans 67px to 102px plus its 1px bottom border, so content
            // starts just under it. margin-left 201px clears the 200px left menu and its 1px right
            // border.
            __w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetMenuHeight() + 64)));
            __w.Write(@"px;
    height: 100%;
    margin-left: 201px;
    overflow: auto;
}
            
#hdMenuLeft 
{
    border-right: 1px solid #B6B6B6;
    border-color: light-dark(#B6B6B6, var(--global-dark-40));
    height: 100%;
    left: 0;
    position: fixed;
    width: 200px;
    background-color: light-dark(var(--global-white-100), var(--global-dark-7));
    z-index: 80;
    top: ");
            // The left menu starts at menu height + 31, or 71px for a height of 40. The fast
            // actions bar, at z-index 90, covers its top edge because the menu sits at z-index 80.
            __w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetMenuHeight() + 31)));
            __w.Write(@"px;
}
            
#MainContent_hdmenubar
{
    top: ");
            // The menu bar sits exactly at the menu height and is 25px tall, so a height of 40
            // makes it span 40px to 65px.
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));
            __w.Write(@"px;
    height: 25px;
}

#fastactionsbar 
{
    height: 35px; 
    width: 100%;
    ");
            // Each darkMode branch writes one alternative box-shadow declaration into the same
            // rule. Only one is emitted, so both variants must be complete, valid declarations.
            if (darkMode) {
                __w.Write(@"
        box-shadow: -1px 1px 2px 0 var(--global-neutral-80);
    ");
            }
            else {
                __w.Write(@"
        box-shadow: -1px 1px 2px 0 #CCCCCC;
    ");
            }
            __w.Write(@"
    position: fixed;
    top: ");
            // The fast actions bar starts at menu height + 27, or 67px for a height of 40. It is
            // 35px tall, and the +64 content margin above depends on these two numbers.
            __w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetMenuHeight() + 27)));
            __w.Write(@"px;
    left: 0px;
    z-index: 90;
    background-color: light-dark(var(--global-white-100), var(--global-dark-20));
    border-bottom: 1px solid #CCCCCC;
    border-color: light-dark(var(--global-white-80), var(--global-neutral-80));
}
#underactionsbar 
{
    height: 1px;
    margin-bottom: 4px;
    width: 100%;
}
#fastactionsbar a.prevbtn, #fastactionsbar a.nextbtn
{
    color: #080808;
}
            
#kbcategoriesleft tr td div 
{
    padding: 5px; 
}
#ticketactions, #sortbtn, #ticketoptions
{
    cursor: pointer;   
}
#ticketactionslist, #sortlist, #ticketoptions ul, #pagealterfollowup ul
{
    display: none;  
    list-style: none;
    ");
            // Dropdown list shadow. Dark mode uses a theme variable, light mode a fixed grey.
            if (darkMode) {
                __w.Write(@"
        box-shadow: 0 4px 8px var(--global-dark-40);
    ");
            }
            else {
                __w.Write(@"
        box-shadow: 0 4px 8px #888888;
    ");
            }
            __w.Write(@"
    background-color: light-dark(var(--global-white-100), var(--global-dark-30));
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
    position: absolute;
    top: 13px;
    padding: 0;
    border: solid 1px #b6b6b6;
    border-color: light-dark(#b6b6b6, var(--global-dark-50));
    border-top: none;
}
#ticketactionslist li ul
{  
    list-style: none;
    ");
            // Nested submenus repeat the parent list's shadow pair, so the two levels look the
            // same in either theme.
            if (darkMode) {
                __w.Write(@"
        box-shadow: 0 4px 8px var(--global-dark-40);
    ");
            }
            else {
                __w.Write(@"
        box-shadow: 0 4px 8px #888888;
    ");
            }
            __w.Write(@"
    background-color: light-dark(var(--global-white-100), var(--global-dark-30));
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
    position: absolute;
    padding: 0;
    border: solid 1px #b6b6b6;
    border-color: light-dark(#b6b6b6, var(--global-dark-50));
}
#ticketactionslist li, #ticketoptions ul li, #pagealterfollowup ul li
{
    padding: 8px 10px; 
    margin: 0px 2px;  
    white-space: nowrap;
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
    text-align: left;
    padding-right: 30px;
}

#stateMenu {
    overflow-y: auto;
    max-height: 500px;
}

#sortlist li 
{
    padding: 8px 6px; 
    white-space: nowrap;
    color: light-dark(var(--global-dark-100), var(--global-white-80));
    text-align: left;
}
            
#addfollowup ul li 
{
    width: 160px;   
}
#ticketoptions ul li A:hover, #singlefollowup ul li:hover
{
    text-decoration: none;
}
#flagoptions li 
{
    width: 80px;   
}
#ticketactionslist li img, #sortlist liimg, #ticketoptions ul li img, #pagealterfollowup ul li img
{
    margin-right: 5px;   
}
#ticketactionslist li img, #ticketactionslist li span, #sortlist li span, #sortlist li img, #ticketoptions ul li img, #ticketoptions ul li span, #pagealterfollowup ul li span, #pagealterfollowup ul li img
{
    max-width: 185px;
    overflow: hidden;
    text-overflow: ellipsis;
}
#ticketactionslist li:hover, #sortlist li:hover, #ticketoptions ul li:hover, #pagealterfollowup ul li:hover
{
    background-color: light-dark(whitesmoke, var(--global-dark-50));   
}
#ticketactionslist li:active:not(.arrowmenu), #sortlist li:active, #ticketoptions ul li:active:not(.arrowmenu)
{
    color: black;
    background-color: #aaa;   
}
.menubar {
    position: fixed;
    ");
            // Request["aa"] looks in the query string, form, cookies and server variables. Only
            // the exact string "1" selects the 41px bar; any other value, including a missing one
            // (null), selects the 23px variant.
            if ((Request["aa"] == "1")) {
                __w.Write(@"
        background-color: light-dark(var(--global-white-100), var(--global-dark-20));
        z-index: 90;
        height: 41px;
    ");
            }
            else {
                __w.Write(@"
        z-index: 90;
        background-image: none;
        height: 23px;
    ");
            }
            __w.Write(@"

    left: 0px;
}
                 
.newmessagesdiv
{
    position: absolute;
    ");
            // Uses the same "aa" test as the menu bar, so the new-message badge moves with the bar
            // variant: 10px from the top with the 41px bar, 18px with the 23px bar.
            if ((Request["aa"] == "1")) {
                __w.Write(@"
        right: -8px;
        top: 10px;
    ");
            }
            else {
                __w.Write(@"
        right: -5px;
        top: 18px;  
    ");
            }
            __w.Write(@"
}
            
#sortlist {
    padding-left: 5px;    
}
            
#sortlist li 
{
    padding-left: 20px;
}
#sortlist li.active
{
    background-image:url('");
            // Written unencoded inside a single-quoted url(). The prefix is joined directly to
            // images/hand.png with no separator added, and a single quote in it would end the CSS
            // string early.
            __w.Write(LS.General.PathPrefix());
            __w.Write(@"images/hand.png');
    background-repeat:no-repeat;
    background-position:left center;
}
#configtable #kbsearchbtnleft:hover 
{
    color: #333;
    text-decoration: none;
}
.ui-timepicker-rtl dl dd { margin: 0 65px 10px 10px; }
            
#hdtitle:hover 
{
    text-decoration: none;   
}

/* default left menu filters */
            
.filtercategory {
    background: light-dark(whitesmoke, var(--global-dark-20));
    padding: 3px 7px;
    border-radius: 3px;
    margin: 3px 5px 5px 10px;
    border: 1px solid rgb(213, 213, 213);
    border-color: light-dark(rgb(213, 213, 213), var(--global-blue-50));
}
            
#hdMenuLeft dt
{
    font-weight: bold;
    cursor: pointer;
}
#hdMenuLeft dd
{
    margin-left: 5px;
    margin-bottom: 15px;
    -webkit-user-select: none; /* Chrome/Safari */        
    -moz-user-select: none; /* Firefox */
}
#hdMenuLeft dd ul 
{
    padding: 0px;
    list-style: none;   
}
#ticketfilters dd ul
{
    margin: 0;
}
#ticketfilters dd ul#agentfilters, #ticketfilters dd ul#clientfilters 
{
    margin-left: 2px;
    margin-bottom: 5px;
}
#hdMenuLeft dd label {
    display: block;
    margin-bottom: 5px;
    font-weight: bold;
}
#hdMenuLeft dd input {
    vertical-align: bottom;
    top: -1px;
    overflow: hidden;
}
#ticketfilters input[type='text'] {
    font-size: 11px; 
}

#selectcustomfilter span
{
	");
            // Only an "agent" value of exactly "1" writes the pointer cursor. For any other value
            // this rule body stays empty.
            if ((Request["agent"] == "1")) {
                __w.Write(@"
		cursor: pointer;
	");
            }
            __w.Write(@"
}

#selectcustomfilter > div
{
    position: absolute; 
    top: 26px; 
    left: 291px; 
    ");
            // For any value other than "1", including a missing one, a second left declaration
            // follows left: 291px in the same rule. The later declaration wins, giving 164px.
            if ((Request["agent"] != "1")) {
                __w.Write("left: 164px;");
            }
            __w.Write(@"
    background-color: light-dark(var(--global-white-100), var(--global-dark-30)); 
    padding: 5px;
    border-radius: 0px 0px 5px 5px;
    ");
            // Shadow for the custom filter dropdown, chosen by darkMode like the other dropdowns.
            if (darkMode) {
                __w.Write(@"
        box-shadow: 0 4px 8px var(--global-neutral-80);
    ");
            }
            else {
                __w.Write(@"
        box-shadow: 0 4px 8px #888888;
    ");
            }
            __w.Write(@"
    border: solid 1px #b6b6b6; 
    border-top: none;
}

");
            // The same condition also emits a separate rule with !important, so left stays 164px
            // even when other rules set left on this element.
            if ((Request["agent"] != "1")) {
                __w.Write(@"
	#selectcustomfilter > div
	{
		left: 164px !important;
	}
");
            }
            __w.Write(@"
            
#selectcustomfilter > div ul li
{
    padding: 5px;
    color: light-dark(var(--global-dark-100), var(--global-white-100));
    cursor: pointer;
    text-align: left;
    word-wrap: normal;
    white-space: nowrap;
}
            
#selectcustomfilter > div ul li:hover
{
    background-color: light-dark(whitesmoke, var(--global-dark-40));
}

#agentslist, #clientslist
{
    list-style: none;
    font-size: 11px;
    border: solid 1px lightgrey;
    border-top: none;
    width: 110px;
    display: none;
    position: absolute;
    background-color: light-dark(var(--global-white-100), var(--global-dark-20));
    overflow-y: auto;
    z-index: 100;
    left: 0px;
    overflow: hidden;  
}
#agentslist li, #clientslist li
{
    margin-left: 3px;
    cursor: pointer;
    word-wrap: break-word;
    display: none;
    margin-top: 1px;
}
#statusfilters > li, #priorityfilters > li {
    margin-bottom: 6px;
}
#statusfilters
{
    margin-top:10px;
}
#statusfilters tr
{
    height:26px;
}
#tickettabs 
{
    float: left;
    width: 9999px;
    list-style: none;
    margin: 0px;
    padding: 0px;
}
#tickettabs li 
{
    float: left;
}
#tickettabs div a {
    color: 
}
#tickettabs div.selectedtab a:hover
{
    text-decoration: none;   
}
#tickettabs li div.notselectedtab > a > img, a.selecttab > img {
    padding-right: 3px;
}
#tickettabs .selectedtab, #tickettabs .notselectedtab {
    padding: 3px 5px 0px 5px;
    position: relative;
    border-radius: 5px 5px 0 0;
    ");
            // Only dark mode gives tabs a border here. In light mode this rule keeps just padding,
            // position and radius.
            if (darkMode) {
                __w.Write(@"
        border: solid 1px var(--global-neutral-80);
        border-bottom: none;
    ");
            }
            __w.Write(@"
}
#tickettabs .selectedtab {
    ");
            // The selected tab gets a flat dark background in dark mode. In light mode it gets an
            // image from the root-relative /images path, unlike the PathPrefix-based image above.
            if (darkMode) {
                __w.Write(@"
        background: var(--global-dark-7);
        border-bottom: 1px solid var(--global-dark-40);
    ");
            }
            else {
                __w.Write(@"
        background-image: url(/images/tabbackw.png);
        border-bottom: 1px solid #FFFFFF;
    ");
            }
            __w.Write(@"
}
#tickettabs .selectedtab a {
    ");
            // Only dark mode overrides the selected tab's link colour. Light mode leaves the
            // colour to other rules.
            if (darkMode) {
                __w.Write(@"
        color: var(--global-neutral-30);
    ");
            }
            __w.Write(@"
}
#tickettabs .notselectedtab {
    ");
            // Unselected tabs mirror the selected-tab branches, using a darker background or a
            // different image and a darker bottom border, so the selected tab stands out.
            if (darkMode) {
                __w.Write(@"
        background: var(--global-dark-20);
        border-bottom: 1px solid var(--global-dark-40);
    ");
            }
            else {
                __w.Write(@"
        background-image: url(/images/tabback.png);
        border-bottom: 1px solid #cccccc;
    ");
            }
            __w.Write(@"
}
            
#relatedkb
{
    padding: 0px;
    list-style: none;   
    margin-top: 0px;
    overflow-x: hidden;
    overflow-y: auto;
    height: 150px;
    width: 151px;
    margin-top: 10px;
    margin-left: 0px;
    margin-top: 164px;
    position: fixed;
    top: 0;
    left: 0;
}
#relatedkb li
{
    border-bottom: solid 1px #ddd; 
    height: 28px;
    padding: 5px;
    width: 141px;
    overflow: hidden;
    text-overflow: ellipsis;
    white-space: normal;
    font-size: 11px;
    cursor: pointer;
    word-break: break-all;
    word-break: break-word;
    -webkit-hyphens: auto;
    -moz-hyphens: auto;
    hyphens: auto;  
}
#relatedkb li:hover
{
    background-color: #F5F5F5;
}
#relatedkb li a
{
    height: 28px;
    width: 100px;
    text-overflow: ""..."";
    word-wrap: break-word;
    white-space: pre;
    float: left;
}
#relatedkb li div
{
    float: left;
    width: 22px;
}
#relatedkb li a:hover
{
    color: black;
}
#relatedkb li span
{
    float: left;
}
            
a 
{
    cursor: pointer;   
}

          
#ticketoptions ul li a
{
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
}
pre { overflow: auto; width: 850px; white-space: pre-wrap; }
            
#sendmessage:hover, #savenewticket:hover 
{
    box-shadow: 0px 0px 1px #DEDEDE inset,1px 1px 3px rgb(116, 116, 116);  
}
#sendmessage:active, #savenewticket:active 
{
    box-shadow: 1px 1px 1px #333 inset;   
}
            
.menuleftevent
{
    word-wrap: break-word;
    white-space: nowrap !important;
    overflow: hidden;    
}
            
.filterselectall 
{
    float: right;
    display: none;
    margin-right: 3px;
    font-size: 10px;
}
#selectcustomfilter ul li 
{
    position: relative;   
}
#selectcustomfilter ul li a 
{
    -moz-border-bottom-colors: none;
    -moz-border-left-colors: none;
    -moz-border-right-colors: none;
    -moz-border-top-colors: none;
    background-color: #f5f5f5;
    background-image: -moz-linear-gradient(center top , #ffffff, #e6e6e6);
    background-repeat: repeat-x;
    border-color: #cccccc #cccccc #bbbbbb;
    border-image: none;
    border-radius: 4px;
    border-style: solid;
    border-width: 1px;
    box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    color: #333333;
    display: inline-block;
    font-size: 12px;
    margin-bottom: 0;
    outline: medium none !important;
    text-align: center;
    text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);
    vertical-align: middle;
    position: absolute;
    right: 0px;
    top: 2px;
    line-height: 10px;
    padding: 2px 5px 1px;
}
#selectcustomfilter ul li a:focus {
    outline: medium none !important;
    outline: thin dotted #333333;
    outline-offset: -2px;
}
#selectcustomfilter ul li a:hover, #selectcustomfilter ul li a:active, #selectcustomfilter ul li a.active, #selectcustomfilter ul li a.disabled, #selectcustomfilter ul li a[disabled] {
    -moz-transition: background-position 0.1s linear 0s;
    background-color: #E6E6E6;
    background-position: 0 -15px;
    color: #333333;
    text-decoration: none;
}
#selectcustomfilter ul li a.active, #selectcustomfilter ul li a:active {
    background-color: #E6E6E6;
    background-image: none;
    box-shadow: 0 2px 4px rgba(0, 0, 0, 0.15) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    outline: 0 none;
}
            
.errTooltip {
    color: tomato;
    border: none;
    font-size: 13px;
    font-weight: bold;
    box-shadow: 1px 1px 3px rgb(148, 148, 148);
    border-radius: 3px;
}
            
.filtercatfilled {
    position: absolute;
    left: -13px;
    top: -13px;
}
#filtersdiv {
    box-shadow: inset 0 20px 20px -25px #ccc;
}
#tickettabs.ui-sortable li.filtertab a:first-child img {
    cursor: move;
}
            
.multiselect
{
    border: 1px solid #CFCFCF;
    border-radius: 3px;
    width: 252px;
    border-spacing: 0px;
    display: inline-table;
    box-shadow: 1px 1px 2px rgb(175, 175, 175);
}
            
.multiselect td
{
    padding: 2px 3px;
    cursor: pointer;
}
            
.multiselect .checked
{
    background: light-dark(#D5E4FF, var(--global-dark-40));
    color: light-dark(inherit, var(--global-white-80));
}
#hddashboardtabdiv {
    z-index: 95;
    border: 0 none;
    border-radius: 5px;
    line-height: 16px;
    outline: 0 none;
    overflow: hidden;
    padding: 8px;
    position: absolute;
    top: 0px;
    left: 0px;
    background-color: #181818;
}
#hddashboardtabdiv > div:nth-child(1) {
    zoom: 1;
	position: absolute;
	top: 0px;
	left: 0px;
	z-index: 95;
	filter: alpha(opacity=50);
    opacity: 0.6;
}
#hddashboardtabdiv > div:nth-child(2) {
    float: left;
    z-index: 96;
    position: relative;
    background-color: light-dark(var(--global-white-100), var(--global-dark-30));
}
#tickettabs li > div {
    float: left;
}
#tickettabs .selectedtab, #tickettabs .notselectedtab {
    height:18px;
}
#hdMenuLeft > table > tbody > tr {
    height: 29px;
}
.agentstatusicon {
    position: absolute;
    top: 24px;
    left: 23px;
    border: solid 1px #ffffff;
    border-radius: 50px;
    background-color: #ffffff;
    border-radius: 20px;
}
.agentassignedcount {
    background-color: #aaa;
    position: absolute;
    right: 7px;
    top: 7px;
    border-radius: 3px;
    padding: 2px;
    font-size: 12px;
    color: white;
    height: 14px;
}
.customfield .dropdown-menu li a {
    max-width: 350px;
    overflow: hidden;
    text-overflow: ellipsis;
}
");

        }
        /// <summary>
        /// Runs base initialisation first, then builds the tree that sets encoding and the render
        /// delegate, then attaches the cached file dependencies. Request validation is disabled
        /// last, so reading Request values during rendering does not throw on markup-like input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            __BuildControlTree(this);
            // Uses the static list built by the first constructed instance, so every request
            // registers the same dependency on the page's own file.
            this.AddWrappedFileDependencies(__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        /// <summary>
        /// Returns a fixed constant instead of computing a hash; the framework uses this value to
        /// identify the page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetTypeHashCode() {
            return 813972334;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
