using System;
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace StarCRM.Tests
{
	[Collection("server")]
	public class LoginTests
	{
		readonly Server server;
		public LoginTests(Server server) { this.server = server; }

		static Dictionary<string, string> Form(string name, string password, string button)
		{
			return new Dictionary<string, string> { { "Name", name }, { "PassWord", password }, { button, "x" } };
		}

		[Fact]
		public void AdminLogsInToTheFramesWithAdminLinks()
		{
			int before = int.Parse(server.Sql("select count(*) from Melvovex_StarCRM_LogLogin"));
			Browser b = new Browser(server);
			var r = b.PostBack("default.aspx", b.Get("default.aspx"), Form("admin", "1234", "Btlogin"));
			Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
			Assert.EndsWith("include/home.htm", r.Headers.Location.ToString());
			Assert.Equal(before + 1, int.Parse(server.Sql("select count(*) from Melvovex_StarCRM_LogLogin")));
			Assert.NotEqual("1234", server.Sql("select PassWord from Wsdn_StarCRM_Employee where Wsdn_StarCRM_Name='admin'"));
			string frames = b.Get("include/home.htm");
			foreach (string frame in new[] { "top.aspx", "left.aspx", "name=\"main\" src=\"home.aspx\"" }) Assert.Contains(frame, frames);
			string top = b.Get("include/top.aspx");
			Assert.Contains("欢迎您！admin", top);
			Assert.Contains("ADVConfig.aspx", top);
			Assert.Contains("我的消息", b.Get("include/home.aspx"));
		}

		[Fact]
		public void EmployeeSeesNoAdminLinks()
		{
			string top = server.Login("b", "1").Get("include/top.aspx");
			Assert.Contains("欢迎您！b", top);
			Assert.DoesNotContain("ADVConfig.aspx", top);
		}

		[Fact]
		public void WrongPasswordOrQuoteIsRefusedAndClearEmptiesTheBoxes()
		{
			foreach (string[] user in new[] { new[] { "admin", "x" }, new[] { "adm'in", "1234" } })
			{
				Browser b = new Browser(server);
				string page = b.Submit("default.aspx", b.Get("default.aspx"), Form(user[0], user[1], "Btlogin"));
				Assert.Contains("用户名或密码错误！", page);
				Assert.Equal(HttpStatusCode.Redirect, b.Send("include/top.aspx").StatusCode);
			}
			Browser c = new Browser(server);
			string cleared = c.Submit("default.aspx", c.Get("default.aspx"), Form("admin", "1234", "Btclear"));
			Assert.DoesNotContain("value=\"admin\"", cleared);
		}

		[Fact]
		public void MenuTreesOpenTheirBranches()
		{
			Browser admin = server.Login("admin", "1234");
			server.Sql("insert into StarCRM_TreeItemSQL (id, name, fid, odr) values (901, '测试报表组', 0, 1), (902, '测试报表', 901, 1);"
				+ "insert into StarCRM_TreeItemChart (id, name, fid, odr, tname) values (901, '测试<b>图表组', 0, 1, ''), (902, '测试图表', 901, 1, 'Info_client')");
			string left = admin.Get("include/left.aspx");
			Assert.Contains("信息交流", left);
			Assert.Contains("expand1(901)", left);
			Assert.Contains("expand2(901)", left);
			Assert.Contains("测试&lt;b&gt;图表组", left);
			Assert.Contains("href=\"../Message/addmsg.aspx\" target='main'", admin.Get("include/GetNodeInfo.aspx?id=1"));
			Assert.Contains("InfopathSQL.aspx?id=902", admin.Get("include/GetNodeInfo1.aspx?id=901"));
			Assert.Contains("InfopathChart.aspx?id=Info_client", admin.Get("include/GetNodeInfo2.aspx?id=901"));
			string employee = server.Login("b", "1").Get("include/left.aspx");
			Assert.DoesNotContain("expand1(901)", employee);
			Assert.DoesNotContain("expand2(901)", employee);
		}

		[Fact]
		public void HomeAndTopShowTheUsersNewMessageAndActions()
		{
			string now = DateTime.Now.ToString("yyyy/M/d H:mm:ss");
			server.Sql("insert into Wsdn_StarCRM_Message (Wsdn_StarCRM_From, Wsdn_StarCRM_To, Wsdn_StarCRM_Title, Wsdn_StarCRM_Time) values ('b', 'c', '首页新消息', '" + now + "');"
				+ "insert into Wsdn_StarCRM_Action (Wsdn_StarCRM_Name, Wsdn_StarCRM_Title, Wsdn_StarCRM_FromTime, Wsdn_StarCRM_ToTime) values ('c', '拜访客户', '" + now + "', '" + now + "');"
				+ "insert into Wsdn_StarCRM_File (Wsdn_StarCRM_Name, Wsdn_StarCRM_Time) values ('首页文档.txt', '" + now + "')");
			Browser c = server.Login("c", "1");
			string home = c.Get("include/home.aspx");
			Assert.Contains("首页新消息", home);
			Assert.Contains("title=\"拜访客户\"", home);
			Assert.Contains("首页文档.txt", home);
			Assert.Contains("Message/Boxframe.htm", c.Get("include/top.aspx"));
			Assert.DoesNotContain("首页文档.txt", server.Login("b", "1").Get("include/home.aspx"));
		}

		[Fact]
		public void LogoutClearsTheSession()
		{
			Browser b = server.Login("b", "1");
			var r = b.Send("include/Logout.aspx");
			Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
			Assert.EndsWith("nothing_logout.aspx", r.Headers.Location.ToString());
			b.Get("include/nothing_logout.aspx");
			Assert.DoesNotContain("欢迎您！b", Browser.Text(b.Send("include/top.aspx")));
		}
	}
}
