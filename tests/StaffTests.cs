using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

using static StarCRM.Tests.Browser;

namespace StarCRM.Tests
{
	// Staff editor, departments, user settings, city lookup, login log, date picker, TimePast and Isok.
	[Collection("server")]
	public class StaffTests
	{
		readonly Server server;
		public StaffTests(Server server) { this.server = server; }

		static string Span(string page, string id) { return Regex.Match(page, "id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value; }

		static string Location(HttpResponseMessage r) { Assert.Equal(HttpStatusCode.Redirect, r.StatusCode); return r.Headers.Location.ToString(); }

		// An employee of its own for a test, made as the staff editor would leave it after a password reset.
		string NewEmployee(string name, int pageSize = 18)
		{
			server.Sql("insert into Wsdn_StarCRM_Employee (Wsdn_StarCRM_Name, right1, Wsdn_StarCRM_Sex, Wsdn_StarCRM_EngageType, Wsdn_StarCRM_SalaryType, Wsdn_StarCRM_Department, report, chart, PageSizeB) values ('" + name + "', '1', '女', '兼职', '年薪', '市场部', 1, 1, " + pageSize + ")");
			return server.Sql("select Wsdn_StarCRM_Id from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='" + name + "'");
		}

		[Fact]
		public void AddedEmployeeIsSavedAndCanLogIn()
		{
			Browser admin = server.Login("admin", "1234");
			const string add = "human/EmpEdit.aspx?mode=add";
			var r = admin.PostBack(add, admin.Get(add), F("Wsdn_StarCRM_Name", "staff_new", "Wsdn_StarCRM_Department", "销售部", "Wsdn_StarCRM_Salary", "", "right1", "3", "upload", "on", "BtNew", "添加"));
			Assert.Equal("/include/Isok.aspx", Location(r));
			Assert.Contains("您已添加成功", admin.Get("include/Isok.aspx"));
			Assert.Equal("销售部|3|1|0", server.Sql("select Wsdn_StarCRM_Department, right1, upload, Wsdn_StarCRM_Salary from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_new'"));
			server.Login("staff_new", "1");
			string edit = "human/EmpEdit.aspx?id=" + server.Sql("select Wsdn_StarCRM_Id from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_new'");
			Assert.Contains("该用户的密码为1", Span(admin.Submit(edit, admin.Get(edit), F("PwReset", "密码复位")), "Msg"));
			Assert.NotEqual("1", server.Sql("select PassWord from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_new'"));
			server.Login("staff_new", "1");
		}

		[Fact]
		public void AddRefusesEmptyIdBadSalaryAndDuplicateName()
		{
			Browser admin = server.Login("admin", "1234");
			const string add = "human/EmpEdit.aspx?mode=add";
			string count = server.Sql("select count(*) from Wsdn_StarCRM_Employee");
			string page = admin.Submit(add, admin.Get(add), F("Wsdn_StarCRM_Name", "", "Wsdn_StarCRM_Department", "销售部", "Wsdn_StarCRM_Salary", "abc", "BtNew", "添加"));
			string grid = Regex.Match(page, "id=\"DGValidate\".*?</table>", RegexOptions.Singleline).Value;
			Assert.Contains("员工ID", grid);
			Assert.Contains("年薪", grid);
			page = admin.Submit(add, admin.Get(add), F("Wsdn_StarCRM_Name", "B", "Wsdn_StarCRM_Department", "销售部", "BtNew", "添加"));
			Assert.Contains("您输入了相同的员工ID", Span(page, "Msg"));
			Assert.Equal(count, server.Sql("select count(*) from Wsdn_StarCRM_Employee"));
		}

		[Fact]
		public void EditLoadsStoredRightsSavesAndCopyRefusesTheSameName()
		{
			string edit = "human/EmpEdit.aspx?id=" + NewEmployee("staff_edit");
			Browser admin = server.Login("admin", "1234");
			var f = Browser.Fields(admin.Get(edit));
			Assert.Equal(new[] { "staff_edit", "女", "on", "on", null }, new[] { f["Wsdn_StarCRM_Name"], f["Wsdn_StarCRM_Sex"], f.ContainsKey("report") ? "on" : null, f.ContainsKey("chart") ? "on" : null, f.ContainsKey("upload") ? "on" : null });
			string page = admin.Get(edit);
			Assert.Equal("/include/Isok.aspx", Location(admin.PostBack(edit, page, F("Wsdn_StarCRM_Postion", "经理", "upload", "on", "BtEdit", "保存修改"))));
			Assert.Contains("您已编辑成功", admin.Get("include/Isok.aspx"));
			Assert.Equal("经理|1|1", server.Sql("select Wsdn_StarCRM_Postion, upload, report from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_edit'"));
			string copy = admin.Submit(edit, page, F("Btcopy", "复制"));
			Assert.Contains("您输入了相同的员工ID", Span(copy, "Msg"));
			Assert.DoesNotContain("readonly", Regex.Match(copy, "<input[^>]*Wsdn_StarCRM_Name[^>]*>").Value);
			Assert.Equal("1", server.Sql("select count(*) from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_edit'"));
			Assert.Equal("/include/Isok.aspx", Location(admin.PostBack(edit, copy, F("Wsdn_StarCRM_Name", "staff_copy", "Btcopy", "复制"))));
			Assert.Equal("女|1", server.Sql("select Wsdn_StarCRM_Sex, report from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_copy'"));
		}

		[Fact]
		public void ColumnLimitsAreAddedEditedAndDeletedInBothGrids()
		{
			string edit = "human/EmpEdit.aspx?id=" + NewEmployee("staff_limit");
			Browser admin = server.Login("admin", "1234");
			foreach (string[] g in new[] { new[] { "Datagrid2", "TextBox3", "TextBox4", "Btlimit", "StarCRM_limit" }, new[] { "Datagrid3", "Textbox1", "Textbox2", "BtLimitEdit", "StarCRM_limitEdit" } })
			{
				string page = admin.Submit(edit, admin.Get(edit), F(g[1], "Wsdn_StarCRM_Client", g[2], "c5", g[3], "添加"));
				string where = " from " + g[4] + " where employee='staff_limit'";
				Assert.Equal("Wsdn_StarCRM_Client|c5", server.Sql("select Tname, Tc" + where));
				page = admin.Submit(edit, page, F("__EVENTTARGET", g[0] + "$ctl02$ctl00"));
				page = admin.Submit(edit, page, F("__EVENTTARGET", g[0] + "$ctl02$ctl00", g[0] + "$ctl02$ctl03", "c6"));
				Assert.Equal("c6", server.Sql("select Tc" + where));
				admin.Submit(edit, page, F("__EVENTTARGET", g[0] + "$ctl02$ctl01"));
				Assert.Equal("0", server.Sql("select count(*)" + where));
			}
		}

		[Fact]
		public void RecordIsPrintedAndExportedToWord()
		{
			string edit = "human/EmpEdit.aspx?id=" + NewEmployee("staff_print");
			Browser admin = server.Login("admin", "1234");
			string page = admin.Get(edit);
			Assert.Equal("/include/PrintInfo.aspx", Location(admin.PostBack(edit, page, F("BtPrint", "输出"))));
			Assert.Matches("(?s)员工资料.*staff_print", admin.Get("include/PrintInfo.aspx"));
			Assert.Equal("/include/PrintInfoWord.aspx", Location(admin.PostBack(edit, page, F("PrintList", "word", "BtPrint", "输出"))));
			var word = admin.Send("include/PrintInfoWord.aspx");
			Assert.Equal("application/msword", word.Content.Headers.ContentType.MediaType);
			Assert.Contains("staff_print", Browser.Text(word));
		}

		[Fact]
		public void DepartmentsPageAndDeleteRemovesOneFromTheList()
		{
			server.Sql("insert into Melvovex_StarCRM_DepartMent (DepartMentCode, Name) values ('T99', '测试部')");
			NewEmployee("staff_dep", 2);
			Browser user = server.Login("staff_dep", "1");
			string list = user.Get("human/Department.aspx");
			Assert.Equal(2, Regex.Matches(list, "<td>[A-Z]\\d\\d</td>").Count);
			string next = user.Submit("human/Department.aspx", list, F("__EVENTTARGET", Regex.Match(list, "__doPostBack\\(&#39;(DataGrid1[^&]*)").Groups[1].Value));
			Assert.DoesNotContain(Regex.Match(list, "<td>(D0\\d)").Groups[1].Value, next);
			const string del = "human/DepartmentDelete.aspx?id=T99";
			Assert.Contains("disabled", Regex.Match(user.Get(del), "<input[^>]*Button1[^>]*>").Value);
			Browser admin = server.Login("admin", "1234");
			Assert.DoesNotContain("disabled", Regex.Match(admin.Get(del), "<input[^>]*Button1[^>]*>").Value);
			Assert.EndsWith("/human/Department.aspx", Location(admin.PostBack(del, admin.Get(del), F("Button1", "删除"))));
			Assert.Equal("Y", server.Sql("select DeleteFlag from Melvovex_StarCRM_DepartMent where DepartMentCode='T99'"));
			Assert.DoesNotContain("测试部", user.Submit("human/Department.aspx", list, F("TextBox2", "测试", "Button1", "查询")));
		}

		[Fact]
		public void SettingsChangeStylePageSizeAndPassword()
		{
			NewEmployee("staff_set");
			Browser user = server.Login("staff_set", "1");
			const string cfg = "include/EmployeConfig.aspx";
			string page = user.Get(cfg);
			Assert.Contains("../Css/Style1.css", page);
			Assert.Contains("../Css/Style2.css", user.Submit(cfg, page, F("CssConfig1$DropDownList1", "Css/Style2.css", "CssConfig1$Button1", "保存样式")));
			Assert.Contains("必须是整数", user.Submit(cfg, page, F("PageSize1$TextBox1", "abc", "PageSize1$TextBox2", "2", "PageSize1$Button1", "保存")));
			Assert.Contains("设置成功", Span(user.Submit(cfg, page, F("PageSize1$TextBox1", "3", "PageSize1$TextBox2", "2", "PageSize1$Button1", "保存")), "PageSize1_Msg"));
			Assert.Equal(3, Regex.Matches(user.Get("human/Department.aspx"), "<td>[A-Z]\\d\\d</td>").Count);
			Assert.Contains("不一致", Span(user.Submit(cfg, page, F("PasswordChange1$TextBox1", "abcd", "PasswordChange1$TextBox2", "abce", "PasswordChange1$Button1", "修改密码")), "PasswordChange1_Msg"));
			Assert.Contains("已成功修改记录", Span(user.Submit(cfg, page, F("PasswordChange1$TextBox1", "abcd", "PasswordChange1$TextBox2", "abcd", "PasswordChange1$Button1", "修改密码")), "PasswordChange1_Msg"));
			Assert.Equal("Css/Style2.css|3|2", server.Sql("select Css, PageSizeB, PageSizeS from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_set'"));
			Assert.DoesNotContain("abcd", server.Sql("select PassWord from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='staff_set'"));
			server.Login("staff_set", "abcd");
		}

		[Fact]
		public void CityLookupSearchesAndPagesThroughResults()
		{
			NewEmployee("staff_city", 2);
			Browser user = server.Login("staff_city", "1");
			const string city = "include/citysearch.aspx";
			string page = user.Submit(city, user.Get(city), F("ZIP", "51", "Button1", "查询"));
			Assert.Contains("当前有4条记录", page);
			page = user.Submit(city, page, F("__EVENTTARGET", Regex.Match(page, "__doPostBack\\(&#39;(DataGrid1[^&]*)").Groups[1].Value));
			Assert.Contains("<td>汕头</td>", page);
			Assert.DoesNotContain("<td>上海</td>", page);
		}

		[Fact]
		public void LoginLogShowsTheLatestLoginAndSearches()
		{
			Browser admin = server.Login("admin", "1234");
			string page = admin.Get("Admin/ViewLogin.aspx");
			Assert.Equal("admin", Regex.Match(page, "id=\"DataGrid1\".*?</tr><tr>\\s*<td>([^<]*)<", RegexOptions.Singleline).Groups[1].Value);
			Assert.Contains("共有0条记录", admin.Submit("Admin/ViewLogin.aspx", page, F("TextBox1", "zzz", "Btsearch", "查询")));
			// a user without the right sees no log on a search, nor once the session is gone
			Browser b = server.Login("b", "1");
			Assert.DoesNotContain("<td>admin</td>", b.Submit("Admin/ViewLogin.aspx", page, F("Btsearch", "查询")));
			b.Get("include/nothing_logout.aspx");
			Assert.Equal(HttpStatusCode.OK, b.Send("Admin/ViewLogin.aspx").StatusCode);
			// a search that leaves fewer pages lists only those in the page list
			NewEmployee("staff_log", 2);
			server.Sql("update Wsdn_StarCRM_Employee set right1='5' where Wsdn_StarCRM_Name='staff_log'");
			Browser log = server.Login("staff_log", "1");
			page = log.Get("Admin/ViewLogin.aspx");
			Assert.Contains("<option value=\"2\">", page);
			Assert.DoesNotContain("<option value=\"2\">", log.Submit("Admin/ViewLogin.aspx", page, F("TextBox1", "staff_log", "Btsearch", "查询")));
		}

		[Fact]
		public void DatePickerOpensOnTheDateMovesAndHandsItBack()
		{
			Browser user = server.Login("b", "1");
			const string cal = "Calendar/Calendar.aspx?formname=Form1&id=Wsdn_StarCRM_Birthday&selected=2008-3-5&postBack=false";
			string page = user.Get(cal);
			Assert.Equal("2008/3/5", Span(page, "lblDate"));
			Assert.Contains("<form name=\"Calendar\"", page);
			Assert.Contains("window.opener.SetDate(&#39;Form1&#39;,&#39;Wsdn_StarCRM_Birthday&#39;, document.Calendar.datechosen.value,false);", page);
			page = user.Submit(cal, page, F("MonthSelect", "6", "__EVENTTARGET", "MonthSelect"));
			Assert.Equal("2008/6/1", Span(page, "lblDate"));
			Assert.Equal("2010/6/1", Span(user.Submit(cal, page, F("YearSelect", "2010", "__EVENTTARGET", "YearSelect")), "lblDate"));
			Assert.Equal(System.DateTime.Today.ToString("yyyy/M/d", System.Globalization.CultureInfo.InvariantCulture), Span(user.Get("Calendar/Calendar.aspx?formname=Form1&id=Wsdn_StarCRM_Birthday&postBack=false"), "lblDate"));
			Assert.Contains("function SetDate(", user.Get("human/EmpEdit.aspx?mode=add"));
		}

		[Fact]
		public void TimePastCountsToAndFromADateInColour()
		{
			Browser user = server.Login("b", "1");
			Assert.Contains("<span style=\"color:green\">距今还有</span>", user.Get("include/TimePast.aspx?StrTime=2099-01-01"));
			string edit = "human/EmpEdit.aspx?id=" + NewEmployee("staff_time");
			Browser admin = server.Login("admin", "1234");
			string to = Location(admin.PostBack(edit, admin.Get(edit), F("Wsdn_StarCRM_Birthday", "2000-01-01", "Imagebutton3.x", "1", "Imagebutton3.y", "1")));
			string page = admin.Get(to.TrimStart('/'));
			Assert.Contains("<span style=\"color:blue\">至今已有</span>", page);
			Assert.Contains("<span style=\"color:red\">天</span>", page);

			// A keyword that also occurs in the span markup of an earlier one leaves that markup whole.
			string colors = System.IO.Path.Combine(server.WebRoot, "include", "ColorFile.xml"), file = System.IO.File.ReadAllText(colors);
			try
			{
				System.IO.File.WriteAllText(colors, file.Replace("</GuideFile>", "<key word=\"color\" color=\"color:gray\" /></GuideFile>"));
				Assert.Contains("<span style=\"color:red\">天</span>", user.Get("include/TimePast.aspx?StrTime=2099-01-01"));
			}
			finally { System.IO.File.WriteAllText(colors, file); }
		}

		[Fact]
		public void IsokButtonsGoWhereTheSavingPageSaid()
		{
			Browser admin = server.Login("admin", "1234");
			const string add = "human/EmpEdit.aspx?mode=add";
			Location(admin.PostBack(add, admin.Get(add), F("Wsdn_StarCRM_Name", "staff_isok", "Wsdn_StarCRM_Department", "销售部", "BtNew", "添加")));
			string page = admin.Get("include/Isok.aspx");
			Assert.Equal("/human/EmpEdit.aspx?mode=add", Location(admin.PostBack("include/Isok.aspx", page, F("Button1", "继续添加"))));
			Assert.Equal("/human/EmpList.aspx", Location(admin.PostBack("include/Isok.aspx", page, F("Button2", "返回列表"))));
			Assert.Equal("/include/WelRedi.aspx", Location(admin.PostBack("include/Isok.aspx", page, F("Button3", "返回首页"))));
			Assert.Contains("top.location.href = \"home.htm\"", admin.Get("include/WelRedi.aspx"));
		}
	}
}
