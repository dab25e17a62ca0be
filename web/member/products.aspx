<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="SaleProductInfoList" Src="~/controls/SaleProductInfoList.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:SaleProductInfoList ID="SaleProductInfoList1" PageLinkUrl="/member/Buy.aspx" runat="server" />
</form>
</body>
</html>
