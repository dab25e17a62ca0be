<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="ProjectAdd" Src="~/controls/ProjectAdd.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.WebName() %></title>
</head>
<body>
<form runat="server">
<uc:ProjectAdd ID="ProjectAdd1" runat="server" />
</form>
</body>
</html>
