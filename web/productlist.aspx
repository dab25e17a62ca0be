<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ProductSearchBar" Src="~/controls/ProductSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductPCatalogList" Src="~/controls/ProductPCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="SaleProductInfoList2" Src="~/controls/SaleProductInfoList2.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:ProductSearchBar ID="ProductSearchBar1" runat="server" />
<uc:ProductPCatalogList ID="ProductPCatalogList1" PageLinkUrl="/productlist.aspx" runat="server" />
<uc:SaleProductInfoList2 ID="SaleProductInfoList21" runat="server" />
</form>
</body>
</html>
