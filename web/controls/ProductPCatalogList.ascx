<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.ProductPCatalogList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal">
<ItemTemplate>
<%# TitleImg %><a href="<%# PageLinkUrl %>?CatalogID=<%# Eval("CatalogParentId") %>&amp;PCatalogID=<%# Eval("CatalogId") %>"><%# Eval("CatalogName") %></a>
</ItemTemplate>
</asp:DataList>
