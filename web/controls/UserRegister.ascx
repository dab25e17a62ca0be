<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.UserRegister" %>
<table>
<tr><td>用户名</td><td><asp:TextBox ID="UserName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="UserName" ErrorMessage="*" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="PassWord" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="PassWord" ErrorMessage="*" /></td></tr>
<tr><td>确认密码</td><td><asp:TextBox ID="PassWord2" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="PassWord2" ErrorMessage="*" /><asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="PassWord2" ControlToCompare="PassWord" ErrorMessage="两次密码不一致" /></td></tr>
<tr><td>Email</td><td><asp:TextBox ID="Email" runat="server" /></td></tr>
<tr><td>真实姓名</td><td><asp:TextBox ID="RealName" runat="server" /></td></tr>
<tr><td>性别</td><td><asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">男</asp:ListItem><asp:ListItem Value="1">女</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="Tel" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="Mobile" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="Address" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:TextBox ID="Zip" runat="server" /></td></tr>
<tr><td>QQ</td><td><asp:TextBox ID="QQ" runat="server" /></td></tr>
<tr><td>MSN</td><td><asp:TextBox ID="MSN" runat="server" /></td></tr>
<tr><td>折扣</td><td><asp:DropDownList ID="Dis" runat="server" /></td></tr>
<tr><td>会员类型</td><td><asp:DropDownList ID="UserType" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:TextBox ID="Mark" runat="server" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="注册" /></td></tr>
</table>
