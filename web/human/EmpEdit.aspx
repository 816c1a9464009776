<%@ Page language="c#" Inherits="WebStarCRM.EmpEdit" AutoEventWireup="false" ValidateRequest="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="StarCRM" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>员工资料</title>
<style> body, td { font-size: 12px; } </style>
<script type="text/javascript">
var calWin;
function openCal(id) {
  calWin = window.open('../Calendar/Calendar.aspx?formname=Form1&id=' + id + '&selected=' + encodeURIComponent(document.forms['Form1'].elements[id].value) + '&postBack=false', 'cal', 'width=300,height=320');
}
function SetDate(formName, id, value, postBack) {
  document.forms[formName].elements[id].value = value;
  if (calWin) calWin.close();
  if (postBack) document.forms[formName].submit();
}
</script>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>员工资料</h3>
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid id="DGValidate" runat="server" Visible="False" BorderWidth="1" CellPadding="3" ForeColor="Red" />
<p>
  <asp:Button id="BtNew" runat="server" Text="添加" />
  <asp:Button id="BtEdit" runat="server" Text="保存修改" />
  <asp:Button id="Btcopy" runat="server" Text="复制" />
  <asp:Button id="PwReset" runat="server" Text="密码复位" />
  <asp:Button id="BtFile" runat="server" Text="相关文件" />
  <asp:CheckBox id="CheckBox2" runat="server" Text="基本资料" Checked="True" />
  <asp:CheckBox id="CheckBox1" runat="server" Text="详细资料" />
  <asp:DropDownList id="PrintList" runat="server"><asp:ListItem Value="print">打印</asp:ListItem><asp:ListItem Value="word">导出Word</asp:ListItem></asp:DropDownList>
  <asp:Button id="BtPrint" runat="server" Text="输出" />
</p>
<asp:Button id="Button3" runat="server" Text="基本资料" />
<asp:Panel id="Panel1" runat="server">
<table border="1" cellpadding="3">
  <tr><td>编号</td><td><asp:TextBox id="Wsdn_StarCRM_Id" runat="server" ReadOnly="True" /></td>
    <td>员工ID</td><td><asp:TextBox id="Wsdn_StarCRM_Name" runat="server" /></td></tr>
  <tr><td>性别</td><td><asp:RadioButtonList id="Wsdn_StarCRM_Sex" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="男" Selected="True">男</asp:ListItem><asp:ListItem Value="女">女</asp:ListItem></asp:RadioButtonList></td>
    <td>雇佣类型 / 工资类型</td><td><asp:DropDownList id="Wsdn_StarCRM_EngageType" runat="server"><asp:ListItem>全职</asp:ListItem><asp:ListItem>兼职</asp:ListItem><asp:ListItem>临时</asp:ListItem><asp:ListItem>实习</asp:ListItem></asp:DropDownList>
    <asp:DropDownList id="Wsdn_StarCRM_SalaryType" runat="server"><asp:ListItem>月薪</asp:ListItem><asp:ListItem>年薪</asp:ListItem><asp:ListItem>时薪</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td>所属部门</td><td><asp:TextBox id="Wsdn_StarCRM_Department" runat="server" /></td><td>年薪</td><td><asp:TextBox id="Wsdn_StarCRM_Salary" runat="server" /></td></tr>
  <tr><td>职位</td><td><asp:TextBox id="Wsdn_StarCRM_Postion" runat="server" /></td><td>职称</td><td><asp:TextBox id="Wsdn_StarCRM_Tech" runat="server" /></td></tr>
  <tr><td>加入公司日期</td><td><asp:TextBox id="Wsdn_StarCRM_JoinCompanyTime" runat="server" /> <a href="javascript:openCal('Wsdn_StarCRM_JoinCompanyTime')">日历</a> <asp:ImageButton id="ImageButton1" runat="server" AlternateText="计算时间" /></td><td>参加工作时间</td><td><asp:TextBox id="Wsdn_StarCRM_FirstWorkTime" runat="server" /> <a href="javascript:openCal('Wsdn_StarCRM_FirstWorkTime')">日历</a> <asp:ImageButton id="Imagebutton2" runat="server" AlternateText="计算时间" /></td></tr>
  <tr><td>真实姓名</td><td><asp:TextBox id="Wsdn_StarCRM_OldName" runat="server" /></td><td>英文名</td><td><asp:TextBox id="Wsdn_StarCRM_Ename" runat="server" /></td></tr>
  <tr><td>工作电话</td><td><asp:TextBox id="Wsdn_StarCRM_Cphone" runat="server" /></td><td>电子邮件</td><td><asp:TextBox id="Wsdn_StarCRM_Email" runat="server" /></td></tr>
  <tr><td>住址</td><td><asp:TextBox id="Wsdn_StarCRM_Address" runat="server" /></td><td>邮政编码</td><td><asp:TextBox id="Wsdn_StarCRM_Postnum" runat="server" /></td></tr>
  <tr><td>户口</td><td><asp:TextBox id="Wsdn_StarCRM_RegPlace" runat="server" /></td><td>籍贯</td><td><asp:TextBox id="Wsdn_StarCRM_NationPlace" runat="server" /></td></tr>
  <tr><td>民族</td><td><asp:TextBox id="Wsdn_StarCRM_Nation" runat="server" /></td><td>手机号码</td><td><asp:TextBox id="Wsdn_StarCRM_Mobile" runat="server" /></td></tr>
  <tr><td>家庭电话</td><td><asp:TextBox id="Wsdn_StarCRM_Fphone" runat="server" /></td><td>生日</td><td><asp:TextBox id="Wsdn_StarCRM_Birthday" runat="server" /> <a href="javascript:openCal('Wsdn_StarCRM_Birthday')">日历</a> <asp:ImageButton id="Imagebutton3" runat="server" AlternateText="计算时间" /></td></tr>
  <tr><td>人事合同开始日期</td><td><asp:TextBox id="Wsdn_StarCRM_BargainBeginTime" runat="server" /> <a href="javascript:openCal('Wsdn_StarCRM_BargainBeginTime')">日历</a> <asp:ImageButton id="Imagebutton4" runat="server" AlternateText="计算时间" /></td><td>人事合同到期时间</td><td><asp:TextBox id="Wsdn_StarCRM_BargainEndTime" runat="server" /> <a href="javascript:openCal('Wsdn_StarCRM_BargainEndTime')">日历</a> <asp:ImageButton id="Imagebutton5" runat="server" AlternateText="计算时间" /></td></tr>
  <tr><td>离职时间</td><td><asp:TextBox id="Wsdn_StarCRM_LeaveTime" runat="server" /> <a href="javascript:openCal('Wsdn_StarCRM_LeaveTime')">日历</a> <asp:ImageButton id="Imagebutton7" runat="server" AlternateText="计算时间" /></td><td>身份证号码</td><td><asp:TextBox id="Wsdn_StarCRM_Identity" runat="server" /></td></tr>
  <tr><td colspan="4"><asp:CheckBox id="Wsdn_StarCRM_IsPublic" runat="server" Text="公开" />
    <asp:CheckBox id="Wsdn_StarCRM_Ismerry" runat="server" Text="已婚" />
    <asp:CheckBox id="Wsdn_StarCRM_IsStay" runat="server" Text="住宿" />
    <asp:CheckBox id="DeleteFlag" runat="server" Text="已删除(停用)" /></td></tr>
</table>
</asp:Panel>
<br><asp:Button id="Button4" runat="server" Text="教育情况" />
<asp:Panel id="Panel2" runat="server">
<table border="1" cellpadding="3">
  <tr><td>毕业学校</td><td><asp:TextBox id="Wsdn_StarCRM_School" runat="server" /></td><td>所学专业</td><td><asp:TextBox id="Wsdn_StarCRM_Speciality" runat="server" /></td></tr>
  <tr><td>学位</td><td><asp:TextBox id="Wsdn_StarCRM_Degree" runat="server" /></td><td>毕业时间</td><td><asp:TextBox id="Wsdn_StarCRM_Graduate" runat="server" /> <a href="javascript:openCal('Wsdn_StarCRM_Graduate')">日历</a> <asp:ImageButton id="Imagebutton6" runat="server" AlternateText="计算时间" /></td></tr>
  <tr><td>外语语种</td><td><asp:TextBox id="Wsdn_StarCRM_EduLanguage" runat="server" /></td><td>外语水平</td><td><asp:TextBox id="Wsdn_StarCRM_EduLangLevel" runat="server" /></td></tr>
  <tr><td>计算机水平</td><td><asp:TextBox id="Wsdn_StarCRM_EduComputer" runat="server" /></td><td>其他教育情况</td><td><asp:TextBox id="Wsdn_StarCRM_EduInfo" runat="server" /></td></tr>
</table>
</asp:Panel>
<br><asp:Button id="Button6" runat="server" Text="其他资料" />
<asp:Panel id="Panel4" runat="server">
<table border="1" cellpadding="3">
  <tr><td>政治面貌</td><td><asp:TextBox id="Wsdn_StarCRM_Politi" runat="server" /></td><td>办公室座位位置</td><td><asp:TextBox id="Wsdn_StarCRM_OfficePlace" runat="server" /></td></tr>
  <tr><td>特长</td><td><asp:TextBox id="Wsdn_StarCRM_GoodAt" runat="server" /></td><td>ICQ</td><td><asp:TextBox id="Wsdn_StarCRM_ICQ" runat="server" /></td></tr>
  <tr><td>OICQ</td><td><asp:TextBox id="Wsdn_StarCRM_OICQ" runat="server" /></td><td>MSN</td><td><asp:TextBox id="Wsdn_StarCRM_MSN" runat="server" /></td></tr>
  <tr><td>小灵通</td><td><asp:TextBox id="Wsdn_StarCRM_LT" runat="server" /></td><td>配偶姓名</td><td><asp:TextBox id="Wsdn_StarCRM_MateName" runat="server" /></td></tr>
  <tr><td>紧急联系人姓名</td><td><asp:TextBox id="Wsdn_StarCRM_ContactName" runat="server" /></td><td>紧急联系电话</td><td><asp:TextBox id="Wsdn_StarCRM_ContactPhone" runat="server" /></td></tr>
  <tr><td>养老保险号</td><td><asp:TextBox id="Wsdn_StarCRM_SocietyNO" runat="server" /></td><td>医疗保险号</td><td><asp:TextBox id="Wsdn_StarCRM_MedicaNO" runat="server" /></td></tr>
  <tr><td>开户银行</td><td><asp:TextBox id="Wsdn_StarCRM_Bank" runat="server" /></td><td>银行账号</td><td><asp:TextBox id="Wsdn_StarCRM_BankAccount" runat="server" /></td></tr>
</table>
</asp:Panel>
<br><asp:Button id="Button5" runat="server" Text="详细资料" />
<asp:Panel id="Panel3" runat="server">
<FTB:FreeTextBox id="Wsdn_StarCRM_Info" runat="server" />
</asp:Panel>
<h4>权限</h4>
<table border="1" cellpadding="3">
  <tr><td>权限级别</td><td><asp:RadioButtonList id="right1" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="1" Selected="True">普通员工</asp:ListItem><asp:ListItem Value="2">主管</asp:ListItem><asp:ListItem Value="3">部门经理</asp:ListItem>
    <asp:ListItem Value="4">总经理</asp:ListItem><asp:ListItem Value="5">系统管理员</asp:ListItem><asp:ListItem Value="0">无权限</asp:ListItem></asp:RadioButtonList></td></tr>
  <tr><td>功能权限</td><td><asp:CheckBox id="upload" runat="server" Text="上传" /> <asp:CheckBox id="download" runat="server" Text="下载" /> <asp:CheckBox id="report" runat="server" Text="报表" /> <asp:CheckBox id="chart" runat="server" Text="图表" /> <asp:CheckBox id="search" runat="server" Text="查询" /> <asp:CheckBox id="export" runat="server" Text="导出" /> <asp:CheckBox id="pic" runat="server" Text="图片" /> <asp:CheckBox id="Notes" runat="server" Text="公告" /> <asp:CheckBox id="Checkman" runat="server" Text="审核" /> <asp:CheckBox id="addoa" runat="server" Text="添加公文" /> <asp:CheckBox id="listoa" runat="server" Text="公文列表" /> <asp:CheckBox id="groupdel" runat="server" Text="批量删除" /></td></tr>
  <tr><td>可用表</td><td><asp:TextBox id="Tabname" runat="server" Columns="50" /> <asp:DropDownList id="DropDownList1" runat="server" AutoPostBack="True" /></td></tr>
  <tr><td>审核表 / 通过表</td><td><asp:TextBox id="CheckTb" runat="server" /> <asp:TextBox id="PassTb" runat="server" /></td></tr>
  <tr><td>公文：审核 / 转发 / 批准 / 存档部门</td><td><asp:TextBox id="Audidep" runat="server" /> <asp:TextBox id="Trandep" runat="server" /> <asp:TextBox id="Apprdep" runat="server" /> <asp:TextBox id="Savedep" runat="server" /></td></tr>
  <tr><td>公文类型</td><td><asp:TextBox id="Otype" runat="server" /></td></tr>
</table>
<asp:Label id="Label53" runat="server" Text="保存员工资料后，可设置相关对象、文件和列权限。" />
<p><asp:Label id="LabelCF" runat="server" Text="相关对象与文件" Font-Bold="True" /></p>
<asp:DataGrid id="DataGrid1" runat="server" BorderWidth="1" CellPadding="3" />
<asp:DataGrid id="DataGridFile" runat="server" AutoGenerateColumns="False" BorderWidth="1" CellPadding="3">
  <Columns>
    <asp:HyperLinkColumn DataTextField="Wsdn_StarCRM_Name" DataNavigateUrlField="Wsdn_StarCRM_Url" HeaderText="文件" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Employee" HeaderText="上传人" />
    <asp:BoundColumn DataField="Wsdn_StarCRM_Time" HeaderText="时间" />
  </Columns>
</asp:DataGrid>
<h4>列权限：不可查看的列</h4>
表名 <asp:TextBox id="TextBox3" runat="server" /> 列代码 <asp:TextBox id="TextBox4" runat="server" /> <asp:Button id="Btlimit" runat="server" Text="添加" />
<asp:DataGrid id="Datagrid2" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" BorderWidth="1" CellPadding="3">
  <Columns>
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
    <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
    <asp:BoundColumn DataField="Tname" HeaderText="表名" />
    <asp:BoundColumn DataField="Tc" HeaderText="列代码" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" />
  </Columns>
</asp:DataGrid>
<h4>列权限：不可修改的列</h4>
表名 <asp:TextBox id="Textbox1" runat="server" /> 列代码 <asp:TextBox id="Textbox2" runat="server" /> <asp:Button id="BtLimitEdit" runat="server" Text="添加" />
<asp:DataGrid id="Datagrid3" runat="server" AutoGenerateColumns="False" DataKeyField="id" AllowPaging="True" BorderWidth="1" CellPadding="3">
  <Columns>
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
    <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="True" />
    <asp:BoundColumn DataField="Tname" HeaderText="表名" />
    <asp:BoundColumn DataField="Tc" HeaderText="列代码" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
