<%@ Page language="c#" Inherits="CydaNex.Logout" AutoEventWireup="false" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>退出</title><link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>"></head>
<body><form id="Form1" method="post" runat="server"><asp:Label id="Label1" runat="server" /><asp:Label id="Label2" runat="server" /></form></body>
</html>
