/*
 * Renders the agent-assignment popup of the helpdesk actions page as raw HTML, and builds the
 * HtmlForm controls that host it. Each form builder creates a form, optionally through the
 * runtime's object activator, sets its attributes and hands rendering to a method delegate, so
 * __RenderfrmAssignTicket writes the whole body of frmAssignTicket straight to the writer. That
 * render method reads the request's me, id and action values, queries agents and tickets through
 * DB, and checks the current user's permissions through LS.User.Current(). It also uses the cached
 * agent clones and the running-session dictionary in Application state to mark agents online. It
 * emits a team list and an all-agents list, optional subscription pickers, and the hidden inputs
 * agentid, subscr and subscr2, which carry the computed state back with the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models;

namespace ASP
{
public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, IHttpHandler
{
    /// <summary>
    /// Static, so it is shared by every instance of this page class for the life of the application
    /// domain. It lets the constructor build the file dependencies on the first construction and
    /// skip that work afterwards.
    /// </summary>
    private static bool __initialized;
    /// <summary>
    /// Holds the wrapped dependency list built from the markup and code-behind paths. It is set
    /// together with __initialized, and later instances reuse it.
    /// </summary>
    private static object __fileDependencies;

    /// <summary>
    /// Sets the page's virtual path on every instance, then fills the static dependency data if no
    /// earlier instance has done so.
    /// </summary>
    public helpdesk_helpdeskactions_aspx()
    {
        // AppRelativeVirtualPath is an instance property, so it is assigned on every construction,
        // unlike the static fields.
        this.AppRelativeVirtualPath = "~/helpdesk/HelpdeskActions.aspx";
        // Only the first instance takes this branch. The flag is set last, after the dependency
        // array has been wrapped and stored.
        if (!__initialized)
        {
            string[] dependencies = new string[2];
            dependencies[0] = "~/helpdesk/HelpdeskActions.aspx";
            dependencies[1] = "~/helpdesk/HelpdeskActions.aspx.cs";
            // The array has two entries, the .aspx markup and its .cs code-behind, in that order.
            // GetWrappedFileDependencies converts these virtual paths into the object the page
            // keeps for dependency tracking.
            __fileDependencies = this.GetWrappedFileDependencies(dependencies);
            __initialized = true;
        }
    }

    #region PAGES

    /// <summary>
    /// Writes the complete inner HTML of frmAssignTicket in four steps. First, when me is not "1",
    /// it queries team and all agents and draws one or two agent lists. Next it looks up the
    /// ticket's agent from id to derive ticketAgentId and editSubscr. Then, with action
    /// assigntickets and the subscribe permission, it draws the subscription pickers. Last it emits
    /// the hidden inputs. Those later sections read ticketAgentId and editSubscr, so the lookup
    /// must stay ahead of them.
    /// </summary>
    private void __RenderfrmAssignTicket(HtmlTextWriter __w, Control parameterContainer)
    {
        __w.Write("\r\n");
        
                    // The whole agent-picking area is skipped when me is exactly "1"; any other
                    // value, or no value, draws it. With me=1, only the subscription pickers and
                    // the hidden fields can appear.
                    if (Request["me"] == null || Request["me"] != "1")
                    {
                     // Agents with the AllAgents permission see every user with a positive id.
                     // Everyone else sees only agents who share at least one team with them; the
                     // subquery collects the current agent's teams through @aid. Both branches end
                     // inside a WHERE clause, so the text appended after agentFilter can start with " AND".
                     string agentFilter = LS.User.Current().IsInRole(Permission.AllAgents) ? "WHERE htblusers.userid > 0 " : "INNER JOIN htblagentteam ON htblagentteam.agentid = htblagents.agentid WHERE htblagentteam.teamid IN\r\n                                                                                  (SELECT DISTINCT teamid\r\n                                                                                    FROM          htblagentteam AS htblagentteam_1\r\n                                                                                    WHERE      (agentid = @aid)) AND htblusers.userid > 0 ";
                    // Lists active agents with a positive user id, filtered by agentFilter and
                    // ordered by display name (dname). The LEFT JOIN to htblticket adds no column,
                    // and the GROUP BY folds its repeated rows into one per agent. For example, an
                    // agent with three tickets yields three joined rows but only one result row.
                    // In the team branch the same grouping also merges the rows produced when an
                    // agent shares several teams with the current user.
                    DataTable teamAgents = DB.ExecuteDataset(@"SELECT * FROM (SELECT DISTINCT htblagents.agentid, htblusers.name  AS dname, htblusers.img, htblusers.username, htblusers.userdomain
                                    FROM htblagents INNER JOIN
                                                    htblusers ON htblagents.userid = htblusers.userid  LEFT OUTER JOIN
                                                    htblticket ON htblagents.agentid = htblticket.agentid " + agentFilter + @" AND htblagents.active = 1 AND htblusers.userid > 0 GROUP BY htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain) AS results
                                    ORDER BY results.dname", DB.NewDBParameter("@aid", LS.User.Current().AgentId));
            // Same column list and ordering as teamAgents but with no team filter. teamAgents is
            // therefore a subset of this table, and its row count can only be equal or smaller.
            // With the AllAgents permission both queries apply the same conditions and return the
            // same rows.
            DataTable allAgents = DB.ExecuteDataset(@"SELECT * FROM (SELECT DISTINCT htblagents.agentid, htblusers.name  AS dname, htblusers.img, htblusers.username, htblusers.userdomain
                                    FROM htblagents INNER JOIN
                                                    htblusers ON htblagents.userid = htblusers.userid  LEFT OUTER JOIN
                                                    htblticket ON htblagents.agentid = htblticket.agentid WHERE htblagents.active = 1 AND htblusers.userid > 0 GROUP BY htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain) AS results
                                    ORDER BY results.dname", DB.NewDBParameter("@aid", LS.User.Current().AgentId));

            // A dictionary keyed by integer agent id. An agent row gets a status dot only when its
            // id is found here.
            var cloneCachedAgents = AgentController.GetClonedCachedAgents();
            // Retrieve web sessions
            var runningSessions =
                (Dictionary<string, WebUser>)Application["runningSessions"];

    
        
                 // The tabs and the team list are drawn only when the team filter removed at least
                 // one agent. Example: 4 team agents out of 9 gives the tabs, the team list in
                 // agentslist1 and a hidden agentslist2. With 9 out of 9, this block is skipped
                 // and agentslist2 is shown alone.
                 if (teamAgents.Rows.Count < allAgents.Rows.Count)
                 {
                     
                        // The My teams tab is written with the selectedtab class and
                        // white-bordered images, and All agents with unselectedtab and grey ones.
                        // This matches the team list being the visible list when the tabs exist.
                        __w.Write("\r\n    <div class=\"scanningblock\" style=\"width:100%; padding: 0px;\">\r\n        <div id=\"SelectServerTab\">\r\n                <div id=\"menuheader\">\r\n                        <div id=\"selectserverd\">\r\n                            <div style=\"display: inline-block;\" id=\"teamagents\" class=\"selectedtab\">\r\n                                <div style=\"float: left; margin-left: 4px;\">\r\n                                    <img src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/tablw.png\" style=\"border-bottom: 1px solid #FFFFFF;\" height=\"21\" width=\"3\"/></div>\r\n                                <div style=\"float: left; height: 18px; background-image: url(");
        __w.Write(General.PathPrefix());
        __w.Write("images/tabbackw.png); border-bottom: 1px solid #FFFFFF; padding: 3px 5px 0px 5px;\">\r\n                                    <a href=\"#\"><img src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/group.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
        __w.Write(Tr.Do("My teams"));
        __w.Write("</a>\r\n                                </div>\r\n                                <div style=\"float: left;\">\r\n                                    <img src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/tabrw.png\" style=\"border-bottom: 1px solid #FFFFFF;\"/></div>\r\n                            </div>\r\n                            <div style=\"display: inline-block;\" id=\"allagents\" class=\"unselectedtab\">\r\n                                <div style=\"float: left; margin-left: 4px;\">\r\n                                    <img src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/tabl.png\" style=\"border-bottom: 1px solid #cccccc;\" height=\"21\" width=\"3\"/></div>\r\n                                <div style=\"float: left; height: 18px; background-image: url(");
        __w.Write(General.PathPrefix());
        __w.Write("images/tabback.png); border-bottom: 1px solid #cccccc; padding: 3px 5px 0px 5px;\">\r\n                                    <a href=\"#\"><img src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/agent.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
        __w.Write(Tr.Do("All agents"));
        __w.Write("</a>\r\n                                </div>\r\n                                <div style=\"float: left;\">\r\n                                    <img src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/tabr.png\" style=\"border-bottom: 1px solid #cccccc;\"/></div>\r\n                            </div>\r\n                        </div>\r\n                </div>\r\n        </div>\r\n    </div>\r\n    <div id=\"agentslist1\">\r\n        <div id=\"usersearch2\">\r\n            <input id=\"usertxt2\" type=\"text\" />\r\n        </div>\r\n        <br class=\"clear\"/>\r\n        <ul id=\"selectagent2\">\r\n            \r\n            ");
                            // Writes one li per team agent, in the query's dname order.
                            foreach (DataRow agentRow in teamAgents.Rows)
                            {
                                //Retrieve agent
            var curagent =
                cloneCachedAgents.ContainsKey(int.Parse(agentRow["agentid"].ToString()))
                    ? cloneCachedAgents[int.Parse(agentRow["agentid"].ToString())]
                    : null;
           
        
                                // The lambda captures curagent. When the agent is missing from the
                                // cache, the lambda is false for every session and online stays
                                // false. Otherwise online is true if any running session's AgentId
                                // equals the agent's id.
                                bool online =
                                    runningSessions.Values.Any(
                                        z => curagent != null && z.AgentId == curagent.AgentID);
                                   
                                    
                                    
                                    __w.Write("\r\n                <li data-aid=\"");
                                    // data-aid carries the agent id on each list item. It is
                                    // HTML-encoded because it is written inside an attribute
                                    // value.
                                    __w.Write(HttpUtility.HtmlEncode(agentRow["agentid"]));
                                    __w.Write("\" style=\"position: relative;\">\r\n                    <span>\r\n                        ");
                                        {
                                            // An empty img column selects the thumbnail addressed
                                            // by username and domain. Any other value selects the
                                            // thumbnail addressed by the display name.
                                            if(agentRow["img"].ToString() == "")
                                            {
                                                
                                        __w.Write("\r\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
                                        __w.Write(General.PathPrefix());
                                        __w.Write("Thumbnail.aspx?user=");
                                        // Username and domain are URL-encoded so that spaces,
                                        // ampersands or other reserved characters in them cannot
                                        // split the query string.
                                        __w.Write(HttpUtility.UrlEncode(agentRow["username"].ToString()));
                                        __w.Write("&domain=");
                                        __w.Write(HttpUtility.UrlEncode(agentRow["userdomain"].ToString()));
                                        __w.Write("&amp;size=25");
                                        // Whatever GetUserImageVersion returns for this domain and
                                        // username is appended directly after size=25, inside the
                                        // src attribute.
                                        __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", agentRow["userdomain"].ToString(), agentRow["username"].ToString()));
                                        __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\r\n                        ");
                                            }
                                            else
                                            {
                                                
                                        __w.Write("\r\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
                                        __w.Write(General.PathPrefix());
                                        __w.Write("Thumbnail.aspx?user=");
                                        // Here the display name, not the username, becomes the
                                        // user parameter, and no domain or version part is added.
                                        __w.Write(HttpUtility.UrlEncode(agentRow["dname"].ToString()));
                                        __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\"  width=\"25\" height=\"25\" />\r\n                        ");
                                            }
                                            // The presence dot is drawn only for agents found in
                                            // the cached clones. Uncached agents show no dot at
                                            // all rather than a grey one.
                                            if (curagent != null)
                                            {
                                                
                                        __w.Write("\r\n                            <img alt=\"\" src=\"");
                                        __w.Write(General.PathPrefix());
                                        __w.Write("images/dot_");
                                        // online chooses both the image (dot_green or dot_grey)
                                        // and the translated tooltip, so the picture and the title
                                        // always agree.
                                        __w.Write(online ? "green" : "grey");
                                        __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
                                        __w.Write(online ? Tr.Do("Online") : Tr.Do("Offline"));
                                        __w.Write("\" width=\"9\" height=\"9\"/>\r\n                        ");
                                            }
                        
                    
                                        __w.Write("\r\n                    </span>\r\n                    <span style=\"position: absolute; top: 8px; left: 55px; width: 190px;\">\r\n                        ");
                                        // The display name is HTML-encoded before it is written as
                                        // element text.
                                        __w.Write(HttpUtility.HtmlEncode(agentRow["dname"]));
                                        __w.Write("</span><span class=\"agentassignedcount\"><b>\r\n                                ");
                                        // The count runs once per list item, so a list of n agents
                                        // issues n extra queries on each render. Tickets whose
                                        // ticketstateid is 1 are left out of the number shown in
                                        // the badge.
                                        __w.Write(DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1",
                                            DB.NewDBParameter("@p1", agentRow["agentid"])).ToString());
                                        __w.Write("</b>\r\n                    </span>\r\n                </li>\r\n            ");
                                    }
                            }
                            
        // Closes the ul and the agentslist1 div opened in the tabbed block; it is written only
        // inside that block.
        __w.Write("\r\n        </ul>\r\n    </div>\r\n");
                 }

        // agentslist2 holds every active agent. It is written whenever the agent area is drawn,
        // with or without the tabs.
        __w.Write("\r\n    <div id=\"agentslist2\" ");
                          // Same test as the tab block above, so exactly one list starts visible:
                          // agentslist2 is hidden whenever agentslist1 was drawn.
                          if (teamAgents.Rows.Count < allAgents.Rows.Count)
                          {
                              __w.Write("style=\"display: none;\"");
                          }
                         
        // The all-agents list uses the ids usersearch, usertxt and selectagent, which differ from
        // the 2-suffixed ids of the team list, so both lists can exist in one page.
        __w.Write(">\r\n        <div id=\"usersearch\">\r\n            <input id=\"usertxt\" type=\"text\" />\r\n        </div>\r\n        <br class=\"clear\"/>\r\n        <ul id=\"selectagent\">\r\n            ");
                            // Repeats the per-agent markup of the team loop for every row of
                            // allAgents. A change to the item layout has to be made in both loops.
                            foreach (DataRow agentRow in allAgents.Rows)
                            {
                                //Retrieve agent
            var curagent =
                cloneCachedAgents.ContainsKey(int.Parse(agentRow["agentid"].ToString()))
                    ? cloneCachedAgents[int.Parse(agentRow["agentid"].ToString())]
                    : null;
       
                                // Same online rule as in the team loop: it is false whenever
                                // curagent is null.
                                bool online =
                                    runningSessions.Values.Any(
                                        z => curagent != null && z.AgentId == curagent.AgentID);
                                    
        
                                    __w.Write("\r\n                <li data-aid=\"");
                                    __w.Write(HttpUtility.HtmlEncode(agentRow["agentid"]));
                                    __w.Write("\" style=\"position: relative;\">\r\n                    <span>\r\n                        ");
                                        {
                                            // Same avatar choice as the team loop; only the
                                            // attribute order of the display-name thumbnail
                                            // differs.
                                            if(agentRow["img"].ToString() == "")
                                            {
                                                
                                        __w.Write("\r\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
                                        __w.Write(General.PathPrefix());
                                        __w.Write("Thumbnail.aspx?user=");
                                        __w.Write(HttpUtility.UrlEncode(agentRow["username"].ToString()));
                                        __w.Write("&domain=");
                                        __w.Write(HttpUtility.UrlEncode(agentRow["userdomain"].ToString()));
                                        __w.Write("&amp;size=25");
                                        __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", agentRow["userdomain"].ToString(), agentRow["username"].ToString()));
                                        __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\r\n                        ");
                                            }
                                            else
                                            {
                                                
                                        __w.Write("\r\n                            <img id=\"userPicture\" src=\"");
                                        __w.Write(General.PathPrefix());
                                        __w.Write("Thumbnail.aspx?user=");
                                        __w.Write(HttpUtility.UrlEncode(agentRow["dname"].ToString()));
                                        __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\" class=\"avatar\" width=\"25\" height=\"25\" />\r\n                        ");
                                            }
                                            // The status dot is again limited to agents present in
                                            // the cached clones.
                                            if (curagent != null)
                                            {
                                                
                                        __w.Write("\r\n                            <img alt=\"\" src=\"");
                                        __w.Write(General.PathPrefix());
                                        __w.Write("images/dot_");
                                        __w.Write(online ? "green" : "grey");
                                        __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
                                        __w.Write(online ? Tr.Do("Online") : Tr.Do("Offline"));
                                        __w.Write("\" width=\"9\" height=\"9\"/>\r\n                        ");
                                            }
                        
                    
                                        __w.Write("\r\n                    </span>\r\n                    <span style=\"position: absolute; top: 8px; left: 55px; width: 190px;\">\r\n                        ");
                                        __w.Write(HttpUtility.HtmlEncode(agentRow["dname"]));
                                        __w.Write("</span><span class=\"agentassignedcount\"><b>\r\n                                ");
                                        // Uses the same ticketstateid filter as the team list, so
                                        // an agent listed in both lists shows the same number in
                                        // each.
                                        __w.Write(DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1",
                                            DB.NewDBParameter("@p1", agentRow["agentid"])).ToString());
                                        __w.Write("</b>\r\n                    </span>\r\n                </li>\r\n            ");
                                    }
                            }
                             
        __w.Write("\r\n        </ul>\r\n    </div>\r\n");
                    }
                    // Without an id this is "0". With one, the ticket's agentid is read and turned
                    // into text, and a NULL agentid comes back as DBNull, whose ToString is the
                    // empty string. Example: an unassigned ticket gives "", and a ticket assigned
                    // to agent 12 gives "12".
                    var ticketAgentId = Request["id"] == null
                        ? "0"
                        : DB.ExecuteScalar("SELECT agentid FROM htblticket WHERE ticketid = @p1",
                            DB.NewDBParameter("@p1", Request["id"])).ToString();
                    // True when the request has no ticket id, or when the ticket has an agent
                    // (neither "" nor "0") other than the current user. Example with current agent
                    // 7: ticketAgentId "12" gives true, "7" gives false and "" gives false. A
                    // request without id gives true regardless.
                    bool editSubscr = Request["id"] == null ||
                                      (ticketAgentId != "" && ticketAgentId != "0" &&
                                       ticketAgentId != LS.User.Current().AgentId.ToString());
                    // Both pickers require the assigntickets action and the
                    // SubscribeToTicketOfOtherAgent permission. Otherwise only the hidden inputs
                    // follow.
                    if (Request["action"] == "assigntickets" &&
                        (LS.User.Current().IsInRole(Permission.SubscribeToTicketOfOtherAgent)))
                    {
                     
        __w.Write("\r\n<br class=\"clear\" />\r\n");
                      
                        // The self-subscription picker uses the same me test as the agent lists,
                        // so it is omitted when me is "1".
                        if (Request["me"] == null || Request["me"] != "1")
                        {
                      
        __w.Write("\r\n    <div style=\"float: left; ");
                      
                            // The right border separates this picker from the second one. It is
                            // added on the same editSubscr condition that draws the second picker
                            // below.
                            if (editSubscr)
                            {
                            __w.Write("border-right: solid 1px #ccc; border-color: light-dark(#ccc, var(--global-dark-40)); ");
                            }
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                         
        __w.Write("margin-top: 7px;\r\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                           margin-bottom: 3px;\">\r\n        <p style=\"margin-bottom: 0px; margin-top: 0px; margin-left: 10px; font-weight: bold;\r\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                      padding-right: 5px;\">\r\n            ");
        __w.Write(Tr.Do("Set self as subscriber type"));
        __w.Write("</p>\r\n        <table style=\"white-space: nowrap; margin-left: 25px; background-color: light-dark(var(--global-white-100), var(--global-dark-50));\">\r\n            <tr>\r\n                <td title=\"");
        __w.Write(Tr.Do("Secondary agent"));
        __w.Write("\" style=\"");
        
                                                // Secondary agent is plain when the current user is
                                                // not the ticket's agent, and highlighted when they
                                                // are. The Don't subscribe cell below uses the
                                                // opposite test, so exactly one of the two is
                                                // preselected. Example with agent 7: ticketAgentId
                                                // "0" highlights Don't subscribe, while "7"
                                                // highlights Secondary agent.
                                                if (ticketAgentId != LS.User.Current().AgentId.ToString())
                                                {
                        __w.Write("color: light-dark(var(--global-dark-100), var(--global-white-100));");
                                                }
                                                else
                                                {
                        __w.Write("color: var(--global-white-100); background-color: #3399FF;");
                                                }
                                                
        // data-type gives each cell's subscription kind: 1 for Secondary agent, 2 for Limited to
        // internal notes, 3 for Can only view ticket and 0 for Don't subscribe. The second picker
        // reuses the same numbers.
        __w.Write("\" data-type=\"1\" class=\"subscriptionitempop\">\r\n                    <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/agent.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Secondary agent"));
        __w.Write("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td title=\"");
        __w.Write(Tr.Do("Limited to internal notes"));
        __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-type=\"2\" class=\"subscriptionitempop\">\r\n                    <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/note.gif\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Limited to internal notes"));
        __w.Write("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td title=\"");
        __w.Write(Tr.Do("Can only view ticket"));
        __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100))\" data-type=\"3\" class=\"subscriptionitempop\">\r\n                    <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/eye.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Can only view ticket"));
        __w.Write("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td title=\"");
        __w.Write(Tr.Do("Don't subscribe"));
        __w.Write("\" style=\"color: ");
        
                                                // Opposite of the Secondary agent test: the cell
                                                // stays plain when the current user is the ticket's
                                                // agent, and is drawn white on blue in every other
                                                // case, including ticketAgentId "0" or "".
                                                if (ticketAgentId == LS.User.Current().AgentId.ToString())
                                                {
                                                    
                        __w.Write("light-dark(var(--global-dark-100), var(--global-white-100)); ");
                                                }
                                                else
                                                {
                        __w.Write("var(--global-white-100); background-color: #3399FF;");
                                                }
                                                
        __w.Write("\" data-type=\"0\" class=\"subscriptionitempop\">\r\n                    <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/delete16.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Don't subscribe"));
        __w.Write("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    </div>\r\n");
                         
                        }

                        // The second picker offers the ticket's current agent as a subscriber. It
                        // is drawn on editSubscr alone, so it can also appear when me is "1", as
                        // long as the action and permission checks passed.
                        if (editSubscr)
                        {
                       
        __w.Write("\r\n<div style=\"float: left; margin-top: 7px; margin-bottom: 3px;\">\r\n    <p style=\"margin-bottom: 0px; margin-top: 0px; padding-left: 5px; margin-right: 10px;\r\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                       font-weight: bold;\">\r\n        ");
        __w.Write(Tr.Do("Set current agent as subscriber"));
        __w.Write(":</p>\r\n    <table style=\"white-space: nowrap; margin-left: 25px; background-color: light-dark(var(--global-white-100), var(--global-dark-50));\">\r\n        <tr>\r\n            <td title=\"");
        __w.Write(Tr.Do("Secondary agent"));
        // In this picker Secondary agent (data-type 1) is always the highlighted cell, whatever
        // ticketAgentId holds. The cells use the class subscriptionitempop2, which keeps them
        // separate from the first picker's subscriptionitempop cells when selected by class.
        __w.Write("\" data-type=\"1\" class=\"subscriptionitempop2\" style=\"color: var(--global-white-100); background-color: #39f;\">\r\n                <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/agent.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Secondary agent"));
        __w.Write("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td title=\"");
        __w.Write(Tr.Do("Limited to internal notes"));
        __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-type=\"2\" class=\"subscriptionitempop2\">\r\n                <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/note.gif\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Limited to internal notes"));
        __w.Write("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td title=\"");
        __w.Write(Tr.Do("Can only view ticket"));
        __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-type=\"3\" class=\"subscriptionitempop2\">\r\n                <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/eye.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Can only view ticket"));
        __w.Write("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td title=\"");
        __w.Write(Tr.Do("Don't subscribe"));
        __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-type=\"0\" class=\"subscriptionitempop2\">\r\n                <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/delete16.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Don't subscribe"));
        __w.Write("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n</div>\r\n");
                      
                        }
                    }
                    
        // The agentid input is always emitted; whether it gets a value depends on the test below.
        __w.Write("\r\n<input type=\"hidden\" id=\"agentid\" name=\"agentid\" ");
                     // The value is written whenever me is present in the request, whatever its
                     // content, and then equals the current user's agent id. Without me the input
                     // carries no value attribute.
                     if (Request["me"] != null || Request["me"] == "1")
                    {
                     
        __w.Write("value=\"");
        __w.Write(LS.User.Current().AgentId);
        __w.Write("\"");
                     }
                    
        __w.Write("/>\r\n<input type=\"hidden\" id=\"subscr\" name=\"subscr\" value=\"");
        // subscr is "1" only when the current user is already the ticket's agent. Example:
        // ticketAgentId "12" with agent id 12 gives "1".
        __w.Write(ticketAgentId == LS.User.Current().AgentId.ToString() ? "1" : "0");
        // subscr2 mirrors editSubscr as "1" or "0", so the posted form reports whether the second
        // picker was offered.
        __w.Write("\" />\r\n<input type=\"hidden\" id=\"subscr2\" name=\"subscr2\" value=\"");
        __w.Write(editSubscr ? "1" : "0");
        __w.Write("\" />\r\n");
    }

    /// <summary>
    /// Creates frmAssignTicket. The form is obtained from HttpRuntime.WebObjectActivator when one
    /// is registered, otherwise constructed directly. It is then stored in the page field, given
    /// its ID and class, bound to __RenderfrmAssignTicket as its render delegate, and returned.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmAssignTicket()
    {
        System.Web.UI.HtmlControls.HtmlForm @__ctrl;
        // The activator's result is cast to HtmlForm, so a registered activator must return that
        // type when asked for HtmlForm.
        if ((global::System.Web.HttpRuntime.WebObjectActivator != null))
        {
            @__ctrl = (System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm)));
        }
        else
        {
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        }
        
        // The page field is set before the remaining configuration, so the field and the returned
        // object are the same instance.
        this.frmAssignTicket = @__ctrl;
        
        @__ctrl.ID = "frmAssignTicket";
        
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
        
        // With a render delegate set, the form's contents are rendered by calling
        // __RenderfrmAssignTicket with the writer, so the form body is exactly what that method
        // writes.
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderfrmAssignTicket));
        return @__ctrl;
    }

    /// <summary>
    /// Builds frmchangetypes the same way as frmAssignTicket, adding the post method, multipart
    /// encoding and a max-height style, and binds __Renderfrmchangetypes as its render delegate.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmchangetypes()
    {
        System.Web.UI.HtmlControls.HtmlForm @__ctrl;
        if ((global::System.Web.HttpRuntime.WebObjectActivator != null))
        {
            @__ctrl = (System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm)));
        }
        else
        {
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
        }
        
        this.frmchangetypes = @__ctrl;
        
        @__ctrl.ID = "frmchangetypes";
        @__ctrl.Method = "post";
        // multipart/form-data is the encoding browsers require to include the contents of file
        // inputs in a post.
        @__ctrl.Enctype = "multipart/form-data";
        
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-height: 500px;");
        
        // Rendering of this form's body is delegated to __Renderfrmchangetypes in the same way as
        // for frmAssignTicket.
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmchangetypes));
        return @__ctrl;
    }

    #endregion
}
}
