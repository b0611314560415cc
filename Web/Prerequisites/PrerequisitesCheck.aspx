<%@ Page Language="C#" Inherits="LS.PrerequisitesCheck" EnableViewState="false" %>
