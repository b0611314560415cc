<%@ Page Language="C#" EnableViewState="false" %>
<% var block = LS.Models.InfoBlocks.StaticInfoBlock.Find(Request.QueryString["static"]); %>
<% if (block != null && Request.QueryString["display"] == "1") { %>
<div class="infoblock notification"><%= HttpUtility.HtmlEncode(block.Text) %></div>
<% } %>
