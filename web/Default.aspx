<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ProductSearchBar" Src="controls/ProductSearchBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserLoginBox" Src="controls/UserLoginBox.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
<%= PelroDor.UI.WebInfo.WebKeywords() %>
<%= PelroDor.UI.WebInfo.WebDescription() %>
</head>
<body>
<form runat="server">
<uc:UserLoginBox ID="UserLoginBox1" runat="server" />
<uc:ProductSearchBar ID="ProductSearchBar1" runat="server" />
</form>
</body>
</html>
