<%@ Page Language="C#" Inherits="Obrotro.Web.AuthControllers.Helpers.ProxyFormsViewBase<object>" %>
<?xml version="1.0" encoding="utf-8"?>
<selfServiceAccountManagementStatus>
  <allowed><%: (bool)ViewData["AllowSelfServiceAccountManagement"] ? "true" : "false" %></allowed>
<% if ((bool)ViewData["AllowSelfServiceAccountManagement"]) { %>  <url><%: ViewData["SelfServiceAccountManagementURL"] %></url>
<% } %></selfServiceAccountManagementStatus>
