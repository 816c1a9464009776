<%@ Page language="c#" Inherits="WebStarCRM.Include.EmployeConfig" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="CssConfig" Src="CssConfig.ascx" %>
<%@ Register TagPrefix="uc" TagName="PageSize" Src="PageSize.ascx" %>
<%@ Register TagPrefix="uc" TagName="PasswordChange" Src="PasswordChange.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>用户配置中心</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>用户配置中心 <asp:ImageButton id="btHelp" runat="server" AlternateText="帮助" /></h3>
<asp:Panel id="Panel1" runat="server"><h4>界面样式</h4><uc:CssConfig id="CssConfig1" runat="server" /></asp:Panel>
<asp:Panel id="Panel2" runat="server"><h4>分页设置</h4><uc:PageSize id="PageSize1" runat="server" /></asp:Panel>
<asp:Panel id="Panel3" runat="server"><h4>修改密码</h4><uc:PasswordChange id="PasswordChange1" runat="server" /></asp:Panel>
</form>
</body>
</html>
