<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.UserModify" %>
<table>
<tr><td>用户名</td><td><asp:Label ID="UserName" runat="server" /></td></tr>
<tr><td>会员组</td><td><asp:Label ID="Label1" runat="server" /></td></tr>
<tr><td>新密码</td><td><asp:TextBox ID="PWD1" runat="server" TextMode="Password" /></td></tr>
<tr><td>确认新密码</td><td><asp:TextBox ID="PWD2" runat="server" TextMode="Password" /><asp:CompareValidator runat="server" ControlToValidate="PWD2" ControlToCompare="PWD1" ErrorMessage="两次密码不一致" /></td></tr>
<tr><td>Email</td><td><asp:TextBox ID="Email" runat="server" /></td></tr>
<tr><td>真实姓名</td><td><asp:TextBox ID="RealName" runat="server" /></td></tr>
<tr><td>性别</td><td><asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0">男</asp:ListItem><asp:ListItem Value="1">女</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="Tel" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="Mobile" runat="server" /></td></tr>
<tr><td>QQ</td><td><asp:TextBox ID="QQ" runat="server" /></td></tr>
<tr><td>MSN</td><td><asp:TextBox ID="MSN" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="Address" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:TextBox ID="Zip" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:RadioButtonList ID="Mark" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="保存" /></td></tr>
</table>
