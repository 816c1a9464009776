/*
 * Lets a user upload gif or jpg images with descriptive fields, and records each accepted file as
 * a row in Wsdn_StarCRM_Image. On the first request Listc26 fills the c26 category list from the
 * configuration tables. On Submit1's postback, every posted file is checked and saved under the
 * UploadIMG folder one level up. It is then inserted together with the form values and the
 * session's Name and Department. Label1 receives either a per-file summary or the first error
 * message, and Button1 only leaves for PicUpload.aspx.
 */
namespace CydaNex.Office
{
	using System;
	using System.Data.SqlClient;
	using System.Text;
	using System.Web;
	using System.Web.Mail;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;
	/// <summary>
	///		Pic 的摘要说明。
	/// </summary>
	public class Pic : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Info;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.CheckBox Melvovex_StarCRM_IsPublic;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File2;
		protected System.Web.UI.HtmlControls.HtmlInputFile File3;
		protected System.Web.UI.HtmlControls.HtmlInputFile File4;
		protected System.Web.UI.HtmlControls.HtmlInputFile File5;

		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Prior;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Employee;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Project;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Linkman;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Client;
		protected System.Web.UI.WebControls.DropDownList c26;
		protected System.Web.UI.HtmlControls.HtmlInputButton Submit1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request fills the list; on postbacks the items come back from view
			// state, so filling it again would duplicate them.
			if(!IsPostBack) Listc26();		
		}


		//文档分类列表
		private void Listc26()
		{
			string sqlstr="SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '文档分类') and c.deleteflag='N'";
			// If the query fails, the error is swallowed and the list keeps whatever items were
			// added before the failure.
			try
			{
				ADOHelper helper=new ADOHelper();
				System.Data.OleDb.OleDbDataReader sr=helper.ExecuteRead(sqlstr);
				// The placeholder's value is "-", so an upload with no category chosen stores "-"
				// as its class.
				this.c26.Items.Add(new System.Web.UI.WebControls.ListItem("----","-"));
				while (sr.Read())
				{
					this.c26.Items.Add(new System.Web.UI.WebControls.ListItem(sr["Wsdn_StarCRM_Name"].ToString(),sr["Wsdn_StarCRM_Name"].ToString()));	
				}
	            helper.DisposeD();
				sr.Close();

			}      
			catch (Exception)
			{
			  
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Submit1.ServerClick += new System.EventHandler(this.Submit1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		//SQL文本转义
		private static string SqlText(string value)
		{
			// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
			// becomes O''Neil; null becomes an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}

		private void Submit1_ServerClick(object sender, System.EventArgs e)
		{
			// Every posted file in the request is handled in order, not only File1. An empty file
			// input yields an empty client name and is reported as rejected.
			HttpFileCollection uploadFiles = System.Web.HttpContext.Current.Request.Files;

			StringBuilder sb = new StringBuilder("图片上传:<br>");
			try
			{
				for(int i=0;i<uploadFiles.Count;i++)
				{
					HttpPostedFile uploadfile=uploadFiles[i];
					string filename,fileext,type;					

					int filesize=uploadfile.ContentLength;
					type=uploadfile.ContentType.ToString();
			
					// The hash of the current time is prefixed to the client file name, so a.jpg
					// becomes a number followed by a.jpg. The extension is read after this, which
					// leaves it unchanged.
					filename=DateTime.Now.GetHashCode() + System.IO.Path.GetFileName(uploadfile.FileName);
					fileext=System.IO.Path.GetExtension(filename);

					//只允许gif和jpg格式的图片上传
					bool isImageExt = string.Compare(fileext, ".gif", true) == 0
						|| string.Compare(fileext, ".jpg", true) == 0
						|| string.Compare(fileext, ".jpeg", true) == 0;
					// Both the extension and the browser-reported MIME type must match;
					// image/pjpeg is accepted alongside image/jpeg.
					if(isImageExt && (type=="image/gif" || type=="image/pjpeg" || type=="image/jpeg"))
					{
						// The file is written to disk before its row is inserted, so if the insert
						// throws, the file stays on disk without a record.
						uploadfile.SaveAs(HttpContext.Current.Request.MapPath("../UploadIMG/")+ filename);

						//写数据库
						sb.Append(HttpUtility.HtmlEncode(filename) + "<BR>");
						string Melvovex_StarCRM_IsPublic="";//是否公开
						if (this.Melvovex_StarCRM_IsPublic.Checked==true)
							Melvovex_StarCRM_IsPublic="Y";
						else
							Melvovex_StarCRM_IsPublic="N";
						string sqlstr;
						// The size goes in unquoted as a number, and the time uses the server
						// culture's default DateTime text. Session Name and Department must be
						// set, otherwise ToString throws and the catch reports the message.
						sqlstr="insert into Wsdn_StarCRM_Image (Wsdn_StarCRM_Name,Wsdn_StarCRM_ContentType,Wsdn_StarCRM_Size,Wsdn_StarCRM_Info,Wsdn_StarCRM_Class,Wsdn_StarCRM_Time,Wsdn_StarCRM_Employee,Wsdn_StarCRM_Client,Wsdn_StarCRM_Linkman,Wsdn_StarCRM_Project,Wsdn_StarCRM_Prior,Wsdn_StarCRM_Uploader,Wsdn_StarCRM_Department,Wsdn_StarCRM_IsPublic,DeleteFlag) values('" 
							+ SqlText(filename) + "','" 
							+ SqlText(type) + "'," 
							+ filesize + ",'" 
							+ SqlText(this.Melvovex_StarCRM_Info.Text) + "','" 
							+ SqlText(this.c26.SelectedValue) + "','" 
							+ System.DateTime.Now.ToString() + "','" 
							+ SqlText(this.Melvovex_StarCRM_Employee.Text) + "','" 
							+ SqlText(this.Melvovex_StarCRM_Client.Text) + "','" 
							+ SqlText(this.Melvovex_StarCRM_Linkman.Text) + "','" 
							+ SqlText(this.Melvovex_StarCRM_Project.Text) + "','" 
							+ SqlText(this.Melvovex_StarCRM_Prior.Text) + "','" 
							+ SqlText(Session["Name"].ToString()) + "','" 
							+ SqlText(Session["Department"].ToString()) + "','" 
							+ Melvovex_StarCRM_IsPublic + "','N')";
						ADOHelper helper=new ADOHelper();
						helper.ExecuteUpdate(sqlstr);
					    helper.DisposeD();
					}
					else
					{
						sb.Append(HttpUtility.HtmlEncode(filename) + " <font color=\"red\">请您上传gif或jpg的格式的图片</font> <BR>");
					}
					
				}

				Label1.Text=sb.ToString();
			}
			catch(Exception ee)
			{
				// An exception stops the loop: files handled before it stay saved and recorded,
				// and Label1 shows only the message instead of the summary.
				Label1.Text=ee.Message;
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect ("PicUpload.aspx");
		}
	}
}
