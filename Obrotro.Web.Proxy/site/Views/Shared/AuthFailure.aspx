<%@ Page Language="C#" Inherits="Obrotro.Web.AuthControllers.Helpers.ProxyFormsViewBase<object>" %>
<?xml version="1.0" encoding="utf-8"?>
<authenticationStatus>
  <result><%: ViewData["Result"] %></result>
  <message><%: ViewData["Message"] %></message>
</authenticationStatus>
