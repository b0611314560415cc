<%@ Page Language="C#" Inherits="LS.CF.KnowledgebasePageActions" %>
