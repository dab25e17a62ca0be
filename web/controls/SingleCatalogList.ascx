<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.SingleCatalogList" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal">
<ItemTemplate>
<%# TitleImg %><a href="<%# PageLinkUrl %>?SID=<%# Eval("ID") %>"><%# Eval("SingleName") %></a>
</ItemTemplate>
</asp:DataList>
