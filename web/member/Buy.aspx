<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Buy" Src="~/controls/Buy.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:Buy ID="Buy1" runat="server" />
</form>
</body>
</html>
