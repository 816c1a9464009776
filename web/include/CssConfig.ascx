<%@ Control language="c#" Inherits="WebStarCRM.Include.CssConfig" AutoEventWireup="false" %>
<asp:Label id="Label1" runat="server" Text="选择界面样式：" />
<asp:DropDownList id="DropDownList1" runat="server" AutoPostBack="True">
  <asp:ListItem Value="Css/Style1.css">经典蓝</asp:ListItem>
  <asp:ListItem Value="Css/Style2.css">清新绿</asp:ListItem>
  <asp:ListItem Value="Css/Style3.css">典雅灰</asp:ListItem>
</asp:DropDownList>
<asp:Button id="Button1" runat="server" Text="保存样式" />
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="EmployeConfig.aspx" Text="刷新" />
<asp:Label id="Label2" runat="server" ForeColor="Red" />
