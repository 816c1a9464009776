<%@ Page language="c#" Inherits="EldaRen.Report.ReportShow" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>打印记录</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3 align="center"><asp:Label id="Label1" runat="server" Text="记录" /> 编号：<asp:TextBox id="Id" runat="server" ReadOnly="True" BorderWidth="0" /></h3>
<table align="center" border="1" cellspacing="0" cellpadding="4" width="90%">
  <tr><td><asp:Label id="l1" runat="server" /></td><td><asp:Label id="c1" runat="server" /></td><td><asp:Label id="l2" runat="server" /></td><td><asp:Label id="c2" runat="server" /></td></tr>
  <tr><td><asp:Label id="l3" runat="server" /></td><td><asp:Label id="c3" runat="server" /></td><td><asp:Label id="l4" runat="server" /></td><td><asp:Label id="c4" runat="server" /></td></tr>
  <tr><td><asp:Label id="l5" runat="server" /></td><td><asp:Label id="c5" runat="server" /></td><td><asp:Label id="l6" runat="server" /></td><td><asp:Label id="c6" runat="server" /></td></tr>
  <tr><td><asp:Label id="l7" runat="server" /></td><td><asp:Label id="c7" runat="server" /></td><td><asp:Label id="l8" runat="server" /></td><td><asp:Label id="c8" runat="server" /></td></tr>
  <tr><td><asp:Label id="l9" runat="server" /></td><td><asp:Label id="c9" runat="server" /></td><td><asp:Label id="l10" runat="server" /></td><td><asp:Label id="c10" runat="server" /></td></tr>
  <tr><td><asp:Label id="l11" runat="server" /></td><td><asp:Label id="c11" runat="server" /></td><td><asp:Label id="l12" runat="server" /></td><td><asp:Label id="c12" runat="server" /></td></tr>
  <tr><td><asp:Label id="l13" runat="server" /></td><td><asp:Label id="c13" runat="server" /></td><td><asp:Label id="l14" runat="server" /></td><td><asp:Label id="c14" runat="server" /></td></tr>
  <tr><td><asp:Label id="l15" runat="server" /></td><td><asp:Label id="c15" runat="server" /></td><td><asp:Label id="l16" runat="server" /></td><td><asp:Label id="c16" runat="server" /></td></tr>
  <tr><td><asp:Label id="l17" runat="server" /></td><td><asp:Label id="c17" runat="server" /></td><td><asp:Label id="l18" runat="server" /></td><td><asp:Label id="c18" runat="server" /></td></tr>
  <tr><td><asp:Label id="l19" runat="server" /></td><td><asp:Label id="c19" runat="server" /></td><td><asp:Label id="l20" runat="server" /></td><td><asp:Label id="c20" runat="server" /></td></tr>
  <tr><td><asp:Label id="l21" runat="server" /></td><td><asp:Label id="c21" runat="server" /></td><td><asp:Label id="l22" runat="server" /></td><td><asp:Label id="c22" runat="server" /></td></tr>
  <tr><td><asp:Label id="l23" runat="server" /></td><td><asp:Label id="c23" runat="server" /></td><td><asp:Label id="l24" runat="server" /></td><td><asp:Label id="c24" runat="server" /></td></tr>
  <tr><td><asp:Label id="l25" runat="server" /></td><td><asp:Label id="c25" runat="server" /></td><td><asp:Label id="l26" runat="server" /></td><td><asp:Label id="c26" runat="server" /></td></tr>
  <tr><td><asp:Label id="l27" runat="server" /></td><td><asp:Label id="c27" runat="server" /></td><td><asp:Label id="l28" runat="server" /></td><td><asp:Label id="c28" runat="server" /></td></tr>
  <tr><td><asp:Label id="l29" runat="server" /></td><td><asp:Label id="c29" runat="server" /></td><td><asp:Label id="l30" runat="server" /></td><td><asp:Label id="c30" runat="server" /></td></tr>
  <tr><td><asp:Label id="l31" runat="server" /></td><td><asp:Label id="c31" runat="server" /></td><td><asp:Label id="l32" runat="server" /></td><td><asp:Label id="c32" runat="server" /></td></tr>
  <tr><td><asp:Label id="l33" runat="server" /></td><td><asp:Label id="c33" runat="server" /></td><td><asp:Label id="l34" runat="server" /></td><td><asp:Label id="c34" runat="server" /></td></tr>
  <tr><td><asp:Label id="l35" runat="server" /></td><td><asp:Label id="c35" runat="server" /></td><td><asp:Label id="l36" runat="server" /></td><td><asp:Label id="c36" runat="server" /></td></tr>
  <tr><td><asp:Label id="l37" runat="server" /></td><td><asp:Label id="c37" runat="server" /></td><td><asp:Label id="l38" runat="server" /></td><td><asp:Label id="c38" runat="server" /></td></tr>
  <tr><td><asp:Label id="l39" runat="server" /></td><td><asp:Label id="c39" runat="server" /></td><td><asp:Label id="l40" runat="server" /></td><td><asp:Label id="c40" runat="server" /></td></tr>
  <tr><td><asp:Label id="ls1" runat="server" /></td><td><asp:Label id="str1" runat="server" /></td><td><asp:Label id="ls2" runat="server" /></td><td><asp:Label id="str2" runat="server" /></td></tr>
  <tr><td><asp:Label id="ls3" runat="server" /></td><td><asp:Label id="str3" runat="server" /></td><td><asp:Label id="ls4" runat="server" /></td><td><asp:Label id="str4" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu1" runat="server" /></td><td><asp:Label id="lu1" runat="server" /></td><td><asp:Label id="clu2" runat="server" /></td><td><asp:Label id="lu2" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu3" runat="server" /></td><td><asp:Label id="lu3" runat="server" /></td><td><asp:Label id="clu4" runat="server" /></td><td><asp:Label id="lu4" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu5" runat="server" /></td><td><asp:Label id="lu5" runat="server" /></td><td><asp:Label id="clu6" runat="server" /></td><td><asp:Label id="lu6" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu7" runat="server" /></td><td><asp:Label id="lu7" runat="server" /></td><td><asp:Label id="clu8" runat="server" /></td><td><asp:Label id="lu8" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu9" runat="server" /></td><td><asp:Label id="lu9" runat="server" /></td><td><asp:Label id="clu10" runat="server" /></td><td><asp:Label id="lu10" runat="server" /></td></tr>
</table>
<p align="center"><asp:Button id="BtPrint" runat="server" Text="打印" /> <asp:Label id="Msg" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
