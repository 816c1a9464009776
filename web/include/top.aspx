<%@ Page language="c#" Inherits="WebStarCRM.top" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="NewMessage" Src="NewMessage.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>top</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table width="100%">
  <tr>
    <td><b>客户信息分析系统</b>　<asp:Label id="Label1" runat="server" />　<uc:NewMessage id="NewMessage1" runat="server" /></td>
    <td align="right">
      <a href="home.aspx" target="main">首页</a> |
      <a href="EmployeConfig.aspx" target="main">用户配置</a> |
      <a href="../help/Allhelp.aspx" target="main">帮助</a> |
      <a href="Logout.aspx" target="_top">退出</a>
    </td>
  </tr>
  <tr>
    <td colspan="2">
      <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="ADVConfig.aspx" Target="main" Text="系统设置" />
      <asp:HyperLink id="Hyperlink2" runat="server" NavigateUrl="MDgroup.aspx" Target="main" Text="菜单设置" />
      <asp:HyperLink id="Hyperlink4" runat="server" NavigateUrl="ChartC.aspx" Target="main" Text="图表设置" />
      <asp:HyperLink id="Hyperlink5" runat="server" NavigateUrl="GL.aspx" Target="main" Text="关联设置" />
      <asp:HyperLink id="Hyperlink6" runat="server" NavigateUrl="Pluslist.aspx" Target="main" Text="关联字段" />
      <asp:HyperLink id="Hyperlink7" runat="server" NavigateUrl="../Infopath/WebForm1.aspx?id=Info_client&amp;url=../include/CalcAdd.aspx" Target="main" Text="计算公式" />
      <asp:HyperLink id="Hyperlink9" runat="server" NavigateUrl="EmConfigEdit.aspx?mode=add&amp;type=1" Target="main" Text="选项设置" />
      <asp:HyperLink id="Hyperlink10" runat="server" NavigateUrl="../Admin/ViewLogin.aspx" Target="main" Text="登录日志" />
      <asp:HyperLink id="Hyperlink11" runat="server" NavigateUrl="../human/EmpEdit.aspx?mode=add" Target="main" Text="添加员工" />
      <asp:HyperLink id="Hyperlink12" runat="server" NavigateUrl="../human/Department.aspx" Target="main" Text="部门管理" />
      <asp:HyperLink id="Hyperlink13" runat="server" NavigateUrl="../Infopath/Main.aspx" Target="main" Text="考勤记录" />
      <asp:HyperLink id="Hyperlinksys" runat="server" NavigateUrl="Showme.aspx" Target="main" Text="关于" />
    </td>
  </tr>
</table>
</form>
</body>
</html>
