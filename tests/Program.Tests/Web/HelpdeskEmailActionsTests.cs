using System.Collections.Generic;
using Xunit;

namespace Program.Tests.Web
{
    public class HelpdeskEmailActionsTests : IClassFixture<Site>
    {
        private const string Page = "configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=";
        private readonly Site _site;

        public HelpdeskEmailActionsTests(Site site)
        {
            _site = site;
            if (_site.Sql("SELECT COUNT(*) FROM htblteams").ToString() != "0") return;
            _site.Sql(@"INSERT INTO htblteams (teamname) VALUES ('First line'), ('Second line');
                INSERT INTO htblticketstates (statename, color) VALUES ('Closed', '#999'), ('Open', '#f00'), ('Waiting', '#00f');
                INSERT INTO htbltickettypes (typename, icon) VALUES ('Incident', 'incident.png'), ('Question', 'question.png');
                INSERT INTO htblpriorities VALUES (1, 'High', '#f00');");
            _site.AddUser("admin", false, "Configuration");
        }

        private string Get(string action) => Site.Text(_site.Get(Page + action, "admin"));

        private string Post(string action, params string[] fields)
        {
            var form = new Dictionary<string, string> { { "__VIEWSTATE", "" } };
            for (var i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return Site.Text(_site.Post(Page + action, form, "admin"));
        }

        private string Sql(string sql, params object[] values) => _site.Sql(sql, values)?.ToString();

        [Fact]
        public void MailboxIsAddedAndEditedWithItsPasswordMaskedAndKept()
        {
            Assert.Contains("\"Error\":false", Post("addemailaccount", "address", "hd@example.com", "protocol", "2", "mailserver", "imap.example.com", "serverport", "993",
                "authentication", "1", "username", "hd", "password", "pw-in-1", "protocol2", "1", "SMTPserver", "smtp.example.com", "SMTPport", "587", "authentication2", "1",
                "password2", "secret2", "aliasteller", "1", "aliasemailname1", "Support", "aliasemail1", "support@example.com", "teams", "2"));
            var id = Sql("SELECT accountid FROM htblemailaccounts WHERE address = 'hd@example.com'");
            var html = Get("editemailaccount&id=" + id);
            Assert.Contains("id=\"mailserver2\" name=\"mailserver2\" value=\"imap.example.com\"", html);
            Assert.Contains("id=\"password3\" name=\"password3\" value=\"*****\"", html);
            Assert.Contains("value=\"support@example.com\"", html);
            Assert.Contains("data-tid=\"2\" checked=\"checked\"", html);
            Assert.DoesNotContain("pw-in-1", html);
            Post("editemailaccount&id=" + id, "address", "hd@example.com", "protocol3", "2", "mailserver2", "imap2.example.com", "password3", "*****", "password4", "new", "aliasteller", "0", "teams", "");
            Assert.Equal("pw-in-1", Sql("SELECT passwordincoming FROM htblemailaccounts WHERE accountid = @p0", id));
            Assert.Equal("new", Sql("SELECT passwordoutgoing FROM htblemailaccounts WHERE accountid = @p0", id));
        }

        [Fact]
        public void TemplateTakesItsStatesOutOfUnfilledStates()
        {
            Assert.Contains("[\"2\",\"Open\",\"#f00\"]", Get("unfilledstates&art=3"));
            Post("addtemplate", "name", "Reply", "subject", "Re", "templatetext", "<p>Hi</p>", "art", "3", "shownstates", "2,3", "showntypes", "1,2", "shownpriorities", "1");
            Assert.Equal("{\"AddedRows\":[[\"1\",\"Closed\",\"#999\"]]}", Get("unfilledstates&art=3"));
            Assert.Contains("\"Open\"", Get("unfilledstates&art=4"));
            var id = Sql("SELECT templateid FROM htblemailtemplates WHERE name = 'Reply'");
            Assert.Contains("\"Open\"", Get("unfilledstates&art=3&origid=" + id));
            Assert.Equal("{\"AddedRows\":[]}", Get("prioritynotused&stateid=2&typeid=1&art=3&origid="));
        }

        [Fact]
        public void TemplateTextIsChanged()
        {
            Post("addtemplate", "name", "Text", "templatetext", "old", "art", "5", "shownstates", "1", "showntypes", "1", "shownpriorities", "1");
            var id = Sql("SELECT templateid FROM htblemailtemplates WHERE name = 'Text'");
            Assert.Contains("id=\"shownstates\" name=\"shownstates\" value=\"1\"", Get("changetemplatetext&id=" + id));
            Post("changetemplatetext&id=" + id, "name", "Text", "templatetext", "<b>new</b>", "art", "5", "shownstates", "1,2", "showntypes", "1", "shownpriorities", "1");
            Assert.Equal("<b>new</b>", Sql("SELECT text FROM htblemailtemplates WHERE templateid = @p0", id));
            Assert.Equal("2", Sql("SELECT COUNT(*) FROM htblemailtemplatestates WHERE templateid = @p0", id));
        }

        [Fact]
        public void MailRuleIsAddedAndEdited()
        {
            Assert.Contains("id=\"frmAddRule\"", Get("addrule"));
            Post("addrule", "name", "Spam", "nrofconditions", "1", "conditiontype1", "1", "conditioncondition1", "1", "conditiontext1", "^\\[SPAM\\]",
                "nrofactions", "2", "actiontype1", "8", "actiontype2", "6", "tasktitle2", "Check");
            var id = Sql("SELECT ruleid FROM htblmailrules WHERE name = 'Spam'");
            var html = Get("editrule&id=" + id);
            Assert.Contains("id=\"editrulefrm\"", html);
            Assert.Contains("value=\"^\\[SPAM\\]\"", html);
            Assert.Contains("name=\"tasktitle2\" value=\"Check\"", html);
            Post("editrule&id=" + id, "name", "Spam", "nrofconditions", "1", "conditiontype1", "2", "conditioncondition1", "2", "conditiontext1", "x", "nrofactions", "1", "actiontype1", "2", "actionaction1", "1");
            Assert.Equal("1", Sql("SELECT COUNT(*) FROM htblmailruleactions WHERE ruleid = @p0", id));
            Assert.Equal("x", Sql("SELECT conditiontext FROM htblmailruleconditions WHERE ruleid = @p0", id));
        }

        [Fact]
        public void AutomaticCloseIsAddedAndItsTypesChanged()
        {
            Post("addautomaticclose", "shownstates", "3", "showntypes", "1,2", "days", "5", "mail1", "1", "message1", "Closing soon", "selectedactypes", "1");
            var id = Sql("SELECT autocloseid FROM htblautomaticclose WHERE message1 = 'Closing soon'");
            Assert.Equal("{\"AddedRows\":[]}", Get("actypesnotinstate&stateid=3"));
            Assert.Contains("id=\"showntypes\" name=\"showntypes\" value=\"1,2\"", Get("alterautoclosetypes&id=" + id));
            Post("alterautoclosetypes&id=" + id, "shownstates", "3", "showntypes", "2");
            Assert.Contains("\"Incident\"", Get("actypesnotinstate&stateid=3"));
        }
    }
}
