<%@ Page language="c#" Inherits="EldaRen.Include.Noteone" AutoEventWireup="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="StarCRM" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>日程提醒</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>日程提醒</h3>
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<table>
  <tr><td>编号：</td><td><asp:TextBox id="Melvovex_StarCRM_Id" runat="server" ReadOnly="True" /></td>
      <td>员工：</td><td><asp:TextBox id="Melvovex_StarCRM_Name" runat="server" ReadOnly="True" /></td></tr>
  <tr><td>主题：</td><td colspan="3"><asp:TextBox id="Melvovex_StarCRM_Title" runat="server" ReadOnly="True" Columns="60" /></td></tr>
  <tr><td>时间：</td><td><asp:TextBox id="Melvovex_StarCRM_Time" runat="server" ReadOnly="True" />
        <asp:ImageButton id="ImageButton1" runat="server" ImageUrl="../images/button.png" AlternateText="计时" ToolTip="计时" /></td>
      <td>公司：</td><td><asp:TextBox id="Melvovex_StarCRM_CoName" runat="server" ReadOnly="True" /></td></tr>
  <tr><td>类型：</td><td><asp:TextBox id="Melvovex_StarCRM_Type" runat="server" ReadOnly="True" /></td>
      <td>方式：</td><td><asp:TextBox id="Melvovex_StarCRM_Way" runat="server" ReadOnly="True" /></td></tr>
  <tr><td>进度：</td><td><asp:TextBox id="Melvovex_StarCRM_Rate" runat="server" ReadOnly="True" /></td>
      <td>优先级：</td><td><asp:TextBox id="Melvovex_StarCRM_Prior" runat="server" ReadOnly="True" /></td></tr>
  <tr><td>开始：</td><td><asp:TextBox id="Melvovex_StarCRM_FromTime" runat="server" ReadOnly="True" />
        <asp:ImageButton id="Imagebutton2" runat="server" ImageUrl="../images/button.png" AlternateText="计时" ToolTip="计时" /></td>
      <td>结束：</td><td><asp:TextBox id="Melvovex_StarCRM_ToTime" runat="server" ReadOnly="True" />
        <asp:ImageButton id="Imagebutton3" runat="server" ImageUrl="../images/button.png" AlternateText="计时" ToolTip="计时" /></td></tr>
  <tr><td>客户：</td><td><asp:TextBox id="Melvovex_StarCRM_Client" runat="server" ReadOnly="True" />
        <asp:TextBox id="Melvovex_StarCRM_Clientid" runat="server" ReadOnly="True" Columns="4" /></td>
      <td>联系人：</td><td><asp:TextBox id="Melvovex_StarCRM_Linkman" runat="server" ReadOnly="True" />
        <asp:TextBox id="Melvovex_StarCRM_Linkmanid" runat="server" ReadOnly="True" Columns="4" /></td></tr>
  <tr><td>项目：</td><td><asp:TextBox id="Melvovex_StarCRM_Project" runat="server" ReadOnly="True" /></td>
      <td>部门：</td><td><asp:TextBox id="Melvovex_StarCRM_Department" runat="server" ReadOnly="True" /></td></tr>
  <tr><td>提醒：</td><td colspan="3"><asp:CheckBox id="IsNotify" runat="server" Enabled="False" />
      <asp:DropDownList id="BeforeDay" runat="server">
        <asp:ListItem Value="0">0天</asp:ListItem><asp:ListItem Value="1">1天</asp:ListItem><asp:ListItem Value="2">2天</asp:ListItem>
        <asp:ListItem Value="3">3天</asp:ListItem><asp:ListItem Value="4">4天</asp:ListItem><asp:ListItem Value="5">5天</asp:ListItem>
        <asp:ListItem Value="6">6天</asp:ListItem><asp:ListItem Value="7">7天</asp:ListItem>
      </asp:DropDownList>
      <asp:DropDownList id="BeforeHour" runat="server">
        <asp:ListItem Value="0">0小时</asp:ListItem><asp:ListItem Value="1">1小时</asp:ListItem><asp:ListItem Value="2">2小时</asp:ListItem>
        <asp:ListItem Value="3">3小时</asp:ListItem><asp:ListItem Value="4">4小时</asp:ListItem><asp:ListItem Value="5">5小时</asp:ListItem>
        <asp:ListItem Value="6">6小时</asp:ListItem><asp:ListItem Value="8">8小时</asp:ListItem><asp:ListItem Value="12">12小时</asp:ListItem>
      </asp:DropDownList>
      <asp:DropDownList id="BeforeMinute" runat="server">
        <asp:ListItem Value="0">0分钟</asp:ListItem><asp:ListItem Value="5">5分钟</asp:ListItem><asp:ListItem Value="10">10分钟</asp:ListItem>
        <asp:ListItem Value="15">15分钟</asp:ListItem><asp:ListItem Value="20">20分钟</asp:ListItem><asp:ListItem Value="30">30分钟</asp:ListItem>
        <asp:ListItem Value="45">45分钟</asp:ListItem>
      </asp:DropDownList></td></tr>
  <tr><td></td><td colspan="3"><asp:CheckBox id="Melvovex_StarCRM_IsPublic" runat="server" Text="公开" Enabled="False" />
      <asp:CheckBox id="DeleteFlag" runat="server" Text="已删除" Enabled="False" /></td></tr>
  <tr><td>内容：</td><td colspan="3"><FTB:FreeTextBox id="Melvovex_StarCRM_Info" runat="server" /></td></tr>
</table>
<input type="button" value="关闭" onclick="window.close()">
</form>
</body>
</html>
