<%@ Page language="c#" Inherits="EldaRen.Include.pk" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>恢复演示帐号</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<p>将所有员工的密码恢复为 1（admin 为 1234），并取消删除标记。</p>
<asp:Button id="Button1" runat="server" Text="恢复密码" />
</form>
</body>
</html>
