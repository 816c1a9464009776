<%@ Page language="c#" Inherits="EldaRen.Include.ADVConfig" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>系统设置</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>系统设置</h3>
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<table width="100%" border="0">
  <tr><td>
    <b>角色组</b><br>
    组名：<asp:TextBox id="TextBox1" runat="server" />
    可见表（逗号分隔，*为全部）：<asp:TextBox id="TextBox2" runat="server" />
    <asp:Button id="Button2" runat="server" Text="添加角色组" />
    <asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" Width="100%">
      <PagerStyle Mode="NumericPages" />
      <Columns>
        <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
        <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
        <asp:BoundColumn DataField="gname" HeaderText="组名" />
        <asp:BoundColumn DataField="ginfo" HeaderText="可见表" />
        <asp:ButtonColumn CommandName="Delete" Text="删除" />
      </Columns>
    </asp:DataGrid>
  </td></tr>
  <tr><td>
    <b>重复检查</b><br>
    表名：<asp:TextBox id="TextBox3" runat="server" />
    字段：<asp:TextBox id="TextBox4" runat="server" />
    <asp:Button id="Button1" runat="server" Text="添加" />
    <asp:DataGrid id="Datagrid2" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" Width="100%">
      <PagerStyle Mode="NumericPages" />
      <Columns>
        <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
        <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
        <asp:BoundColumn DataField="tname" HeaderText="表名" />
        <asp:BoundColumn DataField="tc" HeaderText="字段" />
        <asp:ButtonColumn CommandName="Delete" Text="删除" />
      </Columns>
    </asp:DataGrid>
  </td></tr>
  <tr><td>
    <b>编号规则</b><br>
    表名：<asp:TextBox id="Textbox6" runat="server" />
    字段：<asp:TextBox id="Textbox7" runat="server" />
    前缀：<asp:TextBox id="Textbox10" runat="server" />
    <asp:Button id="Button10" runat="server" Text="添加" />
    <asp:DataGrid id="DataGridcode" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" Width="100%">
      <PagerStyle Mode="NumericPages" />
      <Columns>
        <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
        <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
        <asp:BoundColumn DataField="tname" HeaderText="表名" />
        <asp:BoundColumn DataField="tc" HeaderText="字段" />
        <asp:BoundColumn DataField="StartWith" HeaderText="前缀" />
        <asp:ButtonColumn CommandName="Delete" Text="删除" />
      </Columns>
    </asp:DataGrid>
  </td></tr>
  <tr><td>
    <b>默认值</b><br>
    表名：<asp:TextBox id="Textbox11" runat="server" />
    字段：<asp:TextBox id="Textbox12" runat="server" />
    默认值：<asp:TextBox id="Textbox13" runat="server" />
    <asp:Button id="BtDefault" runat="server" Text="添加" />
    <asp:DataGrid id="DataGridDefault" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" Width="100%">
      <PagerStyle Mode="NumericPages" />
      <Columns>
        <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
        <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
        <asp:BoundColumn DataField="tname" HeaderText="表名" />
        <asp:BoundColumn DataField="tc" HeaderText="字段" />
        <asp:BoundColumn DataField="DefaultValue" HeaderText="默认值" />
        <asp:ButtonColumn CommandName="Delete" Text="删除" />
      </Columns>
    </asp:DataGrid>
  </td></tr>
  <tr><td>
    <b>时限（天）</b><br>
    表名：<asp:TextBox id="Textbox14" runat="server" />
    天数：<asp:TextBox id="Textbox15" runat="server" />
    <asp:Button id="Button11" runat="server" Text="添加" />
    <asp:DataGrid id="DataGridLimitTime" runat="server" AutoGenerateColumns="False" Width="100%">
      <Columns>
        <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
        <asp:BoundColumn DataField="tname" HeaderText="表名" />
        <asp:BoundColumn DataField="days" HeaderText="天数" />
        <asp:ButtonColumn CommandName="Delete" Text="删除" />
      </Columns>
    </asp:DataGrid>
  </td></tr>
  <tr><td>
    <b>货币符号</b>
    <asp:TextBox id="TextBox5" runat="server" Columns="6" />
    <asp:Button id="Button3" runat="server" Text="修改货币符号" />
  </td></tr>
  <tr><td>
    <b>SMTP 帐号</b>
    用户名：<asp:TextBox id="TextBox9" runat="server" />
    密码：<asp:TextBox id="TextBox8" runat="server" />
    <asp:Button id="Button8" runat="server" Text="修改SMTP密码" />
    <asp:Button id="Button9" runat="server" Text="确定" />
  </td></tr>
  <tr><td>
    <asp:Button id="Button4" runat="server" Text="关联字段设置" />
    <asp:Button id="Button7" runat="server" Text="计算公式设置" />
    <asp:Button id="Button6" runat="server" Text="选项设置" />
  </td></tr>
</table>
</form>
</body>
</html>
