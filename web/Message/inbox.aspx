<%@ Page language="c#" Inherits="CydaNex.Message.Inbox" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>消息箱</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Image id="Image2" runat="server" Visible="false" />
<asp:ImageButton id="Button1" runat="server" AlternateText="收件箱" />
<asp:ImageButton id="Button2" runat="server" AlternateText="发件箱" />
<asp:ImageButton id="Button3" runat="server" AlternateText="回收站" />
<asp:Button id="ButtonDelAll" runat="server" Text="清空回收站" />
<a href="addmsg.aspx?type=New" target="Info">写新消息</a>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" Width="100%" BorderWidth="1" CellPadding="3">
  <Columns>
    <asp:HyperLinkColumn HeaderText="标题" DataTextField="Wsdn_StarCRM_Title" DataNavigateUrlField="Wsdn_StarCRM_Id" DataNavigateUrlFormatString="Info.aspx?id={0}" Target="Info" />
    <asp:BoundColumn HeaderText="发信人" DataField="Wsdn_StarCRM_From" />
    <asp:BoundColumn HeaderText="收信人" DataField="Wsdn_StarCRM_To" />
    <asp:BoundColumn HeaderText="类型" DataField="Wsdn_StarCRM_Type" />
    <asp:BoundColumn HeaderText="发送时间" DataField="Wsdn_StarCRM_Time" />
    <asp:BoundColumn HeaderText="已读" DataField="Wsdn_StarCRM_IsChecked" />
    <asp:BoundColumn HeaderText="阅读时间" DataField="Wsdn_StarCRM_Readtime" />
    <asp:HyperLinkColumn HeaderText="删除" Text="删除" DataNavigateUrlField="Wsdn_StarCRM_Id" DataNavigateUrlFormatString="DelMsg.aspx?id={0}" />
  </Columns>
  <PagerStyle Mode="NumericPages" />
</asp:DataGrid>
</form>
</body>
</html>
