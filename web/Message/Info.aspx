<%@ Page language="c#" Inherits="CydaNex.Message.Info" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>阅读消息</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table align="center" width="600">
  <tr><td><asp:Label id="Label1" runat="server" Text="发信人：" /></td><td><asp:Label id="Wsdn_StarCRM_From" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label2" runat="server" Text="收信人：" /></td><td><asp:Label id="Wsdn_StarCRM_To" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label3" runat="server" Text="发送时间：" /></td><td><asp:Label id="Wsdn_StarCRM_Time" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label4" runat="server" Text="外部邮箱：" /></td><td><asp:Label id="Wsdn_StarCRM_Email" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label5" runat="server" Text="标题：" /></td><td><asp:Label id="Wsdn_StarCRM_Title" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label6" runat="server" Text="内容：" /></td><td><asp:TextBox id="Wsdn_StarCRM_Info" runat="server" TextMode="MultiLine" Rows="8" Width="450" /></td></tr>
  <tr><td><asp:Label id="Label7" runat="server" Text="附件：" /></td><td>
    <asp:DataGrid id="DataGridFile" runat="server" AutoGenerateColumns="false" BorderWidth="1" CellPadding="3">
      <Columns>
        <asp:HyperLinkColumn HeaderText="文件" DataTextField="Wsdn_StarCRM_Name" DataNavigateUrlField="Wsdn_StarCRM_Url" Target="_blank" />
        <asp:BoundColumn HeaderText="上传人" DataField="Wsdn_StarCRM_Employee" />
        <asp:BoundColumn HeaderText="时间" DataField="Wsdn_StarCRM_Time" />
      </Columns>
    </asp:DataGrid>
  </td></tr>
  <tr><td colspan="2" align="center">
    <asp:Image id="Image1" runat="server" Visible="false" /><asp:Image id="Image2" runat="server" Visible="false" />
    <asp:Button id="Button1" runat="server" Text="写新消息" />
    <asp:Button id="Button2" runat="server" Text="回复" />
    <asp:Button id="Button3" runat="server" Text="打印" />
    <asp:Button id="BtFile" runat="server" Text="附件" />
    <asp:Button id="Button5" runat="server" Text="解密" />
  </td></tr>
  <tr><td colspan="2" align="center">
    <asp:Panel id="Panel1" runat="server" Visible="false">
      <asp:Label id="Label8" runat="server" Text="密码：" /><asp:TextBox id="TM1" runat="server" />
      <asp:Label id="LM2" runat="server" Text="向量：" /><asp:TextBox id="TM2" runat="server" Text="12345678" />
      <asp:Button id="Button4" runat="server" Text="解密" />
    </asp:Panel>
    <asp:Label id="Msg" runat="server" ForeColor="Red" />
  </td></tr>
</table>
</form>
</body>
</html>
