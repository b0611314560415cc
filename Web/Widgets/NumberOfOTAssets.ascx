<%@ Control Language="C#" Inherits="Widgets_NumberOfOtAssets" %>
<div class="widgetnumber"><span class="count"><%= Count %></span> <%= HttpUtility.HtmlEncode(Text) %></div>
