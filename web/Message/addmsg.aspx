<%@ Page language="c#" Inherits="CydaNex.Message.AddMsg" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>写消息</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table align="center" width="600">
  <tr><td colspan="2" align="center"><h3><asp:Label id="Label1" runat="server" Text="内部消息" /></h3></td></tr>
  <tr><td>发信人：</td><td><asp:Label id="Wsdn_StarCRM_From" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label2" runat="server" Text="发送对象：" /></td><td><asp:TextBox id="Wsdn_StarCRM_Employee" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label3" runat="server" Text="标题：" /></td><td><asp:TextBox id="Wsdn_StarCRM_Title" runat="server" Width="400" /></td></tr>
  <tr><td>类型：</td><td><asp:DropDownList id="Wsdn_StarCRM_Type" runat="server">
    <asp:ListItem>普通</asp:ListItem><asp:ListItem>重要</asp:ListItem><asp:ListItem>紧急</asp:ListItem>
  </asp:DropDownList></td></tr>
  <tr><td>内容：</td><td><asp:TextBox id="Wsdn_StarCRM_Info" runat="server" TextMode="MultiLine" Rows="10" Width="400" /></td></tr>
  <tr><td><asp:Label id="Label5" runat="server" Text="外部邮箱：" /></td><td><asp:TextBox id="Wsdn_StarCRM_Email" runat="server" /> <asp:CheckBox id="CheckBox1" runat="server" Visible="false" /></td></tr>
  <tr><td>加密：</td><td>
    <asp:CheckBox id="Checkbox2" runat="server" Text="加密发送" AutoPostBack="true" />
    <asp:Label id="LM1" runat="server" Text="密码：" Visible="false" /><asp:TextBox id="TM1" runat="server" Visible="false" />
    <asp:CheckBox id="CheckBox3" runat="server" Text="自定义向量" AutoPostBack="true" Visible="false" />
    <asp:Label id="LM2" runat="server" Text="向量：" Visible="false" /><asp:TextBox id="TM2" runat="server" Text="12345678" Visible="false" />
  </td></tr>
  <tr><td colspan="2" align="center">
    <asp:Button id="Button2" runat="server" Text="发送" />
    <asp:Button id="Button1" runat="server" Text="重填" Visible="false" />
    <asp:Button id="Button3" runat="server" Text="返回" />
  </td></tr>
  <tr><td colspan="2" align="center"><asp:Label id="Msg" runat="server" ForeColor="Red" /><asp:Label id="Msg1" runat="server" /></td></tr>
  <tr><td colspan="2" align="center"><asp:DataGrid id="DGValidate" runat="server" Visible="false" BorderWidth="1" CellPadding="3" /></td></tr>
</table>
</form>
</body>
</html>
