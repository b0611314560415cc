<%@ Page Language="C#" ValidateRequest="false" Inherits="Knowledgebase_Knowledgebase_KnowledgebaseActions" %>
<script runat="server">
  string Field(string column)
  {
    var article = (System.Data.DataRow)Items[LS.CF.KnowledgebaseActions.ArticleItem];
    return article == null ? "" : HttpUtility.HtmlEncode(article[column].ToString());
  }
</script>
<!DOCTYPE html>
<html>
<head><title>Knowledge base article</title></head>
<body>
  <form id="addkbfrm" runat="server">
    <h1>Add article</h1>
    <p><label>Title <input type="text" name="title" required /></label></p>
    <p><label>Category id <input type="number" name="categoryid" required /></label></p>
    <p><label>Text <textarea name="text"></textarea></label></p>
    <input type="submit" value="Add" />
  </form>
  <form id="kbeditfrm" runat="server">
    <h1>Edit article</h1>
    <input type="hidden" name="kbid" value="<%= Field("kbid") %>" />
    <p><label>Title <input type="text" name="title" required value="<%= Field("title") %>" /></label></p>
    <p><label>Category id <input type="number" name="categoryid" required value="<%= Field("categoryid") %>" /></label></p>
    <p><label>Text <textarea name="text"><%= Field("text") %></textarea></label></p>
    <input type="submit" value="Save" />
  </form>
</body>
</html>
