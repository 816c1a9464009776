<%@ Page language="c#" Inherits="EldaRen.Report.Report_Info_client" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>客户报表</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3 align="center">客户报表</h3>
<table align="center" border="1" cellspacing="0" cellpadding="4" width="600">
  <tr><td width="120">编号</td><td><asp:TextBox id="Id" runat="server" ReadOnly="True" /></td></tr>
  <tr><td><asp:Label id="l1" runat="server" /></td><td><asp:TextBox id="c1" runat="server" ReadOnly="True" /></td></tr>
</table>
<p align="center"><asp:Button id="BtPrint" runat="server" Text="打印" /> <asp:Label id="Msg" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
