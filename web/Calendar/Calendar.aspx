<%@ Page language="c#" Inherits="CydaNex.Calendar.Calendar" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>选择日期</title>
<style> body, td, select { font-size: 12px; } </style>
<script type="text/javascript">
function CloseWindow() { window.close(); }
</script>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Calendar" method="post" runat="server">
<asp:DropDownList id="MonthSelect" runat="server" AutoPostBack="True" />
<asp:DropDownList id="YearSelect" runat="server" AutoPostBack="True" />
<asp:Calendar id="Cal" runat="server" BorderWidth="1" />
<p>日期：<asp:Label id="lblDate" runat="server" />
<input type="hidden" id="datechosen" runat="server" />
<asp:CheckBox id="CheckBox1" runat="server" AutoPostBack="True" Text="不含带时间" /></p>
<asp:Button id="OKButton" runat="server" Text="确定" />
<asp:Button id="Button1" runat="server" Text="关闭" />
</form>
</body>
</html>
