<%@ Control language="c#" Inherits="WebStarCRM.Include.PageSize" AutoEventWireup="false" %>
<table>
  <tr><td><asp:Label id="Label1" runat="server" Text="大页分页数：" /></td><td><asp:TextBox id="TextBox1" runat="server" Columns="4" />
    <asp:DropDownList id="DropDownList1" runat="server" AutoPostBack="True"><asp:ListItem>10</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td><asp:Label id="Label2" runat="server" Text="小页分页数：" /></td><td><asp:TextBox id="TextBox2" runat="server" Columns="4" />
    <asp:DropDownList id="DropDownList2" runat="server" AutoPostBack="True"><asp:ListItem>4</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>10</asp:ListItem></asp:DropDownList></td></tr>
</table>
<asp:Button id="Button1" runat="server" Text="保存" />
<asp:Button id="Button2" runat="server" Text="默认值" />
<asp:Label id="Label3" runat="server" Text="（每页显示的记录条数，重新登录后依然有效）" />
<asp:Label id="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid id="DGValidate" runat="server" Visible="False" BorderWidth="1" CellPadding="3" ForeColor="Red" />
