<%@ Page language="c#" Inherits="EldaRen.Include.Showme" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>关于</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>关于客户信息分析系统</h3>
<p><asp:ImageButton id="ImageButton1" runat="server" ImageUrl="../images/button.png" AlternateText="官方网站" ToolTip="官方网站" /></p>
<p><asp:HyperLink id="HyperLink1" runat="server" Target="_blank" /></p>
</form>
</body>
</html>
