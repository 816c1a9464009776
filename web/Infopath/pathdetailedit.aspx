<%@ Page language="c#" Inherits="EldaRen.infopath.pathdetailedit" AutoEventWireup="false" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>修改明细</title>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3><asp:Label id="Label1" runat="server" Text="修改明细" /> <asp:Label id="Mstid" runat="server" /></h3>
<p><asp:Button id="BtMD" runat="server" Text="保存" /> <asp:Button id="Button2" runat="server" Text="计算" /> <asp:Button id="Btback" runat="server" Text="返回" />
<a href="../include/SeldoDetail.aspx" onclick="window.open(this.href,'SeldoDetail','width=700,height=500,scrollbars=yes');return false;">选择</a>
<asp:Label id="Msg" runat="server" ForeColor="Red" /></p>
<table border="1" cellspacing="0" cellpadding="4">
  <tr><td><asp:Label id="Ld1" runat="server" /></td><td><asp:TextBox id="d1" runat="server" /></td><td><asp:Label id="Ld2" runat="server" /></td><td><asp:TextBox id="d2" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld3" runat="server" /></td><td><asp:TextBox id="d3" runat="server" /></td><td><asp:Label id="Ld4" runat="server" /></td><td><asp:TextBox id="d4" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld5" runat="server" /></td><td><asp:TextBox id="d5" runat="server" /></td><td><asp:Label id="Ld6" runat="server" /></td><td><asp:TextBox id="d6" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld7" runat="server" /></td><td><asp:TextBox id="d7" runat="server" /></td><td><asp:Label id="Ld8" runat="server" /></td><td><asp:TextBox id="d8" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld9" runat="server" /></td><td><asp:TextBox id="d9" runat="server" /></td><td><asp:Label id="Ld10" runat="server" /></td><td><asp:TextBox id="d10" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld11" runat="server" /></td><td><asp:TextBox id="d11" runat="server" /></td><td><asp:Label id="Ld12" runat="server" /></td><td><asp:TextBox id="d12" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld13" runat="server" /></td><td><asp:TextBox id="d13" runat="server" /></td><td><asp:Label id="Ld14" runat="server" /></td><td><asp:TextBox id="d14" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld15" runat="server" /></td><td><asp:TextBox id="d15" runat="server" /></td><td><asp:Label id="Ld16" runat="server" /></td><td><asp:TextBox id="d16" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld17" runat="server" /></td><td><asp:TextBox id="d17" runat="server" /></td><td><asp:Label id="Ld18" runat="server" /></td><td><asp:TextBox id="d18" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld19" runat="server" /></td><td><asp:TextBox id="d19" runat="server" /></td><td><asp:Label id="Ld20" runat="server" /></td><td><asp:TextBox id="d20" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld21" runat="server" /></td><td><asp:TextBox id="d21" runat="server" /></td><td><asp:Label id="Ld22" runat="server" /></td><td><asp:TextBox id="d22" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld23" runat="server" /></td><td><asp:TextBox id="d23" runat="server" /></td><td><asp:Label id="Ld24" runat="server" /></td><td><asp:TextBox id="d24" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld25" runat="server" /></td><td><asp:TextBox id="d25" runat="server" /></td><td><asp:Label id="Ld26" runat="server" /></td><td><asp:TextBox id="d26" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld27" runat="server" /></td><td><asp:TextBox id="d27" runat="server" /></td><td><asp:Label id="Ld28" runat="server" /></td><td><asp:TextBox id="d28" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld29" runat="server" /></td><td><asp:TextBox id="d29" runat="server" /></td><td><asp:Label id="Ld30" runat="server" /></td><td><asp:TextBox id="d30" runat="server" /></td></tr>
  <tr><td><asp:Label id="Ld31" runat="server" /></td><td><asp:TextBox id="d31" runat="server" /></td><td><asp:Label id="Ld32" runat="server" /></td><td><asp:TextBox id="d32" runat="server" /></td></tr>
</table>
<p><asp:Button id="Button3" runat="server" Text="主表信息" /> <asp:Button id="Button1" runat="server" Text="查找字段" />
<asp:Label id="Label2" runat="server" /><asp:Label id="Label3" runat="server" /><asp:Label id="Label4" runat="server" /><asp:Label id="Label5" runat="server" /><asp:Label id="Label7" runat="server" /><asp:Label id="Label8" runat="server" />
<asp:Label id="Getcal1" runat="server" /><asp:Label id="Imageurl1" runat="server" /><asp:Label id="Imageurl2" runat="server" /><asp:Label id="Imageurl3" runat="server" /><asp:Label id="Imageurl4" runat="server" /><img id="IMG5" runat="server" alt="" visible="false"></p>
<asp:Panel id="Panel1" runat="server">
<table border="1" cellspacing="0" cellpadding="4">
  <tr><td><asp:Label id="l1" runat="server" /></td><td><asp:TextBox id="c1" runat="server" /></td><td><asp:Label id="l2" runat="server" /></td><td><asp:TextBox id="c2" runat="server" /></td></tr>
  <tr><td><asp:Label id="l3" runat="server" /></td><td><asp:TextBox id="c3" runat="server" /></td><td><asp:Label id="l4" runat="server" /></td><td><asp:TextBox id="c4" runat="server" /></td></tr>
  <tr><td><asp:Label id="l5" runat="server" /></td><td><asp:TextBox id="c5" runat="server" /></td><td><asp:Label id="l6" runat="server" /></td><td><asp:TextBox id="c6" runat="server" /></td></tr>
  <tr><td><asp:Label id="l7" runat="server" /></td><td><asp:TextBox id="c7" runat="server" /></td><td><asp:Label id="l8" runat="server" /></td><td><asp:TextBox id="c8" runat="server" /></td></tr>
  <tr><td><asp:Label id="l9" runat="server" /></td><td><asp:TextBox id="c9" runat="server" /></td><td><asp:Label id="l10" runat="server" /></td><td><asp:TextBox id="c10" runat="server" /></td></tr>
  <tr><td><asp:Label id="l11" runat="server" /></td><td><asp:TextBox id="c11" runat="server" /></td><td><asp:Label id="l12" runat="server" /></td><td><asp:TextBox id="c12" runat="server" /></td></tr>
  <tr><td><asp:Label id="l13" runat="server" /></td><td><asp:TextBox id="c13" runat="server" /></td><td><asp:Label id="l14" runat="server" /></td><td><asp:TextBox id="c14" runat="server" /></td></tr>
  <tr><td><asp:Label id="l15" runat="server" /></td><td><asp:TextBox id="c15" runat="server" /></td><td><asp:Label id="l16" runat="server" /></td><td><asp:TextBox id="c16" runat="server" /></td></tr>
  <tr><td><asp:Label id="l17" runat="server" /></td><td><asp:TextBox id="c17" runat="server" /></td><td><asp:Label id="l18" runat="server" /></td><td><asp:TextBox id="c18" runat="server" /></td></tr>
  <tr><td><asp:Label id="l19" runat="server" /></td><td><asp:TextBox id="c19" runat="server" /></td><td><asp:Label id="l20" runat="server" /></td><td><asp:TextBox id="c20" runat="server" /></td></tr>
  <tr><td><asp:Label id="l21" runat="server" /></td><td><asp:TextBox id="c21" runat="server" /></td><td><asp:Label id="l22" runat="server" /></td><td><asp:TextBox id="c22" runat="server" /></td></tr>
  <tr><td><asp:Label id="l23" runat="server" /></td><td><asp:TextBox id="c23" runat="server" /></td><td><asp:Label id="l24" runat="server" /></td><td><asp:TextBox id="c24" runat="server" /></td></tr>
  <tr><td><asp:Label id="l25" runat="server" /></td><td><asp:TextBox id="c25" runat="server" /></td><td><asp:Label id="l26" runat="server" /></td><td><asp:DropDownList id="c26" runat="server" /></td></tr>
  <tr><td><asp:Label id="l27" runat="server" /></td><td><asp:DropDownList id="c27" runat="server" /></td><td><asp:Label id="l28" runat="server" /></td><td><asp:DropDownList id="c28" runat="server" /></td></tr>
  <tr><td><asp:Label id="l29" runat="server" /></td><td><asp:DropDownList id="c29" runat="server" /></td><td><asp:Label id="l30" runat="server" /></td><td><asp:DropDownList id="c30" runat="server" /></td></tr>
  <tr><td><asp:Label id="l31" runat="server" /></td><td><asp:TextBox id="c31" runat="server" /></td><td><asp:Label id="l32" runat="server" /></td><td><asp:TextBox id="c32" runat="server" /></td></tr>
  <tr><td><asp:Label id="l33" runat="server" /></td><td><asp:TextBox id="c33" runat="server" /></td><td><asp:Label id="l34" runat="server" /></td><td><asp:TextBox id="c34" runat="server" /></td></tr>
  <tr><td><asp:Label id="l35" runat="server" /></td><td><asp:DropDownList id="c35" runat="server" /></td><td><asp:Label id="l36" runat="server" /></td><td><asp:DropDownList id="c36" runat="server" /></td></tr>
  <tr><td><asp:Label id="l37" runat="server" /></td><td><asp:DropDownList id="c37" runat="server" /></td><td><asp:Label id="l38" runat="server" /></td><td><asp:DropDownList id="c38" runat="server" /></td></tr>
  <tr><td><asp:Label id="l39" runat="server" /></td><td><asp:DropDownList id="c39" runat="server" /></td><td><asp:Label id="l40" runat="server" /></td><td><asp:DropDownList id="c40" runat="server" /></td></tr>
  <tr><td><asp:Label id="ls1" runat="server" /></td><td><asp:TextBox id="str1" runat="server" /></td><td><asp:Label id="ls2" runat="server" /></td><td><asp:TextBox id="str2" runat="server" /></td></tr>
  <tr><td><asp:Label id="ls3" runat="server" /></td><td><asp:TextBox id="str3" runat="server" /></td><td><asp:Label id="ls4" runat="server" /></td><td><asp:TextBox id="str4" runat="server" /></td></tr>
</table>
</asp:Panel>
<asp:Panel id="Panel2" runat="server">
<table border="1" cellspacing="0" cellpadding="4">
  <tr><td><asp:Label id="clu1" runat="server" /></td><td><asp:TextBox id="lu1" runat="server" /></td><td><asp:Label id="clu2" runat="server" /></td><td><asp:TextBox id="lu2" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu3" runat="server" /></td><td><asp:TextBox id="lu3" runat="server" /></td><td><asp:Label id="clu4" runat="server" /></td><td><asp:TextBox id="lu4" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu5" runat="server" /></td><td><asp:TextBox id="lu5" runat="server" /></td><td><asp:Label id="clu6" runat="server" /></td><td><asp:TextBox id="lu6" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu7" runat="server" /></td><td><asp:TextBox id="lu7" runat="server" /></td><td><asp:Label id="clu8" runat="server" /></td><td><asp:TextBox id="lu8" runat="server" /></td></tr>
  <tr><td><asp:Label id="clu9" runat="server" /></td><td><asp:TextBox id="lu9" runat="server" /></td><td><asp:Label id="clu10" runat="server" /></td><td><asp:TextBox id="lu10" runat="server" /></td></tr>
</table>
</asp:Panel>
</form>
</body>
</html>
