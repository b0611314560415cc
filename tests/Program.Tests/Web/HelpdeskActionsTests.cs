using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests.Web
{
    public class HelpdeskActionsTests : IClassFixture<Site>
    {
        private const string Page = "helpdesk/HelpdeskActions.aspx?action=";
        private readonly Site _site;

        public HelpdeskActionsTests(Site site)
        {
            _site = site;
            // Seeds once, keyed on the agents table.
            if (_site.Sql("SELECT COUNT(*) FROM htblagents").ToString() != "0") return;
            // Ann and Bob share team 10, Cy is alone in team 20; ticket state 1 is closed.
            _site.Sql(@"INSERT INTO htblusers (name, username, userdomain) VALUES ('Ann', 'ann', 'CORP'), ('Bob', 'bob', 'CORP'), ('Cy', 'cy', 'CORP');
                INSERT INTO htblagents (userid) VALUES (1), (2), (3);
                INSERT INTO htblagentteam VALUES (1, 10), (2, 10), (3, 20);
                INSERT INTO htbltickettypes (typename) VALUES ('Incident'), ('Question');
                INSERT INTO htblticket (agentid, ticketstateid, tickettypeid) VALUES (2, 2, 1), (2, 1, 1), (NULL, 2, 1), (2, 1, 1);");
            _site.Sql("UPDATE tblWebUsers SET AgentID = 0");
            _site.AddUser("ann", false, "AccessHelpdesk", "SubscribeToTicketOfOtherAgent");
            _site.AddUser("cy", false, "AccessHelpdesk", "AllAgents");
            // Ann is agent 1 and Cy agent 3, matching their user ids.
            _site.Sql("UPDATE tblWebUsers SET AgentID = @p0 WHERE Username = @p1", 1, "ann");
            _site.Sql("UPDATE tblWebUsers SET AgentID = @p0 WHERE Username = @p1", 3, "cy");
        }

        /// <summary>
        /// The lazy match takes the first count after that agent's data-aid. When the agent is
        /// absent the result is "", not a number.
        /// </summary>
        private static string OpenTickets(string html, int agentId) =>
            Regex.Match(html, "data-aid=\"" + agentId + "\".*?agentassignedcount\"><b>\\s*(\\d+)", RegexOptions.Singleline).Groups[1].Value;

        private string Post(string action, params string[] fields)
        {
            // Each post carries an empty __VIEWSTATE so WebForms treats it as a postback.
            var form = new Dictionary<string, string> { { "__VIEWSTATE", "" } };
            // Fields come as name, value pairs; an odd count throws.
            for (var i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return Site.Text(_site.Post(Page + action, form, "ann"));
        }

        [Fact]
        public void TeamAgentSeesTheTeamsAgentsWithOpenTicketCounts()
        {
            var html = Site.Text(_site.Get(Page + "assignticket&id=1", "ann"));
            // The text between selectagent2 and agentslist2 is Ann's team list. Team 10 holds
            // agents 1 and 2, so agent 3 must appear only elsewhere on the page.
            var teamList = html.Substring(html.IndexOf("selectagent2"), html.IndexOf("agentslist2") - html.IndexOf("selectagent2"));
            Assert.Contains("data-aid=\"2\"", teamList);
            Assert.DoesNotContain("data-aid=\"3\"", teamList);
            // Agent 2 holds tickets 1, 2 and 4; only ticket 1 has a state other than 1, giving one
            // open ticket.
            Assert.Equal("1", OpenTickets(teamList, 2));
            Assert.Contains("data-aid=\"3\"", html);
            Assert.DoesNotContain("frmchangetypes", html);
        }

        [Fact]
        public void AgentWithAllAgentsSeesEveryoneInOneList()
        {
            var html = Site.Text(_site.Get(Page + "assignticket&id=1", "cy"));
            Assert.DoesNotContain("agentslist1", html);
            // With AllAgents there is one list holding all three agents.
            Assert.Equal(3, Regex.Matches(html, "<li data-aid").Count);
        }

        [Fact]
        public void PostingAssignsTheTicketAndTheCountMoves()
        {
            // Ticket 3 has no agent, so Cy's count goes from 0 to 1 once it is assigned to him.
            Assert.Equal("0", OpenTickets(Site.Text(_site.Get(Page + "assignticket&id=3", "cy")), 3));
            Assert.Contains("\"Error\":false", Post("assignticket&id=3", "agentid", "3", "subscr", "0", "subscr2", "0"));
            Assert.Equal("1", OpenTickets(Site.Text(_site.Get(Page + "assignticket&id=3", "cy")), 3));
        }

        [Fact]
        public void SubscriptionsOfSelfAndThePreviousAgentAreStored()
        {
            // Ticket 4 belongs to agent 2, so Ann is offered a subscription for the previous agent
            // too.
            var html = Site.Text(_site.Get(Page + "assigntickets&id=4", "ann"));
            Assert.Contains("subscriptionitempop2", html);
            Post("assigntickets&id=4", "agentid", "3", "subscr", "2", "subscr2", "3");
            // subscr is stored for the poster (agent 1) and subscr2 for the previous agent (agent
            // 2).
            Assert.Equal("2", _site.Sql("SELECT subscriptiontype FROM htblticketsubscribers WHERE ticketid = 4 AND agentid = 1").ToString());
            Assert.Equal("3", _site.Sql("SELECT subscriptiontype FROM htblticketsubscribers WHERE ticketid = 4 AND agentid = 2").ToString());
        }

        [Fact]
        public void ChangingATicketsType()
        {
            var html = Site.Text(_site.Get(Page + "changetypes&id=2", "ann"));
            Assert.Contains("<option value=\"1\" selected=\"selected\">Incident", html);
            Assert.DoesNotContain("frmAssignTicket", html);
            Post("changetypes&id=2", "tickettypeid", "2");
            Assert.Equal("2", _site.Sql("SELECT tickettypeid FROM htblticket WHERE ticketid = 2").ToString());
        }

        [Fact]
        public void GetIconAnswersTheIconOfTheExtension()
        {
            // The teller value is echoed back in AddedRows so the caller can match the answer to
            // its request.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"page_white_acrobat.png\",\"AddedRows\":[[\"7\"]]}", Post("geticon", "file", "a.pdf", "teller", "7"));
            Assert.Contains("\"Error\":true", Post("geticon", "file", "a.unknown", "teller", "8"));
        }
    }
}
