<%@ Page language="c#" Inherits="CydaNex.Employee.DepartmentDelete" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>删除部门</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server" Text="确定删除部门：" />
<asp:TextBox id="TextBox1" runat="server" ReadOnly="True" />
<asp:Button id="Button1" runat="server" Text="删除" />
<asp:Button id="Button2" runat="server" Text="返回" />
<br><asp:Label id="Label2" runat="server" />
</form>
</body>
</html>
