<%@ Page language="c#" Inherits="CydaNex.include.fileup" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>上传附件</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3 align="center">上传附件</h3>
<table align="center">
  <tr><td>文件：</td><td><input type="file" id="File1" runat="server" size="40"></td></tr>
  <tr><td colspan="2" align="center">
    <input type="submit" id="Submit1" runat="server" value="上传">
    <input type="submit" id="Button1" runat="server" value="返回">
  </td></tr>
  <tr><td colspan="2" align="center"><span id="message" runat="server" style="color:red"></span></td></tr>
</table>
</form>
</body>
</html>
