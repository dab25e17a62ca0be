<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="UserShow" Src="~/controls/UserShow.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:UserShow ID="UserShow1" URL="/login.aspx" runat="server" />
</form>
</body>
</html>
