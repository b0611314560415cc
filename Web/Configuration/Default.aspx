<%@ Page Language="C#" Inherits="Configuration_Default" EnableViewState="false" %>
<script runat="server">
    string Table(System.Data.DataTable table)
    {
        var html = new System.Text.StringBuilder("<table><tr>");
        foreach (System.Data.DataColumn column in table.Columns) html.Append("<th>" + HttpUtility.HtmlEncode(column.ColumnName) + "</th>");
        html.Append("</tr>");
        foreach (System.Data.DataRow row in table.Rows)
        {
            html.Append("<tr>");
            foreach (var value in row.ItemArray) html.Append("<td>" + HttpUtility.HtmlEncode(Convert.ToString(value)) + "</td>");
            html.Append("</tr>");
        }
        return html.Append("</table>").ToString();
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Configuration</title></head>
<body>
  <h1>Configuration</h1>
  <h2>Scanning services</h2>
  <%= Table(Dsservices) %>
  <h2>Licence</h2>
  <p>Edition: <span id="edition"><%= LicenseEdition %></span></p>
  <p>Status: <span id="status"><%= LicenseStatus %></span></p>
  <p>Valid until: <%= HttpUtility.HtmlEncode(Validuntil) %></p>
  <p>Trial days left: <%= trialleft %></p>
  <p>Site mode: <%= siteMode %></p>
  <h2>Versions</h2>
  <p>Service version: <span id="serviceversion"><%= HttpUtility.HtmlEncode(Serviceversion) %></span></p>
  <p>Web version: <span id="webversion"><%= HttpUtility.HtmlEncode(Webversion) %></span></p>
  <p>Updates: <%= Updates %></p>
  <h2>Standard licence</h2>
  <%= Table(standardlicense) %>
  <p>Standard licence used: <%= standardused %></p>
  <h2>Agent licences</h2>
  <%= Table(agentlicenses) %>
  <p>Active agents: <%= activeagents %></p>
  <p>Agent trial: <%= agenttrial %>, until <%= HttpUtility.HtmlEncode(agenttrialvalidto) %></p>
  <h2>API keys</h2>
  <%= Table(apikeys) %>
</body>
</html>
