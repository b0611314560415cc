<%@ Control Language="C#" Inherits="Widgets_Site" %>
<form id="WidgetForm" runat="server">
  <div class="editpanel">
    URL: <input name="url" value="<%= HttpUtility.HtmlAttributeEncode(url) %>" />
    Height: <input name="height" value="<%= height %>" />
    Title: <input name="title" value="<%= HttpUtility.HtmlAttributeEncode(Title) %>" />
    <label><input type="checkbox" name="dailyURL" <%= dailyURL ? "checked" : "" %> /> Daily URL</label>
    <% for (int day = 0; day < URLs.Length; day++) { %>
    <%= (DayOfWeek)day %>: <input name="url<%= day %>" value="<%= HttpUtility.HtmlAttributeEncode(URLs[day]) %>" />
    <% } %>
    <asp:Button ID="save" runat="server" />
  </div>
</form>
<h3><%= HttpUtility.HtmlEncode(Title) %></h3>
<iframe src="<%= HttpUtility.HtmlAttributeEncode(UrlUsed) %>" height="<%= height %>" style="width: 100%; border: 0"></iframe>
