<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="JoinInfo" Src="~/controls/JoinInfo.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:JoinInfo ID="JoinInfo1" runat="server" />
</form>
</body>
</html>
