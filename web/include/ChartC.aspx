<%@ Page language="c#" Inherits="EldaRen.Include.ChartC" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>图表设置</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label40" runat="server" Text="图表设置" />
<asp:ImageButton id="btHelp" runat="server" ImageUrl="../images/button.png" AlternateText="帮助" ToolTip="帮助" /></h3>
<asp:Button id="Button1" runat="server" Text="添加图表项" />
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" Width="100%">
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
    <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
    <asp:BoundColumn DataField="name" HeaderText="菜单项名" />
    <asp:BoundColumn DataField="tname" HeaderText="数据表" />
    <asp:BoundColumn DataField="odr" HeaderText="顺序" />
    <asp:BoundColumn DataField="flabel" HeaderText="分类字段" />
    <asp:BoundColumn DataField="fvalue" HeaderText="数值字段" />
    <asp:BoundColumn DataField="ula" HeaderText="统计方式" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" />
  </Columns>
</asp:DataGrid>
<asp:Button id="Button2" runat="server" Text="添加图表项" />
</form>
</body>
</html>
