<%@ Page language="c#" Inherits="WebStarCRM.Admin.ViewLogin" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>登录日志</title>
<style> body, td { font-size: 12px; } </style>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>登录日志</h3>
<asp:Label id="Label1" runat="server" Text="关键字" /> <asp:TextBox id="TextBox1" runat="server" />
<asp:Button id="Btsearch" runat="server" Text="查询" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" BorderWidth="1" CellPadding="3" Width="100%">
  <Columns>
    <asp:BoundColumn DataField="Melvovex_StarCRM_Name" HeaderText="用户" />
    <asp:BoundColumn DataField="Melvovex_StarCRM_Time" HeaderText="登录时间" />
    <asp:BoundColumn DataField="Melvovex_StarCRM_Ip" HeaderText="IP地址" />
  </Columns>
</asp:DataGrid>
<asp:Label id="Lgrid" runat="server" />
<asp:Label id="Label2" runat="server" Text="转到第" /><asp:DropDownList id="Tbpage" runat="server" /><asp:Label id="Label3" runat="server" Text="页" />
<asp:Button id="Btpage" runat="server" Text="转到" />
</form>
</body>
</html>
