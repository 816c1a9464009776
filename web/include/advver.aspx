<%@ Page language="c#" Inherits="EldaRen.Include.AdvVer" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>版本说明</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<h3>版本说明</h3>
<p>本功能在高级版中提供。</p>
</body>
</html>
