<%@ Page language="c#" Inherits="EldaRen.infopath.infofoot" AutoEventWireup="true" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>关联信息</title>
<style type="text/css">input.slot[value=""] { display: none; }</style>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server" /> <asp:Label id="Msg" runat="server" ForeColor="Red" />
<p><asp:Button id="Button1" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel1" runat="server">
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button2" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel2" runat="server">
<asp:DataGrid id="DataGrid2" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button3" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel3" runat="server">
<asp:DataGrid id="DataGrid3" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button4" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel4" runat="server">
<asp:DataGrid id="DataGrid4" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button5" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel5" runat="server">
<asp:DataGrid id="DataGrid5" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button6" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel6" runat="server">
<asp:DataGrid id="DataGrid6" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button7" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel7" runat="server">
<asp:DataGrid id="DataGrid7" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button8" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel8" runat="server">
<asp:DataGrid id="DataGrid8" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button9" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel9" runat="server">
<asp:DataGrid id="DataGrid9" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button10" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel10" runat="server">
<asp:DataGrid id="DataGrid10" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button11" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel11" runat="server">
<asp:DataGrid id="Datagrid11" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button12" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel12" runat="server">
<asp:DataGrid id="Datagrid12" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button13" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel13" runat="server">
<asp:DataGrid id="Datagrid13" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button14" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel14" runat="server">
<asp:DataGrid id="Datagrid14" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button15" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel15" runat="server">
<asp:DataGrid id="Datagrid15" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button16" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel16" runat="server">
<asp:DataGrid id="Datagrid16" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button17" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel17" runat="server">
<asp:DataGrid id="Datagrid17" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button18" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel18" runat="server">
<asp:DataGrid id="Datagrid18" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button19" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel19" runat="server">
<asp:DataGrid id="Datagrid19" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<p><asp:Button id="Button20" runat="server" CssClass="slot" OnClick="Button_Click" /></p>
<asp:Panel id="Panel20" runat="server">
<asp:DataGrid id="Datagrid20" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="4">
  <Columns>
    <asp:TemplateColumn HeaderText="序号"><ItemTemplate><%# Container.ItemIndex + 1 %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="自动编号" HeaderText="编号" /> <asp:BoundColumn DataField="备注" HeaderText="备注" />
    <asp:BoundColumn DataField="c1" /> <asp:BoundColumn DataField="c2" /> <asp:BoundColumn DataField="c3" /> <asp:BoundColumn DataField="c4" /> <asp:BoundColumn DataField="c26" /> <asp:BoundColumn DataField="c27" />
    <asp:BoundColumn DataField="c28" /> <asp:BoundColumn DataField="c29" /> <asp:BoundColumn DataField="c30" /> <asp:BoundColumn DataField="lu1" /> <asp:BoundColumn DataField="lu2" /> <asp:BoundColumn DataField="lu3" />
    <asp:BoundColumn DataField="lu4" /> <asp:BoundColumn DataField="c5" /> <asp:BoundColumn DataField="c6" /> <asp:BoundColumn DataField="c7" /> <asp:BoundColumn DataField="c8" /> <asp:BoundColumn DataField="c9" />
    <asp:BoundColumn DataField="c10" /> <asp:BoundColumn DataField="c11" /> <asp:BoundColumn DataField="c12" /> <asp:BoundColumn DataField="c13" /> <asp:BoundColumn DataField="c14" /> <asp:BoundColumn DataField="c15" />
    <asp:BoundColumn DataField="c16" /> <asp:BoundColumn DataField="c17" /> <asp:BoundColumn DataField="c18" /> <asp:BoundColumn DataField="c19" /> <asp:BoundColumn DataField="c20" /> <asp:BoundColumn DataField="c21" />
    <asp:BoundColumn DataField="c22" /> <asp:BoundColumn DataField="c23" /> <asp:BoundColumn DataField="c24" /> <asp:BoundColumn DataField="c25" /> <asp:BoundColumn DataField="c31" /> <asp:BoundColumn DataField="c32" />
    <asp:BoundColumn DataField="c33" /> <asp:BoundColumn DataField="c34" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
</form>
</body>
</html>
