<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.Buy" %>
<table>
<tr><td>编号</td><td><asp:Label ID="Label1" runat="server" /></td></tr>
<tr><td>名称</td><td><asp:Label ID="Label2" runat="server" /></td></tr>
<tr><td>规格</td><td><asp:Label ID="ProductPic" runat="server" /></td></tr>
<tr id="Regie" runat="server"><td>零售价</td><td><asp:Label ID="Label4" runat="server" /></td></tr>
<tr id="Agent" runat="server"><td>市场</td><td><asp:Label ID="buymarket" runat="server" /></td></tr>
<tr><td>订货价</td><td><asp:Label ID="Label5" runat="server" /></td></tr>
<tr><td>库存</td><td><asp:Label ID="stock" runat="server" /></td></tr>
<tr><td>起订量</td><td><asp:Label ID="Label9" runat="server" /></td></tr>
<tr><td>数量</td><td><asp:TextBox ID="Num" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:TextBox ID="mart" runat="server" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="加入购物车" /></td></tr>
</table>
