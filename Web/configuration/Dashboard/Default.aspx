<%@ Page Language="C#" Inherits="configuration_Dashboard_Default" EnableViewState="false" %>
<!DOCTYPE html>
<html>
<head><title>Dashboard</title></head>
<body>
  <h1>Dashboard</h1>
  <h2>Advanced settings</h2>
  <table id="advancedsettings">
  <% foreach (System.Data.DataRow row in Advancedsettings.Rows) { %>
    <tr><td><%= HttpUtility.HtmlEncode(row["Setting"]) %></td><td><%= HttpUtility.HtmlEncode(row["Value"]) %></td></tr>
  <% } %>
  </table>
  <h2>Pages</h2>
  <table id="pages">
  <% foreach (System.Data.DataRow row in Pages.Rows) { %>
    <tr><td><%= HttpUtility.HtmlEncode(row["Pagename"]) %></td><td><%= HttpUtility.HtmlEncode(row["Pageimage"]) %></td></tr>
  <% } %>
  </table>
  <h2>Report pages</h2>
  <table id="reportpages">
  <% foreach (System.Data.DataRow row in Reportpages.Rows) { %>
    <tr><td><%= HttpUtility.HtmlEncode(row["Pagename"]) %></td><td><%= HttpUtility.HtmlEncode(row["Pageimage"]) %></td></tr>
  <% } %>
  </table>
  <p><a href="Dashboardactions.aspx">Add a page</a></p>
</body>
</html>
