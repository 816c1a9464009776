<%@ Page language="c#" Inherits="CydaNex.Office.FileUpload" AutoEventWireup="false" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>上传文档</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<h3 align="center">上传文档</h3>
<table align="center">
  <tr><td>文件：</td><td><input type="file" id="File1" runat="server" size="40"></td></tr>
  <tr><td>分类：</td><td><asp:DropDownList id="c26" runat="server" /></td></tr>
  <tr><td>重要程度：</td><td><asp:TextBox id="Wsdn_StarCRM_Prior" runat="server" /></td></tr>
  <tr><td>客户：</td><td><asp:TextBox id="Wsdn_StarCRM_Client" runat="server" /><asp:TextBox id="Wsdn_StarCRM_Clientid" runat="server" Visible="false" /></td></tr>
  <tr><td>联系人：</td><td><asp:TextBox id="Wsdn_StarCRM_Linkman" runat="server" /></td></tr>
  <tr><td>项目：</td><td><asp:TextBox id="Wsdn_StarCRM_Project" runat="server" /></td></tr>
  <tr><td>相关员工：</td><td><asp:TextBox id="Wsdn_StarCRM_Employee" runat="server" /></td></tr>
  <tr><td><asp:Label id="Label1" runat="server" Text="说明：" /></td><td><asp:TextBox id="Wsdn_StarCRM_Info" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /></td></tr>
  <tr><td><asp:Label id="Label2" runat="server" Text="公开：" /></td><td><asp:CheckBox id="Wsdn_StarCRM_IsPublic" runat="server" /></td></tr>
  <tr><td colspan="2" align="center">
    <input type="submit" id="Submit1" runat="server" value="上传">
    <input type="submit" id="Button1" runat="server" value="返回">
  </td></tr>
  <tr><td colspan="2" align="center"><span id="message" runat="server" style="color:red"></span><asp:Label id="Label3" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
