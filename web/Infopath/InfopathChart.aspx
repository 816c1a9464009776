<%@ Page language="c#" Inherits="EldaRen.infopath.InfopathChart" AutoEventWireup="false" %>
<%@ Register TagPrefix="chart" Namespace="ChartDirector" Assembly="StarCRM" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>图表分析</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table align="center">
  <tr><td align="center"><h3><asp:Label id="Label1" runat="server" /></h3></td></tr>
  <tr><td>
    <asp:Label id="Label2" runat="server" Text="图表类型：" />
    <asp:DropDownList id="DropDownList1" runat="server" AutoPostBack="True">
      <asp:ListItem Value="0">柱状图</asp:ListItem>
      <asp:ListItem Value="1">饼状图</asp:ListItem>
      <asp:ListItem Value="2">折线图</asp:ListItem>
      <asp:ListItem Value="3">面积图</asp:ListItem>
      <asp:ListItem Value="4">雷达图</asp:ListItem>
    </asp:DropDownList>
  </td></tr>
  <tr><td align="center"><chart:WebChartViewer id="chartImg" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
