<%@ Page Language="c#" AutoEventWireup="false" %>
<% PelroDor.UI.WebInfo.Logout("/"); %>
