// Stands in for the jmail COM mail component (jmail.Message / jmail.MessageClass) that Message/AddMsg calls.
// It sends the message by SMTP (System.Net.Mail) to the server that Send names, or, when web.config's appSetting
// "SmtpServer" is set (host[:port]), to that server instead. With Silent true, failures return false unthrown.
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace jmail
{
	public interface Message
	{
		bool Silent { get; set; }
		bool Logging { get; set; }
		string Charset { get; set; }
		string MailServerUserName { get; set; }
		string MailServerPassWord { get; set; }
		string From { get; set; }
		string Subject { get; set; }
		string Body { get; set; }
		void AddRecipient(string emailAddress, string recipientName, string pgpKey);
		bool Send(string mailServer, bool enque);
		void Close();
	}

	public class MessageClass : Message
	{
		public bool Silent { get; set; }
		public bool Logging { get; set; }
		public string Charset { get; set; }
		public string MailServerUserName { get; set; }
		public string MailServerPassWord { get; set; }
		public string From { get; set; }
		public string Subject { get; set; }
		public string Body { get; set; }
		readonly System.Collections.Generic.List<string[]> to = new System.Collections.Generic.List<string[]>();

		public void AddRecipient(string emailAddress, string recipientName, string pgpKey)
		{
			to.Add(new[] { emailAddress, recipientName });
		}

		public bool Send(string mailServer, bool enque)
		{
			try
			{
				string server = ConfigurationManager.AppSettings["SmtpServer"];
				if (string.IsNullOrEmpty(server)) server = mailServer;
				string[] hostPort = server.Split(':');
				Encoding encoding;
				try { encoding = Encoding.GetEncoding(Charset ?? "utf-8"); } catch (Exception) { encoding = Encoding.UTF8; }
				using (MailMessage m = new MailMessage())
				using (SmtpClient smtp = new SmtpClient(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 25))
				{
					m.From = new MailAddress(From);
					foreach (string[] a in to) m.To.Add(new MailAddress(a[0], a[1]));
					m.Subject = Subject;
					m.Body = Body;
					m.SubjectEncoding = m.BodyEncoding = encoding;
					if (!string.IsNullOrEmpty(MailServerUserName))
						smtp.Credentials = new NetworkCredential(MailServerUserName, MailServerPassWord);
					smtp.Send(m);
				}
				return true;
			}
			catch (Exception)
			{
				if (!Silent) throw;
				return false;
			}
		}

		public void Close() { }
	}
}
