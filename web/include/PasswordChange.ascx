<%@ Control language="c#" Inherits="WebStarCRM.Include.PasswordChange" AutoEventWireup="false" %>
<script type="text/javascript">
function pwReady() {
  var a = document.getElementById("<%= TextBox1.ClientID %>"), b = document.getElementById("<%= TextBox2.ClientID %>");
  document.getElementById("<%= Button1.ClientID %>").disabled = a.value == "" || b.value == "";
}
</script>
<table>
  <tr><td><asp:Label id="Label3" runat="server" Text="用户编号：" /></td><td><asp:Label id="Label4" runat="server" />
    <asp:ImageButton id="btHelp" runat="server" AlternateText="帮助" /></td></tr>
  <tr><td><asp:Label id="Label2" runat="server" Text="新密码：" /></td><td><asp:TextBox id="TextBox1" runat="server" TextMode="Password" onkeyup="pwReady()" /></td></tr>
  <tr><td>确认新密码：</td><td><asp:TextBox id="TextBox2" runat="server" TextMode="Password" onkeyup="pwReady()" /></td></tr>
</table>
<asp:Label id="Label1" runat="server" Text="两次输入新密码后方可提交。" />
<asp:Button id="Button1" runat="server" Text="修改密码" />
<asp:Label id="Msg" runat="server" ForeColor="Red" />
