<%@ Page language="c#" Inherits="EldaRen.Include.GL" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>关联设置</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>关联设置 <asp:ImageButton id="btHelp" runat="server" ImageUrl="../images/button.png" AlternateText="帮助" ToolTip="帮助" /></h3>
<table>
  <tr><td>标题：</td><td><asp:TextBox id="dtitle" runat="server" /></td>
      <td>主表：</td><td><asp:TextBox id="mt" runat="server" /></td>
      <td>主表字段：</td><td><asp:TextBox id="mf" runat="server" /></td></tr>
  <tr><td>关联表：</td><td><asp:TextBox id="dt" runat="server" /></td>
      <td>关联字段：</td><td><asp:TextBox id="df" runat="server" /></td>
      <td>位置：</td><td><asp:RadioButtonList id="ord" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="1" Selected="True">1</asp:ListItem>
        <asp:ListItem Value="2">2</asp:ListItem>
        <asp:ListItem Value="3">3</asp:ListItem>
        <asp:ListItem Value="4">4</asp:ListItem>
        <asp:ListItem Value="5">5</asp:ListItem>
        <asp:ListItem Value="6">6</asp:ListItem>
        <asp:ListItem Value="7">7</asp:ListItem>
        <asp:ListItem Value="8">8</asp:ListItem>
        <asp:ListItem Value="9">9</asp:ListItem>
        <asp:ListItem Value="10">10</asp:ListItem>
      </asp:RadioButtonList></td></tr>
</table>
<asp:Button id="Button2" runat="server" Text="添加" />
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" Width="100%">
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
    <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
    <asp:BoundColumn DataField="dtitle" HeaderText="标题" />
    <asp:BoundColumn DataField="mt" HeaderText="主表" />
    <asp:BoundColumn DataField="dt" HeaderText="关联表" />
    <asp:BoundColumn DataField="mf" HeaderText="主表字段" />
    <asp:BoundColumn DataField="df" HeaderText="关联字段" />
    <asp:BoundColumn DataField="ord" HeaderText="位置" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
