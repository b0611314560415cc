<%@ Page Language="C#" Inherits="configuration_Dashboard_Dashboardactions" EnableViewState="false" %>
<!DOCTYPE html>
<html>
<head><title>Add a dashboard page</title></head>
<body>
  <form runat="server">
    <p>Name: <asp:TextBox ID="pagename" runat="server" /></p>
    <p>Image: <asp:TextBox ID="pageimage" runat="server" /></p>
    <p><input type="submit" value="Add" /></p>
  </form>
  <table id="results">
  <% foreach (System.Data.DataRow row in Results.Rows) { %>
    <tr><td><%= HttpUtility.HtmlEncode(row["Pagename"]) %></td><td><%= HttpUtility.HtmlEncode(row["Pageimage"]) %></td></tr>
  <% } %>
  </table>
</body>
</html>
