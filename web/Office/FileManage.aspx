<%@ Page language="c#" Inherits="CydaNex.Office.FileManage" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>文件管理</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<div id="allFiles" runat="server"></div>
</body>
</html>
