<%@ Page language="c#" Inherits="WebStarCRM.Help.help" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>帮助</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table width="100%">
  <tr><td colspan="2" align="center"><h3><asp:Label id="Label1" runat="server" Text="帮助信息" /></h3><asp:Label id="thisid" runat="server" /></td></tr>
  <tr><td width="80"><asp:Label id="Label2" runat="server" Text="标题：" /></td><td><asp:Label id="Melvovex_StarCRM_title" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label3" runat="server" Text="帮助名称：" /></td><td><asp:Label id="Melvovex_StarCRM_sname" runat="server" /></td></tr>
  <tr><td valign="top"><asp:Label id="Label5" runat="server" Text="内容：" /></td><td><asp:Label id="Melvovex_StarCRM_Info" runat="server" /></td></tr>
  <tr><td colspan="2"><asp:Label id="msg" runat="server" ForeColor="Red" /></td></tr>
  <tr><td colspan="2" align="center"><asp:Button id="btPrint" runat="server" Text="打印" /> <asp:Label id="Label6" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
