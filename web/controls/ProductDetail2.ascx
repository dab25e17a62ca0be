<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.ProductDetail2" %>
<h2><asp:Label ID="ProductTitle" runat="server" /></h2>
<asp:Image ID="Product_pic" runat="server" Visible="false" />
<table>
<tr><td>编号</td><td><asp:Label ID="productid" runat="server" /></td></tr>
<tr><td>规格</td><td><asp:Label ID="guige" runat="server" /></td></tr>
<tr><td>颜色</td><td><asp:Label ID="yanse" runat="server" /></td></tr>
<tr><td>成分</td><td><asp:Label ID="chengfen" runat="server" /></td></tr>
<tr><td>零售价</td><td><asp:Label ID="lingshoujia" runat="server" /></td></tr>
<tr><td>订货价</td><td><asp:Label ID="dinghuojia" runat="server" /></td></tr>
<tr><td>库存</td><td><asp:Label ID="stock" runat="server" /></td></tr>
<tr><td>起订量</td><td><asp:Label ID="Label9" runat="server" /></td></tr>
<tr><td>数量</td><td><asp:TextBox ID="Num" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:TextBox ID="mart" runat="server" /></td></tr>
<tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="/images/button.gif" AlternateText="加入购物车" /> <asp:Label ID="info" runat="server" /></td></tr>
</table>
<div><asp:Label ID="ProductContent" runat="server" /></div>
