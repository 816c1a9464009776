using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

using static StarCRM.Tests.Browser;

namespace StarCRM.Tests
{
	// System settings, menus, charts menu, lookups, option editors, clock-in and the reminder popup (include/).
	[Collection("server")]
	public class SettingsTests
	{
		readonly Server server;
		public SettingsTests(Server server) { this.server = server; }

		static string Msg(string page, string id = "Msg") { return Regex.Match(page, "id=\"" + id + "\"[^>]*>([^<]*)").Groups[1].Value; }

		// Clicks the grid link `label` (编辑/更新/删除) in the row holding rowText, with the edit boxes given by position.
		static string Click(Browser b, string path, string page, string rowText, string label, params string[] boxes)
		{
			string row = Regex.Matches(page, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().First(m => m.Value.Contains(rowText) && m.Value.Contains(">" + label + "</a>")).Value;
			var d = F("__EVENTTARGET", Regex.Match(row, "__doPostBack\\(&#39;([^&]*)&#39;[^>]*>" + label).Groups[1].Value);
			var names = Regex.Matches(row, "<input[^>]*>").Cast<Match>().Where(m => m.Value.Contains("type=\"text\"")).Select(m => Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value).ToList();
			for (int i = 0; i < boxes.Length; i += 2) d[names[int.Parse(boxes[i])]] = boxes[i + 1];
			return b.Submit(path, page, d);
		}

		// Leaves one row of `table` (id -1, last in the grid's newest-first order) alone on the last page of `size` rows,
		// opens that page and deletes the row: the grid must step back a page and still show rows. Drops the fillers.
		static void DeleteAloneOnLastPage(Server server, Browser b, string path, string grid, int size, string table, string cols, string vals)
		{
			string max = server.Sql("select ifnull(max(id), 0) from " + table), sql = "insert into " + table + " (id, " + cols + ") values (-1, " + vals + ");";
			int n = int.Parse(server.Sql("select count(*) from " + table)) + 1;
			for (; n % size != 1 || n == 1; n++) sql += "insert into " + table + " (" + cols + ") values (" + vals + ");";
			server.Sql(sql);
			string page = b.Get(path), last = ((n + size - 1) / size).ToString();
			page = b.Submit(path, page, F("__EVENTTARGET", Regex.Match(page, "(" + grid + "\\$[^&]*)&#39;,&#39;&#39;\\)\">" + last + "<").Groups[1].Value));
			page = Click(b, path, page, "<td>-1</td>", "删除");
			Assert.Matches(grid + "\\$ctl\\d+\\$ctl\\d+&#39;,&#39;&#39;\\)\">删除<", page);
			server.Sql("delete from " + table + " where id > " + max);
		}

		[Fact]
		public void AdvConfigAddsToEachBlockAndSavesCurrencyAndSmtp()
		{
			const string P = "include/ADVConfig.aspx";
			Browser b = server.Login("admin", "1234");
			string page = b.Get(P);
			Assert.Contains("value=\"￥\"", page);
			page = b.Submit(P, page, F("TextBox1", "销售组", "TextBox2", "客户,产品", "Button2", "添加角色组"));
			Assert.Equal("已成功添加记录。", Msg(page));
			page = b.Submit(P, page, F("TextBox3", "客户", "TextBox4", "c1", "Button1", "添加"));
			page = b.Submit(P, page, F("Textbox6", "客户", "Textbox7", "c1", "Textbox10", "KH", "Button10", "添加"));
			page = b.Submit(P, page, F("Textbox11", "客户", "Textbox12", "c2", "Textbox13", "北京", "BtDefault", "添加"));
			page = b.Submit(P, page, F("Textbox14", "合同", "Textbox15", "30", "Button11", "添加"));
			Assert.Contains("<td>合同</td><td>30</td>", page);
			Assert.Equal("销售组|客户,产品", server.Sql("select gname||'|'||ginfo from StarCRM_RoleG where gname='销售组'"));
			Assert.Equal("客户|c1", server.Sql("select tname||'|'||tc from StarCRM_RepCHK"));
			Assert.Equal("KH", server.Sql("select StartWith from StarCRM_code where tname='客户'"));
			Assert.Equal("北京", server.Sql("select DefaultValue from StarCRM_Default where tc='c2'"));
			Assert.Equal("已成功修改货币符号", Msg(b.Submit(P, page, F("TextBox5", "$", "Button3", "修改货币符号"))));
			Assert.Equal("已成功修改SMTP密码", Msg(b.Submit(P, page, F("TextBox9", "mail@crm", "TextBox8", "pw", "Button8", "修改SMTP密码"))));
			page = b.Get(P);
			Assert.Contains("value=\"$\"", page);
			Assert.Contains("value=\"mail@crm\"", page);
			Assert.Equal("/include/Pluslist.aspx", b.PostBack(P, page, F("Button4", "关联字段设置")).Headers.Location.ToString());
		}

		[Fact]
		public void AdvConfigGridRowsEditAndDelete()
		{
			const string P = "include/ADVConfig.aspx";
			Browser b = server.Login("admin", "1234");
			string page = b.Submit(P, b.Get(P), F("TextBox1", "临时组", "TextBox2", "*", "Button2", "添加角色组"));
			page = Click(b, P, page, "临时组", "编辑");
			page = Click(b, P, page, "临时组", "更新", "1", "产品");
			Assert.Equal("产品", server.Sql("select ginfo from StarCRM_RoleG where gname='临时组'"));
			page = Click(b, P, page, "临时组", "删除");
			Assert.Equal("0", server.Sql("select count(*) from StarCRM_RoleG where gname='临时组'"));
			page = b.Submit(P, page, F("Textbox14", "报价", "Textbox15", "7", "Button11", "添加"));
			Click(b, P, page, "<td>报价</td>", "删除");
			Assert.Equal("0", server.Sql("select count(*) from StarCRM_LimitTime where tname='报价'"));
			DeleteAloneOnLastPage(server, b, P, "DataGrid1", 6, "StarCRM_RoleG", "gname", "'末页'");
			DeleteAloneOnLastPage(server, b, P, "Datagrid2", 6, "StarCRM_RepCHK", "tname", "'末页'");
			DeleteAloneOnLastPage(server, b, P, "DataGridcode", 6, "StarCRM_code", "tname", "'末页'");
			DeleteAloneOnLastPage(server, b, P, "DataGridDefault", 6, "StarCRM_Default", "tname", "'末页'");
		}

		[Fact]
		public void AdvConfigBadDaysIsAnErrorAndOthersAreTurnedAway()
		{
			Browser b = server.Login("admin", "1234");
			string page = b.Get("include/ADVConfig.aspx");
			Assert.Equal(HttpStatusCode.InternalServerError, b.PostBack("include/ADVConfig.aspx", page, F("Textbox14", "合同", "Textbox15", "abc", "Button11", "添加")).StatusCode);
			Browser user = server.Login("b", "1");
			foreach (string p in new[] { "ADVConfig", "MDgroup", "ChartC", "ChartCADD", "GL", "Pluslist" })
				Assert.Equal("", user.Get("include/" + p + ".aspx"));
			// nor may they post back the administrator's page to delete a row
			foreach (string[] t in new[] { new[] { "ADVConfig", "StarCRM_RoleG", "gname" }, new[] { "GL", "StarCRM_Link", "dtitle" }, new[] { "MDgroup", "StarCRM_TreeItem", "name" }, new[] { "Pluslist", "StarCRM_Sel", "fname" } })
			{
				server.Sql("insert into " + t[1] + " (" + t[2] + ") values ('无权删除')");
				Click(user, "include/" + t[0] + ".aspx", b.Get("include/" + t[0] + ".aspx"), "无权删除", "删除");
				Assert.Equal("1", server.Sql("select count(*) from " + t[1] + " where " + t[2] + "='无权删除'"));
				server.Sql("delete from " + t[1] + " where " + t[2] + "='无权删除'");
			}
		}

		[Fact]
		public void MainMenuEditAndDeleteShowInTheLeftTree()
		{
			const string P = "include/MDgroup.aspx";
			Browser b = server.Login("admin", "1234");
			server.Sql("insert into StarCRM_TreeItem (name, fid, odr, url) values ('临时菜单', 0, 9, '')");
			string page = Click(b, P, b.Get(P), "临时菜单", "编辑");
			Assert.Equal("顺序、级别和上级编号必须是整数", Msg(Click(b, P, page, "临时菜单", "更新", "2", "")));
			page = Click(b, P, page, "临时菜单", "更新", "0", "客户管理", "1", "KH", "2", "0", "3", "2");
			Assert.Contains("客户管理", b.Get("include/left.aspx"));
			Assert.Equal("0|KH|2", server.Sql("select odr||'|'||code||'|'||level from StarCRM_TreeItem where name='客户管理'"));
			Click(b, P, page, "客户管理", "删除");
			Assert.DoesNotContain("客户管理", b.Get("include/left.aspx"));
			Assert.Equal("/include/MDgroupADD.aspx", b.PostBack(P, page, F("Button1", "添加菜单项")).Headers.Location.ToString());
			DeleteAloneOnLastPage(server, b, P, "DataGrid1", 18, "StarCRM_TreeItem", "name, fid", "'末页', 9999");
		}

		[Fact]
		public void ChartMenuAddEditDelete()
		{
			Browser b = server.Login("admin", "1234");
			string add = b.Get("include/ChartCADD.aspx");
			string refused = b.Submit("include/ChartCADD.aspx", add, F("name", "", "odr", "1", "Button1", "保存"));
			Assert.Contains("菜单项名", refused.Substring(refused.IndexOf("id=\"DGValidate\"")));
			Assert.Contains("请输入整数", b.Submit("include/ChartCADD.aspx", add, F("name", "按部门", "odr", "abc", "Button1", "保存")));
			var r = b.PostBack("include/ChartCADD.aspx", add, F("name", "按部门", "odr", "2", "CheckBox1", "on", "Button1", "保存"));
			Assert.Equal("/include/Isok.aspx", r.Headers.Location.ToString());
			Assert.Equal("0|2", server.Sql("select fid||'|'||odr from StarCRM_TreeItemChart where name='按部门'"));
			const string P = "include/ChartC.aspx";
			string page = Click(b, P, b.Get(P), "按部门", "编辑");
			Assert.Equal("顺序必须是整数", Msg(Click(b, P, page, "按部门", "更新", "2", "")));
			page = Click(b, P, page, "按部门", "更新", "2", "5");
			Assert.Equal("5", server.Sql("select odr from StarCRM_TreeItemChart where name='按部门'"));
			Click(b, P, page, "按部门", "删除");
			Assert.Equal("0", server.Sql("select count(*) from StarCRM_TreeItemChart where name='按部门'"));
			DeleteAloneOnLastPage(server, b, P, "DataGrid1", 6, "StarCRM_TreeItemChart", "name, fid", "'末页', 9999");
		}

		[Fact]
		public void LookupLinksAndLinkedFieldsAddEditDelete()
		{
			Browser b = server.Login("admin", "1234");
			const string G = "include/GL.aspx";
			string page = b.Submit(G, b.Get(G), F("dtitle", "选择产品", "mt", "订单", "dt", "产品", "mf", "c2", "df", "c1", "ord", "2", "Button2", "添加"));
			Assert.Equal("已成功添加记录。", Msg(page));
			page = Click(b, G, page, "选择产品", "编辑");
			Assert.Equal("顺序必须是整数", Msg(Click(b, G, page, "选择产品", "更新", "5", "")));
			page = Click(b, G, page, "选择产品", "更新", "4", "c9");
			Assert.Equal("产品|c9|2", server.Sql("select dt||'|'||df||'|'||ord from StarCRM_Link where dtitle='选择产品'"));
			Click(b, G, page, "选择产品", "删除");
			Assert.Equal("0", server.Sql("select count(*) from StarCRM_Link where dtitle='选择产品'"));
			DeleteAloneOnLastPage(server, b, G, "DataGrid1", 6, "StarCRM_Link", "dtitle", "'末页'");
			const string P = "include/Pluslist.aspx";
			server.Sql("insert into StarCRM_Sel (fname, tname, fc, tc) values ('供应商', '采购', 'c1', 'c4')");
			page = Click(b, P, Click(b, P, b.Get(P), "供应商", "编辑"), "供应商", "更新", "3", "c5");
			Assert.Equal("c5", server.Sql("select tc from StarCRM_Sel where fname='供应商'"));
			Click(b, P, page, "供应商", "删除");
			Assert.Equal("0", server.Sql("select count(*) from StarCRM_Sel where fname='供应商'"));
			DeleteAloneOnLastPage(server, b, P, "DataGrid1", 18, "StarCRM_Sel", "fname", "'末页'");
		}

		[Fact]
		public void CalculationFormulaIsStoredForTheOpenTable()
		{
			Browser b = server.Login("admin", "1234");
			Assert.Equal(HttpStatusCode.Redirect, b.Send("Infopath/WebForm1.aspx?id=订单&url=../include/CalcAdd.aspx").StatusCode);
			foreach (string ty in new[] { "1", "2" })
			{
				string path = "include/CalcAdd.aspx?ty=" + ty;
				Assert.Equal("已成功添加记录", Msg(b.Submit(path, b.Get(path), F("TextBox2", "c" + ty, "TextBox3", "[c1]*[c2]", "Button1", "保存"))));
			}
			Assert.Equal("订单", server.Sql("select tname from StarCRM_Calc where cname='c1'"));
			Assert.Equal("c2", server.Sql("select cname from StarCRM_Calc where tname='订单Detail'"));
		}

		[Fact]
		public void OptionEditorsAddEditCopyAndRefuseBadNumbers()
		{
			Browser b = server.Login("admin", "1234");
			foreach (string[] t in new[] { new[] { "EmConfigEdit", "Wsdn_StarCRM_Config", "Wsdn_StarCRM" }, new[] { "EmConfigEditM", "Melvovex_StarCRM_MConfig", "Melvovex_StarCRM" } })
			{
				string add = "include/" + t[0] + ".aspx?mode=add&type=1";
				Assert.Equal("已成功添加记录", Msg(b.Submit(add, b.Get(add), F("Melvovex_StarCRM_Name", "金牌", "Melvovex_StarCRM_Num", "1.5", "BtSubmit", "添加配置内容"))));
				string bad = b.Submit(add, b.Get(add), F("Melvovex_StarCRM_Name", "", "Melvovex_StarCRM_Num", "abc", "BtSubmit", "添加配置内容"));
				Assert.Contains("数值表示", bad.Substring(bad.IndexOf("id=\"DGValidate\"")));
				string id = server.Sql("select " + t[2] + "_Id from " + t[1] + " where " + t[2] + "_Name='金牌'");
				string edit = "include/" + t[0] + ".aspx?id=" + id + "&type=1", page = b.Get(edit);
				Assert.Contains("value=\"1.5\"", page);
				Assert.Equal("已成功修改记录", Msg(page = b.Submit(edit, page, F("Melvovex_StarCRM_Name", "白金", "BtSubmit", "修改配置内容"))));
				Assert.Equal("已成功添加记录", Msg(b.Submit(edit, page, F("Btcopy", "复制为新记录"))));
				Assert.Equal("2|1", server.Sql("select count(*)||'|'||min(" + t[2] + "_Ctype) from " + t[1] + " where " + t[2] + "_Name='白金'"));
			}
			Assert.Contains("disabled=\"disabled\" id=\"BtSubmit\"", server.Login("b", "1").Get("include/EmConfigEdit.aspx?id=1&type=1"));
		}

		[Fact]
		public void ClockInAndOutRecordCheckRows()
		{
			Browser b = server.Login("c", "1");
			string page = b.Submit("include/home.aspx", b.Get("include/home.aspx"), F("Checkcard1$TextBox1", "外出拜访", "Checkcard1$Button1", "上班"));
			Assert.StartsWith("已成功打卡：上班", Msg(page, "Checkcard1_MsgCard"));
			b.Submit("include/home.aspx", page, F("Checkcard1$Button2", "下班"));
			Assert.Equal("上班|外出拜访\n下班|外出拜访", server.Sql("select ctype||'|'||info from StarCRM_Check where name='c' order by Id"));
		}

		[Fact]
		public void DueReminderOpensNoteOneFromTheTopFrame()
		{
			while (DateTime.Now.Second > 45) System.Threading.Thread.Sleep(1000);
			string at = DateTime.Now.AddMinutes(10).ToString("yyyy/M/d H:mm:ss");
			server.Sql("insert into Wsdn_StarCRM_Action (Wsdn_StarCRM_Name, Wsdn_StarCRM_Title, Wsdn_StarCRM_FromTime, Wsdn_StarCRM_ToTime, BeforeMinute, IsNotify) values ('a', '马上开会', '" + at + "', '" + at + "', 10, 'Y')");
			Browser b = server.Login("a", "1");
			string popup = Regex.Match(b.Get("include/top.aspx"), "window.open\\('([^']*)'").Groups[1].Value;
			Assert.Equal("NoteOne.aspx?id=" + server.Sql("select Wsdn_StarCRM_Id from Wsdn_StarCRM_Action where Wsdn_StarCRM_Title='马上开会'"), popup);
			string page = b.Get("include/" + popup);
			Assert.Contains("value=\"马上开会\"", page);
			Assert.Contains("开始时间前提醒", page);
			Assert.Contains("<option selected=\"selected\" value=\"10\">", page);
			var r = b.PostBack("include/" + popup, page, F("Imagebutton2.x", "4", "Imagebutton2.y", "4"));
			Assert.Contains("TimePast.aspx?StrTime=", string.Join("", r.Headers.GetValues("Location")));
			Assert.DoesNotContain("window.open", server.Login("b", "1").Get("include/top.aspx"));
		}

		[Fact]
		public void ResetPasswordsAboutAndVersionPages()
		{
			Browser b = server.Login("admin", "1234");
			server.Sql("update Wsdn_StarCRM_Employee set PassWord='9' where Wsdn_StarCRM_Name='b'");
			string pk = b.Get("include/pk.aspx");
			Assert.Equal("", server.Login("c", "1").Submit("include/pk.aspx", pk, F("Button1", "恢复密码")));
			Assert.Equal("9", server.Sql("select PassWord from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='b'"));
			b.Submit("include/pk.aspx", pk, F("Button1", "恢复密码"));
			server.Login("b", "1");
			string about = b.Get("include/Showme.aspx");
			Assert.Contains("href=\"http://www.vendor.example\"", about);
			Assert.Equal("www.vendor.example", b.PostBack("include/Showme.aspx", about, F("ImageButton1.x", "1", "ImageButton1.y", "1")).Headers.Location.Host);
			Assert.Contains("版本说明", b.Get("include/advver.aspx"));
		}
	}
}
