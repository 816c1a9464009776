<%@ Page language="c#" Inherits="EldaRen.infopath.redi" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>打开资料表</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
</body>
</html>
