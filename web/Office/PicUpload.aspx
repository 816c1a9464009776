<%@ Page language="c#" Inherits="WebStarCRM.Office.PicUpload" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>图片管理</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3 align="center">图片管理</h3>
<table width="100%">
  <tr><td>
    <asp:Label id="Label6" runat="server" Text="图片名：" /><asp:TextBox id="Melvovex_StarCRM_Name" runat="server" />
    <asp:Label id="Label7" runat="server" Text="上传人：" /><asp:TextBox id="Melvovex_StarCRM_Uploader" runat="server" />
    <asp:Button id="BtSearch" runat="server" Text="搜索" />
    <asp:Button id="Btmore" runat="server" Text="更多条件↓" />
    <asp:Button id="Btupload" runat="server" Text="上传图片" />
    <asp:Button id="BtDel" runat="server" Text="删除" />
  </td>
  <td rowspan="2" valign="top"><asp:Label id="Label2" runat="server" Text="分类：" /><br><asp:ListBox id="c26" runat="server" AutoPostBack="true" Rows="5" /></td></tr>
  <tr><td>
    <asp:Panel id="Panel2" runat="server" Visible="false">
      <asp:Label id="Label8" runat="server" Text="上传时间：" /><asp:TextBox id="Melvovex_StarCRM_Time" runat="server" />
      <asp:Label id="Label9" runat="server" Text="部门：" /><asp:TextBox id="Melvovex_StarCRM_Department" runat="server" />
      <asp:Label id="Label10" runat="server" Text="重要程度：" /><asp:TextBox id="Melvovex_StarCRM_Prior1" runat="server" />
      <asp:Label id="Label11" runat="server" Text="分类：" /><asp:TextBox id="Melvovex_StarCRM_Class" runat="server" />
    </asp:Panel>
  </td></tr>
</table>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" Width="100%" BorderWidth="1" CellPadding="3">
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:TemplateColumn HeaderText="图片">
      <ItemTemplate>
        <a href='../UploadIMG/<%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Name"))) %>' target="_blank"><img src='../UploadIMG/<%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Name"))) %>' height="60" border="0"></a>
      </ItemTemplate>
    </asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="图片名"><ItemTemplate><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Name"))) %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="Wsdn_StarCRM_Class" HeaderText="分类" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Size" HeaderText="大小(字节)" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Uploader" HeaderText="上传人" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Department" HeaderText="部门" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="上传时间" />
    <asp:TemplateColumn HeaderText="删除">
      <ItemTemplate>
        <asp:CheckBox id="ChkDelete" runat="server" />
        <asp:TextBox id="TextBox1" runat="server" Visible="false" CssClass='<%# DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Id") %>' AccessKey='<%# DataBinder.Eval(Container.DataItem, "DeleteFlag") %>' />
      </ItemTemplate>
    </asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<asp:Label id="Lgrid" runat="server" />
<asp:Label id="Label3" runat="server" Text="转到第" /><asp:DropDownList id="Tbpage" runat="server" />页
<asp:Button id="Btpage" runat="server" Text="跳转" />
</form>
</body>
</html>
