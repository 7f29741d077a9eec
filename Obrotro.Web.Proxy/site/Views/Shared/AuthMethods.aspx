<%@ Page Language="C#" Inherits="Obrotro.Web.AuthControllers.Helpers.ProxyFormsViewBase<System.Collections.Generic.List<Obrotro.Web.AuthControllers.Controllers.AuthMethodsViewModel>>" %>
<?xml version="1.0" encoding="utf-8"?>
<authMethods>
<% foreach (var method in Model) { %>  <method name="<%: method.Name %>" url="<%: method.Url %>" />
<% } %></authMethods>
