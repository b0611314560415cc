<%@ Control Language="C#" Inherits="Widgets_CitrixOverview_Mailboxes" %>
<form id="WidgetForm" runat="server">
  <div class="editpanel">
    Domain: <input name="DomainFilter" value="<%= HttpUtility.HtmlAttributeEncode(DomainFilter) %>" />
    Show top: <input name="TopMailboxes" value="<%= TopMailboxes %>" />
    <input type="submit" value="<%= LS.Tr.Do("Save Settings", LS.Tr.TranslationEncoding.HTML) %>" />
  </div>
</form>
<table class="configtable mailboxes">
  <% foreach (var mailbox in FullestMailboxes) { %>
  <tr><td><%= HttpUtility.HtmlEncode(mailbox.Name) %></td><td><%= HttpUtility.HtmlEncode(mailbox.Email) %></td><td><%= mailbox.Size / 1048576 %> MB</td></tr>
  <% } %>
</table>
