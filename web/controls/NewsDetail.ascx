<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.NewsDetail" %>
<h2><asp:Label ID="NewsTitle" runat="server" /></h2>
<p>来源：<asp:Label ID="NewsSource" runat="server" /> 日期：<asp:Label ID="CreateTime" runat="server" /> 阅读：<asp:Label ID="ReadCount" runat="server" /></p>
<asp:Label ID="news_pic" runat="server" />
<div><asp:Label ID="NewsContent" runat="server" /></div>
