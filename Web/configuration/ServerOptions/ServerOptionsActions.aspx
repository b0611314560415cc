<%@ Page Language="C#" Inherits="LS.ServerOptionsActions" EnableViewState="false" %>
