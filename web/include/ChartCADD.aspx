<%@ Page language="c#" Inherits="EldaRen.Include.ChartCADD" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>添加图表项</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>添加图表项</h3>
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid id="DGValidate" runat="server" Visible="False" ForeColor="Red" />
<table>
  <tr><td>菜单项名：</td><td><asp:TextBox id="name" runat="server" />
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="name" EnableClientScript="False" ErrorMessage="*" /></td></tr>
  <tr><td><asp:Label id="Label1" runat="server" Text="顺序：" /></td><td><asp:TextBox id="odr" runat="server" Text="1" />
    <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="odr" ErrorMessage="*" />
    <asp:RangeValidator id="RangeValidator1" runat="server" ControlToValidate="odr" Type="Integer" MinimumValue="0" MaximumValue="9999" ErrorMessage="请输入整数" /></td></tr>
  <tr><td>上级菜单：</td><td><asp:DropDownList id="DropDownList1" runat="server" />
    <asp:CheckBox id="CheckBox1" runat="server" Text="顶级菜单" AutoPostBack="True" /></td></tr>
  <tr><td>数据表：</td><td><asp:TextBox id="tname" runat="server" /></td></tr>
  <tr><td>分类字段：</td><td><asp:TextBox id="flabel" runat="server" /></td></tr>
  <tr><td>数值字段：</td><td><asp:TextBox id="fvalue" runat="server" /></td></tr>
  <tr><td>统计方式：</td><td><asp:DropDownList id="ula" runat="server">
    <asp:ListItem Value="计数">计数</asp:ListItem>
    <asp:ListItem Value="合计">合计</asp:ListItem>
  </asp:DropDownList></td></tr>
  <tr><td colspan="2">
    <asp:Button id="Button1" runat="server" Text="保存" />
    <asp:Button id="Button2" runat="server" Text="返回" CausesValidation="False" />
  </td></tr>
</table>
</form>
</body>
</html>
