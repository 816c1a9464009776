using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

using static StarCRM.Tests.Browser;

namespace StarCRM.Tests
{
	// Help topics: help/Allhelp.aspx (list), help/help.aspx (show one), help/helpedit.aspx (add, edit).
	[Collection("server")]
	public class HelpTests
	{
		readonly Server server;
		public HelpTests(Server server) { this.server = server; }

		[Fact]
		public void ListShowsShortenedTopicsSearchesAndPages()
		{
			Browser b = server.Login("b", "1");
			string list = b.Get("help/Allhelp.aspx");
			Assert.Contains("<td>动态帮助的使用</td><td>动态帮助</td><td><p>动态帮助列出系统中的全部帮助信息。在查询框中输入关键字后点击“查询”，可按标题、帮助名称或内容...</td>", list);
			Assert.Contains("当前页有18条记录; 当前设置18条记录/每页", list);
			Assert.DoesNotContain("登录日志记录", list);

			string page2 = b.Submit("help/Allhelp.aspx", list, F("Tbpage", "2", "Btpage", "转到"));
			Assert.Contains("<td>19</td><td>登录日志</td>", page2);
			Assert.DoesNotContain("动态帮助的使用", page2);

			string found = b.Submit("help/Allhelp.aspx", list, F("Txtsearch", "修改密码", "Btsearch", "查询"));
			Assert.Contains("<td>如何修改密码</td><td>密码</td>", found);
			Assert.Contains("当前页有1条记录", found);
			Assert.DoesNotMatch("<option[^>]*value=\"2\"", found);
		}

		[Fact]
		public void DeletingTheLastPageOfASearchShowsThePageBefore()
		{
			server.Login("b", "1"); // the database is made on first use
			server.Sql("insert into Melvovex_StarCRM_help (Melvovex_StarCRM_Title, Melvovex_StarCRM_sname) values ('删除一', '删除测试'), ('删除二', '删除测试'), ('删除三', '删除测试')");
			server.Sql("update Wsdn_StarCRM_Employee set PageSizeB=2 where Wsdn_StarCRM_Name='c'");
			try
			{
				Browser c = server.Login("c", "1");
				string page = c.Submit("help/Allhelp.aspx", c.Get("help/Allhelp.aspx"), F("Txtsearch", "删除测试", "Btsearch", "查询"));
				page = c.Submit("help/Allhelp.aspx", page, F("Tbpage", "2", "Btpage", "转到"));
				Assert.Contains("<td>删除三</td>", page);
				string box = Regex.Match(page, "name=\"(DataGrid1\\$ctl\\d+\\$ChkDelete)\"").Groups[1].Value;
				page = c.Submit("help/Allhelp.aspx", page, F(box, "on", "BtnDelete.x", "1", "BtnDelete.y", "1"));
				Assert.Equal("Y", server.Sql("select DeleteFlag from Melvovex_StarCRM_help where Melvovex_StarCRM_Title='删除三'"));
				Assert.Contains("<td>删除二</td>", page);
			}
			finally { server.Sql("update Wsdn_StarCRM_Employee set PageSizeB=18 where Wsdn_StarCRM_Name='c'"); }
		}

		[Fact]
		public void ListButtonsFollowTheUsersRights()
		{
			string employee = server.Login("b", "1").Get("help/Allhelp.aspx");
			Assert.DoesNotContain("name=\"ImBtAdd\"", employee);
			Assert.DoesNotContain("name=\"Btoutput\"", employee);

			Browser manager = server.Login("a", "1");
			string list = manager.Get("help/Allhelp.aspx");
			Assert.Contains("name=\"Btoutput\"", list);
			Assert.DoesNotContain("ChkDelete", list);
			Assert.StartsWith("<Script language=javascript> window.open('helpedit.aspx?mode=add'", manager.Submit("help/Allhelp.aspx", list, F("ImBtAdd.x", "1", "ImBtAdd.y", "1")));
			Assert.StartsWith("<Script language=javascript> window.open('helpedit.aspx?mode=edit&id=3'", manager.Submit("help/Allhelp.aspx", list, F("__EVENTTARGET", "DataGrid1$ctl04$ctl00")));

			Assert.Contains("ChkDelete", server.Login("c", "1").Get("help/Allhelp.aspx"));
		}

		[Fact]
		public void ListExportsToWord()
		{
			Browser b = server.Login("a", "1");
			HttpResponseMessage r = b.PostBack("help/Allhelp.aspx", b.Get("help/Allhelp.aspx"), F("Btoutput.x", "1", "Btoutput.y", "1"));
			Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
			Assert.EndsWith("include/PrintInfoWord.aspx", r.Headers.Location.ToString());
			HttpResponseMessage word = b.Send("include/PrintInfoWord.aspx");
			Assert.Equal("application/msword", word.Content.Headers.ContentType.MediaType);
			string doc = Browser.Text(word);
			Assert.Contains("<td>帮助名称</td>", doc);
			Assert.Contains("<td>6</td><td>菜单设置说明</td><td>菜单设置</td>", doc);
		}

		[Fact]
		public void ShowsTopicByNameAndNothingForAnUnknownName()
		{
			Browser b = server.Login("b", "1");
			string page = b.Get("help/help.aspx?id=" + WebUtility.UrlEncode("菜单设置"));
			Assert.Contains("<span id=\"Melvovex_StarCRM_title\">菜单设置说明</span>", page);
			Assert.Contains("<p>菜单设置用于调整左侧菜单树", page);

			string none = b.Get("help/help.aspx?id=" + WebUtility.UrlEncode("没有这个'帮助"));
			Assert.Contains("<span id=\"Melvovex_StarCRM_title\"></span>", none);
			Assert.Contains("<span id=\"msg\" style=\"color:Red;\"></span>", none);
		}

		[Fact]
		public void AddsThenEditsATopic()
		{
			Browser b = server.Login("c", "1");
			string add = b.Get("help/helpedit.aspx?mode=add");
			Assert.Contains("已成功添加记录", b.Submit("help/helpedit.aspx?mode=add", add, F("Melvovex_StarCRM_title", "报表说明", "Melvovex_StarCRM_sname", "报表", "Melvovex_StarCRM_Info", "<b>报表</b>用于统计", "BtNew", "添加")));
			string id = server.Sql("select Melvovex_StarCRM_Id from Melvovex_StarCRM_help where Melvovex_StarCRM_sname='报表' and DeleteFlag='N'");
			Assert.Contains("<td>报表说明</td><td>报表</td><td><b>报表</b>用于统计...</td>", b.Submit("help/Allhelp.aspx", b.Get("help/Allhelp.aspx"), F("Txtsearch", "报表", "Btsearch", "查询")));

			string edit = b.Get("help/helpedit.aspx?mode=edit&id=" + id);
			Assert.Contains("value=\"报表说明\"", edit);
			Assert.Contains("已成功修改记录", b.Submit("help/helpedit.aspx?mode=edit&id=" + id, edit, F("Melvovex_StarCRM_title", "报表统计说明", "BtEdit", "保存修改")));
			Assert.Contains("<td>报表统计说明</td><td>报表</td>", b.Submit("help/Allhelp.aspx", b.Get("help/Allhelp.aspx"), F("Txtsearch", "报表", "Btsearch", "查询")));
			Assert.Contains("<span id=\"Melvovex_StarCRM_title\">报表统计说明</span>", b.Get("help/help.aspx?id=" + WebUtility.UrlEncode("报表")));
		}

		[Fact]
		public void EmptyTitleIsSavedAsIsAndAddAndEditNeedRightAboveThree()
		{
			Browser b = server.Login("admin", "1234");
			Assert.Contains("已成功添加记录", b.Submit("help/helpedit.aspx?mode=add", b.Get("help/helpedit.aspx?mode=add"), F("Melvovex_StarCRM_title", "", "Melvovex_StarCRM_sname", "无标题", "Melvovex_StarCRM_Info", "内容", "BtNew", "添加")));
			Assert.Equal("|N", server.Sql("select Melvovex_StarCRM_Title, DeleteFlag from Melvovex_StarCRM_help where Melvovex_StarCRM_sname='无标题'"));

			Browser a = server.Login("a", "1");
			string add = a.Get("help/helpedit.aspx?mode=add");
			Assert.Contains("name=\"BtNew\" value=\"添加\" disabled=\"disabled\"", add);
			Assert.Contains("name=\"BtEdit\" value=\"保存修改\" disabled=\"disabled\"", a.Get("help/helpedit.aspx?mode=edit&id=3"));
		}
	}
}
