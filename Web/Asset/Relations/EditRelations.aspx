<%@ Page Language="C#" Inherits="Asset_Relations_EditRelations" %>
<!DOCTYPE html>
<html>
<head><title>Asset relations</title></head>
<body>
  <h2>Parents</h2>
  <table id="parents">
    <tr><th>Asset</th><th>Relation</th></tr>
    <% foreach (var relation in AssetRelationsParents) { %>
    <tr><td><%= HttpUtility.HtmlEncode(relation.ParentAssetName) %></td><td><%= HttpUtility.HtmlEncode(relation.RelationTypeName) %></td></tr>
    <% } %>
  </table>
  <h2>Children</h2>
  <table id="children">
    <tr><th>Asset</th><th>Relation</th></tr>
    <% foreach (var relation in AssetRelationsChildren) { %>
    <tr><td><%= HttpUtility.HtmlEncode(relation.ChildAssetName) %></td><td><%= HttpUtility.HtmlEncode(relation.RelationTypeName) %></td></tr>
    <% } %>
  </table>
  <h2>Users</h2>
  <table id="users">
    <tr><th>User</th><th>Relation</th></tr>
    <% foreach (var relation in UserRelations) { %>
    <tr><td><%= HttpUtility.HtmlEncode(relation.Username) %></td><td><%= HttpUtility.HtmlEncode(relation.RelationTypeName) %></td></tr>
    <% } %>
  </table>
  <h2>Relation types</h2>
  <table id="relationtypes">
    <tr><th>Type</th></tr>
    <% foreach (var type in AssetRelationTypes) { %>
    <tr><td data-id="<%= type.RelationTypeID %>"><%= HttpUtility.HtmlEncode(type.Name) %></td></tr>
    <% } %>
  </table>
</body>
</html>
