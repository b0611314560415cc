<%@ Page Language="C#" Inherits="LS.FeatureError" EnableViewState="false" %>
<% if (AssetPage) { %>
<div class="assetpagefeatureerror"><span class="rred"><%= Message %></span></div>
<% } else { %>
<!DOCTYPE html>
<html>
<head><title>Feature not available</title></head>
<body><div class="featureerror"><span class="rred"><%= Message %></span></div></body>
</html>
<% } %>
