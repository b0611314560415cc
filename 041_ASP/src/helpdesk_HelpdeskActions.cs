using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;

/// <summary>
/// Code-behind of the help desk's popup actions: the assign-ticket and change-types forms post back
/// here, and the editor's drop zone asks for a file's icon (geticon). Every answer is JSON text.
/// </summary>
public partial class helpdesk_HelpdeskActions : LS.ActionPage, IRequiresSessionState
{
    protected HtmlForm frmAssignTicket;
    protected HtmlForm frmchangetypes;

    /// <summary>Icons under images/ by file extension.</summary>
    private static readonly Dictionary<string, string> FileIcons = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        { ".pdf", "page_white_acrobat.png" }, { ".doc", "page_white_word.png" }, { ".docx", "page_white_word.png" },
        { ".xls", "page_white_excel.png" }, { ".xlsx", "page_white_excel.png" }, { ".csv", "page_white_excel.png" },
        { ".ppt", "page_white_powerpoint.png" }, { ".pptx", "page_white_powerpoint.png" },
        { ".zip", "page_white_zip.png" }, { ".rar", "page_white_zip.png" }, { ".7z", "page_white_zip.png" },
        { ".txt", "page_white_text.png" }, { ".log", "page_white_text.png" }, { ".tiff", "page_white_picture.png" }
    };

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.AccessHelpdesk);
        var action = Request["action"];
        if (action == "geticon")
        {
            var known = FileIcons.TryGetValue(Path.GetExtension(Request["file"] ?? ""), out var icon);
            Reply(new { Error = !known, Emsg = known ? icon : "", AddedRows = new[] { new[] { Request["teller"] } } });
        }
        else if (IsPostBack && (action == "assignticket" || action == "assigntickets"))
        {
            var agentId = int.Parse(Request.Form["agentid"]);
            var self = LS.User.Current().AgentId;
            foreach (var ticketId in TicketIds())
            {
                var previous = DB.ExecuteScalar("SELECT agentid FROM htblticket WHERE ticketid = @id", DB.NewDBParameter("@id", ticketId));
                DB.ExecuteNonQuery("UPDATE htblticket SET agentid = @aid WHERE ticketid = @id",
                    DB.NewDBParameter("@aid", agentId), DB.NewDBParameter("@id", ticketId));
                Subscribe(ticketId, self, Request.Form["subscr"], agentId);
                var previousAgent = previous == null || previous == DBNull.Value ? 0 : Convert.ToInt32(previous);
                if (previousAgent != self) Subscribe(ticketId, previousAgent, Request.Form["subscr2"], agentId);
            }
            Reply(new { Error = false, Emsg = "" });
        }
        else if (IsPostBack && action == "changetypes")
        {
            foreach (var ticketId in TicketIds())
                DB.ExecuteNonQuery("UPDATE htblticket SET tickettypeid = @type WHERE ticketid = @id",
                    DB.NewDBParameter("@type", int.Parse(Request.Form["tickettypeid"])), DB.NewDBParameter("@id", ticketId));
            Reply(new { Error = false, Emsg = "" });
        }
    }

    /// <summary>The ticket in "id", or the tickets the dialog posts as a JSON list in "tickets".</summary>
    private IEnumerable<int> TicketIds() =>
        Request["id"] != null ? new[] { int.Parse(Request["id"]) } : new JavaScriptSerializer().Deserialize<int[]>(Request.Form["tickets"]);

    /// <summary>
    /// Subscribes an agent other than the newly assigned one to the ticket: 1 secondary agent,
    /// 2 limited to internal notes, 3 can only view the ticket; 0 subscribes nobody.
    /// </summary>
    private static void Subscribe(int ticketId, int agentId, string type, int assignedAgentId)
    {
        if (agentId <= 0 || agentId == assignedAgentId || int.Parse(type ?? "0") <= 0) return;
        DB.ExecuteNonQuery("DELETE FROM htblticketsubscribers WHERE ticketid = @id AND agentid = @aid",
            DB.NewDBParameter("@id", ticketId), DB.NewDBParameter("@aid", agentId));
        DB.ExecuteNonQuery("INSERT INTO htblticketsubscribers (ticketid, agentid, subscriptiontype) VALUES (@id, @aid, @type)",
            DB.NewDBParameter("@id", ticketId), DB.NewDBParameter("@aid", agentId), DB.NewDBParameter("@type", int.Parse(type)));
    }
}
