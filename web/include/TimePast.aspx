<%@ Page language="c#" Inherits="CydaNex.include.TimePast" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>时间计算</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<p><asp:Literal id="Literal1" runat="server" /></p>
<a href="javascript:history.back()">返回</a>
</body>
</html>
