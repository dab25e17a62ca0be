<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.NewsCatalogList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal">
<ItemTemplate>
<%# TitleImg %><a href="<%# PageLinkUrl %>?NCatalogID=<%# Eval("CatalogID") %>"><%# GetTitle(Eval("CatalogName").ToString(), Eval("CatalogID").ToString()) %></a>
</ItemTemplate>
</asp:DataList>
