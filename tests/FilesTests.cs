using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace StarCRM.Tests
{
	// Documents, pictures and attachments: FileUpload, Files, File, Pic, PicUpload, include/fileup, home.
	[Collection("server")]
	public class FilesTests
	{
		readonly Server server;
		public FilesTests(Server server) { this.server = server; }

		static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		// Posts the page's form as multipart/form-data; files come as (field, file name, content type, content).
		HttpResponseMessage Upload(Browser b, string path, string page, Dictionary<string, string> values, params string[] files)
		{
			Dictionary<string, string> d = Browser.Fields(page);
			foreach (var v in values) d[v.Key] = v.Value;
			MultipartFormDataContent form = new MultipartFormDataContent();
			foreach (var f in d) form.Add(Part(f.Key, null, Encoding.UTF8.GetBytes(f.Value)));
			for (int i = 0; i < files.Length; i += 4)
			{
				ByteArrayContent p = Part(files[i], files[i + 1], Latin1.GetBytes(files[i + 3]));
				p.Headers.ContentType = new MediaTypeHeaderValue(files[i + 2]);
				form.Add(p);
			}
			return b.Client.PostAsync(server.Url(path), form).Result;
		}

		static ByteArrayContent Part(string name, string file, byte[] data)
		{
			ByteArrayContent p = new ByteArrayContent(data);
			p.Headers.TryAddWithoutValidation("Content-Disposition", "form-data; name=\"" + name + "\"" + (file == null ? "" : "; filename=\"" + file + "\""));
			return p;
		}

		// Posts a list page back as a browser does: its category list box, with nothing chosen, sends nothing.
		string Post(Browser b, string path, string page, Dictionary<string, string> values)
		{
			Dictionary<string, string> d = Browser.Fields(page);
			d.Remove("c26");
			foreach (var v in values) d[v.Key] = v.Value;
			HttpResponseMessage r = b.Client.PostAsync(server.Url(path), new FormUrlEncodedContent(d)).Result;
			Assert.Equal(HttpStatusCode.OK, r.StatusCode);
			return Browser.Text(r);
		}

		string UploadDoc(Browser b, string name, string type, string content, string category = "-")
		{
			return Browser.Text(Upload(b, "Office/FileUpload.aspx", b.Get("Office/FileUpload.aspx"),
				new Dictionary<string, string> { { "Submit1", "上传" }, { "c26", category } }, "File1", name, type, content));
		}

		[Fact]
		public void UploadDocumentStoresItsBytes()
		{
			Browser b = server.Login("admin", "1234");
			string page = b.Get("Office/FileUpload.aspx");
			string text = Browser.Text(Upload(b, "Office/FileUpload.aspx", page, new Dictionary<string, string> { { "Submit1", "上传" }, { "c26", "合同" }, { "Wsdn_StarCRM_Client", "客户甲" } },
				"File1", "up1.txt", "text/plain", "doc\u0001"));
			Assert.Contains("* 上传成功", text);
			Assert.Equal("合同|客户甲|4|646F6301|admin|N", server.Sql("select Wsdn_StarCRM_Class, Wsdn_StarCRM_Client, Wsdn_StarCRM_Size, hex(Wsdn_StarCRM_Ole), Wsdn_StarCRM_Uploader, DeleteFlag from Wsdn_StarCRM_File where Wsdn_StarCRM_Name='up1.txt'"));

			text = Browser.Text(Upload(b, "Office/FileUpload.aspx", text, new Dictionary<string, string> { { "Submit1", "上传" } }, "File1", "", "application/octet-stream", ""));
			Assert.Contains("* 您必须选择一个文件", text);
		}

		[Fact]
		public void DocumentListSearchesFiltersPagesDeletesAndFollowsRights()
		{
			server.Login("b", "1"); // the database is made on first use
			server.Sql("update Wsdn_StarCRM_Employee set PageSizeB=2 where Wsdn_StarCRM_Name='a'");
			try
			{
				Browser b = server.Login("a", "1");
				UploadDoc(b, "list1.txt", "text/plain", "1", "其他");
				UploadDoc(b, "list2.txt", "text/plain", "2", "报价");
				UploadDoc(b, "list3.txt", "text/plain", "3", "其他");
				string page = b.Get("Office/Files.aspx");
				Assert.Contains("list3.txt", page);
				Assert.Contains("list2.txt", page);
				Assert.DoesNotContain("list1.txt", page);
				Assert.Contains("File.aspx?file_id=", page);

				string second = Post(b, "Office/Files.aspx", page, new Dictionary<string, string> { { "Tbpage", "2" }, { "Btpage", "跳转" } });
				Assert.Contains("list1.txt", second);
				string found = Post(b, "Office/Files.aspx", second, new Dictionary<string, string> { { "Txtsearch", "list1" }, { "Button1", "搜索" } });
				Assert.Contains("list1.txt", found);
				Assert.DoesNotContain("list3.txt", found);
				Assert.DoesNotMatch("<option[^>]*value=\"2\"", found);
				found = Post(b, "Office/Files.aspx", page, new Dictionary<string, string> { { "__EVENTTARGET", "c26" }, { "c26", "报价" } });
				Assert.Contains("list2.txt", found);
				Assert.DoesNotContain("list3.txt", found);

				string box = Regex.Match(page, "list3\\.txt.*?name=\"(DataGrid1\\$ctl\\d+\\$ChkDelete)\"", RegexOptions.Singleline).Groups[1].Value;
				Assert.DoesNotContain("list3.txt", Post(b, "Office/Files.aspx", page, new Dictionary<string, string> { { box, "on" }, { "BtnDelete", "删除" } }));
				Assert.Equal("Y", server.Sql("select DeleteFlag from Wsdn_StarCRM_File where Wsdn_StarCRM_Name='list3.txt'"));
			}
			finally { server.Sql("update Wsdn_StarCRM_Employee set PageSizeB=18 where Wsdn_StarCRM_Name='a'"); }

			string plain = server.Login("b", "1").Get("Office/Files.aspx");
			Assert.Contains("list2.txt", plain);
			Assert.DoesNotContain("File.aspx?file_id=", plain);
			Assert.DoesNotContain("ChkDelete", plain);
			Assert.Matches("name=\"Button3\"[^>]*disabled", plain);
		}

		[Fact]
		public void ViewAndDownloadGiveBackTheStoredBytes()
		{
			Browser b = server.Login("admin", "1234");
			UploadDoc(b, "dl.bin", "application/x-test", "A\0B\u00ffC");
			string id = server.Sql("select Wsdn_StarCRM_Id from Wsdn_StarCRM_File where Wsdn_StarCRM_Name='dl.bin'");
			foreach (string mode in new[] { "download", "view" })
			{
				HttpResponseMessage r = b.Send("Office/File.aspx?file_id=" + id + "&mode=" + mode);
				Assert.Equal(HttpStatusCode.OK, r.StatusCode);
				Assert.Equal("application/x-test", r.Content.Headers.ContentType.MediaType);
				Assert.Equal((mode == "download" ? "attachment; " : "") + "filename=dl.bin", string.Join("", r.Content.Headers.GetValues("Content-Disposition")));
				Assert.Equal(Latin1.GetBytes("A\0B\u00ffC"), r.Content.ReadAsByteArrayAsync().Result);
			}
			HttpResponseMessage none = b.Send("Office/File.aspx?file_id=" + id);
			Assert.Equal(HttpStatusCode.Redirect, none.StatusCode);
			Assert.EndsWith("Office/Files.aspx", none.Headers.Location.ToString());
		}

		[Fact]
		public void PictureUploadSavesGifAndJpgAndRefusesOthers()
		{
			Browser b = server.Login("admin", "1234");
			string text = Browser.Text(Upload(b, "Office/Pic.aspx", b.Get("Office/Pic.aspx"), new Dictionary<string, string> { { "Submit1", "上传" }, { "c26", "产品图片" } },
				"File1", "p1.jpg", "image/jpeg", "\u00ff\u00d8jpg", "File2", "p2.gif", "image/gif", "GIF89a", "File3", "p3.txt", "text/plain", "text",
				"File4", "p4<i>.jpg", "image/jpeg", "jpg", "File5", "p5<i>.txt", "text/plain", "text"));
			Assert.Matches("p1\\.jpg<BR>", text);
			Assert.Matches("p3\\.txt <font color=\"red\">请您上传gif或jpg的格式的图片</font>", text);
			Assert.Matches("p4&lt;i&gt;\\.jpg<BR>", text);
			Assert.Matches("p5&lt;i&gt;\\.txt <font color=\"red\">", text);
			string[] saved = Directory.GetFiles(Path.Combine(server.WebRoot, "UploadIMG")).Select(Path.GetFileName).ToArray();
			Assert.Contains(saved, f => f.EndsWith("p1.jpg"));
			Assert.Contains(saved, f => f.EndsWith("p2.gif"));
			Assert.DoesNotContain(saved, f => f.EndsWith("p3.txt"));
			Assert.Equal("2", server.Sql("select count(*) from Wsdn_StarCRM_Image where Wsdn_StarCRM_Name like '%p_.%' and Wsdn_StarCRM_Class='产品图片'"));

			HttpResponseMessage back = b.PostBack("Office/Pic.aspx", text, new Dictionary<string, string> { { "Button1", "返回" } });
			Assert.EndsWith("Office/PicUpload.aspx", back.Headers.Location.ToString());
		}

		[Fact]
		public void PictureListFiltersPagesAndFollowsRights()
		{
			server.Login("b", "1"); // the database is made on first use
			server.Sql("update Wsdn_StarCRM_Employee set PageSizeS=2 where Wsdn_StarCRM_Name='a'");
			try
			{
				Browser b = server.Login("a", "1");
				Upload(b, "Office/Pic.aspx", b.Get("Office/Pic.aspx"), new Dictionary<string, string> { { "Submit1", "上传" } },
					"File1", "q1.jpg", "image/jpeg", "1", "File2", "q2.jpg", "image/jpeg", "2", "File3", "q3.gif", "image/gif", "3");
				string page = b.Get("Office/PicUpload.aspx");
				Assert.Contains("q3.gif", page);
				Assert.DoesNotContain("q1.jpg", page);
				Assert.Matches("<img src='../UploadIMG/-?\\d+q2\\.jpg'", page);
				string second = Post(b, "Office/PicUpload.aspx", page, new Dictionary<string, string> { { "Tbpage", "2" }, { "Btpage", "跳转" } });
				Assert.Contains("q1.jpg", second);
				string found = Post(b, "Office/PicUpload.aspx", second, new Dictionary<string, string> { { "Melvovex_StarCRM_Name", "q1" }, { "BtSearch", "搜索" } });
				Assert.Contains("q1.jpg", found);
				Assert.DoesNotContain("q3.gif", found);
				Assert.DoesNotMatch("<option[^>]*value=\"2\"", found);

				found = Post(b, "Office/PicUpload.aspx", found, new Dictionary<string, string> { { "Melvovex_StarCRM_Name", "q" }, { "BtSearch", "搜索" } });
				string last = Post(b, "Office/PicUpload.aspx", found, new Dictionary<string, string> { { "Tbpage", "2" }, { "Btpage", "跳转" } });
				string box = Regex.Match(last, "q1\\.jpg.*?name=\"(DataGrid1\\$ctl\\d+\\$ChkDelete)\"", RegexOptions.Singleline).Groups[1].Value;
				Assert.Contains("q3.gif", Post(b, "Office/PicUpload.aspx", last, new Dictionary<string, string> { { box, "on" }, { "BtDel", "删除" } }));
				Assert.Equal("Y", server.Sql("select DeleteFlag from Wsdn_StarCRM_Image where Wsdn_StarCRM_Name like '%q1.jpg'"));
			}
			finally { server.Sql("update Wsdn_StarCRM_Employee set PageSizeS=6 where Wsdn_StarCRM_Name='a'"); }

			string plain = server.Login("b", "1").Get("Office/PicUpload.aspx");
			Assert.DoesNotContain("<img src='../UploadIMG/", plain);
			Assert.Matches("name=\"Btupload\"[^>]*disabled", plain);
		}

		[Fact]
		public void AttachFromMessageInfoIsListedInItsGrid()
		{
			server.Login("b", "1"); // the database is made on first use
			server.Sql("insert into Wsdn_StarCRM_Message (Wsdn_StarCRM_From, Wsdn_StarCRM_To, Wsdn_StarCRM_Title, Wsdn_StarCRM_Time) values ('admin', 'b', '附件测试', '2026/12/1 10:00:00')");
			string id = server.Sql("select max(Wsdn_StarCRM_Id) from Wsdn_StarCRM_Message");
			Browser b = server.Login("b", "1");
			string info = "Message/Info.aspx?id=" + id;
			HttpResponseMessage r = b.PostBack(info, b.Get(info), new Dictionary<string, string> { { "BtFile", "附件" } });
			// The redirect carries its Chinese query text as raw UTF-8 bytes, which the client reads as Latin-1.
			string path = Encoding.UTF8.GetString(Latin1.GetBytes(r.Headers.Location.OriginalString));
			Assert.Equal("../include/fileup.aspx?thisid=" + id + "&url=" + server.Url(info) + "&filetype=消息&Status=相关文件", path);
			path = path.Substring(3);
			string page = b.Get(path);

			Assert.Contains("* 您必须选择一个文件", Browser.Text(Upload(b, path, page, new Dictionary<string, string> { { "Submit1", "上传" } }, "File1", "", "application/octet-stream", "")));
			r = Upload(b, path, page, new Dictionary<string, string> { { "Submit1", "上传" } }, "File1", "att.txt", "text/plain", "attached");
			Assert.Equal(server.Url(info), r.Headers.Location.ToString());
			Match link = Regex.Match(b.Get(info), "href=\"\\.\\./(Office/File\\.aspx\\?file_id=\\d+&amp;mode=download)\"[^>]*>att\\.txt</a></td><td>b</td>");
			Assert.True(link.Success);
			Assert.Equal("attached", Browser.Text(b.Send(WebUtility.HtmlDecode(link.Groups[1].Value))));
			Assert.Equal("相关文件", server.Sql("select Wsdn_StarCRM_Status from Wsdn_StarCRM_Url where Wsdn_StarCRM_Type='消息' and Wsdn_StarCRM_ObjectId='" + id + "'"));
		}

		[Fact]
		public void HomeListsNewestFilesAndPictures()
		{
			Browser b = server.Login("admin", "1234");
			UploadDoc(b, "home<b>.txt", "text/plain", "h");
			Upload(b, "Office/Pic.aspx", b.Get("Office/Pic.aspx"), new Dictionary<string, string> { { "Submit1", "上传" } }, "File1", "home<b>.gif", "image/gif", "GIF89a");
			string home = b.Get("include/home.aspx");
			Assert.Matches("File.aspx\\?file_id=\\d+&amp;mode=download'>home&lt;b&gt;.txt<", home);
			Assert.Matches("UploadIMG/-?\\d+home&lt;b&gt;.gif' target=\"_blank\">-?\\d+home&lt;b&gt;.gif<", home);
			Assert.DoesNotContain("home<b>", home);
			// the document and picture lists show the names as text too
			Assert.Contains(">home&lt;b&gt;.txt<", b.Get("Office/Files.aspx"));
			Assert.Contains("home&lt;b&gt;.gif' height", b.Get("Office/PicUpload.aspx"));
		}
	}
}
