<%@ Page language="c#" Inherits="WebStarCRM.Help.Allhelp" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>动态帮助</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table width="100%">
  <tr><td><h3><asp:Label id="Label1" runat="server" Text="动态帮助" /></h3><asp:Label id="thisid" runat="server" /></td></tr>
  <tr><td>
    <asp:TextBox id="Txtsearch" runat="server" />
    <asp:Button id="Btsearch" runat="server" Text="查询" />
    <asp:ImageButton id="ImBtAdd" runat="server" AlternateText="添加" />
    <asp:ImageButton id="BtnDelete" runat="server" AlternateText="删除" />
    <asp:ImageButton id="btPrint" runat="server" AlternateText="打印" />
    <asp:ImageButton id="Btoutput" runat="server" AlternateText="导出到Word" />
    <asp:ImageButton id="Btfresh" runat="server" AlternateText="刷新" />
    <asp:ImageButton id="btHelp" runat="server" AlternateText="帮助" />
  </td></tr>
  <tr><td>
    <asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" BorderWidth="1" CellPadding="3" Width="100%">
      <PagerStyle Mode="NumericPages" />
      <Columns>
        <asp:ButtonColumn CommandName="Select" Text="编辑" />
        <asp:BoundColumn DataField="Melvovex_StarCRM_Id" HeaderText="编号" />
        <asp:BoundColumn DataField="Melvovex_StarCRM_Title" HeaderText="标题" />
        <asp:BoundColumn DataField="Melvovex_StarCRM_sname" HeaderText="帮助名称" />
        <asp:BoundColumn DataField="info" HeaderText="内容" />
        <asp:TemplateColumn HeaderText="删除">
          <ItemTemplate>
            <asp:CheckBox id="ChkDelete" runat="server" />
            <asp:TextBox id="TextBox1" runat="server" Visible="False" CssClass='<%# DataBinder.Eval(Container.DataItem, "Melvovex_StarCRM_Id") %>' AccessKey='<%# DataBinder.Eval(Container.DataItem, "DeleteFlag") %>' />
          </ItemTemplate>
        </asp:TemplateColumn>
      </Columns>
    </asp:DataGrid>
  </td></tr>
  <tr><td>
    <asp:Label id="Lgrid" runat="server" />
    <asp:Label id="Label3" runat="server" Text="转到第" /><asp:DropDownList id="Tbpage" runat="server" /><asp:Label id="Label4" runat="server" Text="页" />
    <asp:Button id="Btpage" runat="server" Text="转到" />
  </td></tr>
  <tr><td><asp:Label id="msg" runat="server" ForeColor="Red" /></td></tr>
</table>
</form>
</body>
</html>
