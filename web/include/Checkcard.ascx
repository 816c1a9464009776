<%@ Control language="c#" Inherits="EldaRen.Include.Checkcard" AutoEventWireup="false" %>
<table>
  <tr><td><asp:Label id="Label2" runat="server" Text="考勤打卡" Font-Bold="True" /></td></tr>
  <tr><td>备注：<asp:TextBox id="TextBox1" runat="server" /></td></tr>
  <tr><td><asp:Button id="Button1" runat="server" Text="上班" /> <asp:Button id="Button2" runat="server" Text="下班" /></td></tr>
  <tr><td><asp:Label id="MsgCard" runat="server" ForeColor="Red" /></td></tr>
</table>
