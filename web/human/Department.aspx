<%@ Page language="c#" Inherits="WebStarCRM.Human.Department" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>部门</title>
<style> body, td { font-size: 12px; } </style>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>部门</h3>
<asp:Label id="Label1" runat="server" Text="部门编号" /> <asp:TextBox id="TextBox1" runat="server" Columns="8" />
<asp:Label id="Label2" runat="server" Text="部门名称" /> <asp:TextBox id="TextBox2" runat="server" Columns="10" />
<asp:Label id="Label5" runat="server" Text="部门经理" /> <asp:TextBox id="TextBox3" runat="server" Columns="8" />
<asp:Button id="Button1" runat="server" Text="查询" />
<asp:Button id="Button2" runat="server" Text="新建部门" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" BorderWidth="1" CellPadding="3" Width="100%">
  <Columns>
    <asp:BoundColumn DataField="DepartMentCode" HeaderText="选择" />
    <asp:BoundColumn DataField="DepartMentCode" HeaderText="部门编号" />
    <asp:BoundColumn DataField="Name" HeaderText="部门名称" />
    <asp:BoundColumn DataField="Manager" HeaderText="部门经理" />
    <asp:BoundColumn DataField="Phone" HeaderText="电话" />
    <asp:BoundColumn DataField="Fax" HeaderText="传真" />
    <asp:BoundColumn DataField="Address" HeaderText="地址" />
    <asp:BoundColumn DataField="Info" HeaderText="说明" />
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="DepartMentCode" DataNavigateUrlFormatString="DepartmentEdit.aspx?id={0}" HeaderText="编辑" />
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="DepartMentCode" DataNavigateUrlFormatString="DepartmentDelete.aspx?id={0}" HeaderText="删除" />
  </Columns>
</asp:DataGrid>
<asp:Label id="Label3" runat="server" /><asp:Label id="Lgrid" runat="server" />
</form>
</body>
</html>
