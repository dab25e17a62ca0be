<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="NewsCatalogList" Src="~/controls/NewsCatalogList.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.NewsCatalogPath("") %></title>
</head>
<body>
<form runat="server">
<h2><%= PelroDor.UI.WebInfo.NewsCatalogPath("") %></h2>
<uc:NewsCatalogList ID="NewsCatalogList1" runat="server" />
</form>
</body>
</html>
