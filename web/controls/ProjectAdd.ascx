<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.ProjectAdd" %>
<%@ Register TagPrefix="cc1" Namespace="MyCalendar" Assembly="PelroDor" %>
<table>
<tr><td>姓名</td><td><asp:TextBox ID="realname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="realname" ErrorMessage="*" /></td></tr>
<tr><td>性别</td><td><asp:DropDownList ID="sex" runat="server"><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="tel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tel" ErrorMessage="*" /></td></tr>
<tr><td>开工日期</td><td><cc1:InputCalendar ID="workdate" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="workdate" ErrorMessage="*" /></td></tr>
<tr><td>工程类型</td><td><asp:DropDownList ID="worktype" runat="server"><asp:ListItem>专卖店</asp:ListItem><asp:ListItem>店中店</asp:ListItem><asp:ListItem>商场专柜</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>面积</td><td><asp:TextBox ID="workarea" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="workarea" ErrorMessage="*" /></td></tr>
<tr><td>经营产品</td><td><asp:TextBox ID="workproduct" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="workproduct" ErrorMessage="*" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="address" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="address" ErrorMessage="*" /></td></tr>
<tr><td>邮编</td><td><asp:TextBox ID="zip" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="zip" ErrorMessage="*" /></td></tr>
<tr><td>备注</td><td><asp:TextBox ID="remarks" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="提交" /></td></tr>
</table>
