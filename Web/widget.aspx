<%@ Page Language="C#" Inherits="LS.WidgetHost" %>
<!DOCTYPE html>
<html>
<head>
  <title></title>
  <script src="<%= LS.General.PathPrefix() %>lib/jquery.min.js"></script>
  <script src="<%= LS.General.PathPrefix() %>lib/chart.umd.min.js"></script>
  <script src="<%= LS.General.PathPrefix() %>lib/chartjs-plugin-datalabels.min.js"></script>
  <script src="<%= LS.General.PathPrefix() %>js/console.js"></script>
</head>
<body>
  <asp:PlaceHolder ID="Widget" runat="server" />
  <% if (IsWidgetPage) { %>
  <div id="widget"></div>
  <script>$("#widget").load(<%= HttpUtility.JavaScriptStringEncode(WidgetPath, true) %>);</script>
  <% } %>
</body>
</html>
