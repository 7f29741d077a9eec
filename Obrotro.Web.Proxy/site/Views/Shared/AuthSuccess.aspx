<%@ Page Language="C#" Inherits="Obrotro.Web.AuthControllers.Helpers.ProxyFormsViewBase<object>" %>
<?xml version="1.0" encoding="utf-8"?>
<authenticationStatus>
  <result>success</result>
  <authType><%: ViewData["AuthType"] %></authType>
  <isChangePasswordEnabled><%: (bool)ViewData["IsChangePasswordEnabled"] ? "true" : "false" %></isChangePasswordEnabled>
  <isExpiryNotificationEnabled><%: (bool)ViewData["IsExpiryNotificationEnabled"] ? "true" : "false" %></isExpiryNotificationEnabled>
  <timeRemaining><%: ViewData["TimeRemaining"] %></timeRemaining>
  <isWebLogoffUrlProvided><%: (bool)ViewData["IsWebLogoffUrlProvided"] ? "true" : "false" %></isWebLogoffUrlProvided>
<% if ((bool)ViewData["IsWebLogoffUrlProvided"]) { %>  <webLogoffUrl><%: ViewData["WebLogoffUrl"] %></webLogoffUrl>
<% } %></authenticationStatus>
