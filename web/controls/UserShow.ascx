<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.UserShow" %>
<table>
<tr><td>用户名</td><td><asp:Label ID="UserName" runat="server" /></td></tr>
<tr><td>真实姓名</td><td><asp:Label ID="RealName" runat="server" /></td></tr>
<tr><td>性别</td><td><asp:Label ID="Sex" runat="server" /></td></tr>
<tr><td>Email</td><td><asp:Label ID="Email" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:Label ID="Tel" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:Label ID="Mobile" runat="server" /></td></tr>
<tr><td>QQ</td><td><asp:Label ID="QQ" runat="server" /></td></tr>
<tr><td>MSN</td><td><asp:Label ID="MSN" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:Label ID="Address" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:Label ID="Zip" runat="server" /></td></tr>
<tr><td>注册时间</td><td><asp:Label ID="RegTime" runat="server" /></td></tr>
</table>
