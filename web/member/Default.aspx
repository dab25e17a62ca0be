<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="UserModify" Src="~/controls/UserModify.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<%= PelroDor.UI.WebInfo.CheckLogin("/login.aspx") %>
<uc:UserModify ID="UserModify1" runat="server" />
<a href="logout.aspx">退出</a>
</form>
</body>
</html>
