<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.SaleProductInfoList2" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="PelroDor" %>
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate>
<a href="<%# PageLinkUrl %>?PID=<%# Eval("ID") %>"><img src="<%# pic(Eval("PicPath").ToString()) %>" width="<%# ImgWidth %>" height="<%# ImgHeight %>" alt="" /></a>
<%# TitleImg %><a href="<%# PageLinkUrl %>?PID=<%# Eval("ID") %>"><%# GetTitle(Eval("ProductName").ToString()) %></a>
零售价：<%# GH(Eval("ProductPrice").ToString()) %> 订货价：<%# UL(Eval("ProductPrice").ToString(), Eval("ID").ToString()) %> <%# showbuy(Eval("ID").ToString()) %>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="pager" runat="server" />
