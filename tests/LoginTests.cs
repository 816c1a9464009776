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

		[Fact]
		public void AdminLogsInAndLandsOnTheFrames()
		{
			int before = int.Parse(server.Sql("select count(*) from Melvovex_StarCRM_LogLogin"));
			Browser b = new Browser(server);
			var r = b.PostBack("default.aspx", b.Get("default.aspx"), new Dictionary<string, string> { { "Name", "admin" }, { "PassWord", "1234" }, { "Btlogin", "登录" } });
			Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
			Assert.EndsWith("include/home.htm", r.Headers.Location.ToString());
			Assert.Equal(before + 1, int.Parse(server.Sql("select count(*) from Melvovex_StarCRM_LogLogin")));
		}

		[Fact]
		public void WrongPasswordOrQuoteIsRefused()
		{
			foreach (string[] user in new[] { new[] { "admin", "x" }, new[] { "adm'in", "1234" } })
			{
				Browser b = new Browser(server);
				string page = b.Submit("default.aspx", b.Get("default.aspx"), new Dictionary<string, string> { { "Name", user[0] }, { "PassWord", user[1] }, { "Btlogin", "登录" } });
				Assert.Contains("用户名或密码错误！", page);
				Assert.Equal(HttpStatusCode.Redirect, b.Send("include/top.aspx").StatusCode);
			}
		}
	}
}
