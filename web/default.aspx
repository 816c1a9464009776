<%@ Page language="c#" Inherits="EldaRen._Default" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>登录</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table align="center" width="600">
  <tr><td align="center"><asp:Image id="Image1" runat="server" /></td></tr>
  <tr><td align="center"><h2><asp:Label id="softname" runat="server" /></h2><asp:Label id="Copyname" runat="server" /></td></tr>
  <tr><td align="center">
    <table>
      <tr><td>用户名：</td><td><asp:TextBox id="Name" runat="server" /></td></tr>
      <tr><td>密　码：</td><td><asp:TextBox id="PassWord" runat="server" TextMode="Password" /></td></tr>
      <tr><td colspan="2" align="center">
        <asp:Button id="Btlogin" runat="server" Text="登录" />
        <asp:Button id="Btclear" runat="server" Text="清除" />
      </td></tr>
      <tr><td colspan="2" align="center"><asp:Label id="Label3" runat="server" ForeColor="Red" /></td></tr>
    </table>
  </td></tr>
  <tr><td><asp:Label id="msg" runat="server" /><asp:Label id="company" runat="server" /></td></tr>
  <tr><td align="center">
    <asp:HyperLink id="Drarevia1" runat="server" /><asp:Label id="L1" runat="server" Text="|" />
    <asp:HyperLink id="Drarevia2" runat="server" /><asp:Label id="L2" runat="server" Text="|" />
    <asp:HyperLink id="Drarevia3" runat="server" /><asp:Label id="L3" runat="server" Text="|" />
    <asp:HyperLink id="Drarevia4" runat="server" /><asp:Label id="L4" runat="server" Text="|" />
    <asp:HyperLink id="Drarevia5" runat="server" /><asp:Label id="L5" runat="server" Text="|" />
    <asp:HyperLink id="Crmbuy" runat="server" />
  </td></tr>
  <tr><td align="center"><asp:Label id="DrareviaCom" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
