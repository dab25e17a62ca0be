<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.SingleContent" %>
<div><asp:Label ID="Content" runat="server" /></div>
