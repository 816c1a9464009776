<%@ Page language="c#" Inherits="EldaRen.Include.EmConfigEditM" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>配置内容</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>配置内容</h3>
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid id="DGValidate" runat="server" Visible="False" ForeColor="Red" />
<table>
  <tr><td>编号：</td><td><asp:TextBox id="Melvovex_StarCRM_Id" runat="server" ReadOnly="True" /></td></tr>
  <tr><td>内容：</td><td><asp:TextBox id="Melvovex_StarCRM_Name" runat="server" /></td></tr>
  <tr><td>类别：</td><td><asp:DropDownList id="Melvovex_StarCRM_Ctype" runat="server" /></td></tr>
  <tr><td>数值表示：</td><td><asp:TextBox id="Melvovex_StarCRM_Num" runat="server" /></td></tr>
  <tr><td>说明：</td><td><asp:TextBox id="Melvovex_StarCRM_info" runat="server" Columns="40" /></td></tr>
  <tr><td></td><td><asp:CheckBox id="DeleteFlag" runat="server" Text="已删除" /></td></tr>
  <tr><td colspan="2">
    <asp:Button id="BtSubmit" runat="server" Text="保存" />
    <asp:Button id="Btcopy" runat="server" Text="复制为新记录" />
    <asp:Button id="Button2" runat="server" Text="返回" />
  </td></tr>
</table>
</form>
</body>
</html>
