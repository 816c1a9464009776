<%@ Page language="c#" Inherits="WebStarCRM.Help.Helpedit" AutoEventWireup="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="StarCRM" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>编辑帮助</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table width="100%">
  <tr><td colspan="2" align="center"><h3><asp:Label id="Label1" runat="server" Text="帮助信息" /></h3><asp:Label id="thisid" runat="server" /></td></tr>
  <tr><td width="80"><asp:Label id="Label2" runat="server" Text="标题：" /></td><td><asp:TextBox id="Melvovex_StarCRM_title" runat="server" Width="400" /></td></tr>
  <tr><td><asp:Label id="Label3" runat="server" Text="帮助名称：" /></td><td><asp:TextBox id="Melvovex_StarCRM_sname" runat="server" Width="400" /></td></tr>
  <tr><td valign="top"><asp:Label id="Label4" runat="server" Text="内容：" /></td><td><FTB:FreeTextBox id="Melvovex_StarCRM_Info" runat="server" /></td></tr>
  <tr><td colspan="2" align="center"><asp:Button id="BtNew" runat="server" Text="添加" /> <asp:Button id="BtEdit" runat="server" Text="保存修改" /></td></tr>
  <tr><td colspan="2" align="center"><asp:Label id="msg" runat="server" ForeColor="Red" /></td></tr>
</table>
</form>
</body>
</html>
