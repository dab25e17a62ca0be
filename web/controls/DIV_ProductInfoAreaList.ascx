<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.DIV_ProductInfoAreaList" %>
<div><asp:Literal ID="list" runat="server" /></div>
