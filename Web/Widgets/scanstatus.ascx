<%@ Control Language="C#" Inherits="Widgets_scanstatus" %>
<div class="scanstatus">
  <p class="<%= Serverdown ? "serverdown" : "serverup" %>"><%= LS.Tr.Do(Serverdown ? "Scan server down" : "Scan server up", LS.Tr.TranslationEncoding.HTML) %></p>
  <p>Disk: <span class="used"><%= Used %></span> GB used of <span class="total"><%= Totalsize %></span> GB, <span class="free"><%= Free %></span> GB free</p>
  <div class="diskbar"><div class="<%= Barcolor %>" style="width: <%= Barsize %>%"></div></div>
  <% if (ShowSizeWarning) { %><p class="rred"><%= LS.Tr.Do("The disk is almost full.", LS.Tr.TranslationEncoding.HTML) %></p><% } %>
  <p>Scan queue: <span class="queued"><%= DsScanqueue.Rows.Count %></span></p>
  <ul>
    <% foreach (System.Data.DataRow row in DsScanqueue.Rows) { %><li><%= HttpUtility.HtmlEncode(row["AssetName"]) %></li><% } %>
  </ul>
  <p>Site mode: <%= SiteMode %></p>
</div>
