<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ProductSearchBar" Src="controls/ProductSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserLoginBox" Src="controls/UserLoginBox.ascx" %>
<%@ Register TagPrefix="uc" TagName="ProductInfoAreaList" Src="controls/ProductInfoAreaList.ascx" %>
<%@ Register TagPrefix="uc" TagName="DIV_ProductInfoAreaList" Src="controls/DIV_ProductInfoAreaList.ascx" %>
<%@ Register TagPrefix="uc" TagName="SaleProductInfoList3" Src="controls/SaleProductInfoList3.ascx" %>
<%@ Register TagPrefix="uc" TagName="NewsCatalogList" Src="controls/NewsCatalogList.ascx" %>
<%@ Register TagPrefix="uc" TagName="SingleCatalogList" Src="controls/SingleCatalogList.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
<%= PelroDor.UI.WebInfo.WebKeywords() %>
<%= PelroDor.UI.WebInfo.WebDescription() %>
</head>
<body>
<form runat="server">
<uc:UserLoginBox ID="UserLoginBox1" runat="server" />
<uc:ProductSearchBar ID="ProductSearchBar1" runat="server" />
<uc:ProductInfoAreaList ID="ProductInfoAreaList1" runat="server" />
<uc:DIV_ProductInfoAreaList ID="DIV_ProductInfoAreaList1" runat="server" />
<uc:SaleProductInfoList3 ID="SaleProductInfoList31" runat="server" />
<uc:NewsCatalogList ID="NewsCatalogList1" runat="server" />
<uc:SingleCatalogList ID="SingleCatalogList1" runat="server" />
</form>
</body>
</html>
