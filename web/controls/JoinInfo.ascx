<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.JoinInfo" %>
<table>
<tr><td>姓名</td><td><asp:TextBox ID="realname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="realname" ErrorMessage="*" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="tel1" runat="server" Columns="5" />-<asp:TextBox ID="tel2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tel2" ErrorMessage="*" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="mobile" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="mobile" ErrorMessage="*" /></td></tr>
<tr><td>Email</td><td><asp:TextBox ID="email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="email" ErrorMessage="*" /></td></tr>
<tr><td>城市</td><td><asp:DropDownList ID="city" runat="server"><asp:ListItem>北京</asp:ListItem><asp:ListItem>上海</asp:ListItem><asp:ListItem>广州</asp:ListItem><asp:ListItem>深圳</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="address" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="address" ErrorMessage="*" /></td></tr>
<tr><td>邮编</td><td><asp:TextBox ID="zip" runat="server" /></td></tr>
<tr><td>经营类型</td><td><asp:RadioButtonList ID="businesstype" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">专卖店</asp:ListItem><asp:ListItem Value="2">店中店</asp:ListItem><asp:ListItem Value="3">商场专柜</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>计划开店时间</td><td><asp:RadioButtonList ID="opentime" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">一个月内</asp:ListItem><asp:ListItem Value="2">三个月内</asp:ListItem><asp:ListItem Value="3">半年内</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>了解途径</td><td><asp:RadioButtonList ID="liaojie" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">网络</asp:ListItem><asp:ListItem Value="2">朋友介绍</asp:ListItem><asp:ListItem Value="3">展会</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>对品牌的看法</td><td><asp:RadioButtonList ID="kanfa" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">很好</asp:ListItem><asp:ListItem Value="2">一般</asp:ListItem><asp:ListItem Value="3">不了解</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>留言</td><td><asp:TextBox ID="txt" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txt" ErrorMessage="*" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="提交" /></td></tr>
</table>
