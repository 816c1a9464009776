<%@ Page language="c#" Inherits="CydaNex.include.nothing_logout" AutoEventWireup="false" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>退出</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p align="center">您已退出系统。<a href="../default.aspx" target="_top">重新登录</a></p>
<asp:Label id="Label1" runat="server" /><asp:Label id="Label2" runat="server" />
</form>
</body>
</html>
