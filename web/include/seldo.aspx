<%@ Page language="c#" Inherits="EldaRen.Include.Seldo" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>选择记录</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label3" runat="server" Text="选择记录" /> <asp:Label id="thisid" runat="server" /></h3>
<p><asp:TextBox id="Txtsearch" runat="server" /> <asp:Button id="Btsearch" runat="server" Text="查询" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" BorderWidth="1" CellPadding="4">
  <HeaderStyle BackColor="#EFF3F7" Font-Bold="True" />
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:ButtonColumn CommandName="Select" Text="选择" />
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
<p><asp:Label id="Lgrid" runat="server" /> <asp:Label id="Label4" runat="server" Text="转到第" /><asp:DropDownList id="Tbpage" runat="server" /><asp:Label id="Label5" runat="server" Text="页" />
<asp:Button id="Btpage" runat="server" Text="转到" /> <asp:Label id="Msg" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
