<%@ Page language="c#" Inherits="CydaNex.include.PrintInfo" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>打印</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3 align="center"><asp:Label id="Title1" runat="server" /></h3>
<asp:DataGrid id="DataGrid1" runat="server" BorderWidth="1" CellPadding="4" Width="100%" />
</form>
</body>
</html>
