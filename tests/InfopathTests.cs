using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

using static StarCRM.Tests.Browser;

namespace StarCRM.Tests
{
	// InfoPath: user tables opened through WebForm1, linked records, detail rows, saved searches, SQL reports,
	// check-in records, official documents, lookup pickers and record reports.
	[Collection("server")]
	public class InfopathTests
	{
		readonly Server server;
		public InfopathTests(Server server) { this.server = server; }

		// The postback target of the n-th link button (a grid's 选择) on a page.
		static string Target(string page, int n) { return Regex.Matches(page, "__doPostBack\\(&#39;([^&]*)&#39;")[n].Groups[1].Value; }

		// Logs in and opens table Info_client through WebForm1, as the InfoPath pages need.
		Browser Open(string user, string pw, string table = "Info_client")
		{
			Browser b = server.Login(user, pw);
			Assert.Equal(HttpStatusCode.Redirect, b.Send("Infopath/WebForm1.aspx?id=" + table + "&url=infofoot.aspx").StatusCode);
			return b;
		}

		[Fact]
		public void WebForm1OpensTheTableOrRefuses()
		{
			var r = server.Login("a", "1").Send("Infopath/WebForm1.aspx?id=Info_client&cty=1&dsc=客户&ise=Y&url=../Report/ReportShow.aspx%3Fid%3D2");
			Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
			Assert.EndsWith("Report/ReportShow.aspx?id=2", r.Headers.Location.OriginalString);
			string refused = server.Login("b", "1").Get("Infopath/WebForm1.aspx?id=Info_client&url=infofoot.aspx");
			Assert.Contains("很抱歉，您没有访问这个页面的权限。", refused);
		}

		[Fact]
		public void InfofootShowsLinkedRowsWithLabelsLimitsAndPanels()
		{
			// 联系人 (Info_linkman) is shown only to an employee whose Tabname names it (or is *), not to all once admin's is *.
			Browser a = Open("a", "1");
			server.Sql("update Wsdn_StarCRM_Employee set Tabname='Info_client' where Wsdn_StarCRM_Name='a'");
			string page = a.Get("Infopath/infofoot.aspx?id=1");
			Assert.DoesNotContain("陈六", page);
			Assert.Contains("value=\"同地区客户\"", page);
			server.Sql("update Wsdn_StarCRM_Employee set Tabname='Info_client,Info_linkman' where Wsdn_StarCRM_Name='a'");
			page = a.Get("Infopath/infofoot.aspx?id=1");
			Assert.Contains("value=\"联系人\"", page);
			Assert.Contains(">姓名</td>", page);
			Assert.Contains("陈六", page);
			Assert.DoesNotContain("13800000002", page);       // 电话 (c3) is limited for a
			Assert.DoesNotContain("上海华联", page);
			Assert.Contains("value=\"同地区客户\"", page);
			Assert.DoesNotContain("北京华联", page);           // Panel2 starts closed
			page = a.Submit("Infopath/infofoot.aspx?id=1", page, F("Button2", "同地区客户"));
			Assert.Contains("北京华联", page);
			Assert.Contains("13800000001", Open("admin", "1234").Get("Infopath/infofoot.aspx?id=1"));

			page = Open("admin", "1234", "Info_linkman").Get("Infopath/infofoot.aspx?id=1");
			Assert.Contains("无关联信息显示", page);
		}

		[Fact]
		public void DetailRowLoadsSavesAndCalculates()
		{
			Browser b = Open("admin", "1234");
			string page = b.Get("Infopath/pathdetailedit.aspx?id=2");
			Assert.Contains("单价", page);
			Assert.Contains("value=\"复印纸\"", page);
			Assert.Contains(">B级</option>", page);
			page = b.Submit("Infopath/pathdetailedit.aspx?id=2", page, F("d1", "打印纸", "d25", "12", "BtMD", "保存"));
			Assert.Contains("修改成功！", page);
			Assert.Equal("打印纸|12", server.Sql("select d1, d25 from Info_clientDetail where id=2"));
			page = b.Submit("Infopath/pathdetailedit.aspx?id=2", page, F("Button2", "计算"));
			string script = "window.document.Form1.d27.value = eval(eval(document.Form1.d25.value)*eval(document.Form1.d26.value));";
			Assert.True(page.IndexOf(script) > page.IndexOf("name=\"d27\""));

			// Text in a number field: a message, nothing saved.
			page = b.Submit("Infopath/pathdetailedit.aspx?id=2", page, F("d25", "十二", "BtMD", "保存"));
			Assert.DoesNotContain("修改成功！", page);
			Assert.Equal("打印纸|12", server.Sql("select d1, d25 from Info_clientDetail where id=2"));

			// A master record whose stored choice is no longer listed still shows its later fields.
			server.Sql("insert into Info_client (自动编号, c26, c31) values (0, 'D级', '零号')");
			Assert.Contains("value=\"零号\"", b.Get("Infopath/pathdetailedit.aspx?id=2"));
			server.Sql("delete from Info_client where 自动编号=0");

			// A field barred from the employee (StarCRM_limit) is not in the page, and a save keeps it.
			server.Sql("insert into StarCRM_limit (Tname, Tc, employee) values ('Info_client', 'd2', 'a')");
			Browser a = Open("a", "1");
			page = a.Get("Infopath/pathdetailedit.aspx?id=2");
			Assert.DoesNotContain("name=\"d2\"", page);
			Assert.Contains("修改成功！", a.Submit("Infopath/pathdetailedit.aspx?id=2", page, F("d1", "复印纸", "BtMD", "保存")));
			Assert.Equal("复印纸|A4", server.Sql("select d1, d2 from Info_clientDetail where id=2"));
			server.Sql("delete from StarCRM_limit where Tc='d2'");
		}

		[Fact]
		public void SavedSearchesListFilterAndPick()
		{
			Browser b = server.Login("admin", "1234");
			string page = b.Get("Infopath/pathSearch.aspx?pid=公文");
			Assert.Contains("总共有2条记录", page);
			string found = b.Submit("Infopath/pathSearch.aspx?pid=公文", page, F("Txtsearch", "放假", "Btsearch", "查询"));
			Assert.Contains("总共有1条记录", found);
			string picked = b.Submit("Infopath/pathSearch.aspx?pid=公文", found, F("__EVENTTARGET", Target(found, 0)));
			Assert.Contains("window.opener.document.Form1.Txtsearch.value ='放假';", picked);

			// A search that narrows the list rebuilds the page list; a quote or tag is passed to the opener as text.
			server.Sql("with recursive n(i) as (select 1 union all select i+1 from n where i<20) insert into StarCRM_Search (sr, Script, title) select '分页', '第' || i || '条', '' from n");
			server.Sql("insert into StarCRM_Search (sr, Script, title) values ('分页', 'O''Neil <b>', '引号')");
			page = b.Get("Infopath/pathSearch.aspx?pid=分页");
			Assert.Contains("<option value=\"2\">2</option>", page);
			found = b.Submit("Infopath/pathSearch.aspx?pid=分页", page, F("Txtsearch", "Neil", "Btsearch", "查询"));
			Assert.DoesNotContain("<option value=\"2\">2</option>", found);
			picked = b.Submit("Infopath/pathSearch.aspx?pid=分页", found, F("__EVENTTARGET", Target(found, 0)));
			Assert.Contains("window.opener.document.Form1.Txtsearch.value ='O\\u0027Neil \\u003cb\\u003e';", picked);
		}

		[Fact]
		public void SqlReportFromTheTreeShowsSearchesOrdersAndExports()
		{
			Browser b = server.Login("admin", "1234");
			string root = server.Sql("select id from StarCRM_TreeItemSQL where name='统计报表'");
			Match link = Regex.Match(b.Get("include/GetNodeInfo1.aspx?id=" + root), "href=\"../(Infopath/InfopathSQL.aspx\\?id=\\d+&Script=客户列表)\"");
			string url = link.Groups[1].Value;
			string page = b.Get(url);
			Assert.Matches("(?s)广州百货.*广州友谊.*北京燕莎", page);  // order by 自动编号 desc
			b.PostBack(url, page, F("Button1", "导出Word"));
			string word = b.Get("include/PrintInfoWord.aspx");
			Assert.Contains("<td>客户名称</td><td>联系人</td><td>地区</td><td>金额</td>", word);
			Assert.Contains("<td>北京燕莎</td><td>王五</td><td>北京</td><td>150</td>", word);

			string sum = "Infopath/InfopathSQL.aspx?id=" + server.Sql("select id from StarCRM_TreeItemSQL where name='地区客户汇总'");
			page = b.Submit(sum, b.Get(sum), F("serachCol", "上海", "Btsearch", "查询"));
			Assert.Contains("<td>上海</td><td>3</td><td>570</td>", page);

			// The search condition goes where the stored query can take it: as a where, or before its group by / order by.
			server.Sql("insert into StarCRM_TreeItemSQL (name, fid, odr, info, serachCol, serachLabel) values ('无条件', " + root + ", 7, 'select c1 from Info_client order by c1', 'c3', '地区'),"
				+ " ('条件汇总', " + root + ", 8, 'select c3, count(*) from Info_client where c5>0 group by c3', 'c3', '地区')");
			foreach (string name in new[] { "无条件", "条件汇总" })
			{
				string q = "Infopath/InfopathSQL.aspx?id=" + server.Sql("select id from StarCRM_TreeItemSQL where name='" + name + "'");
				page = b.Submit(q, b.Get(q), F("serachCol", "上海", "Btsearch", "查询"));
				Assert.Contains(name == "无条件" ? "<td>上海华联</td>" : "<td>上海</td><td>3</td>", page);
				Assert.DoesNotContain("北京", page);
			}

			server.Sql("insert into StarCRM_TreeItemSQL (name, fid, odr, info) values ('无排序', " + root + ", 9, 'select c1 from Info_client')");
			Assert.Contains("北京燕莎", b.Get("Infopath/InfopathSQL.aspx?id=" + server.Sql("select id from StarCRM_TreeItemSQL where name='无排序'")));
		}

		[Fact]
		public void CheckInRecordsByNameYearAndMonth()
		{
			Browser b = server.Login("a", "1");
			string home = b.Get("include/home.aspx");
			b.Submit("include/home.aspx", home, F("Checkcard1$TextBox1", "外出", "Checkcard1$Button1", "上班"));
			b.Submit("include/home.aspx", home, F("Checkcard1$Button2", "下班"));
			string page = b.Get("Infopath/Main.aspx");
			Dictionary<string, string> now = Browser.Fields(page);
			page = b.Submit("Infopath/Main.aspx", page, F("Melvovex_StarCRM_Employee", "a", "Button1", "查询"));
			Assert.Equal(2, Regex.Matches(page, "共有1条记录").Count);
			Assert.Contains("<td>外出</td>", page);
			int month = int.Parse(now["TextBox3"]) % 12 + 1;
			page = b.Submit("Infopath/Main.aspx", page, F("Melvovex_StarCRM_Employee", "a", "TextBox3", month.ToString(), "Button1", "查询"));
			Assert.Equal(2, Regex.Matches(page, "共有0条记录").Count);
			// Without a year the name still filters.
			page = b.Submit("Infopath/Main.aspx", page, F("Melvovex_StarCRM_Employee", "无此人", "TextBox2", "", "Button1", "查询"));
			Assert.Equal(2, Regex.Matches(page, "共有0条记录").Count);
		}

		[Fact]
		public void OfficialDocumentIsCreatedListedAndProcessed()
		{
			Browser b = server.Login("admin", "1234");
			string page = b.Get("Infopath/OfficialAdd1.aspx");
			Assert.Equal(HttpStatusCode.Redirect, b.PostBack("Infopath/OfficialAdd1.aspx", page, F("TextBox1", "关于测试的请示", "c26", "请示", "TextBox3", "T-1", "Button1", "下一步")).StatusCode);
			page = b.Get("Infopath/OfficialAdd.aspx");
			Assert.Contains("value=\"关于测试的请示\"", page);
			string id = Browser.Fields(page)["id"];
			Assert.Contains("已成功发表备忘！", b.Submit("Infopath/OfficialAdd.aspx", page, F("Textbox11", "起草完成", "BtNote", "发表备忘")));

			Assert.Contains("关于测试的请示", b.Get("Infopath/OfficialList.aspx"));
			string edit = "Infopath/OfficialEdit.aspx?id=" + id;
			server.Sql("update StarCRM_Offic set Slevel='绝密' where id=" + id); // an option no longer listed
			page = b.Get(edit);
			Assert.Contains("起草完成", page);
			Assert.Equal(id, Browser.Fields(page)["id"]);
			// Typing another number into 编号 still saves this document, not that one.
			string first = server.Sql("select Title from StarCRM_Offic where id=1");
			page = b.Submit(edit, page, F("id", "1", "Reason", "请审核", "BtSubmit1", "保存"));
			Assert.Equal(first, server.Sql("select Title from StarCRM_Offic where id=1"));
			Assert.Equal("请审核", server.Sql("select Reason from StarCRM_Offic where id=" + id));
			page = b.Submit(edit, page, F("Info2", "同意", "BAudi", "审核"));
			Assert.Contains("已成功审核记录", page);
			page = b.Submit(edit, page, F("BtSubmit1", "保存")); // keeps the audit just made
			page = b.Submit(edit, page, F("Textbox11", "已审核", "BtNote", "发表备忘"));
			Assert.Contains("<td>已审核</td>", page);
			Assert.Contains("<td>起草完成</td>", page);
			string list = b.Get("Infopath/OfficialList.aspx");
			Assert.DoesNotContain("关于测试的请示", list);
			Assert.Contains("关于测试的请示", b.Submit("Infopath/OfficialList.aspx", list, F("Button2", "处理中公文")));
			page = b.Submit(edit, page, F("Limitdate", "永久", "Oclass", "人事", "Bsave", "存档"));
			Assert.Contains("已成功存档", page);
			Assert.Equal("admin|admin|永久|人事", server.Sql("select Audier, Saver, Limitdate, Oclass from StarCRM_Offic where id=" + id));
		}

		[Fact]
		public void OfficialListNeedsListoa()
		{
			Browser b = server.Login("b", "1");
			Assert.Contains("很抱歉，您没有访问这个页面的权限。", b.Get("Infopath/OfficialList.aspx"));
			// posting back the list as admin sees it shows b no documents either
			string list = server.Login("admin", "1234").Get("Infopath/OfficialList.aspx");
			string posted = b.Submit("Infopath/OfficialList.aspx", list, F("Button3", "已归档公文"));
			Assert.Contains("很抱歉，您没有访问这个页面的权限。", posted);
			Assert.DoesNotContain("<td>", posted);
		}

		[Fact]
		public void OfficialEditGivesNoRightsForAnEmptyDepartmentOrType()
		{
			server.Sql("insert into StarCRM_Offic (Title, Otype, Senddep) values ('无部门的公文', '', '')");
			Browser a = server.Login("a", "1");
			foreach (string id in new[] { server.Sql("select max(id) from StarCRM_Offic"), "99999" })
			{
				string page = a.Get("Infopath/OfficialEdit.aspx?id=" + id);
				foreach (string button in new[] { "BtSubmit1", "BAudi", "BTran", "BAppr", "Bsave" })
					Assert.Matches("name=\"" + button + "\"[^>]*disabled", page);
			}
		}

		[Fact]
		public void OfficialListSwitchStartsOnPageOneWithItsPageList()
		{
			server.Sql("insert into Wsdn_StarCRM_Employee (Wsdn_StarCRM_Name, right1, Wsdn_StarCRM_Department, Otype, listoa, PageSizeB) values ('oa_pages', '1', '市场部', '页测', 1, 1)");
			server.Sql("insert into StarCRM_Offic (Title, Otype) values ('页测一', '页测'), ('页测二', '页测'), ('页测三', '页测')");
			server.Sql("insert into StarCRM_Offic (Title, Otype, Saver) values ('页测归档', '页测', 'admin')");
			Browser b = server.Login("oa_pages", "1");
			string page = b.Submit("Infopath/OfficialList.aspx", b.Get("Infopath/OfficialList.aspx"), F("Tbpage", "3", "Btpage", "转到"));
			Assert.Contains("页测一", page);
			page = b.Submit("Infopath/OfficialList.aspx", page, F("Button3", "已归档公文"));
			Assert.Contains("页测归档", page);
			Assert.Single(Regex.Matches(Regex.Match(page, "<select name=\"Tbpage\".*?</select>", RegexOptions.Singleline).Value, "<option"));
		}

		[Fact]
		public void PickersListSearchAndWriteBack()
		{
			Browser b = Open("admin", "1234");
			string page = b.Get("include/seldo.aspx?Stringname=1");
			Assert.Contains("总共有3条记录", page);
			page = b.Submit("include/seldo.aspx?Stringname=1", page, F("Txtsearch", "陈", "Btsearch", "查询"));
			Assert.Contains("总共有1条记录", page);
			string picked = b.Submit("include/seldo.aspx?Stringname=1", page, F("__EVENTTARGET", Target(page, 0)));
			Assert.Contains("window.opener.document.Form1.lu1.value = '北京燕莎'; window.opener.document.Form1.c2.value = '陈六';", picked);

			page = b.Get("include/SeldoDetail.aspx");
			picked = b.Submit("include/SeldoDetail.aspx", page, F("__EVENTTARGET", Target(page, 0)));
			Assert.Contains("window.opener.document.Form1.c2.value = '张三';", picked);

			// A value with a quote fills the opener's fields whole.
			server.Sql("update Info_linkman set c1='O''Brien', c2='O''Brien' where 自动编号=2");
			try
			{
				page = b.Get("include/seldo.aspx?Stringname=1");
				picked = b.Submit("include/seldo.aspx?Stringname=1", page, F("__EVENTTARGET", Target(page, 1)));
				foreach (string field in new[] { "lu1", "c2" })
					Assert.Equal("O'Brien", Regex.Unescape(Regex.Match(picked, "Form1\\." + field + "\\.value = '((?:[^'\\\\]|\\\\.)*)';").Groups[1].Value));
			}
			finally { server.Sql("update Info_linkman set c1='北京燕莎', c2='陈六' where 自动编号=2"); }

			// After a search the page list holds only the pages found (one row a page here).
			server.Sql("update Wsdn_StarCRM_Employee set PageSizeB=1 where Wsdn_StarCRM_Name='a'");
			try
			{
				Browser a = Open("a", "1");
				foreach (string url in new[] { "include/seldo.aspx?Stringname=1", "include/SeldoDetail.aspx" })
				{
					page = a.Get(url);
					Assert.Contains(">3</option>", page);
					Assert.DoesNotContain(">2</option>", a.Submit(url, page, F("Txtsearch", "陈", "Btsearch", "查询")));
				}
			}
			finally { server.Sql("update Wsdn_StarCRM_Employee set PageSizeB=18 where Wsdn_StarCRM_Name='a'"); }
		}

		[Fact]
		public void RecordReportRedirectsAndShowsOneRecord()
		{
			Browser b = Open("admin", "1234");
			Assert.Equal("/Report/Report_Info_client.aspx?id=3", b.Send("Report/ReportRedi.aspx?id=3").Headers.Location.OriginalString);
			Assert.Matches("客户名称</span></td><td><input[^>]*value=\"上海华联", b.Get("Report/Report_Info_client.aspx?id=3"));
			string page = b.Get("Report/ReportShow.aspx?id=3");
			Assert.Matches("客户名称</span></td><td><span id=\"c1\">上海华联", page);
			Assert.DoesNotContain("BtPrint", b.Submit("Report/ReportShow.aspx?id=3", page, F("BtPrint", "打印")));

			// Without a table opened (or after the session ends) both pages still answer.
			Browser fresh = server.Login("admin", "1234");
			Assert.Equal(HttpStatusCode.Redirect, fresh.Send("Report/ReportRedi.aspx?id=3").StatusCode);
			fresh.Get("Report/ReportShow.aspx?id=3");
		}
	}
}
