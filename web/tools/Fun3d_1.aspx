<%@ Page language="c#" Inherits="EldaRen.tools.Fun3d_1" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>三维函数图</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table align="center">
  <tr><td>函数：</td><td><asp:TextBox id="txtFun" runat="server" /></td></tr>
  <tr><td>最小值：</td><td><asp:TextBox id="txtXmin" runat="server" /></td></tr>
  <tr><td>最大值：</td><td><asp:TextBox id="txtXmax" runat="server" /></td></tr>
  <tr><td colspan="2" align="center"><asp:Button id="Button1" runat="server" Text="绘图" /></td></tr>
  <tr><td colspan="2"><asp:Label id="lblFun" runat="server" /></td></tr>
  <tr><td colspan="2"><asp:Image id="Image1" runat="server" Visible="False" /></td></tr>
</table>
</form>
</body>
</html>
