<%@ Page language="c#" Inherits="EldaRen.infopath.InfopathSQL" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>统计报表</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label1" runat="server" /></h3>
<p><asp:Label id="serachLabel" runat="server" /> <asp:TextBox id="serachCol" runat="server" />
<asp:Button id="Btsearch" runat="server" Text="查询" /> <asp:Button id="Button1" runat="server" Text="导出Word" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AllowPaging="True" BorderWidth="1" CellPadding="4" Width="100%">
  <HeaderStyle BackColor="#EFF3F7" Font-Bold="True" />
  <PagerStyle Mode="NumericPages" />
</asp:DataGrid>
</form>
</body>
</html>
