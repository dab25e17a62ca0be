<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.UserLoginBox" %>
用户名 <asp:TextBox ID="UserName" runat="server" />
密码 <asp:TextBox ID="PWD1" runat="server" TextMode="Password" />
<asp:Button ID="Button1" runat="server" Text="登录" /> <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="/images/button.gif" AlternateText="登录" />
<asp:Label ID="Label1" runat="server" />
