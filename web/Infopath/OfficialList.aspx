<%@ Page language="c#" Inherits="EldaRen.infopath.OfficialList" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>公文列表</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><asp:Button id="Button1" runat="server" Text="待处理公文" /> <asp:Button id="Button2" runat="server" Text="处理中公文" />
<asp:Button id="Button3" runat="server" Text="已归档公文" />
<asp:TextBox id="Txtsearch" runat="server" /> <asp:Button id="Button4" runat="server" Text="查询" />
<a href="pathSearch.aspx?pid=公文" onclick="window.open(this.href,'pathSearch','width=520,height=420');return false;">常用查询</a></p>
<h3><asp:Label id="Label1" runat="server" Text="待处理公文" /></h3><asp:Label id="Li" runat="server" Text="1" Visible="False" />
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" BorderWidth="1" CellPadding="4" Width="100%">
  <HeaderStyle BackColor="#EFF3F7" Font-Bold="True" />
  <PagerStyle Mode="NumericPages" />
  <Columns>
    <asp:HyperLinkColumn DataTextField="Title" DataNavigateUrlField="id" DataNavigateUrlFormatString="OfficialEdit.aspx?id={0}" HeaderText="标题" />
    <asp:BoundColumn DataField="Code" HeaderText="文号" />
    <asp:BoundColumn DataField="Otype" HeaderText="公文类型" />
    <asp:BoundColumn DataField="Senddep" HeaderText="发文部门" />
    <asp:BoundColumn DataField="Sender" HeaderText="发文人" />
    <asp:BoundColumn DataField="SendDate" HeaderText="发文日期" />
    <asp:BoundColumn DataField="Oclass" HeaderText="归档类目" />
    <asp:TemplateColumn HeaderText="删除">
      <ItemTemplate><asp:CheckBox id="ChkDelete" runat="server" /><asp:TextBox id="TextBox1" runat="server" Visible="False" CssClass='<%# DataBinder.Eval(Container.DataItem, "Id") %>' /></ItemTemplate>
    </asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<p><asp:Label id="Lgrid" runat="server" /> <asp:Label id="Label2" runat="server" Text="转到第" /><asp:DropDownList id="Tbpage" runat="server" /><asp:Label id="Label3" runat="server" Text="页" />
<asp:Button id="Btpage" runat="server" Text="转到" /> <asp:Button id="btPrint" runat="server" Text="打印" /> <asp:Button id="BtnDelete" runat="server" Text="删除" /></p>
</form>
</body>
</html>
