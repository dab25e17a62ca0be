<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ProductInfoList" Src="~/controls/ProductInfoList.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<%= PelroDor.UI.WebInfo.ProductCatalogTreeList() %>
<h2><%= PelroDor.UI.WebInfo.ProductCatalogPath("") %></h2>
<%= PelroDor.UI.WebInfo.ProductCatalogList(Request.QueryString["pcatalogid"] ?? "") %>
<uc:ProductInfoList ID="ProductInfoList1" runat="server" />
</form>
</body>
</html>
