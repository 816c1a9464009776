<%@ Page language="c#" Inherits="EldaRen.infopath.OfficialAdd1" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>新建公文</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label1" runat="server" Text="新建公文" /></h3>
<table>
  <tr><td><asp:Label id="Label2" runat="server" Text="标题：" /></td><td><asp:TextBox id="TextBox1" runat="server" Width="300" />
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请输入标题" /></td></tr>
  <tr><td><asp:Label id="Label4" runat="server" Text="公文类型：" /></td><td><asp:DropDownList id="c26" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label3" runat="server" Text="文号：" /></td><td><asp:TextBox id="TextBox3" runat="server" /></td></tr>
  <tr><td colspan="2"><asp:Button id="Button1" runat="server" Text="下一步" /> <asp:Label id="Msg" runat="server" ForeColor="Red" /></td></tr>
</table>
</form>
</body>
</html>
