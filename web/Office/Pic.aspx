<%@ Page language="c#" Inherits="CydaNex.Office.Pic" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>上传图片</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3 align="center">上传图片</h3>
<asp:Panel id="Panel1" runat="server">
<table align="center">
  <tr><td><asp:Label id="Label6" runat="server" Text="图片(gif/jpg)：" /></td><td>
    <input type="file" id="File1" runat="server" size="40"><br>
    <input type="file" id="File2" runat="server" size="40"><br>
    <input type="file" id="File3" runat="server" size="40"><br>
    <input type="file" id="File4" runat="server" size="40"><br>
    <input type="file" id="File5" runat="server" size="40">
  </td></tr>
  <tr><td>分类：</td><td><asp:DropDownList id="c26" runat="server" /></td></tr>
  <tr><td>重要程度：</td><td><asp:TextBox id="Melvovex_StarCRM_Prior" runat="server" /></td></tr>
  <tr><td>客户：</td><td><asp:TextBox id="Melvovex_StarCRM_Client" runat="server" /></td></tr>
  <tr><td>联系人：</td><td><asp:TextBox id="Melvovex_StarCRM_Linkman" runat="server" /></td></tr>
  <tr><td>项目：</td><td><asp:TextBox id="Melvovex_StarCRM_Project" runat="server" /></td></tr>
  <tr><td>相关员工：</td><td><asp:TextBox id="Melvovex_StarCRM_Employee" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label2" runat="server" Text="说明：" /></td><td><asp:TextBox id="Melvovex_StarCRM_Info" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /></td></tr>
  <tr><td><asp:Label id="Label3" runat="server" Text="公开：" /></td><td><asp:CheckBox id="Melvovex_StarCRM_IsPublic" runat="server" /></td></tr>
  <tr><td colspan="2" align="center">
    <input type="submit" id="Submit1" runat="server" value="上传">
    <asp:Button id="Button1" runat="server" Text="返回" />
  </td></tr>
</table>
</asp:Panel>
<p align="center"><asp:Label id="Label1" runat="server" /><asp:Label id="Label4" runat="server" /></p>
</form>
</body>
</html>
