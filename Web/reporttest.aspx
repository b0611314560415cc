<%@ Page Language="C#" Inherits="reporttest" %>
<!DOCTYPE html>
<html>
<head><title><%= HttpUtility.HtmlEncode(ViewModel.Title) %></title></head>
<body>
  <% if (ViewModel.Error != null) { %>
  <p class="error"><%= HttpUtility.HtmlEncode(ViewModel.Error) %></p>
  <% } else { %>
  <h1 id="reptitle"><%= HttpUtility.HtmlEncode(ViewModel.Title) %></h1>
  <table id="reptable">
    <tr><% foreach (System.Data.DataColumn column in ViewModel.Data.Columns) { %><th><%= HttpUtility.HtmlEncode(column.ColumnName) %></th><% } %></tr>
    <% foreach (System.Data.DataRow row in ViewModel.Data.Rows) { %>
    <tr><% foreach (var value in row.ItemArray) { %><td><%= HttpUtility.HtmlEncode(Convert.ToString(value)) %></td><% } %></tr>
    <% } %>
  </table>
  <% } %>
</body>
</html>
