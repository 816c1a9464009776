<%@ Page language="c#" Inherits="EldaRen.Report.ReportRedi" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>报表</title>
</head>
<body>
</body>
</html>
