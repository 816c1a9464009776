<%@ Page language="c#" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>返回首页</title>
<script type="text/javascript">top.location.href = "home.htm";</script>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<a href="home.htm" target="_top">返回首页</a>
</body>
</html>
