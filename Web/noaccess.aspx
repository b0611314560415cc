<%@ Page Language="C#" EnableViewState="false" %>
<!DOCTYPE html>
<html>
<head><title>No access</title></head>
<body>
  <h1>No access</h1>
  <p>You don't have the permission this page needs: <strong><%= HttpUtility.HtmlEncode(Request.QueryString["permissions"]) %></strong>.</p>
</body>
</html>
