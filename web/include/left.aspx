<%@ Page language="c#" Inherits="EldaRen.Include.left" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="left1" Src="left1.ascx" %>
<%@ Register TagPrefix="uc" TagName="left2" Src="left2.ascx" %>
<%@ Register TagPrefix="uc" TagName="left3" Src="left3.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>left</title>
<style>
  body, td { font-size: 12px; }
  .dirclose, .dirNode { cursor: pointer; padding-right: 4px; }
  .node { cursor: pointer; }
  .load { color: gray; }
</style>
<script type="text/javascript">
// Opens or closes a branch of a tree: the children are fetched once from page (an HTML fragment) into the
// branch's hidden "load" row. prefix tells the trees apart: "" main menu, "A" reports, "B" charts.
function toggle(prefix, page, id) {
  var dir = document.getElementById('dir' + prefix + id), row = document.getElementById('load' + prefix + '_' + id);
  if (!row) return;
  if (dir.getAttribute('open') == 'true') {
    row.style.display = 'none'; dir.setAttribute('open', 'false'); dir.innerHTML = '+';
    return;
  }
  row.style.display = ''; dir.setAttribute('open', 'true'); dir.innerHTML = '-';
  if (row.getAttribute('loaded')) return;
  var x = new XMLHttpRequest();
  x.open('GET', page + '?id=' + id, true);
  x.onreadystatechange = function () {
    if (x.readyState == 4 && x.status == 200) { row.cells[0].innerHTML = x.responseText; row.setAttribute('loaded', '1'); }
  };
  x.send();
}
function expand(id) { toggle('', 'GetNodeInfo.aspx', id); }
function expand1(id) { toggle('A', 'GetNodeInfo1.aspx', id); }
function expand2(id) { toggle('B', 'GetNodeInfo2.aspx', id); }
</script>
<link rel="stylesheet" type="text/css" href="../<%= Session["Css"] %>">
</head>
<body>
<form id="Form1" method="post" runat="server">
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="home.aspx" Target="main" Text="首页" />
<asp:Panel id="Panel1" runat="server"><b>主菜单</b><uc:left1 id="Left1" runat="server" /><br /></asp:Panel>
<asp:Panel id="Panel2" runat="server"><b>报表</b><uc:left2 id="Left2" runat="server" /><br /></asp:Panel>
<asp:Panel id="Panel3" runat="server"><b>图表</b><uc:left3 id="Left3" runat="server" /><br /></asp:Panel>
<asp:Panel id="Panelconfig" runat="server" />
</form>
</body>
</html>
