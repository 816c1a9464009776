<%@ Page language="c#" Inherits="EldaRen.infopath.pathSearch" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>常用查询</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label3" runat="server" Text="常用查询" /> <asp:Label id="thisid" runat="server" /></h3>
<p><asp:TextBox id="Txtsearch" runat="server" /> <asp:Button id="Btsearch" runat="server" Text="查询" /> <asp:Button id="Button1" runat="server" Text="添加" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" BorderWidth="1" CellPadding="4" Width="100%">
  <HeaderStyle BackColor="#EFF3F7" Font-Bold="True" />
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:ButtonColumn CommandName="Select" Text="选择" />
    <asp:BoundColumn DataField="Script" HeaderText="查询内容" />
    <asp:BoundColumn DataField="title" HeaderText="名称" />
  </Columns>
</asp:DataGrid>
<p><asp:Label id="Lgrid" runat="server" /> <asp:Label id="Label4" runat="server" Text="转到第" /><asp:DropDownList id="Tbpage" runat="server" /><asp:Label id="Label5" runat="server" Text="页" />
<asp:Button id="Btpage" runat="server" Text="转到" /> <asp:Label id="Msg" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
