<%@ Page language="c#" Inherits="EldaRen.Include.CalcAdd" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>计算公式</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>添加计算公式</h3>
<table>
  <tr><td>表名：</td><td><asp:TextBox id="TextBox1" runat="server" ReadOnly="True" /></td></tr>
  <tr><td>结果字段：</td><td><asp:TextBox id="TextBox2" runat="server" /></td></tr>
  <tr><td>计算公式：</td><td><asp:TextBox id="TextBox3" runat="server" Columns="50" />（字段写作 [c1]，如 [c1]*[c2]）</td></tr>
  <tr><td colspan="2">
    <asp:Button id="Button1" runat="server" Text="保存" />
    <asp:Button id="Button2" runat="server" Text="返回" />
    <asp:Label id="Msg" runat="server" ForeColor="Red" />
  </td></tr>
</table>
</form>
</body>
</html>
