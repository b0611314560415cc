using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;

namespace ASP
{
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx
    {
        private static bool __initialized;
        private static object __fileDependencies;

        public configuration_helpdeskemail_helpdeskemailactions_aspx()
        {
            this.AppRelativeVirtualPath = "~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx";
            // Only the first instance builds the dependency list; the static fields share it with
            // every later instance of this page type.
            if (!__initialized)
            {
                string[] dependencies = new string[2];
                dependencies[0] = "~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx";
                dependencies[1] = "~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx.cs";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            __BuildControlTree(this);
            // Every instance attaches the list that the first constructor built, after its own
            // control tree exists.
            base.AddWrappedFileDependencies(__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        public override int GetTypeHashCode() => 1478523691;

        public override void ProcessRequest(HttpContext context) => base.ProcessRequest(context);

        /// <summary>Adds the nine popup forms in the order the page's render method takes them.</summary>
        private void __BuildControlTree(configuration_helpdeskemail_helpdeskemailactions_aspx __ctrl)
        {
            // Each pair of forms shares one render method. Add or edit follows only from whether
            // record is set, never from the form, so in one request both forms of a pair render
            // the same variant.
            IParserAccessor __parser = __ctrl;
            __parser.AddParsedSubObject(addemailaccountfrm = __BuildControlForm("addemailaccountfrm", __RenderMailbox));
            __parser.AddParsedSubObject(Form2 = __BuildControlForm("Form2", __RenderMailbox));
            __parser.AddParsedSubObject(addtemplatefrm = __BuildControlForm("addtemplatefrm", __RenderTemplate));
            __parser.AddParsedSubObject(frmchangetemplatetext = __BuildControlForm("frmchangetemplatetext", __RenderTemplate));
            __parser.AddParsedSubObject(frmchangetemplatetextin = __BuildControlForm("frmchangetemplatetextin", __RenderTemplateText));
            __parser.AddParsedSubObject(frmAddRule = __BuildControlForm("frmAddRule", __RenderRule));
            __parser.AddParsedSubObject(editrulefrm = __BuildControlForm("editrulefrm", __RenderRule));
            __parser.AddParsedSubObject(frmaddautomaticclose = __BuildControlForm("frmaddautomaticclose", __RenderAutomaticClose));
            __parser.AddParsedSubObject(frmalterautoclosetypes = __BuildControlForm("frmalterautoclosetypes", __RenderAutomaticClose));
            __ctrl.SetRenderMethodDelegate(new RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// Every popup form gets the class frmConfigPopup and writes its content only through the
        /// given render method.
        /// </summary>
        private HtmlForm __BuildControlForm(string id, RenderMethod render)
        {
            HtmlForm @__ctrl = new HtmlForm();
            @__ctrl.ID = id;
            ((IAttributeAccessor)@__ctrl).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(render);
            return @__ctrl;
        }

        /// <summary>
        /// A null or DBNull value becomes empty text; anything else is HTML-encoded.
        /// </summary>
        private static string Enc(object value) => HttpUtility.HtmlEncode(Convert.ToString(value));

        /// <summary>
        /// With no record every field is empty, which is how the add forms get blank inputs.
        /// </summary>
        private string Value(string column) => record == null ? "" : Enc(record[column]);

        /// <summary>
        /// Options come as flat value and label pairs, e.g. "1", "POP3", "2", "IMAP"; an odd count
        /// throws when reading the last label.
        /// </summary>
        private static void Select(HtmlTextWriter __w, string id, string selected, params string[] options) => Select(__w, id, null, selected, options);

        private static void Select(HtmlTextWriter __w, string id, string css, string selected, string[] options)
        {
            // A null css writes no class attribute.
            __w.Write("<select id=\"" + id + "\" name=\"" + id + "\"" + (css == null ? "" : " class=\"" + css + "\"") + ">");
            // selected is compared with the raw option value, so a value from Value() matches only
            // while encoding leaves it unchanged, as it does for digits.
            for (var i = 0; i < options.Length; i += 2)
                __w.Write("<option value=\"" + options[i] + "\"" + (options[i] == selected ? " selected=\"selected\"" : "") + ">" + Tr.Do(options[i + 1], Tr.TranslationEncoding.HTML) + "</option>");
            __w.Write("</select>");
        }

        private static string Checked(bool on) => on ? " checked=\"checked\"" : "";

        /// <summary>The add (addemailaccountfrm) and edit (Form2) mailbox forms; the edit form's ids carry suffixes, its secrets show the mask.</summary>
        private void __RenderMailbox(HtmlTextWriter __w, Control parameterContainer)
        {
            bool edit = record != null;
            // f and v are read by the same index (f[k] names the input, v[k] is its value), so
            // both must list the columns in one order.
            string[] f = edit ? EditMailboxFields : AddMailboxFields;
            // Secret columns never carry their stored value to the page: a set secret shows Mask
            // and an empty one stays empty. On the add form every value is empty.
            string[] v = MailboxColumns.Select(c => !edit ? "" : c.StartsWith("password") || c.StartsWith("clientsecret") ? (Value(c) == "" ? "" : Mask) : Value(c)).ToArray();
            // Add defaults are incoming IMAP ("2") and outgoing SMTP ("1"); the ports below
            // default to 993 and 587.
            string protocol = edit ? v[0] : "2", protocol2 = edit ? v[9] : "1";
            __w.Write("\r\n<div id=\"selectserverd\"><div id=\"emailacctab\" class=\"selectedtab\"><a href=\"#\">" + Tr.Do("Mailbox") + "</a></div> <div id=\"emailacctab2\" class=\"unselectedtab\"><a href=\"#\">" + Tr.Do("Incoming") + "</a></div> <div id=\"emailacctab3\" class=\"unselectedtab\"><a href=\"#\">" + Tr.Do("Outgoing") + "</a></div></div>\r\n");
            __w.Write("<div id=\"emailacctabdiv\" class=\"emailacctabdiv\"><table>\r\n<tr><td>" + Tr.Do("E-mail address") + ":</td><td><input type=\"text\" id=\"address\" name=\"address\" class=\"required\" value=\"" + Value("address") + "\"/></td></tr>\r\n");
            __w.Write("<tr><td>" + Tr.Do("Display name") + ":</td><td><input type=\"text\" id=\"displayname\" name=\"displayname\" value=\"" + Value("displayname") + "\"/></td></tr></table>\r\n");
            var aliases = edit ? lists["aliases"].Rows.Cast<DataRow>().ToList() : new List<DataRow>();
            // aliasteller equals the number of alias rows written and is never below 1: three
            // aliases give 3 and rows 1 to 3, none gives 1 and one blank row.
            __w.Write("<p>" + Tr.Do("Aliases") + ": <a href=\"#\" id=\"addalias\">" + Tr.Do("Add alias") + "</a></p><input type=\"hidden\" id=\"aliasteller\" name=\"aliasteller\" value=\"" + Math.Max(1, aliases.Count) + "\"/>\r\n<table id=\"aliasestable\"><tbody>\r\n");
            for (var i = 1; i <= Math.Max(1, aliases.Count); i++)
                __w.Write("<tr><td><input type=\"text\" class=\"emaildisplayname\" id=\"aliasemailname" + i + "\" name=\"aliasemailname" + i + "\" value=\"" + (i <= aliases.Count ? Enc(aliases[i - 1]["displayname"]) : "") + "\"/></td><td><input type=\"text\" class=\"email\" id=\"aliasemail" + i + "\" name=\"aliasemail" + i + "\" value=\"" + (i <= aliases.Count ? Enc(aliases[i - 1]["address"]) : "") + "\"/></td></tr>\r\n");
            // The hidden teams field holds the linked team ids joined by commas, e.g. "2,5".
            var teams = edit ? lists["accountteams"].Rows.Cast<DataRow>().Select(r => r["teamid"].ToString()).ToList() : new List<string>();
            __w.Write("</tbody></table>\r\n<p>" + Tr.Do("Teams") + ":</p><input type=\"hidden\" id=\"teams\" name=\"teams\" value=\"" + string.Join(",", teams) + "\"/>\r\n<table id=\"tteams\">\r\n");
            // The team checkboxes have no name, so they post nothing themselves; only the hidden
            // teams field is sent.
            foreach (DataRow team in lists["teams"].Rows)
                __w.Write("<tr><td><input type=\"checkbox\" id=\"team" + team["teamid"] + "\" data-tid=\"" + team["teamid"] + "\"" + Checked(teams.Contains(team["teamid"].ToString())) + "/></td><td><label for=\"team" + team["teamid"] + "\">" + Enc(team["teamname"]) + "</label></td></tr>\r\n");
            __w.Write("</table></div>\r\n");

            // The no-incoming and no-outgoing boxes are checked only for a stored "1", so on the
            // add form both start unchecked.
            __w.Write("<div id=\"emailacctab2div\" class=\"emailacctabdiv\" style=\"position: absolute; left: -9999px;\">\r\n<label><input type=\"checkbox\" id=\"noincomingmail\" name=\"noincomingmail\" value=\"1\"" + Checked(Value("noincoming") == "1") + "/>" + Tr.Do("No incoming mail") + "</label> <span id=\"noincomingmailmsg\" style=\"display: none;\">" + Tr.Do("No tickets are created from incoming mail.") + "</span>\r\n");
            __w.Write("<div id=\"incomingmaildata\"><a href=\"#\" id=\"standardconfigparent\">" + Tr.Do("Standard configurations") + "</a><div id=\"standardconfig\"><ul><li data-id=\"1\">Gmail</li><li data-id=\"3\">Yahoo</li><li data-id=\"6\">Yahoo Plus</li><li data-id=\"4\">Microsoft Graph (Office 365)</li><li data-id=\"5\">Exchange</li></ul></div>\r\n<table>\r\n<tr><td>" + Tr.Do("Protocol") + ":</td><td>");
            // Protocol "4" hides the server, security and password rows and shows the Graph rows.
            // All rows are written in either case; only their display differs.
            Select(__w, f[0], protocol, "1", "POP3", "2", "IMAP", "3", "Exchange", "4", "Microsoft Graph");
            __w.Write("</td></tr>\r\n<tr id=\"incomingMailServerRow\"" + (protocol == "4" ? " style=\"display: none;\"" : "") + "><td>" + Tr.Do("Server") + ":</td><td><input type=\"text\" id=\"" + f[1] + "\" name=\"" + f[1] + "\" value=\"" + v[1] + "\"/> <input type=\"text\" id=\"" + f[2] + "\" name=\"" + f[2] + "\" class=\"number\" size=\"5\" value=\"" + (edit ? v[2] : "993") + "\"/>");
            __w.Write(" <span id=\"gmaillesssecure\" style=\"display: none;\">" + Tr.Do("Gmail needs an app password.") + "</span><span id=\"" + (edit ? "exchangeIMAPedit" : "exchangeIMAP") + "\" style=\"display: none;\">" + Tr.Do("The Exchange server's address.") + "</span></td></tr>\r\n");
            // Edit form ids take a suffix (3 for incoming, 4 for outgoing) and the add form's
            // outgoing ids take 2, so the rows of the two forms differ.
            __w.Write("<tr id=\"securityRow" + (edit ? "3" : "") + "\"" + (protocol == "4" ? " style=\"display: none;\"" : "") + "><td>" + Tr.Do("Security") + ":</td><td>");
            Select(__w, f[3], edit ? v[3] : "2", "0", "None", "1", "STARTTLS", "2", "SSL/TLS");
            __w.Write("</td></tr>\r\n<tr class=\"extraimapconfig\"><td>" + Tr.Do("Inbox folders") + ":</td><td><input type=\"text\" id=\"inboxfolders\" name=\"inboxfolders\" value=\"" + Value("inboxfolders") + "\"/> <span id=\"inboxFoldersInfo\" style=\"display: none;\">" + Tr.Do("Comma-separated folder names") + "</span></td></tr>\r\n");
            __w.Write("<tr class=\"msGraphEndpointRow\"" + (protocol == "4" ? "" : " style=\"display: none;\"") + "><td>" + Tr.Do("Endpoint") + ":</td><td>");
            Select(__w, f[7], edit ? v[7] : "1", "1", "Global", "2", "US Government", "3", "China");
            __w.Write(" <span id=\"graphTooltipIncoming\" class=\"graphTooltip\" title=\"" + Tr.Do("The Azure application's client secret", Tr.TranslationEncoding.HTML) + "\">?</span></td></tr>\r\n");
            __w.Write("<tr class=\"msGraphIncomingRow\"" + (protocol == "4" ? "" : " style=\"display: none;\"") + "><td>" + Tr.Do("Client secret") + ":</td><td><input type=\"password\" id=\"" + f[8] + "\" name=\"" + f[8] + "\" value=\"" + v[8] + "\"/> <label><input type=\"checkbox\" id=\"togglepassword\" class=\"togglePasswordModeMsGraph\"/>" + Tr.Do("Show") + "</label></td></tr>\r\n");
            // Authentication starts checked on the add form; in edit it follows a stored "1".
            __w.Write("<tr class=\"basicAuthenticationIncomingRow\"" + (protocol == "4" ? " style=\"display: none;\"" : "") + "><td colspan=\"2\"><label><input type=\"checkbox\" id=\"" + f[4] + "\" name=\"" + f[4] + "\" value=\"1\"" + Checked(!edit || v[4] == "1") + "/>" + Tr.Do("Authentication") + "</label>\r\n<table id=\"tblauth" + (edit ? "3" : "") + "\"><tr><td>" + Tr.Do("User name") + ":</td><td><input type=\"text\" id=\"" + f[5] + "\" name=\"" + f[5] + "\" value=\"" + v[5] + "\"/></td></tr><tr><td>" + Tr.Do("Password") + ":</td><td><input type=\"password\" id=\"" + f[6] + "\" name=\"" + f[6] + "\" value=\"" + v[6] + "\"/></td><td><label><input type=\"checkbox\" class=\"togglePasswordMode" + (edit ? "3" : "") + "\"/>" + Tr.Do("Show") + "</label></td></tr></table></td></tr>\r\n</table></div></div>\r\n");

            __w.Write("<div id=\"emailacctab3div\" class=\"emailacctabdiv\" style=\"position: absolute; left: -9999px;\">\r\n<label><input type=\"checkbox\" id=\"nooutgoingmail\" name=\"nooutgoingmail\" value=\"1\"" + Checked(Value("nooutgoing") == "1") + "/>" + Tr.Do("No outgoing mail") + "</label> <span id=\"nooutgoingmailmsg\" style=\"display: none;\">" + Tr.Do("No mail is sent from this mailbox.") + "</span>\r\n");
            __w.Write("<div id=\"outgoingmaildata\"><a href=\"#\" id=\"standardconfigparent2\">" + Tr.Do("Standard configurations") + "</a><div id=\"standardconfig2\"><ul><li data-id=\"1\">Gmail</li><li data-id=\"3\">Yahoo</li><li data-id=\"6\">Yahoo Plus</li><li data-id=\"4\">Microsoft Graph (Office 365)</li><li data-id=\"5\">Exchange</li></ul></div>\r\n<table>\r\n<tr><td>" + Tr.Do("Protocol") + ":</td><td>");
            // Outgoing protocol "3" plays the part "4" has for incoming: it hides the server, SSL
            // and password rows and shows the Graph rows.
            Select(__w, f[9], protocol2, "1", "SMTP", "2", "Exchange", "3", "Microsoft Graph");
            __w.Write("</td></tr>\r\n<tr id=\"smtpServerRow\"" + (protocol2 == "3" ? " style=\"display: none;\"" : "") + "><td>" + Tr.Do("Server") + ":</td><td><input type=\"text\" id=\"" + f[10] + "\" name=\"" + f[10] + "\" value=\"" + v[10] + "\"/> <input type=\"text\" id=\"" + f[11] + "\" name=\"" + f[11] + "\" class=\"number\" size=\"5\" value=\"" + (edit ? v[11] : "587") + "\"/>");
            __w.Write(" <span id=\"" + (edit ? "exchangeSMTPedit" : "exchangeSMTP") + "\" style=\"display: none;\">" + Tr.Do("The Exchange server's address.") + "</span></td></tr>\r\n");
            // Unlike Authentication, Use SSL starts unchecked on the add form.
            __w.Write("<tr id=\"securityRow" + (edit ? "4" : "2") + "\"" + (protocol2 == "3" ? " style=\"display: none;\"" : "") + "><td colspan=\"2\"><label><input type=\"checkbox\" id=\"" + f[12] + "\" name=\"" + f[12] + "\" value=\"1\"" + Checked(edit && v[12] == "1") + "/>" + Tr.Do("Use SSL") + "</label></td></tr>\r\n");
            __w.Write("<tr class=\"msGraphEndpointOutgoingRow\"" + (protocol2 == "3" ? "" : " style=\"display: none;\"") + "><td>" + Tr.Do("Endpoint") + ":</td><td>");
            Select(__w, f[16], edit ? v[16] : "1", "1", "Global", "2", "US Government", "3", "China");
            __w.Write(" <span id=\"graphTooltipOutgoing\" class=\"graphTooltip\" title=\"" + Tr.Do("The Azure application's client secret", Tr.TranslationEncoding.HTML) + "\">?</span></td></tr>\r\n");
            __w.Write("<tr class=\"msGraphOutgoingRow\"" + (protocol2 == "3" ? "" : " style=\"display: none;\"") + "><td>" + Tr.Do("Client secret") + ":</td><td><input type=\"password\" id=\"" + f[17] + "\" name=\"" + f[17] + "\" value=\"" + v[17] + "\"/> <label><input type=\"checkbox\" id=\"togglepassword2\" class=\"togglePasswordModeMsGraph\"/>" + Tr.Do("Show") + "</label></td></tr>\r\n");
            __w.Write("<tr class=\"basicAuthenticationOutgoingRow\"" + (protocol2 == "3" ? " style=\"display: none;\"" : "") + "><td colspan=\"2\"><label><input type=\"checkbox\" id=\"" + f[13] + "\" name=\"" + f[13] + "\" value=\"1\"" + Checked(!edit || v[13] == "1") + "/>" + Tr.Do("Authentication") + "</label>\r\n<table id=\"tblauth" + (edit ? "4" : "2") + "\"><tr><td>" + Tr.Do("User name") + ":</td><td><input type=\"text\" id=\"" + f[14] + "\" name=\"" + f[14] + "\" value=\"" + v[14] + "\"/></td></tr><tr><td>" + Tr.Do("Password") + ":</td><td><input type=\"password\" id=\"" + f[15] + "\" name=\"" + f[15] + "\" value=\"" + v[15] + "\"/></td><td><label><input type=\"checkbox\" class=\"togglePasswordMode" + (edit ? "4" : "2") + "\"/>" + Tr.Do("Show") + "</label></td></tr></table></td></tr>\r\n</table></div></div>\r\n");
        }

        /// <summary>The add (addtemplatefrm) and change (frmchangetemplatetext) template forms; the state, type and priority tables are filled by the forms' scripts.</summary>
        private void __RenderTemplate(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write("\r\n<table>\r\n<tr><td>" + Tr.Do("Name") + ":</td><td><input type=\"text\" id=\"name\" name=\"name\" class=\"required\" value=\"" + Value("name") + "\"/></td></tr>\r\n<tr><td>" + Tr.Do("Reply kind") + ":</td><td>");
            // A new template starts on reply kind "1".
            Select(__w, "autoreplyoptions", record == null ? "1" : Value("replytype"), "1", "Ticket created", "2", "Note added by agent", "3", "Note added by user", "4", "Ticket assigned", "5", "Ticket closed", "6", "Automatic reply");
            __w.Write(" <span id=\"autoreplyinfo\" style=\"display: none;\">" + Tr.Do("Sent in reply to every incoming mail.") + "</span></td></tr>\r\n</table>\r\n");
            // The stored states, types and priorities travel in hidden fields; the tables below
            // are written empty.
            __w.Write("<input type=\"hidden\" id=\"shownstates\" name=\"shownstates\" value=\"" + Value("states") + "\"/><input type=\"hidden\" id=\"showntypes\" name=\"showntypes\" value=\"" + Value("types") + "\"/><input type=\"hidden\" id=\"shownpriorities\" name=\"shownpriorities\" value=\"" + Value("priorities") + "\"/>\r\n");
            __w.Write("<p id=\"templateoptionserr\" style=\"display: none;\">" + Tr.Do("Every ticket state has a template of this kind.") + "</p>\r\n<div id=\"templateoptions\">\r\n<p>" + Tr.Do("States") + ": <a href=\"#\" id=\"selectallstates\" rel=\"1\">" + Tr.Do("Select all available states") + "</a></p><table id=\"tstates\"></table>\r\n");
            __w.Write("<div class=\"templateoptionstypes\"><p>" + Tr.Do("Types") + ": <a href=\"#\" id=\"selectalltypes\" rel=\"1\">" + Tr.Do("Select all available types") + "</a></p><table id=\"ttypes\"></table></div><p id=\"templateoptionstypeserr\" style=\"display: none;\">" + Tr.Do("Every type of these states has a template of this kind.") + "</p>\r\n");
            __w.Write("<div class=\"templateoptionslists\"><p>" + Tr.Do("Priorities") + ": <a href=\"#\" id=\"selectallpriorities\" rel=\"1\">" + Tr.Do("Select all available priorities") + "</a></p><table id=\"tpriorities\"></table></div>\r\n</div>\r\n");
            // The text part is shared, so the text-only form writes the same ids as the full
            // template forms.
            __RenderTemplateText(__w, parameterContainer);
        }

        /// <summary>A template's subject and text, with the placeholders the buttons insert; alone it is the changetemplatetextin form.</summary>
        private void __RenderTemplateText(HtmlTextWriter __w, Control parameterContainer)
        {
            // The subject offers fewer placeholders than the text; [Agent] and [Note] go only into
            // the text.
            __w.Write("\r\n<p>" + Tr.Do("Subject") + ": <input type=\"text\" id=\"subject\" name=\"subject\" value=\"" + Value("subject") + "\"/></p>\r\n<div id=\"subjecttagbtns\"><ul><li><a href=\"#\" class=\"addtag\">[TicketID]</a></li><li><a href=\"#\" class=\"addtag\">[Subject]</a></li></ul></div>\r\n");
            __w.Write("<div id=\"tagbtns\"><ul><li><a href=\"#\" class=\"addtag\">[TicketID]</a></li><li><a href=\"#\" class=\"addtag\">[Subject]</a></li><li><a href=\"#\" class=\"addtag\">[Agent]</a></li><li><a href=\"#\" class=\"addtag\">[Note]</a></li></ul></div>\r\n");
            // Value encodes the stored text, so markup in a template shows as text inside the
            // textarea.
            __w.Write("<textarea id=\"templatetext\" name=\"templatetext\" rows=\"10\" cols=\"80\">" + Value("text") + "</textarea>\r\n");
        }

        /// <summary>The add (frmAddRule) and edit (editrulefrm) mail rule forms: conditions, then actions, numbered from 1; the edit form's hidden first row (#actiontr, numbered 0) is the template its script clones, and its actions fieldset is the #frmAddRule whose checked radios that script keeps; a saved action shows its type's list or block.</summary>
        private void __RenderRule(HtmlTextWriter __w, Control parameterContainer)
        {
            var conditions = record == null ? new List<DataRow>() : lists["conditions"].Rows.Cast<DataRow>().ToList();
            var actions = record == null ? new List<DataRow>() : lists["actions"].Rows.Cast<DataRow>().ToList();
            // nrofconditions equals the number of rows written, at least 1. Only row 1 has the id
            // conditiontr, and its Remove link is hidden.
            __w.Write("\r\n<p>" + Tr.Do("Name") + ": <input type=\"text\" id=\"name\" name=\"name\" class=\"required\" value=\"" + Value("name") + "\"/></p>\r\n<fieldset><legend>" + Tr.Do("Conditions") + "</legend>\r\n<input type=\"hidden\" id=\"nrofconditions\" name=\"nrofconditions\" value=\"" + Math.Max(1, conditions.Count) + "\"/>\r\n<table id=\"conditionstable\"><tbody>\r\n");
            for (var i = 1; i <= Math.Max(1, conditions.Count); i++)
            {
                var condition = i <= conditions.Count ? conditions[i - 1] : null;
                __w.Write(i == 1 ? "<tr id=\"conditiontr\"><td>" : "<tr><td>");
                Select(__w, "conditiontype" + i, "conditiontype", condition == null ? "1" : condition["conditiontype"].ToString(), new[] { "1", "Subject", "2", "Body", "3", "Sender" });
                __w.Write("</td><td>");
                Select(__w, "conditioncondition" + i, "conditioncondition", condition == null ? "1" : condition["conditioncondition"].ToString(), new[] { "1", "matches", "2", "does not match" });
                __w.Write("</td><td><input type=\"text\" class=\"conditiontext\" id=\"conditiontext" + i + "\" name=\"conditiontext" + i + "\" value=\"" + (condition == null ? "" : Enc(condition["conditiontext"])) + "\"/></td><td class=\"errorTd\"><span class=\"regexerror\" style=\"display: none;\">" + Tr.Do("Invalid regular expression") + "</span></td><td><a href=\"#\" class=\"removeCondition\"" + (i == 1 ? " style=\"display: none;\"" : "") + ">" + Tr.Do("Remove") + "</a></td></tr>\r\n");
            }
            __w.Write("</tbody></table><a href=\"#\" id=\"addCondition\">" + Tr.Do("Add condition") + "</a></fieldset>\r\n<fieldset" + (record == null ? "" : " id=\"frmAddRule\"") + "><legend>" + Tr.Do("Actions") + "</legend>\r\n<input type=\"hidden\" id=\"nrofactions\" name=\"nrofactions\" value=\"" + Math.Max(1, actions.Count) + "\"/>\r\n<table id=\"actionstable\"><tbody>\r\n");
            // The edit form starts at row 0, the hidden template row, so two saved actions give
            // rows 0, 1 and 2 while nrofactions says 2. With none saved it writes rows 0 and 1.
            // The add form starts at 1, and its row 1 is the template #actiontr.
            for (var i = record == null ? 1 : 0; i <= Math.Max(1, actions.Count); i++)
            {
                // Row 0 and any row past the saved actions have no action, so they render type "1"
                // with empty settings.
                var action = i > 0 && i <= actions.Count ? actions[i - 1] : null;
                // Settings are a JSON object of string values keyed by input name, e.g. taskdelay
                // or followupdays.
                var settings = action == null ? new Dictionary<string, string>() : new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(action["settings"].ToString());
                // A missing key gives empty text; a present one is HTML-encoded.
                Func<string, string> setting = name => settings.ContainsKey(name) ? Enc(settings[name]) : "";
                var type = action == null ? "1" : action["actiontype"].ToString();
                // Row 0's select has the id actiontypedummy but the name actiontype0.
                __w.Write((i == 0 ? "<tr id=\"actiontr\" style=\"display: none;\">" : i == 1 && record == null ? "<tr id=\"actiontr\">" : "<tr>") + "<td class=\"actiontd\"><select class=\"actiontype\" id=\"actiontype" + (i == 0 ? "dummy" : i.ToString()) + "\" name=\"actiontype" + i + "\">");
                var types = new[] { "1", "Set state", "2", "Set type", "3", "Set priority", "4", "Assign team", "5", "Assign agent", "6", "Create task", "7", "Follow up", "8", "Delete mail", "9", "Add subscriber" };
                for (var t = 0; t < types.Length; t += 2)
                    __w.Write("<option value=\"" + types[t] + "\"" + (types[t] == type ? " selected=\"selected\"" : "") + ">" + Tr.Do(types[t + 1]) + "</option>");
                // Types 6, 7 and 8 hide the value list. The list is written empty, and the saved
                // value goes in data-selected.
                __w.Write("</select> <select class=\"actionaction\" id=\"actionaction" + i + "\" name=\"actionaction" + i + "\"" + (type == "6" || type == "7" || type == "8" ? " style=\"display: none;\"" : "") + " data-selected=\"" + (action == null ? "" : Enc(action["actionvalue"])) + "\"></select>\r\n");
                // Only type 6 shows the task block and only type 7 the follow-up block, but every
                // row writes both.
                __w.Write("<div class=\"dynBlock taskconstruction\"" + (type == "6" ? "" : " style=\"display: none;\"") + "><table><tr><td>" + Tr.Do("Task type") + ":</td><td><input type=\"text\" class=\"tasktypeselect number\" id=\"tasktypeselect" + i + "\" name=\"tasktypeselect" + i + "\" value=\"" + setting("tasktypeselect") + "\"/></td></tr>");
                __w.Write("<tr><td>" + Tr.Do("Delay (days)") + ":</td><td><input type=\"text\" class=\"taskdelay number\" id=\"taskdelay" + i + "\" name=\"taskdelay" + i + "\" value=\"" + setting("taskdelay") + "\"/></td></tr><tr><td>" + Tr.Do("Time required (minutes)") + ":</td><td><input type=\"text\" class=\"taskrequired number\" id=\"taskrequired" + i + "\" name=\"taskrequired" + i + "\" value=\"" + setting("taskrequired") + "\"/></td></tr>");
                __w.Write("<tr><td>" + Tr.Do("Title") + ":</td><td><input type=\"text\" class=\"tasktitle\" id=\"tasktitle" + i + "\" name=\"tasktitle" + i + "\" value=\"" + setting("tasktitle") + "\"/></td></tr><tr><td>" + Tr.Do("Description") + ":</td><td><textarea class=\"taskdescription\" id=\"taskdescription" + i + "\" name=\"taskdescription" + i + "\">" + setting("taskdescription") + "</textarea></td></tr>");
                __w.Write("<tr><td><label for=\"allday" + i + "\">" + Tr.Do("All day") + "</label></td><td><input type=\"checkbox\" class=\"allday\" id=\"allday" + i + "\" name=\"allday" + i + "\" value=\"1\"" + Checked(setting("allday") == "1") + "/></td></tr><tr><td><label for=\"showtoteam" + i + "\">" + Tr.Do("Show to team") + "</label></td><td><input type=\"checkbox\" class=\"showtoteam\" id=\"showtoteam" + i + "\" name=\"showtoteam" + i + "\" value=\"1\"" + Checked(setting("showtoteam") == "1") + "/></td></tr></table>\r\n");
                // Pickers get the setting still HTML-encoded; __RenderPicker decodes it before
                // parsing.
                __RenderPicker(__w, "agents", i, lists["agents"], setting("agents"));
                __RenderPicker(__w, "teams", i, lists["teams"], setting("teams"));
                // Default follow-up is checked unless the stored type is "y", so new actions start
                // on it.
                __w.Write("</div>\r\n<div class=\"dynBlock followupconstruction\"" + (type == "7" ? "" : " style=\"display: none;\"") + "><p><input type=\"radio\" class=\"followuptypex\" id=\"followuptypex" + i + "\" name=\"followuptype" + i + "\" value=\"x\"" + Checked(setting("followuptype") != "y") + "/><label class=\"followuptypexlabel\" for=\"followuptypex" + i + "\">" + Tr.Do("Default follow-up") + "</label></p>");
                __w.Write("<p><input type=\"radio\" class=\"followuptypey\" id=\"followuptypey" + i + "\" name=\"followuptype" + i + "\" value=\"y\"" + Checked(setting("followuptype") == "y") + "/><label class=\"followuptypeylabel\" for=\"followuptypey" + i + "\">" + Tr.Do("Follow up after") + "</label> <input type=\"text\" class=\"followupdays number\" id=\"followupdays" + i + "\" name=\"followupdays" + i + "\" value=\"" + setting("followupdays") + "\"/> " + Tr.Do("days") + "</p></div>\r\n");
                __w.Write("<a href=\"#\" class=\"removeAction\">" + Tr.Do("Remove") + "</a></td></tr>\r\n");
            }
            __w.Write("</tbody></table><a href=\"#\" id=\"addAction\">" + Tr.Do("Add action") + "</a></fieldset>\r\n");
        }

        /// <summary>An agent or team picker of a task action: rows to choose from, the chosen ones, and the hidden JSON of the choice.</summary>
        private void __RenderPicker(HtmlTextWriter __w, string kind, int i, DataTable items, string json)
        {
            // json arrives HTML-encoded. It is decoded for parsing but written back encoded into
            // the value attribute. An empty string means nothing is chosen.
            var chosen = json == "" ? new Dictionary<string, Dictionary<string, object>>() : new JavaScriptSerializer().Deserialize<Dictionary<string, Dictionary<string, object>>>(HttpUtility.HtmlDecode(json));
            __w.Write("<div class=\"" + kind + "\"><input type=\"hidden\" class=\"" + kind + "Hdn\" name=\"" + kind + i + "\" value=\"" + json + "\"/><table class=\"selectable\"><tbody>");
            // Column 0 is the id and column 1 the name; each row lands in exactly one of the two
            // tables.
            foreach (DataRow item in items.Rows)
                if (!chosen.ContainsKey(item[0].ToString()))
                    __w.Write("<tr data-id=\"" + item[0] + "\"><td class=\"name\">" + Enc(item[1]) + "</td></tr>");
            __w.Write("</tbody></table><table class=\"selecteds\"><tbody>");
            // Only a parsed boolean true checks allowEdit; a string "true" or 1 leaves it clear,
            // and a chosen entry without editAllowed throws.
            foreach (DataRow item in items.Rows)
                if (chosen.ContainsKey(item[0].ToString()))
                    __w.Write("<tr data-id=\"" + item[0] + "\"><td class=\"name\">" + Enc(item[1]) + "</td><td><input type=\"checkbox\" class=\"allowEdit\"" + Checked(true.Equals(chosen[item[0].ToString()]["editAllowed"])) + "/></td></tr>");
            __w.Write("</tbody></table></div>\r\n");
        }

        /// <summary>The add automatic close form (frmaddautomaticclose), and alone its states and types (frmalterautoclosetypes).</summary>
        private void __RenderAutomaticClose(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write("\r\n<input type=\"hidden\" id=\"shownstates\" name=\"shownstates\" value=\"" + Value("states") + "\"/><input type=\"hidden\" id=\"showntypes\" name=\"showntypes\" value=\"" + Value("types") + "\"/>\r\n");
            // The types section starts hidden when there is no record.
            __w.Write("<p>" + Tr.Do("States") + ": <a href=\"#\" id=\"selectallstates\" rel=\"1\">" + Tr.Do("Select all available states") + "</a></p><table id=\"tstates\"></table>\r\n<div class=\"autoclosetypes\"" + (record == null ? " style=\"display: none;\"" : "") + "><p>" + Tr.Do("Types") + ": <a href=\"#\" id=\"selectalltypes\" rel=\"1\">" + Tr.Do("Select all available types") + "</a></p><table id=\"ttypes\"></table></div>\r\n");
            // With a record only the states and types are written; the days, ticket types and mail
            // options are written only when there is none.
            if (record != null) return;
            // A new rule closes after 7 days by default.
            __w.Write("<p>" + Tr.Do("Close tickets after") + " <input type=\"text\" id=\"days\" name=\"days\" class=\"number required\" size=\"3\" value=\"7\"/> " + Tr.Do("days without a reply") + "</p>\r\n");
            // The ticket type checkboxes have no name, and the hidden selectedactypes field starts
            // empty.
            __w.Write("<p>" + Tr.Do("Ticket types of the closed tickets") + ":</p><input type=\"hidden\" id=\"selectedactypes\" name=\"selectedactypes\" value=\"\"/><table id=\"actickettypes\">");
            foreach (DataRow type in lists["tickettypes"].Rows)
                __w.Write("<tr><td><input type=\"checkbox\" id=\"actype" + type["tickettypeid"] + "\" data-id=\"" + type["tickettypeid"] + "\"/></td><td><label for=\"actype" + type["tickettypeid"] + "\">" + Enc(type["typename"]) + "</label></td></tr>");
            __w.Write("</table>\r\n");
            // There are two mail options: 1 is sent before closing and 2 once closed. Each has its
            // own placeholder span and hidden textarea.
            for (var m = 1; m <= 2; m++)
            {
                __w.Write("<p><label><input type=\"checkbox\" id=\"mail" + m + "\" name=\"mail" + m + "\" value=\"1\"/>" + Tr.Do(m == 1 ? "Mail the user before closing" : "Mail the user when closed") + "</label></p>\r\n<div><span id=\"m" + m + "placeholder\">&nbsp;</span><textarea id=\"message" + m + "\" name=\"message" + m + "\" style=\"display: none;\"></textarea></div>\r\n");
                __w.Write("<div><p><a href=\"#\" class=\"closependingtag\">[TicketID]</a> <a href=\"#\" class=\"closependingtag\">[Days]</a></p></div>\r\n");
            }
        }
    }
}
