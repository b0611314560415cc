<%@ Page Language="C#" Inherits="Knowledgebase_Knowledgebase_Default" %>
<!DOCTYPE html>
<html>
<head><title>Knowledge base</title></head>
<body>
  <h1>Knowledge base</h1>
  <p>Article limit: <span id="maxkbarticles"><%= maxkbarticles %></span></p>
  <ul id="kbcategories">
<% foreach (var category in kbcategories.Values) { %>
    <li data-categoryid="<%= category.CategoryId %>"><%= HttpUtility.HtmlEncode(category.Name) %></li>
<% } %>
  </ul>
</body>
</html>
