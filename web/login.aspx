<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="UserLogin" Src="~/controls/UserLogin.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:UserLogin ID="UserLogin1" runat="server" />
</form>
</body>
</html>
