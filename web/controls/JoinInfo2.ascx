<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.JoinInfo2" %>
<table>
<tr><td>姓名</td><td><asp:TextBox ID="realname" runat="server" Text="请输入您的大名" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="tel2" runat="server" Text="请输入固定电话或qq号" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="mobile" runat="server" /></td></tr>
<tr><td>城市</td><td><asp:DropDownList ID="city" runat="server"><asp:ListItem>北京</asp:ListItem><asp:ListItem>上海</asp:ListItem><asp:ListItem>广州</asp:ListItem><asp:ListItem>深圳</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="address" runat="server" Text="请输入您的联系地址" /></td></tr>
<tr><td>留言</td><td><asp:TextBox ID="txt" runat="server" TextMode="MultiLine" Text="请在此留言，我们会及时联系您。或直接拨打网站上的咨询热线！" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="提交" /></td></tr>
</table>
