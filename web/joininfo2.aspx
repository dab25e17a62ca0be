<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="JoinInfo2" Src="~/controls/JoinInfo2.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:JoinInfo2 ID="JoinInfo21" runat="server" />
</form>
</body>
</html>
