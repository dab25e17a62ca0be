<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.UserLogin" %>
<table>
<tr><td>用户名</td><td><asp:TextBox ID="UserName" runat="server" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="PWD1" runat="server" TextMode="Password" /></td></tr>
<tr><td>验证码</td><td><asp:TextBox ID="vcode" runat="server" /> <img src="/VCode.aspx" alt="验证码" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="vcode" ErrorMessage="*" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="登录" /> <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="/images/button.gif" AlternateText="登录" CausesValidation="false" />
<asp:Label ID="Label1" runat="server" /><asp:Label ID="Label2" runat="server" /></td></tr>
</table>
