namespace CydaNex.include
{
	using System;
	using System.Configuration;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.IO;
	using System.Data.OleDb;

	/// <summary>
	/// 附件上传：把文件存入 Wsdn_StarCRM_File，在 Wsdn_StarCRM_Url 中记下它属于哪个对象
	/// (thisid、filetype、Status)，然后回到 url。
	/// </summary>
	public class fileup : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Submit1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;

		override protected void OnInit(EventArgs e)
		{
			this.Submit1.ServerClick += new System.EventHandler(this.Submit1_ServerClick);
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			base.OnInit(e);
		}

		private void Submit1_ServerClick(object sender, System.EventArgs e)
		{
			HttpPostedFile file = File1.PostedFile;
			if (file == null || file.ContentLength == 0)
			{
				message.InnerHtml = "<b>* 您必须选择一个文件</b>";
				return;
			}
			try
			{
				byte[] fileData = new byte[file.ContentLength];
				file.InputStream.Read(fileData, 0, file.ContentLength);
				string name = file.FileName.Substring(file.FileName.LastIndexOf('\\') + 1);
				string time = System.DateTime.Now.ToString();

				using (OleDbConnection connection = new OleDbConnection(ConfigurationSettings.AppSettings["ConnectionString"]))
				{
					connection.Open();
					OleDbCommand cmd = new OleDbCommand("INSERT INTO Wsdn_StarCRM_File (Wsdn_StarCRM_Ole, Wsdn_StarCRM_ContentType, Wsdn_StarCRM_Name, Wsdn_StarCRM_Size, "
						+ "Wsdn_StarCRM_Class, Wsdn_StarCRM_Time, Wsdn_StarCRM_Uploader, Wsdn_StarCRM_Department, Wsdn_StarCRM_IsPublic) VALUES (?, ?, ?, ?, ?, ?, ?, ?, 'N')", connection);
					cmd.Parameters.Add("@Image", OleDbType.Binary, fileData.Length).Value = fileData;
					cmd.Parameters.Add("@ContentType", OleDbType.VarChar, 50).Value = file.ContentType;
					cmd.Parameters.Add("@Name", OleDbType.VarChar, 100).Value = name;
					cmd.Parameters.Add("@Size", OleDbType.VarChar, 100).Value = file.ContentLength;
					cmd.Parameters.Add("@Class", OleDbType.VarChar, 50).Value = Request.QueryString["filetype"];
					cmd.Parameters.Add("@Time", OleDbType.VarChar, 50).Value = time;
					cmd.Parameters.Add("@Uploader", OleDbType.VarChar, 50).Value = Session["Name"].ToString();
					cmd.Parameters.Add("@Department", OleDbType.VarChar, 50).Value = Session["Department"].ToString();
					cmd.ExecuteNonQuery();

					OleDbDataReader dr = new OleDbCommand("SELECT @@IDENTITY", connection).ExecuteReader();
					dr.Read();
					string fileId = dr[0].ToString();
					dr.Close();

					cmd = new OleDbCommand("INSERT INTO Wsdn_StarCRM_Url (Wsdn_StarCRM_Name, Wsdn_StarCRM_Url, Wsdn_StarCRM_Type, Wsdn_StarCRM_ObjectId, "
						+ "Wsdn_StarCRM_Employee, Wsdn_StarCRM_Time, Wsdn_StarCRM_Status, DeleteFlag) VALUES (?, ?, ?, ?, ?, ?, ?, 'N')", connection);
					cmd.Parameters.Add("@Name", OleDbType.VarChar, 100).Value = name;
					cmd.Parameters.Add("@Url", OleDbType.VarChar, 200).Value = "../Office/File.aspx?file_id=" + fileId + "&mode=download";
					cmd.Parameters.Add("@Type", OleDbType.VarChar, 50).Value = Request.QueryString["filetype"];
					cmd.Parameters.Add("@ObjectId", OleDbType.VarChar, 50).Value = Request.QueryString["thisid"];
					cmd.Parameters.Add("@Employee", OleDbType.VarChar, 50).Value = Session["Name"].ToString();
					cmd.Parameters.Add("@Time", OleDbType.VarChar, 50).Value = time;
					cmd.Parameters.Add("@Status", OleDbType.VarChar, 50).Value = Request.QueryString["Status"];
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				message.InnerHtml = HttpUtility.HtmlEncode(ex.Message);
				return;
			}
			Response.Redirect(Request.QueryString["url"]);
		}

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			Response.Redirect(Request.QueryString["url"]);
		}
	}
}
