<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.ProductSearchBar" %>
<asp:TextBox ID="keyword" runat="server" /> <asp:Button ID="go" runat="server" Text="搜索" />
