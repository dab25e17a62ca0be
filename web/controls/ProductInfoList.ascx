<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.ProductInfoList" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="PelroDor" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal">
<ItemTemplate>
<a href="<%# PageLinkUrl %>?PID=<%# Eval("ID") %>"><img src="<%# pic(Eval("PicPath").ToString()) %>" width="<%# ImgWidth %>" height="<%# ImgHeight %>" alt="" /><br /><%# GetTitle(Eval("ProductName").ToString()) %></a>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="pager" runat="server" />
