<%@ Page language="c#" Inherits="EldaRen.infopath.OfficialAdd" AutoEventWireup="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="StarCRM" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>公文</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>公文 <asp:Label id="Label6" runat="server" /></h3>
<p><asp:Button id="BtSubmit1" runat="server" Text="保存" /> <asp:Button id="BtFile" runat="server" Text="附件上传" />
<asp:Label id="Msg" runat="server" ForeColor="Red" /></p>
<table border="1" cellspacing="0" cellpadding="4">
  <tr><td>编号</td><td><asp:TextBox id="id" runat="server" /></td><td>文号</td><td><asp:TextBox id="Code" runat="server" /></td></tr>
  <tr><td>标题</td><td colspan="3"><asp:TextBox id="Title" runat="server" Width="400" /></td></tr>
  <tr><td>事由</td><td colspan="3"><asp:TextBox id="Reason" runat="server" Width="400" /></td></tr>
  <tr><td>公文类型</td><td><asp:TextBox id="Otype" runat="server" /></td><td>密级</td><td><asp:TextBox id="Slevel" runat="server" /></td></tr>
  <tr><td>发文日期</td><td><asp:TextBox id="SendDate" runat="server" /></td><td>发文部门</td><td><asp:TextBox id="Senddep" runat="server" /></td></tr>
  <tr><td>发文人</td><td><asp:TextBox id="Sender" runat="server" /></td><td>份数</td><td><asp:TextBox id="Shares" runat="server" /></td></tr>
  <tr><td>页数</td><td colspan="3"><asp:TextBox id="Pages" runat="server" /></td></tr>
  <tr><td>正文</td><td colspan="3"><FTB:FreeTextBox id="Info1" runat="server" /></td></tr>
</table>
<p><asp:Button id="Button3" runat="server" Text="保存" /> <asp:Button id="Button4" runat="server" Text="附件上传" /></p>
<p><b>附件</b></p>
<asp:DataGrid id="DataGridFile" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:HyperLinkColumn DataTextField="Wsdn_StarCRM_Name" DataNavigateUrlField="Wsdn_StarCRM_Url" HeaderText="文件" Target="_blank" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Employee" HeaderText="上传人" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="时间" />
  </Columns>
</asp:DataGrid>
<p><b>备忘</b> <asp:Label id="Label38" runat="server" /></p>
<asp:DataGrid id="DataGridNote" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:BoundColumn DataField="Wsdn_StarCRM_Name" HeaderText="内容" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Employee" HeaderText="发表人" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Department" HeaderText="部门" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="时间" />
  </Columns>
</asp:DataGrid>
<p><asp:TextBox id="Textbox11" runat="server" Width="400" /> <asp:Button id="BtNote" runat="server" Text="发表备忘" /></p>
</form>
</body>
</html>
