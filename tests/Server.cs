using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace StarCRM.Tests
{
	// Starts the program as the README does (start.sh), on a free port, over a copy of web/ with its own database.
	public sealed class Server : IDisposable
	{
		public static readonly string Root = FindRoot();
		public readonly string WebRoot;
		public readonly int Port;
		readonly Process process;

		public Server()
		{
			Run("dotnet", "build StarCRM.csproj -nologo -v q");
			WebRoot = Path.Combine(Path.GetTempPath(), "starcrm-" + Guid.NewGuid().ToString("N"));
			Copy(Path.Combine(Root, "web"), WebRoot);
			Port = FreePort();
			ProcessStartInfo info = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			info.EnvironmentVariables["PORT"] = Port.ToString();
			info.EnvironmentVariables["FCGI_PORT"] = FreePort().ToString();
			info.EnvironmentVariables["WEBROOT"] = WebRoot;
			process = Process.Start(info);
			process.OutputDataReceived += (s, e) => { };
			process.ErrorDataReceived += (s, e) => { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			for (int i = 0; i < 120; i++)
			{
				try
				{
					using (HttpClient c = new HttpClient())
						if (c.GetAsync(Url("default.aspx")).Result.StatusCode == HttpStatusCode.OK) break;
				}
				catch (Exception) { }
				Thread.Sleep(1000);
				if (i == 119) throw new Exception("the program did not start");
			}
			Login("b", "1"); // the database is made on first use, before any test's Sql reads it
		}

		public string Url(string path) { return "http://127.0.0.1:" + Port + "/" + path; }

		public string Database { get { return Path.Combine(WebRoot, "App_Data", "StarCRM.db"); } }

		// Runs SQL on the test's own database copy with the sqlite3 command, returning its output.
		public string Sql(string sql) { return Run("sqlite3", "\"" + Database + "\" \"" + sql.Replace("\"", "\\\"") + "\"").Trim(); }

		public Browser Login(string name, string password)
		{
			Browser b = new Browser(this);
			string page = b.Get("default.aspx");
			HttpResponseMessage r = b.PostBack("default.aspx", page, new Dictionary<string, string> { { "Name", name }, { "PassWord", password }, { "Btlogin", "登录" } });
			Assert.Equal(HttpStatusCode.Redirect, r.StatusCode);
			return b;
		}

		static string Run(string file, string args)
		{
			ProcessStartInfo info = new ProcessStartInfo(file, args) { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true };
			using (Process p = Process.Start(info))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0) throw new Exception(file + " " + args + " failed: " + output);
				return output;
			}
		}

		static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir);
			return dir;
		}

		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string f in Directory.GetFiles(from))
				if (!Path.GetFileName(f).StartsWith("StarCRM.db")) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
			foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
		}

		static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public void Dispose()
		{
			Process.Start("kill", "-TERM " + process.Id).WaitForExit();
			process.WaitForExit(20000);
			try { Directory.Delete(WebRoot, true); } catch (Exception) { }
		}
	}

	[CollectionDefinition("server")]
	public class ServerCollection : ICollectionFixture<Server> { }

	// A browser's session: cookies, and posting a page's form back with its hidden fields.
	public sealed class Browser
	{
		readonly Server server;
		public readonly HttpClient Client;

		public Browser(Server server)
		{
			this.server = server;
			Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
		}

		public HttpResponseMessage Send(string path) { return Client.GetAsync(server.Url(path)).Result; }

		public string Get(string path)
		{
			HttpResponseMessage r = Send(path);
			string text = Text(r);
			Assert.True(r.StatusCode == HttpStatusCode.OK, path + " gave " + r.StatusCode + ": " + text);
			return text;
		}

		public static string Text(HttpResponseMessage r) { return Encoding.UTF8.GetString(r.Content.ReadAsByteArrayAsync().Result); }

		// The form's fields as a browser would send them: inputs (checked boxes only), selected options, text areas.
		public static Dictionary<string, string> Fields(string page)
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(page, "<input[^>]*>"))
			{
				string t = m.Value, name = Attr(t, "name"), type = (Attr(t, "type") ?? "text").ToLower();
				if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
				if ((type == "checkbox" || type == "radio") && !t.Contains("checked")) continue;
				d[name] = WebUtility.HtmlDecode(Attr(t, "value") ?? (type == "checkbox" ? "on" : ""));
			}
			foreach (Match m in Regex.Matches(page, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				Match o = Regex.Match(m.Groups[2].Value, "<option[^>]*selected=\"selected\"[^>]*value=\"([^\"]*)\"");
				// a list box (size over 1) with nothing selected sends nothing; a drop-down sends its first option
				if (!o.Success && !Regex.IsMatch(m.Value, "^<select[^>]*\\ssize=\"([2-9]|\\d\\d)")) o = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
				if (o.Success) d[m.Groups[1].Value] = WebUtility.HtmlDecode(o.Groups[1].Value);
			}
			foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
				d[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
			return d;
		}

		static string Attr(string tag, string name)
		{
			Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
			return m.Success ? m.Groups[1].Value : null;
		}

		// Form values from name, value pairs.
		public static Dictionary<string, string> F(params string[] pairs)
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			for (int i = 0; i < pairs.Length; i += 2) d[pairs[i]] = pairs[i + 1];
			return d;
		}

		public HttpResponseMessage PostBack(string path, string page, Dictionary<string, string> values)
		{
			Dictionary<string, string> d = Fields(page);
			foreach (KeyValuePair<string, string> v in values) d[v.Key] = v.Value;
			return Client.PostAsync(server.Url(path), new FormUrlEncodedContent(d)).Result;
		}

		// Posts the form back and follows no redirect; returns the page text of a 200 answer.
		public string Submit(string path, string page, Dictionary<string, string> values)
		{
			HttpResponseMessage r = PostBack(path, page, values);
			string text = Text(r);
			Assert.True(r.StatusCode == HttpStatusCode.OK, path + " gave " + r.StatusCode + ": " + text);
			return text;
		}
	}
}
