<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ProductDetail2" Src="~/controls/ProductDetail2.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:ProductDetail2 ID="ProductDetail21" runat="server" />
</form>
</body>
</html>
