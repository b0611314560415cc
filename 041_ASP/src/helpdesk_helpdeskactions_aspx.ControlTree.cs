using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;

namespace ASP
{
public partial class helpdesk_helpdeskactions_aspx
{
    /// <summary>Adds the two popup forms to the page; the page renders the one its action asks for.</summary>
    private void __BuildControlTree(helpdesk_helpdeskactions_aspx __ctrl)
    {
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(this.__BuildControlfrmAssignTicket());
        __parser.AddParsedSubObject(this.__BuildControlfrmchangetypes());
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
    }

    /// <summary>Writes the assign-ticket form or the change-types form, never both; a postback writes nothing.</summary>
    private void __Render__control1(HtmlTextWriter __w, Control parameterContainer)
    {
        if (!IsPostBack && (Request["action"] == "assignticket" || Request["action"] == "assigntickets"))
        {
            parameterContainer.Controls[0].RenderControl(__w);
        }
        else if (!IsPostBack && Request["action"] == "changetypes")
        {
            parameterContainer.Controls[1].RenderControl(__w);
        }
    }

    /// <summary>Writes the ticket type choice, with the type of the ticket in "id" selected.</summary>
    private void __Renderfrmchangetypes(HtmlTextWriter __w, Control parameterContainer)
    {
        string curType = Request["id"] == null ? "" : Convert.ToString(DB.ExecuteScalar("SELECT tickettypeid FROM htblticket WHERE ticketid = @p1",
            DB.NewDBParameter("@p1", Request["id"])));
        __w.Write("\r\n<p style=\"font-weight: bold;\">");
        __w.Write(Tr.Do("Ticket type"));
        __w.Write(":</p>\r\n<select id=\"tickettypeid\" name=\"tickettypeid\">\r\n");
        foreach (DataRow typeRow in DB.ExecuteDataset("SELECT tickettypeid, typename FROM htbltickettypes ORDER BY typename").Rows)
        {
            __w.Write("    <option value=\"");
            __w.Write(HttpUtility.HtmlEncode(typeRow["tickettypeid"]));
            __w.Write(typeRow["tickettypeid"].ToString() == curType ? "\" selected=\"selected\">" : "\">");
            __w.Write(HttpUtility.HtmlEncode(typeRow["typename"]));
            __w.Write("</option>\r\n");
        }
        __w.Write("</select>\r\n");
    }
}
}
