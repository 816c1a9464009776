<%@ Page language="c#" Inherits="WebStarCRM.Office.Files" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>文档管理</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3 align="center">文档管理</h3>
<table width="100%">
  <tr><td>
    <asp:Label id="Label1" runat="server" Text="关键字：" /><asp:TextBox id="Txtsearch" runat="server" />
    <asp:Button id="Button1" runat="server" Text="搜索" />
    <asp:Button id="Button2" runat="server" Text="更多条件↓" />
    <asp:Button id="Button3" runat="server" Text="上传文档" />
    <asp:Button id="BtnDelete" runat="server" Text="删除" />
  </td>
  <td rowspan="2" valign="top"><asp:Label id="Label8" runat="server" Text="分类：" /><br><asp:ListBox id="c26" runat="server" AutoPostBack="true" Rows="5" /></td></tr>
  <tr><td>
    <asp:Panel id="Panel1" runat="server" Visible="false">
      <asp:Label id="Label2" runat="server" Text="文件名：" /><asp:TextBox id="Wsdn_StarCRM_Name" runat="server" />
      <asp:Label id="Label3" runat="server" Text="上传人：" /><asp:TextBox id="Wsdn_StarCRM_Uploader" runat="server" />
      <asp:Label id="Label4" runat="server" Text="重要程度：" /><asp:TextBox id="Wsdn_StarCRM_Prior" runat="server" />
      <asp:Label id="Label6" runat="server" Text="分类：" /><asp:TextBox id="Wsdn_StarCRM_Class" runat="server" />
    </asp:Panel>
  </td></tr>
</table>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" Width="100%" BorderWidth="1" CellPadding="3">
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:TemplateColumn HeaderText="查看/下载">
      <ItemTemplate>
        <a href='File.aspx?file_id=<%# DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Id") %>&amp;mode=view' target="_blank">查看</a>
        <a href='File.aspx?file_id=<%# DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Id") %>&amp;mode=download'>下载</a>
      </ItemTemplate>
    </asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="文件名"><ItemTemplate><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Name"))) %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="Wsdn_StarCRM_Class" HeaderText="分类" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Prior" HeaderText="重要程度" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Size" HeaderText="大小(字节)" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Uploader" HeaderText="上传人" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="上传时间" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Info" HeaderText="说明" />
    <asp:TemplateColumn HeaderText="删除">
      <ItemTemplate>
        <asp:CheckBox id="ChkDelete" runat="server" />
        <asp:TextBox id="TextBox1" runat="server" Visible="false" CssClass='<%# DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Id") %>' AccessKey='<%# DataBinder.Eval(Container.DataItem, "DeleteFlag") %>' />
      </ItemTemplate>
    </asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<asp:Label id="Lgrid" runat="server" />
<asp:Label id="Label7" runat="server" Text="转到第" /><asp:DropDownList id="Tbpage" runat="server" />页
<asp:Button id="Btpage" runat="server" Text="跳转" />
</form>
</body>
</html>
