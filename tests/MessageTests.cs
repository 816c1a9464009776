using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace StarCRM.Tests
{
	[Collection("server")]
	public class MessageTests
	{
		readonly Server server;
		public MessageTests(Server server) { this.server = server; }

		static string Unique() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

		// Sends a message from the browser's user through addmsg.aspx; returns the page shown after sending.
		static string Write(Browser b, string to, string title, Dictionary<string, string> more = null)
		{
			string page = b.Get("Message/addmsg.aspx?type=New");
			var fields = new Dictionary<string, string> { { "Wsdn_StarCRM_Employee", to }, { "Wsdn_StarCRM_Title", title }, { "Wsdn_StarCRM_Info", "正文" + title }, { "Button2", "写新消息" } };
			if (more != null) foreach (var kv in more) fields[kv.Key] = kv.Value;
			return b.Submit("Message/addmsg.aspx?type=New", page, fields);
		}

		string Id(string title) { return server.Sql("select Wsdn_StarCRM_Id from Wsdn_StarCRM_Message where Wsdn_StarCRM_Title='" + title + "'"); }

		[Fact]
		public void WrittenMessageReachesTheInboxAndIsMarkedReadInInfo()
		{
			string title = "问候" + Unique();
			Assert.Contains("内部信息发送成功！", Write(server.Login("b", "1"), "admin", title));
			Assert.Equal("b|admin|N|act", server.Sql("select Wsdn_StarCRM_From,Wsdn_StarCRM_To,Wsdn_StarCRM_IsChecked,Wsdn_StarCRM_Status from Wsdn_StarCRM_Message where Wsdn_StarCRM_Title='" + title + "'"));
			Browser admin = server.Login("admin", "1234");
			Assert.Contains(title, admin.Get("Message/inbox.aspx"));
			Assert.Contains(title, admin.Get("include/home.aspx"));
			Assert.Contains("href=\"../Message/Boxframe.htm\" target=\"main\">新消息", admin.Get("include/top.aspx"));
			Assert.Contains(title, admin.Get("Message/Info.aspx?id=" + Id(title)));
			Assert.Equal("Y|1", server.Sql("select Wsdn_StarCRM_IsChecked, length(Wsdn_StarCRM_Readtime)>0 from Wsdn_StarCRM_Message where Wsdn_StarCRM_Title='" + title + "'"));
		}

		[Fact]
		public void EmptyRecipientOrTitleIsListedAndNothingStored()
		{
			Browser b = server.Login("b", "1");
			string body = "无标题" + Unique();
			string page = Write(b, "", "", new Dictionary<string, string> { { "Wsdn_StarCRM_Info", body } });
			Assert.Contains("发送对象", Regex.Match(page, "id=\"DGValidate\".*?</table>", RegexOptions.Singleline).Value);
			Assert.Contains("标题", Regex.Match(page, "id=\"DGValidate\".*?</table>", RegexOptions.Singleline).Value);
			Assert.DoesNotContain("内部信息发送成功！", page);
			Assert.Equal("0", server.Sql("select count(*) from Wsdn_StarCRM_Message where Wsdn_StarCRM_Info='" + body + "'"));
		}

		[Fact]
		public void EncryptedMessageDecryptsWithTheSameKeyOnly()
		{
			Browser b = server.Login("b", "1");
			string title = "机密" + Unique();
			string page = b.Submit("Message/addmsg.aspx?type=New", b.Get("Message/addmsg.aspx?type=New"), new Dictionary<string, string> { { "Checkbox2", "on" }, { "__EVENTTARGET", "Checkbox2" } });
			Assert.Contains("内部信息发送成功！", b.Submit("Message/addmsg.aspx?type=New", page, new Dictionary<string, string> {
				{ "Wsdn_StarCRM_Employee", "admin" }, { "Wsdn_StarCRM_Title", title }, { "Wsdn_StarCRM_Info", "绝密内容" }, { "TM1", "K1K2K3K4" }, { "Button2", "写新消息" } }));
			string stored = server.Sql("select Wsdn_StarCRM_Info from Wsdn_StarCRM_Message where Wsdn_StarCRM_Title='" + title + "'");
			Assert.NotEqual("绝密内容", stored);
			Convert.FromBase64String(stored);

			string info = "Message/Info.aspx?id=" + Id(title);
			page = b.Submit(info, b.Get(info), new Dictionary<string, string> { { "Button5", "解密" } });
			Assert.Contains("绝密内容", b.Submit(info, page, new Dictionary<string, string> { { "TM1", "K1K2K3K4" }, { "Button4", "解密" } }));
			string wrong = b.Submit(info, page, new Dictionary<string, string> { { "TM1", "K1K" }, { "Button4", "解密" } });
			Assert.Contains("请输入8位的密码,必须是数字或字母", wrong);
			Assert.DoesNotContain("绝密内容", wrong);
		}

		[Fact]
		public void ReplyFromInfoOpensAddmsgWithSenderAndRe()
		{
			string title = "reply" + Unique();
			Write(server.Login("b", "1"), "admin", title);
			Browser admin = server.Login("admin", "1234");
			string info = "Message/Info.aspx?id=" + Id(title);
			var r = admin.PostBack(info, admin.Get(info), new Dictionary<string, string> { { "Button2", "回复" } });
			Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
			Dictionary<string, string> fields = Browser.Fields(admin.Get(r.Headers.Location.ToString().TrimStart('/')));
			Assert.Equal("b", fields["Wsdn_StarCRM_Employee"]);
			Assert.Equal("Re: " + title, fields["Wsdn_StarCRM_Title"]);
		}

		[Fact]
		public void AttachButtonOnInfoOpensTheUploadPageForThisMessage()
		{
			string title = "attach" + Unique();
			Write(server.Login("b", "1"), "admin", title);
			Browser b = server.Login("admin", "1234");
			const string info = "Message/Info.aspx";  // the message box's frame opens the newest message, with no id
			var r = b.PostBack(info, b.Get(info), new Dictionary<string, string> { { "BtFile", "附件" } });
			Assert.StartsWith("../include/fileup.aspx?thisid=" + Id(title) + "&url=", r.Headers.Location.OriginalString);
		}

		[Fact]
		public void InboxFoldersDeleteEmptyTheBinAndPage()
		{
			string tag = Unique();
			Browser a = server.Login("a", "1");
			for (int i = 0; i < 7; i++) Write(a, "c", tag + "-" + i);
			string sent = a.Get("Message/inbox.aspx");
			Assert.Contains(tag + "-6", a.Submit("Message/inbox.aspx", sent, new Dictionary<string, string> { { "Button2.x", "1" }, { "Button2.y", "1" } }));
			Browser c = server.Login("c", "1");
			string inbox = c.Get("Message/inbox.aspx");
			Assert.Contains(tag + "-6", inbox);
			Assert.DoesNotContain(tag + "-0", inbox);
			string pager = Regex.Match(inbox, "__doPostBack\\(&#39;(DataGrid1[^&]*)&#39;").Groups[1].Value;
			string second = c.Submit("Message/inbox.aspx", inbox, new Dictionary<string, string> { { "__EVENTTARGET", pager } });
			Assert.Contains(tag + "-0", second);

			string id = Id(tag + "-6");
			Assert.Equal(HttpStatusCode.Redirect, c.Send("Message/DelMsg.aspx?id=" + id).StatusCode);
			Assert.Equal("del", server.Sql("select Wsdn_StarCRM_Status from Wsdn_StarCRM_Message where Wsdn_StarCRM_Id=" + id));
			string bin = c.Submit("Message/inbox.aspx", second, new Dictionary<string, string> { { "Button3.x", "1" }, { "Button3.y", "1" } });
			Assert.Contains(tag + "-6", bin);
			Assert.DoesNotContain(tag + "-5", bin);
			Assert.DoesNotContain("\"DelMsg.aspx", bin);
			c.Submit("Message/inbox.aspx", bin, new Dictionary<string, string> { { "ButtonDelAll", "清空回收站" } });
			Assert.Equal("", Id(tag + "-6"));
			Assert.Equal("6", server.Sql("select count(*) from Wsdn_StarCRM_Message where Wsdn_StarCRM_Title like '" + tag + "-%'"));
		}

		[Fact]
		public void ExternalCopyGoesOutByMailToTheLocalServer()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			string config = Path.Combine(server.WebRoot, "web.config");
			File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "(key=\"SmtpServer\" value=\")[^\"]*", "${1}127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port));
			Thread.Sleep(2000);
			StringBuilder mail = new StringBuilder();
			Thread smtp = new Thread(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				using (StreamReader r = new StreamReader(client.GetStream()))
				using (StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
				{
					w.WriteLine("220 test");
					bool data = false;
					for (string line; (line = r.ReadLine()) != null;)
					{
						mail.AppendLine(line);
						if (data) { if (line == ".") { data = false; w.WriteLine("250 ok"); } }
						else if (line.StartsWith("DATA")) { data = true; w.WriteLine("354 go"); }
						else if (line.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
						else w.WriteLine("250 ok");
					}
				}
			});
			smtp.Start();
			Assert.Contains("内部信息发送成功！", Write(server.Login("b", "1"), "admin", "mail" + Unique(), new Dictionary<string, string> { { "Wsdn_StarCRM_Email", "someone@example.org" } }));
			Assert.True(smtp.Join(10000));
			listener.Stop();
			Assert.Contains("RCPT TO:<someone@example.org>", mail.ToString());
		}

		[Fact]
		public void PrintFromInfoShowsTheFieldsAndExportsToWord()
		{
			string title = "print" + Unique();
			Write(server.Login("b", "1"), "admin", title);
			Browser admin = server.Login("admin", "1234");
			string info = "Message/Info.aspx?id=" + Id(title);
			var r = admin.PostBack(info, admin.Get(info), new Dictionary<string, string> { { "Button3", "打印" } });
			Assert.Contains("include/PrintInfo.aspx?title=", r.Headers.Location.OriginalString);
			string print = admin.Get("include/PrintInfo.aspx?title=" + Uri.EscapeDataString("在线消息"));
			Assert.Contains("在线消息", print);
			Assert.Matches("消息标题</td><td>" + title, print);
			var word = admin.Send("include/PrintInfoWord.aspx?title=x");
			Assert.Equal("application/msword", word.Content.Headers.ContentType.MediaType);
			Assert.Contains("正文" + title, Browser.Text(word));
		}
	}
}
