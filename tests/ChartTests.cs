using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace StarCRM.Tests
{
	[Collection("server")]
	public class ChartTests
	{
		readonly Server server;
		public ChartTests(Server server) { this.server = server; }

		// The chart tree's link named name, as the left frame's child-node page gives it.
		string TreeLink(Browser b, string name)
		{
			string root = server.Sql("select id from StarCRM_TreeItemChart where name='图表分析' and fid=0");
			Match m = Regex.Match(b.Get("include/GetNodeInfo2.aspx?id=" + root), "<a href=\"\\.\\./([^\"]*)\"[^>]*>" + name + "</a>");
			Assert.True(m.Success, name + " is not in the chart tree");
			return WebUtility.HtmlDecode(m.Groups[1].Value);
		}

		// The chart's picture (its width and height, from the PNG header) and the tooltips of its image map.
		static Tuple<int, int, List<string>> Chart(string page)
		{
			Match img = Regex.Match(page, "<img id=\"chartImg\"[^>]*src=\"data:image/png;base64,([^\"]*)\"");
			Assert.True(img.Success, "no chart image");
			byte[] png = Convert.FromBase64String(img.Groups[1].Value);
			Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(png, 1, 3));
			Func<int, int> at = i => png[i] << 24 | png[i + 1] << 16 | png[i + 2] << 8 | png[i + 3];
			List<string> titles = Regex.Matches(page, "<area [^>]*title='([^']*)'").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
			return Tuple.Create(at(16), at(20), titles);
		}

		// The grouped rows the chart must show, read from the database directly.
		List<string[]> Rows(string sql)
		{
			return server.Sql(sql).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('|')).ToList();
		}

		static string Num(string v, string format) { return double.Parse(v, System.Globalization.CultureInfo.InvariantCulture).ToString(format, System.Globalization.CultureInfo.InvariantCulture); }

		[Fact]
		public void EachChartTypeDrawsTheGroupedSumsOfTheTreeLink()
		{
			Browser b = server.Login("admin", "1234");
			string url = TreeLink(b, "客户金额（按地区）");
			List<string[]> rows = Rows("select c3, sum(c5) from Info_client group by c3");
			Assert.NotEmpty(rows);
			string page = b.Get(url);
			Assert.Contains("*客户金额（按地区）*", page);
			var bar = Chart(page);
			Assert.Equal(new[] { 820, 580 }, new[] { bar.Item1, bar.Item2 });
			Assert.Equal(rows.Select(r => r[0] + ":  " + Num(r[1], "0")), bar.Item3);

			int[][] sizes = { new[] { 800, 800 }, new[] { 700, 680 }, new[] { 700, 680 }, new[] { 650, 550 }, new[] { 820, 580 } };
			string[] types = { "1", "2", "3", "4", "0" };
			for (int t = 0; t < types.Length; t++)
			{
				page = b.Submit(url, page, new Dictionary<string, string> { { "__EVENTTARGET", "DropDownList1" }, { "DropDownList1", types[t] } });
				var c = Chart(page);
				Assert.Equal(sizes[t], new[] { c.Item1, c.Item2 });
				IEnumerable<string> want = types[t] == "1" ? rows.Select(r => r[0] + ": " + Num(r[1], "0.##########"))
					: types[t] == "0" ? rows.Select(r => r[0] + ":  " + Num(r[1], "0"))
					: rows.Select((r, i) => " " + i + ": " + Num(r[1], "0.##########") + " ");
				Assert.Equal(want, c.Item3);
			}
		}

		[Fact]
		public void CountsEmptyTablesAndBadNames()
		{
			Browser b = server.Login("admin", "1234");
			// Any ula but 合计 counts the rows of each group.
			var counts = Chart(b.Get(TreeLink(b, "客户数量（按地区）")));
			Assert.Equal(Rows("select c3, count(c1) from Info_client group by c3").Select(r => r[0] + ":  " + r[1]), counts.Item3);

			// A table with no rows: an empty chart of every type, no error.
			Assert.Equal("0", server.Sql("select count(*) from Melvovex_StarCRM_Task"));
			string url = TreeLink(b, "任务统计（按接收人）");
			string page = b.Get(url);
			Assert.Empty(Chart(page).Item3);
			foreach (string t in new[] { "1", "2", "3", "4" })
				Assert.Empty(Chart(b.Submit(url, page, new Dictionary<string, string> { { "__EVENTTARGET", "DropDownList1" }, { "DropDownList1", t } })).Item3);

			// A name that is not a plain table or column name runs no query and draws nothing.
			page = b.Get("Infopath/InfopathChart.aspx?id=Info_client&dsc=x&flabel=c3;drop&fvalue=c5&ula=合计");
			Assert.Contains("<span id=\"Label1\">x</span>", page);
			Assert.DoesNotContain("<img id=\"chartImg\"", page);

			// Only what the chart tree offers is drawn, and only for an employee whose chart setting is on.
			Assert.DoesNotContain("<img id=\"chartImg\"", b.Get("Infopath/InfopathChart.aspx?id=Info_client&dsc=x&flabel=c4&fvalue=c5&ula=合计"));
			Assert.DoesNotContain("<img id=\"chartImg\"", server.Login("b", "1").Get(url));
		}

		[Fact]
		public void ToolsPagesOpen()
		{
			Browser b = server.Login("admin", "1234");
			string page = b.Get("tools/Fun3d.aspx");
			Assert.Contains("txtFun", page);
			Assert.Contains("txtFun", b.Submit("tools/Fun3d.aspx", page, new Dictionary<string, string> { { "Button1", "绘图" } }));
			Assert.Contains("txtXmax", b.Get("tools/Fun3d_1.aspx"));
		}
	}
}
