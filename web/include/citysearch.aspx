<%@ Page language="c#" Inherits="WebStarCRM.Include.citysearch" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>城市查询</title>
<style> body, td { font-size: 12px; } </style>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server" Text="区号" /> <asp:TextBox id="AreaCoding" runat="server" Columns="6" />
<asp:Label id="Label2" runat="server" Text="邮编" /> <asp:TextBox id="ZIP" runat="server" Columns="8" />
<asp:Label id="Label4" runat="server" Text="城市" /> <asp:TextBox id="City" runat="server" Columns="10" />
<asp:Button id="Button1" runat="server" Text="查询" />
<table cellpadding="4">
  <tr valign="top">
    <td><asp:Label id="Label3" runat="server" Text="省份" /><br>
      <asp:ListBox id="Lprovince" runat="server" AutoPostBack="True" Rows="12" /></td>
    <td>
      <asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" BorderWidth="1" CellPadding="3">
        <Columns>
          <asp:BoundColumn DataField="City" HeaderText="城市" />
          <asp:BoundColumn DataField="AreaCoding" HeaderText="区号" />
          <asp:BoundColumn DataField="ZIP" HeaderText="邮编" />
        </Columns>
      </asp:DataGrid>
      <asp:Label id="Msg" runat="server" />
    </td>
  </tr>
</table>
</form>
</body>
</html>
