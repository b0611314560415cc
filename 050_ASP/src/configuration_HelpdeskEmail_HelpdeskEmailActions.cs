using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;

/// <summary>
/// Code-behind of the help desk e-mail configuration popups: mailboxes, e-mail templates, mail rules
/// and automatic close rules. It answers the forms' JSON requests, loads what the edit forms show and
/// saves each form's post. No mail server is contacted here.
/// </summary>
public partial class configuration_HelpdeskEmail_HelpdeskEmailActions : LS.ActionPage, IRequiresSessionState
{
    protected HtmlForm addemailaccountfrm;
    protected HtmlForm Form2;
    protected HtmlForm addtemplatefrm;
    protected HtmlForm frmchangetemplatetext;
    protected HtmlForm frmchangetemplatetextin;
    protected HtmlForm frmAddRule;
    protected HtmlForm editrulefrm;
    protected HtmlForm frmaddautomaticclose;
    protected HtmlForm frmalterautoclosetypes;

    /// <summary>What an edit form shows: the stored row, and its lists by name.</summary>
    protected DataRow record;
    protected Dictionary<string, DataTable> lists = new Dictionary<string, DataTable>();

    /// <summary>The mailbox columns, and the fields that the add and the edit form post for them.</summary>
    protected static readonly string[] MailboxColumns = { "protocol", "incomingmailserver", "serverport", "sslincoming", "authenticationincoming", "usernameincoming", "passwordincoming", "graphendpointincoming", "clientsecretincoming",
        "protocoloutgoing", "smtpserver", "smtpport", "ssloutgoing", "authenticationoutgoing", "usernameoutgoing", "passwordoutgoing", "graphendpointoutgoing", "clientsecretoutgoing" };
    /// <summary>
    /// Each entry lines up by index with MailboxColumns; both field arrays must keep the same order
    /// and length as that array.
    /// </summary>
    protected static readonly string[] AddMailboxFields = { "protocol", "mailserver", "serverport", "ssl", "authentication", "username", "password", "graphEndpointIncomingAdd", "clientSecretIncoming",
        "protocol2", "SMTPserver", "SMTPport", "ssl2", "authentication2", "username2", "password2", "graphEndpointOutgoingAdd", "clientSecretOutgoing" };
    protected static readonly string[] EditMailboxFields = { "protocol3", "mailserver2", "serverport2", "ssl3", "authentication3", "username3", "password3", "graphEndpointIncomingEdit", "clientSecretIncoming",
        "protocol4", "SMTPserver2", "SMTPport2", "ssl4", "authentication4", "username4", "password4", "graphEndpointOutgoingEdit", "clientSecretOutgoing" };

    /// <summary>What a password or client secret shows; posted back, the stored value stays.</summary>
    protected const string Mask = "*****";

    protected void Page_Load(object sender, EventArgs e)
    {
        // The role check runs before any query or save.
        LS.User.Current().CheckRoleRedirect(Permission.Configuration);
        var action = Request["action"];
        if (IsPostBack)
        {
            Save(action);
            Reply(new { Error = false, Emsg = "" });
        }
        // origid is the template or rule being edited, so its own coverage doesn't count as taken.
        // Absent or empty means 0.
        var orig = Request["origid"] == null || Request["origid"] == "" ? 0 : int.Parse(Request["origid"]);
        switch (action)
        {
            case "unfilledstates":
                // A state is offered while at least one type and priority pair under it is still
                // free for this reply kind.
                Rows("SELECT s.ticketstateid, s.statename, s.color FROM htblticketstates s WHERE EXISTS (SELECT 1 FROM htbltickettypes t, htblpriorities p WHERE " + FreeForTemplates + ") ORDER BY s.ticketstateid",
                    DB.NewDBParameter("@art", int.Parse(Request["art"])), DB.NewDBParameter("@orig", orig));
                break;
            case "typesnotinstate":
                // An empty stateid list becomes IN (NULL), which matches no row, so the answer has
                // no rows rather than failing.
                Rows("SELECT t.tickettypeid, t.typename, t.icon FROM htbltickettypes t WHERE EXISTS (SELECT 1 FROM htblticketstates s, htblpriorities p WHERE s.ticketstateid IN (" + InList("s", Request["stateid"], out var states) + ") AND " + FreeForTemplates + ") ORDER BY t.typename",
                    states.Concat(new[] { DB.NewDBParameter("@art", int.Parse(Request["art"])), DB.NewDBParameter("@orig", orig) }).ToArray());
                break;
            case "prioritynotused":
                Rows("SELECT p.priority, p.name, p.color FROM htblpriorities p WHERE EXISTS (SELECT 1 FROM htblticketstates s, htbltickettypes t WHERE s.ticketstateid IN (" + InList("s", Request["stateid"], out states) + ") AND t.tickettypeid IN (" + InList("t", Request["typeid"], out var types) + ") AND " + FreeForTemplates + ") ORDER BY p.priority",
                    states.Concat(types).Concat(new[] { DB.NewDBParameter("@art", int.Parse(Request["art"])), DB.NewDBParameter("@orig", orig) }).ToArray());
                break;
            case "acunfilledstates":
                Rows("SELECT s.ticketstateid, s.statename, s.color FROM htblticketstates s WHERE EXISTS (SELECT 1 FROM htbltickettypes t WHERE " + FreeForAutomaticClose + ") ORDER BY s.ticketstateid",
                    DB.NewDBParameter("@orig", orig));
                break;
            case "actypesnotinstate":
                Rows("SELECT t.tickettypeid, t.typename, t.icon FROM htbltickettypes t WHERE EXISTS (SELECT 1 FROM htblticketstates s WHERE s.ticketstateid IN (" + InList("s", Request["stateid"], out states) + ") AND " + FreeForAutomaticClose + ") ORDER BY t.typename",
                    states.Concat(new[] { DB.NewDBParameter("@orig", orig) }).ToArray());
                break;
            case "getdata":
                // A type that is not a number or has no entry answers an empty Items list, still
                // without error.
                var items = (int.TryParse(Request["type"], out var type) && ActionItems.TryGetValue(type, out var query) ? DB.ExecuteDataset(query).Rows.Cast<DataRow>() : Enumerable.Empty<DataRow>())
                    .Select(row => new { id = row[0].ToString(), name = System.Web.HttpUtility.HtmlEncode(row[1]), active = Convert.ToInt32(row[2]) == 1 });
                Reply(new { Error = false, ReturnValues = new { Items = items } });
                break;
        }
        // Team and ticket type lists are loaded for every action, since several forms show them.
        lists["teams"] = DB.ExecuteDataset("SELECT teamid, teamname FROM htblteams ORDER BY teamname");
        lists["tickettypes"] = DB.ExecuteDataset("SELECT tickettypeid, typename FROM htbltickettypes ORDER BY typename");
        // id absent means 0; when present it must be an integer or int.Parse throws.
        var id = DB.NewDBParameter("@id", Request["id"] == null ? 0 : int.Parse(Request["id"]));
        switch (action)
        {
            case "editemailaccount":
                // The id must match a row; otherwise Rows[0] throws.
                record = DB.ExecuteDataset("SELECT * FROM htblemailaccounts WHERE accountid = @id", id).Rows[0];
                lists["accountteams"] = DB.ExecuteDataset("SELECT teamid FROM htblemailaccountteams WHERE accountid = @id", id);
                lists["aliases"] = DB.ExecuteDataset("SELECT displayname, address FROM htblemailaccountaliases WHERE accountid = @id", id);
                break;
            case "changetemplatetext":
            case "changetemplatetextin":
                // GROUP_CONCAT gives the comma lists the forms post back. With no linked rows the
                // value is NULL.
                record = DB.ExecuteDataset("SELECT templateid, name, subject, text, replytype, " +
                    "(SELECT GROUP_CONCAT(ticketstateid) FROM htblemailtemplatestates x WHERE x.templateid = @id) AS states, " +
                    "(SELECT GROUP_CONCAT(tickettypeid) FROM htblemailtemplatetypes x WHERE x.templateid = @id) AS types, " +
                    "(SELECT GROUP_CONCAT(priority) FROM htblemailtemplatepriorities x WHERE x.templateid = @id) AS priorities FROM htblemailtemplates WHERE templateid = @id", id).Rows[0];
                break;
            case "editrule":
                record = DB.ExecuteDataset("SELECT ruleid, name FROM htblmailrules WHERE ruleid = @id", id).Rows[0];
                lists["conditions"] = DB.ExecuteDataset("SELECT conditiontype, conditioncondition, conditiontext FROM htblmailruleconditions WHERE ruleid = @id ORDER BY position", id);
                lists["actions"] = DB.ExecuteDataset("SELECT actiontype, actionvalue, settings FROM htblmailruleactions WHERE ruleid = @id ORDER BY position", id);
                break;
            case "alterautoclosetypes":
                record = DB.ExecuteDataset("SELECT autocloseid, " +
                    "(SELECT GROUP_CONCAT(ticketstateid) FROM htblautomaticclosestates x WHERE x.autocloseid = @id) AS states, " +
                    "(SELECT GROUP_CONCAT(tickettypeid) FROM htblautomaticclosetypes x WHERE x.autocloseid = @id) AS types FROM htblautomaticclose WHERE autocloseid = @id", id).Rows[0];
                break;
        }
        // Only active agents are offered on the rule forms. Action types 5 and 9 list inactive
        // ones too, marked by the active flag.
        if (action == "addrule" || action == "editrule")
            lists["agents"] = DB.ExecuteDataset("SELECT htblagents.agentid, htblusers.name FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid WHERE htblagents.active = 1 ORDER BY htblusers.name");
    }

    /// <summary>True while no e-mail template of reply kind @art, other than @orig, covers state s, type t and priority p.</summary>
    private const string FreeForTemplates = "NOT EXISTS (SELECT 1 FROM htblemailtemplates m JOIN htblemailtemplatestates ms ON ms.templateid = m.templateid " +
        "JOIN htblemailtemplatetypes mt ON mt.templateid = m.templateid JOIN htblemailtemplatepriorities mp ON mp.templateid = m.templateid " +
        "WHERE m.replytype = @art AND m.templateid <> @orig AND ms.ticketstateid = s.ticketstateid AND mt.tickettypeid = t.tickettypeid AND mp.priority = p.priority)";

    /// <summary>True while no automatic close rule other than @orig covers state s and type t.</summary>
    private const string FreeForAutomaticClose = "NOT EXISTS (SELECT 1 FROM htblautomaticclosestates cs JOIN htblautomaticclosetypes ct ON ct.autocloseid = cs.autocloseid " +
        "WHERE cs.autocloseid <> @orig AND cs.ticketstateid = s.ticketstateid AND ct.tickettypeid = t.tickettypeid)";

    /// <summary>The choices of a mail rule action by action type: id, name and whether it is active; other types (6 task, 7 follow-up, 8 delete) have none.</summary>
    private static readonly Dictionary<int, string> ActionItems = new Dictionary<int, string>
    {
        { 1, "SELECT ticketstateid, statename, 1 FROM htblticketstates ORDER BY statename" },
        { 2, "SELECT tickettypeid, typename, 1 FROM htbltickettypes ORDER BY typename" },
        { 3, "SELECT priority, name, 1 FROM htblpriorities ORDER BY priority" },
        { 4, "SELECT teamid, teamname, 1 FROM htblteams ORDER BY teamname" },
        { 5, "SELECT htblagents.agentid, htblusers.name, htblagents.active FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid ORDER BY htblusers.name" },
        { 9, "SELECT htblagents.agentid, htblusers.name, htblagents.active FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid ORDER BY htblusers.name" }
    };

    /// <summary>Parameters for a comma list of ids; the SQL list of their names, or NULL for an empty list.</summary>
    private static string InList(string prefix, string csv, out List<DbParameter> parameters)
    {
        // The prefix keeps parameter names apart when two lists share one query, as @s0, @s1 for
        // states and @t0 for types.
        parameters = Ids(csv).Select((value, i) => DB.NewDBParameter("@" + prefix + i, value)).ToList();
        return parameters.Count == 0 ? "NULL" : string.Join(", ", parameters.Select(p => p.ParameterName));
    }

    /// <summary>
    /// Null gives no ids and empty entries are skipped, so "3,,5" gives 3 and 5. Any other
    /// non-integer entry throws FormatException.
    /// </summary>
    private static IEnumerable<int> Ids(string csv) => (csv ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse);

    /// <summary>Answers the rows as {"AddedRows":[[id, name, colour or icon], …]}, every value a string.</summary>
    private void Rows(string sql, params DbParameter[] parameters) =>
        Reply(new { AddedRows = DB.ExecuteDataset(sql, parameters).Rows.Cast<DataRow>()
            .Select(row => new[] { row[0].ToString(), System.Web.HttpUtility.HtmlEncode(row[1]), row[2].ToString() }) });

    /// <summary>
    /// A missing field reads as "" so string comparisons and text columns never see null.
    /// </summary>
    private string Form(string name) => Request.Form[name] ?? "";

    private DbParameter P(string name, object value) => DB.NewDBParameter(name, value);

    /// <summary>Saves a form's post: inserts for the add forms, updates for the edit forms.</summary>
    private void Save(string action)
    {
        // Absent or empty id means 0, which the add paths treat as a new row.
        var id = Request["id"] == null || Request["id"] == "" ? 0 : int.Parse(Request["id"]);
        switch (action)
        {
            case "addemailaccount":
            case "editemailaccount":
                var fields = action == "addemailaccount" ? AddMailboxFields : EditMailboxFields;
                // Parameters are named "@" plus the column, so both the INSERT and the UPDATE are
                // built from this one list.
                var columns = new List<string> { "address", "displayname", "inboxfolders", "noincoming", "nooutgoing" };
                var values = new List<DbParameter> { P("@address", Form("address")), P("@displayname", Form("displayname")), P("@inboxfolders", Form("inboxfolders")),
                    P("@noincoming", Request.Form["noincomingmail"] == null ? 0 : 1), P("@nooutgoing", Request.Form["nooutgoingmail"] == null ? 0 : 1) };
                for (var i = 0; i < fields.Length; i++)
                {
                    // A field still posted as the mask on an edit is left out of the column list,
                    // so the UPDATE keeps the stored password or secret. On an add (id 0) the mask
                    // text is stored as posted.
                    if (id > 0 && Form(fields[i]) == Mask) continue;
                    columns.Add(MailboxColumns[i]);
                    // Authentication columns and ssloutgoing are checkboxes: 1 when the field is
                    // posted at all, 0 when it is absent. Every other column, sslincoming
                    // included, gets the posted text, or "" when missing.
                    values.Add(P("@" + MailboxColumns[i], MailboxColumns[i].StartsWith("authentication") || MailboxColumns[i] == "ssloutgoing" ? (object)(Request.Form[fields[i]] == null ? 0 : 1) : Form(fields[i])));
                }
                // id 0 means a new mailbox. The returned id is needed by the alias and team saves
                // below.
                if (id == 0)
                    id = Insert("INSERT INTO htblemailaccounts (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c)) + ")", values.ToArray());
                else
                    DB.ExecuteNonQuery("UPDATE htblemailaccounts SET " + string.Join(", ", columns.Select(c => c + " = @" + c)) + " WHERE accountid = @id", values.Concat(new[] { P("@id", id) }).ToArray());
                // Aliases are rebuilt from fields 1 to aliasteller. A blank address is skipped, so
                // gaps in the numbering are allowed.
                DB.ExecuteNonQuery("DELETE FROM htblemailaccountaliases WHERE accountid = @id", P("@id", id));
                for (var i = 1; i <= int.Parse(Request.Form["aliasteller"] ?? "0"); i++)
                    if (Form("aliasemail" + i) != "")
                        DB.ExecuteNonQuery("INSERT INTO htblemailaccountaliases (accountid, displayname, address) VALUES (@id, @name, @address)",
                            P("@id", id), P("@name", Form("aliasemailname" + i)), P("@address", Form("aliasemail" + i)));
                SaveList("htblemailaccountteams", "accountid", id, "teamid", Form("teams"));
                break;
            case "addtemplate":
            case "changetemplatetext":
                // autoreplyoptions must be an integer or int.Parse throws.
                var template = new[] { P("@name", Form("name")), P("@subject", Form("subject")), P("@text", Form("templatetext")), P("@art", int.Parse(Form("autoreplyoptions"))), P("@id", id) };
                if (action == "addtemplate")
                    id = Insert("INSERT INTO htblemailtemplates (name, subject, text, replytype) VALUES (@name, @subject, @text, @art)", template);
                else
                    DB.ExecuteNonQuery("UPDATE htblemailtemplates SET name = @name, subject = @subject, text = @text, replytype = @art WHERE templateid = @id", template);
                // The lists are written after the insert so they use the new template's id.
                SaveList("htblemailtemplatestates", "templateid", id, "ticketstateid", Form("shownstates"));
                SaveList("htblemailtemplatetypes", "templateid", id, "tickettypeid", Form("showntypes"));
                SaveList("htblemailtemplatepriorities", "templateid", id, "priority", Form("shownpriorities"));
                break;
            case "changetemplatetextin":
                // The inbound form changes only subject and text; the template's reply kind and
                // its state, type and priority lists stay as stored.
                DB.ExecuteNonQuery("UPDATE htblemailtemplates SET subject = @subject, text = @text WHERE templateid = @id",
                    P("@subject", Form("subject")), P("@text", Form("templatetext")), P("@id", id));
                break;
            case "addrule":
            case "editrule":
                if (action == "addrule")
                    id = Insert("INSERT INTO htblmailrules (name) VALUES (@name)", P("@name", Form("name")));
                else
                    DB.ExecuteNonQuery("UPDATE htblmailrules SET name = @name WHERE ruleid = @id", P("@name", Form("name")), P("@id", id));
                // Conditions and actions are replaced wholesale. Each keeps its form number as
                // position, so a removed row leaves a gap while the load order stays the same.
                DB.ExecuteNonQuery("DELETE FROM htblmailruleconditions WHERE ruleid = @id", P("@id", id));
                DB.ExecuteNonQuery("DELETE FROM htblmailruleactions WHERE ruleid = @id", P("@id", id));
                // A number whose conditiontype was not posted is skipped. nrofconditions, and the
                // type and condition of each posted row, must be integers or int.Parse throws.
                for (var i = 1; i <= int.Parse(Form("nrofconditions")); i++)
                    if (Request.Form["conditiontype" + i] != null)
                        DB.ExecuteNonQuery("INSERT INTO htblmailruleconditions (ruleid, position, conditiontype, conditioncondition, conditiontext) VALUES (@id, @i, @type, @condition, @text)",
                            P("@id", id), P("@i", i), P("@type", int.Parse(Form("conditiontype" + i))), P("@condition", int.Parse(Form("conditioncondition" + i))), P("@text", Form("conditiontext" + i)));
                for (var i = 1; i <= int.Parse(Form("nrofactions")); i++)
                    if (Request.Form["actiontype" + i] != null)
                        DB.ExecuteNonQuery("INSERT INTO htblmailruleactions (ruleid, position, actiontype, actionvalue, settings) VALUES (@id, @i, @type, @value, @settings)",
                            P("@id", id), P("@i", i), P("@type", int.Parse(Form("actiontype" + i))), P("@value", Form("actionaction" + i)),
                            P("@settings", new JavaScriptSerializer().Serialize(ActionSettings.Where(s => Request.Form[s + i] != null).ToDictionary(s => s, s => Form(s + i)))));
                break;
            case "addautomaticclose":
                // days must be an integer. mail1 and mail2 are checkboxes stored as 1 when posted,
                // 0 when not.
                id = Insert("INSERT INTO htblautomaticclose (days, mail1, message1, mail2, message2, selectedactypes) VALUES (@days, @mail1, @message1, @mail2, @message2, @types)",
                    P("@days", int.Parse(Form("days"))), P("@mail1", Request.Form["mail1"] == null ? 0 : 1), P("@message1", Form("message1")),
                    P("@mail2", Request.Form["mail2"] == null ? 0 : 1), P("@message2", Form("message2")), P("@types", Form("selectedactypes")));
                // Falls through so a new rule's state and type lists are saved under the id just
                // inserted.
                goto case "alterautoclosetypes";
            case "alterautoclosetypes":
                SaveList("htblautomaticclosestates", "autocloseid", id, "ticketstateid", Form("shownstates"));
                SaveList("htblautomaticclosetypes", "autocloseid", id, "tickettypeid", Form("showntypes"));
                break;
        }
    }

    /// <summary>The fields of a mail rule action besides its type and choice, each posted with the action's number.</summary>
    protected static readonly string[] ActionSettings = { "tasktypeselect", "taskdelay", "taskrequired", "tasktitle", "taskdescription", "allday", "showtoteam", "followupdays", "followuptype", "agents", "teams" };

    /// <summary>
    /// SCOPE_IDENTITY runs in the same batch, so it returns this insert's identity and not one made
    /// by a trigger. A NULL result makes Convert.ToInt32 throw.
    /// </summary>
    private static int Insert(string sql, params DbParameter[] parameters) =>
        Convert.ToInt32(DB.ExecuteScalar(sql + "; SELECT SCOPE_IDENTITY()", parameters));

    /// <summary>Replaces the ids linked to a row with those of a comma list.</summary>
    private static void SaveList(string table, string key, int id, string column, string csv)
    {
        // Table and column names are put into the SQL text, so callers pass only the constants
        // used in this class. The ids go in as parameters.
        DB.ExecuteNonQuery("DELETE FROM " + table + " WHERE " + key + " = @id", DB.NewDBParameter("@id", id));
        foreach (var value in Ids(csv))
            DB.ExecuteNonQuery("INSERT INTO " + table + " (" + key + ", " + column + ") VALUES (@id, @value)", DB.NewDBParameter("@id", id), DB.NewDBParameter("@value", value));
    }
}
