<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.UserView" %>
<table>
<tr><td>用户名</td><td><asp:TextBox ID="UserName" runat="server" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="PWD1" runat="server" TextMode="Password" /></td></tr>
<tr><td>确认密码</td><td><asp:TextBox ID="PWD2" runat="server" TextMode="Password" /></td></tr>
<tr><td>Email</td><td><asp:TextBox ID="Email" runat="server" /></td></tr>
<tr><td>密码问题</td><td><asp:TextBox ID="Question" runat="server" /></td></tr>
<tr><td>密码答案</td><td><asp:TextBox ID="Answer" runat="server" /></td></tr>
<tr><td>验证码</td><td><asp:TextBox ID="ImgCode" runat="server" /></td></tr>
<tr><td></td><td><asp:CheckBox ID="Apply" runat="server" Text="同意注册条款" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="提交" /></td></tr>
</table>
