<%@ Page Language="c#" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="NewsDetail" Src="~/controls/NewsDetail.ascx" %>
<html>
<head>
<meta charset="utf-8">
<title><%= PelroDor.UI.WebInfo.NewsTitle() %></title>
</head>
<body>
<form runat="server">
<uc:NewsDetail ID="NewsDetail1" runat="server" />
</form>
</body>
</html>
