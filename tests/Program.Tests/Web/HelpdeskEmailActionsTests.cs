using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests.Web
{
    public class HelpdeskEmailActionsTests : IClassFixture<Site>
    {
        private const string Folder = "configuration/HelpdeskEmail/";
        private const string Page = Folder + "HelpdeskEmailActions.aspx?action=";
        private readonly Site _site;

        public HelpdeskEmailActionsTests(Site site)
        {
            _site = site;
            // Seeds once, keyed on the teams table; the admin user is added with it.
            if (_site.Sql("SELECT COUNT(*) FROM htblteams").ToString() != "0") return;
            _site.Sql(@"INSERT INTO htblteams (teamname) VALUES ('First line'), ('Second line');
                INSERT INTO htblticketstates (statename, color) VALUES ('Closed', '#999'), ('Open', '#f00'), ('Waiting', '#00f');
                INSERT INTO htbltickettypes (typename, icon) VALUES ('Incident', 'incident.png'), ('Question', 'question.png');
                INSERT INTO htblpriorities VALUES (1, 'High', '#f00');");
            _site.AddUser("admin", false, "Configuration");
        }

        private string Get(string action) => Site.Text(_site.Get(Page + action, "admin"));

        /// <summary>
        /// Gives null when the query returns null.
        /// </summary>
        private string Sql(string sql, params object[] values) => _site.Sql(sql, values)?.ToString();

        /// <summary>A form as the page renders it, and what a browser posts from it.</summary>
        private sealed class Form
        {
            public string Html, Action;
            public List<KeyValuePair<string, string>> Fields;

            /// <summary>
            /// Single throws when the field is missing or present twice, which catches a form
            /// posting a name twice.
            /// </summary>
            public string this[string name] => Fields.Single(f => f.Key == name).Value;

            /// <summary>Fills a field the form renders (null unticks a box); fails on a name the form lacks.</summary>
            public Form Set(string name, string value)
            {
                Assert.Contains("name=\"" + name + "\"", Html);
                // Removing before adding keeps each name once; a null value leaves it out, as an
                // unticked box is.
                Fields.RemoveAll(f => f.Key == name);
                if (value != null) Fields.Add(new KeyValuePair<string, string>(name, value));
                return this;
            }
        }

        /// <summary>
        /// The lookbehind stops "name" matching inside "data-name" or "tagname". Gives null when
        /// the attribute is absent.
        /// </summary>
        private static string Attribute(string tag, string name) => Regex.Match(tag, "(?<![\\w-])" + name + "=\"([^\"]*)\"") is var m && m.Success ? m.Groups[1].Value : null;

        /// <summary>What a browser posts from some HTML: its named inputs (boxes only when ticked), selects (the selected or first option) and textareas.</summary>
        private static List<KeyValuePair<string, string>> Fields(string html)
        {
            var fields = new List<KeyValuePair<string, string>>();
            // Inputs have no closing tag. Selects and textareas are matched up to their own
            // closing tag through the backreference, across lines.
            foreach (Match m in Regex.Matches(html, "<input\\b[^>]*>|<(select|textarea)\\b[^>]*>(.*?)</\\1>", RegexOptions.Singleline))
            {
                // Only the opening tag is read for attributes, so option attributes are not taken
                // as the select's.
                var tag = Regex.Match(m.Value, "^<[^>]*>").Value;
                var options = Regex.Matches(m.Groups[2].Value, "<option\\b[^>]*>").Cast<Match>().Select(o => o.Value).ToList();
                // && binds tighter than ||. Skipped are unnamed fields, unticked boxes and radios,
                // and selects without options, none of which a browser posts.
                if (Attribute(tag, "name") == null || Regex.IsMatch(tag, "type=\"(checkbox|radio)\"") && !tag.Contains("checked=") || m.Groups[1].Value == "select" && options.Count == 0) continue;
                var value = m.Groups[1].Value == "textarea" ? m.Groups[2].Value
                    : m.Groups[1].Value == "select" ? Attribute(options.FirstOrDefault(o => o.Contains("selected=")) ?? options[0], "value") : Attribute(tag, "value");
                // Values are read from markup, so entities such as &amp; are decoded before
                // posting.
                fields.Add(new KeyValuePair<string, string>(Attribute(tag, "name"), WebUtility.HtmlDecode(value ?? "")));
            }
            return fields;
        }

        private Form Open(string action)
        {
            // Only the first form on the page is taken.
            var html = Regex.Match(Get(action), "<form\\b.*?</form>", RegexOptions.Singleline).Value;
            return new Form { Html = html, Action = WebUtility.HtmlDecode(Attribute(html, "action")), Fields = Fields(html) };
        }

        private string Post(Form form) =>
            Site.Text(_site.Send(new HttpRequestMessage(HttpMethod.Post, Folder + form.Action) { Content = new FormUrlEncodedContent(form.Fields) }, "admin"));

        [Fact]
        public void MailboxIsAddedAndEditedWithItsPasswordMaskedAndKept()
        {
            Assert.Contains("\"Error\":false", Post(Open("addemailaccount").Set("address", "hd@example.com").Set("mailserver", "imap.example.com").Set("username", "hd")
                .Set("password", "pw-in-1").Set("SMTPserver", "smtp.example.com").Set("password2", "secret2").Set("aliasemailname1", "Support")
                .Set("aliasemail1", "support@example.com").Set("teams", "2")));
            var id = Sql("SELECT accountid FROM htblemailaccounts WHERE address = 'hd@example.com'");
            var edit = Open("editemailaccount&id=" + id);
            Assert.Equal("imap.example.com", edit["mailserver2"]);
            // The edit form shows stored passwords as five stars and never their text.
            Assert.Equal("*****", edit["password3"]);
            Assert.Equal("support@example.com", edit["aliasemail1"]);
            Assert.Contains("data-tid=\"2\" checked=\"checked\"", edit.Html);
            Assert.Contains("class=\"togglePasswordMode3\"", edit.Html);
            Assert.Contains("class=\"togglePasswordMode4\"", edit.Html);
            Assert.DoesNotContain("pw-in-1", edit.Html);
            // password3 goes back as "*****" untouched. The stored incoming password must survive
            // that, while the changed outgoing one is saved.
            Assert.Contains("\"Error\":false", Post(edit.Set("mailserver2", "imap2.example.com").Set("password4", "new")));
            Assert.Equal("pw-in-1", Sql("SELECT passwordincoming FROM htblemailaccounts WHERE accountid = @p0", id));
            Assert.Equal("new", Sql("SELECT passwordoutgoing FROM htblemailaccounts WHERE accountid = @p0", id));
            Assert.Equal("support@example.com", Sql("SELECT address FROM htblemailaccountaliases WHERE accountid = @p0", id));
        }

        [Fact]
        public void MailboxPasswordKeepsItsQuotesWhenShownAndHidden()
        {
            // Toggling the field between text and password must keep a value holding both kinds of
            // quote.
            Assert.Equal("text pa\"ss'word|password pa\"ss'word", Site.RunPageScript(
                "$('#password').val('pa\"ss\\'word'); [true, false].map(function (shown) {" +
                " $('#addemailaccountfrm .togglePasswordMode').prop('checked', shown).trigger('change');" +
                " return $('#password').attr('type') + ' ' + $('#password').val(); }).join('|')", page: Get("addemailaccount")));
        }

        [Fact]
        public void GraphOutgoingPresetTicksSslAndResetsTheEndpoint()
        {
            // The account starts with endpoint 2. The Graph preset (item 4) must set it to 1 and
            // tick SSL, on both the add and the edit form.
            var id = Sql("INSERT INTO htblemailaccounts (address, protocol, protocoloutgoing, authenticationoutgoing, graphendpointoutgoing) VALUES ('gov@example.com', 2, 1, 0, 2); SELECT last_insert_rowid()");
            foreach (var action in new[] { "addemailaccount", "editemailaccount&id=" + id })
                Assert.Equal("1 true", Site.RunPageScript("$('#standardconfig2 li[data-id=4]').click(); $('[id^=graphEndpointOutgoing]').val() + ' ' + $('#ssl2, #ssl4').prop('checked')", page: Get(action)));
        }

        [Fact]
        public void TemplateTakesItsStatesOutOfUnfilledStates()
        {
            // Before any template exists, state 2 is free for kind 3.
            Assert.Contains("[\"2\",\"Open\",\"#f00\"]", Get("unfilledstates&art=3"));
            var form = Open("addtemplate");
            Assert.Contains("<div id=\"templateoptions\">\r\n<p>States", form.Html);
            Assert.Contains("\"Error\":false", Post(form.Set("name", "Reply").Set("subject", "Re").Set("templatetext", "<p>Hi</p>").Set("autoreplyoptions", "3")
                .Set("shownstates", "2,3").Set("showntypes", "1,2").Set("shownpriorities", "1")));
            // Once the template takes states 2 and 3, only state 1 remains for kind 3.
            Assert.Equal("{\"AddedRows\":[[\"1\",\"Closed\",\"#999\"]]}", Get("unfilledstates&art=3"));
            // Kind 4 is counted separately, so Open is still free there.
            Assert.Contains("\"Open\"", Get("unfilledstates&art=4"));
            var id = Sql("SELECT templateid FROM htblemailtemplates WHERE name = 'Reply'");
            // origid leaves the edited template's own states out of the taken ones.
            Assert.Contains("\"Open\"", Get("unfilledstates&art=3&origid=" + id));
            // The template covers state 2, type 1 and priority 1, so no priority is left for that
            // pair.
            Assert.Equal("{\"AddedRows\":[]}", Get("prioritynotused&stateid=2&typeid=1&art=3&origid="));
        }

        [Fact]
        public void TemplateTextIsChanged()
        {
            Assert.Contains("\"Error\":false", Post(Open("addtemplate").Set("name", "Text").Set("templatetext", "old").Set("autoreplyoptions", "5").Set("shownstates", "1").Set("showntypes", "1").Set("shownpriorities", "1")));
            var id = Sql("SELECT templateid FROM htblemailtemplates WHERE name = 'Text'");
            var form = Open("changetemplatetext&id=" + id);
            // The form starts with the template's stored states.
            Assert.Equal("1", form["shownstates"]);
            Assert.Contains("\"Error\":false", Post(form.Set("templatetext", "<b>new</b>").Set("shownstates", "1,2")));
            Assert.Equal("<b>new</b>", Sql("SELECT text FROM htblemailtemplates WHERE templateid = @p0", id));
            // Changing the text keeps the reply type chosen at creation.
            Assert.Equal("5", Sql("SELECT replytype FROM htblemailtemplates WHERE templateid = @p0", id));
            Assert.Equal("2", Sql("SELECT COUNT(*) FROM htblemailtemplatestates WHERE templateid = @p0", id));
            // This form changes only the subject; the text set above stays.
            Post(Open("changetemplatetextin&id=" + id).Set("subject", "Changed"));
            Assert.Equal("Changed|<b>new</b>", Sql("SELECT subject || '|' || text FROM htblemailtemplates WHERE templateid = @p0", id));
        }

        [Fact]
        public void MailRuleIsAddedWithTwoConditionsAndEdited()
        {
            var form = Open("addrule").Set("name", "Spam").Set("conditiontext1", "^\\[SPAM\\]").Set("actiontype1", "6").Set("tasktitle1", "Check");
            // "Add condition": the first row cloned, its fields renamed by class with the raised count.
            var n = int.Parse(form["nrofconditions"]) + 1;
            var row = Regex.Replace(Regex.Match(form.Html, "<tr id=\"conditiontr\">.*?</tr>", RegexOptions.Singleline).Value, "<(select|input)\\b[^>]*>", tag =>
                new[] { "conditiontype", "conditioncondition", "conditiontext" }.Contains(Attribute(tag.Value, "class")) ? Regex.Replace(tag.Value, "(?<![\\w-])name=\"[^\"]*\"", "name=\"" + Attribute(tag.Value, "class") + n + "\"") : tag.Value);
            // The clone goes into Html too, so Set finds its names.
            form.Html += row;
            form.Fields.AddRange(Fields(row));
            Assert.Contains("\"Error\":false", Post(form.Set("nrofconditions", n.ToString()).Set("conditiontext2", "offer").Set("conditiontype2", "2")));
            var id = Sql("SELECT ruleid FROM htblmailrules WHERE name = 'Spam'");
            Assert.Equal("2", Sql("SELECT conditiontype FROM htblmailruleconditions WHERE ruleid = @p0 AND conditiontext = 'offer'", id));
            var edit = Open("editrule&id=" + id);
            Assert.Equal("^\\[SPAM\\]", edit["conditiontext1"]);
            Assert.Equal("Check", edit["tasktitle1"]);
            // The hidden action row carries a dummy id so it is not posted as a real action.
            Assert.Contains("<tr id=\"actiontr\" style=\"display: none;\"><td class=\"actiontd\"><select class=\"actiontype\" id=\"actiontypedummy\"", edit.Html);
            // "Add action" re-clicks the radios checked in #frmAddRule; the saved task shows its block.
            Assert.Matches("(?s)<fieldset id=\"frmAddRule\">.*type=\"radio\"[^>]*checked=", edit.Html);
            Assert.Contains("<div class=\"dynBlock taskconstruction\"><table>", edit.Html);
            Assert.Equal("{\"Error\":false,\"ReturnValues\":{\"Items\":[]}}", Get("getdata&type=8"));
            // Editing a condition must keep the one stored action and its settings.
            Assert.Contains("\"Error\":false", Post(edit.Set("conditiontext2", "x")));
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM htblmailruleactions WHERE ruleid = @p0", id));
            Assert.Contains("\"tasktitle\":\"Check\"", Sql("SELECT settings FROM htblmailruleactions WHERE ruleid = @p0", id));
            Assert.Equal("x", Sql("SELECT conditiontext FROM htblmailruleconditions WHERE ruleid = @p0 AND position = 2", id));
        }

        [Fact]
        public void AutomaticCloseIsAddedAndItsTypesChanged()
        {
            Post(Open("addautomaticclose").Set("shownstates", "3").Set("showntypes", "1,2").Set("days", "5").Set("mail1", "1").Set("message1", "Closing soon").Set("selectedactypes", "1"));
            var id = Sql("SELECT autocloseid FROM htblautomaticclose WHERE message1 = 'Closing soon'");
            // State 3 now covers both types, so none is left.
            Assert.Equal("{\"AddedRows\":[]}", Get("actypesnotinstate&stateid=3"));
            var alter = Open("alterautoclosetypes&id=" + id);
            Assert.Equal("1,2", alter["showntypes"]);
            Assert.Contains("<div class=\"autoclosetypes\"><p>", alter.Html);
            Post(alter.Set("showntypes", "2"));
            // Narrowing to type 2 frees Incident again.
            Assert.Contains("\"Incident\"", Get("actypesnotinstate&stateid=3"));
        }
    }
}
