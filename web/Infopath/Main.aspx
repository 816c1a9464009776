<%@ Page language="c#" Inherits="EldaRen.infopath.CheckCards" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>考勤记录</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>考勤记录</h3>
<p><asp:Label id="Label1" runat="server" Text="员工：" /><asp:TextBox id="Melvovex_StarCRM_Employee" runat="server" Width="100" />
<asp:Label id="Label2" runat="server" Text="年：" /><asp:TextBox id="TextBox2" runat="server" Width="50" />
<asp:Label id="Label3" runat="server" Text="月：" /><asp:TextBox id="TextBox3" runat="server" Width="30" />
<asp:Button id="Button1" runat="server" Text="查询" /></p>
<p><b>上班</b> <asp:Label id="Lgrid1" runat="server" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4" Width="100%">
  <HeaderStyle BackColor="#EFF3F7" Font-Bold="True" />
  <Columns>
    <asp:BoundColumn DataField="name" HeaderText="员工" />
    <asp:BoundColumn DataField="ctype" HeaderText="类型" />
    <asp:BoundColumn DataField="checktime" HeaderText="打卡时间" />
    <asp:BoundColumn DataField="info" HeaderText="说明" />
    <asp:BoundColumn DataField="ip" HeaderText="IP" />
  </Columns>
</asp:DataGrid>
<p><b>下班</b> <asp:Label id="Lgrid2" runat="server" /></p>
<asp:DataGrid id="DataGrid2" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4" Width="100%">
  <HeaderStyle BackColor="#EFF3F7" Font-Bold="True" />
  <Columns>
    <asp:BoundColumn DataField="name" HeaderText="员工" />
    <asp:BoundColumn DataField="ctype" HeaderText="类型" />
    <asp:BoundColumn DataField="checktime" HeaderText="打卡时间" />
    <asp:BoundColumn DataField="info" HeaderText="说明" />
    <asp:BoundColumn DataField="ip" HeaderText="IP" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
