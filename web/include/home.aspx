<%@ Page language="c#" Inherits="EldaRen.Include.home" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="Checkcard" Src="Checkcard.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>首页</title>
<style>
  body, td { font-size: 12px; }
  .WsdnOrgTitle1 { color: red; text-decoration: none; }
</style>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server" /><asp:Label id="Label2" runat="server" /><asp:Label id="Label3" runat="server" />
<asp:Label id="Label4" runat="server" /><asp:Label id="Label5" runat="server" /><asp:Label id="Label6" runat="server" />
<table width="100%" cellpadding="4">
  <tr valign="top">
    <td width="60%">
      <b>我的消息</b>
      <asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1">
        <Columns>
          <asp:HyperLinkColumn DataTextField="Wsdn_StarCRM_Title" DataNavigateUrlField="Wsdn_StarCRM_Id" DataNavigateUrlFormatString="../Message/Info.aspx?id={0}" HeaderText="标题" />
          <asp:BoundColumn DataField="Wsdn_StarCRM_From" HeaderText="发送人" />
          <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="时间" />
          <asp:BoundColumn DataField="Wsdn_StarCRM_IsChecked" HeaderText="已读" />
        </Columns>
      </asp:DataGrid>
      <b>公告</b>
      <asp:DataGrid id="Datagrid7" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1">
        <Columns>
          <asp:BoundColumn DataField="Wsdn_StarCRM_Title" HeaderText="标题" />
          <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="时间" />
        </Columns>
      </asp:DataGrid>
      <asp:DataGrid id="Datagrid5" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" Caption="最新文档">
        <Columns>
          <asp:TemplateColumn HeaderText="文档"><ItemTemplate><a href='../Office/File.aspx?file_id=<%# DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Id") %>&amp;mode=download'><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Name"))) %></a></ItemTemplate></asp:TemplateColumn>
          <asp:BoundColumn DataField="Wsdn_StarCRM_Info" HeaderText="说明" />
          <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="时间" />
        </Columns>
      </asp:DataGrid>
      <asp:DataGrid id="Datagrid6" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" Caption="最新图片">
        <Columns>
          <asp:TemplateColumn HeaderText="图片"><ItemTemplate><a href='../UploadIMG/<%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Name"))) %>' target="_blank"><%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Wsdn_StarCRM_Name"))) %></a></ItemTemplate></asp:TemplateColumn>
          <asp:BoundColumn DataField="Wsdn_StarCRM_Info" HeaderText="说明" />
          <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="时间" />
        </Columns>
      </asp:DataGrid>
    </td>
    <td>
      <uc1:Checkcard id="Checkcard1" runat="server" />
      <asp:Calendar id="Calendar1" runat="server" Width="100%" />
    </td>
  </tr>
</table>
</form>
</body>
</html>
