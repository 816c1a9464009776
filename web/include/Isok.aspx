<%@ Page language="c#" Inherits="CydaNex.include.Isok" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>保存成功</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table align="center" cellpadding="8">
  <tr><td align="center"><asp:Label id="Label1" runat="server" Text="操作成功。" /></td></tr>
  <tr><td align="center">
    <asp:Button id="Button1" runat="server" Text="继续添加" />
    <asp:Button id="Button2" runat="server" Text="返回列表" />
    <asp:Button id="Button3" runat="server" Text="返回首页" />
  </td></tr>
</table>
</form>
</body>
</html>
