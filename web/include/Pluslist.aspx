<%@ Page language="c#" Inherits="EldaRen.Include.Pluslist" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>关联字段</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>关联字段</h3>
<asp:Button id="Button1" runat="server" Text="添加关联字段" />
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" Width="100%">
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
    <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
    <asp:BoundColumn DataField="fname" HeaderText="来源表" />
    <asp:BoundColumn DataField="tname" HeaderText="目标表" />
    <asp:BoundColumn DataField="fc" HeaderText="来源字段" />
    <asp:BoundColumn DataField="tc" HeaderText="目标字段" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
