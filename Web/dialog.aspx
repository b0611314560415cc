<%@ Page Language="C#" MasterPageFile="~/main.master" EnableViewState="false" %>
<%-- Opens the action page that ?src= names (e.g. /helpdesk/HelpdeskActions.aspx?action=assignticket&id=1) in the
     console's dialog (StandardDialog of js/ralvorix.js.aspx), titled ?title=; the saved reply shows on the page. --%>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
  <pre id="dialogreply"></pre>
  <script>
    $(function () {
      StandardDialog(<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["src"] ?? "", true) %>,
        <%= HttpUtility.JavaScriptStringEncode(Request.QueryString["title"] ?? "", true) %>, function (data) {
          var reply = JSON.parse(data);
          if (reply.Error) {
            CustomAlert(reply.Emsg, "Error", "error");
            return false;
          }
          $("#dialogreply").text(data);
        });
    });
  </script>
</asp:Content>
