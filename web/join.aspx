<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="SingleCatalogList" Src="~/controls/SingleCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="SingleContent" Src="~/controls/SingleContent.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.SingleName("") %></title>
</head>
<body>
<form runat="server">
<uc:SingleCatalogList ID="SingleCatalogList1" runat="server" />
<h2><%= PelroDor.UI.WebInfo.SingleName("") %></h2>
<uc:SingleContent ID="SingleContent1" runat="server" />
</form>
</body>
</html>
