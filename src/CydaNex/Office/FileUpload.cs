/*
 * Stores an uploaded file and its descriptive fields as one new row in the file table. On the
 * first request Listc26 fills the category dropdown from configuration rows of a fixed category
 * type, and on postback the list survives through view state. Submit1_ServerClick reads the posted
 * file into memory and inserts it with positional parameters. The insert also carries the text
 * boxes, the selected category, the current time and the uploader's session data, and a result
 * message follows. Button1 returns to Files.aspx.
 */
namespace CydaNex.Office
{
	using System;
	using System.Configuration;
	using System.Drawing;
	using System.Web;
	using System.Text;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.IO;
	using System.Data.OleDb;

	/// <summary>
	/// Summary description for FileUpload.
	/// </summary>
	public class FileUpload : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl message;
		protected System.Web.UI.HtmlControls.HtmlInputButton Submit1;
		protected System.Web.UI.HtmlControls.HtmlInputFile File1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Info;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.CheckBox Wsdn_StarCRM_IsPublic;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Text.StringBuilder buffer = new System.Text.StringBuilder(1024);
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Prior;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Employee;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Project;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Linkman;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Client;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Clientid;
		/// <summary>
		/// Category list; its selected value is stored as the file's class.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList c26;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request fills the list, so a postback does not add the items a second
			// time.
			if(!IsPostBack) Listc26();
		}
		
		private void Listc26()
		{
			string CmdText = "SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '文档分类') and c.deleteflag='N'" ;
			// A failure while loading leaves the dropdown with whatever items were added before
			// it.
			try
			{
                WebHelp.ADOHelper a = new WebHelp.ADOHelper();
                System.Data.OleDb.OleDbDataReader reader=a.ExecuteRead(CmdText);
				// The placeholder item has the value "-", and that value is stored as the class
				// when no category is chosen.
				c26.Items.Add(new ListItem("----","-"));	
				while (reader.Read())
				{
					c26.Items.Add(new ListItem(reader["Wsdn_StarCRM_Name"].ToString(),reader["Wsdn_StarCRM_Name"].ToString()));	
				}
                a.DisposeD();
                reader.Close();
			}
			catch(Exception)
			{
			}
		}
		
        protected void UploadFile(HttpPostedFile file)
        {
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Submit1.ServerClick += new System.EventHandler(this.Submit1_ServerClick);
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Submit1_ServerClick(object sender, System.EventArgs e)
		{
			// Obtain a PostedFile object to represent the file 
			// specified by the user in the input[type=file] control.
			HttpPostedFile file = File1.PostedFile;
			
			// Get the size of the file in bytes
			int fileLength = file.ContentLength;
			OleDbConnection connection = null;

			try
			{
				// ContentLength is 0 when no file was chosen or the file is empty, so nothing is
				// inserted in that case.
				if (fileLength == 0)
				{
					// Indicate that no file was selected
                    message.InnerHtml = "<b>* 您必须选择一个文件</b>";
				}
				else
				{

				   // Create a byte array to hold the data
					byte [] fileData = new byte[fileLength];

					// Read the file and convert it to a byte array
					Stream inputStream = file.InputStream;
                    inputStream.Read(fileData, 0, fileLength);

					// Write the file to the database
					connection = new OleDbConnection (ConfigurationSettings.AppSettings["ConnectionString"]);


					// OleDb ignores parameter names and fills each ? by position, so the Add calls
					// below must stay in the same order as this column list.
					string sqlCmd = "INSERT INTO Wsdn_StarCRM_File ("
						+ "Wsdn_StarCRM_Ole, "
						+ "Wsdn_StarCRM_ContentType, "
						+ "Wsdn_StarCRM_Name, "
						+ "Wsdn_StarCRM_Size,"
						+ "Wsdn_StarCRM_Info,"
						+ "Wsdn_StarCRM_Client,"
						+ "Wsdn_StarCRM_Linkman,"
						+ "Wsdn_StarCRM_Project,"
						+ "Wsdn_StarCRM_Employee,"
						+ "Wsdn_StarCRM_Class,"
						+ "Wsdn_StarCRM_Time,"
						+ "Wsdn_StarCRM_Prior,"
						+ "Wsdn_StarCRM_Uploader,"
						+ "Wsdn_StarCRM_Department,"
						+ "Wsdn_StarCRM_IsPublic)"
						+ "VALUES (?, ?, ?, ?, ?,?,?,?,?,?,?,?, ?,?,?)";

                    OleDbCommand cmd = new OleDbCommand(sqlCmd, connection);

					cmd.Parameters.Add("@Image", OleDbType.Binary, fileLength).Value = fileData;
					cmd.Parameters.Add("@ContentType", OleDbType.VarChar, 50).Value = file.ContentType;
					// FileName may hold the client's full path, and only the text after the last
					// backslash is kept. For C:\docs\a.txt the index is 7 and the name becomes
					// a.txt. With no backslash LastIndexOf gives -1, the increment makes it 0 and
					// the whole name is kept.
					int iFileNameLastLocation = file.FileName.LastIndexOf('\\');
                    string fileName = file.FileName.Substring(++iFileNameLastLocation);
					cmd.Parameters.Add("@ImageDescription", OleDbType.VarChar, 100).Value = fileName;
					cmd.Parameters.Add("@ByteSize", OleDbType.VarChar, 100).Value = file.ContentLength;
					cmd.Parameters.Add("@Wsdn_StarCRM_Info", OleDbType.VarChar, 50).Value = Wsdn_StarCRM_Info.Text;
					cmd.Parameters.Add("@Wsdn_StarCRM_Client", OleDbType.VarChar, 50).Value = Wsdn_StarCRM_Client.Text;
					cmd.Parameters.Add("@Wsdn_StarCRM_Linkman", OleDbType.VarChar, 50).Value = Wsdn_StarCRM_Linkman.Text;
					cmd.Parameters.Add("@Wsdn_StarCRM_Project", OleDbType.VarChar, 50).Value = Wsdn_StarCRM_Project.Text;
					cmd.Parameters.Add("@Wsdn_StarCRM_Employee", OleDbType.VarChar, 50).Value = Wsdn_StarCRM_Employee.Text;
					cmd.Parameters.Add("@Wsdn_StarCRM_Class", OleDbType.VarChar, 50).Value = c26.SelectedValue; 
					// The time is stored as text in the server's current culture format.
					cmd.Parameters.Add("@Wsdn_StarCRM_Time", OleDbType.VarChar, 50).Value = System.DateTime.Now.ToString();
					cmd.Parameters.Add("@Wsdn_StarCRM_Prior", OleDbType.VarChar, 50).Value = Wsdn_StarCRM_Prior.Text;
					// A session without Name or Department throws here, and the catch below then
					// shows the exception message instead of the success text.
					cmd.Parameters.Add("@Wsdn_StarCRM_Uploader", OleDbType.VarChar, 50).Value = Session["Name"].ToString();
					cmd.Parameters.Add("@Wsdn_StarCRM_Department", OleDbType.VarChar, 50).Value = Session["Department"].ToString();
					// The public flag is stored as a single Y or N character.
					cmd.Parameters.Add("@Wsdn_StarCRM_IsPublic", OleDbType.VarChar, 1).Value = Wsdn_StarCRM_IsPublic.Checked ? "Y" : "N";
					connection.Open();
					cmd.ExecuteNonQuery();
					connection.Close();

					// Display the success message
					this.message.InnerHtml = "<p><b>* 上传成功</b>";
				}
			}
			catch (Exception ex)
			{
				// Any failure in reading, building or running the insert ends here, and its
				// message replaces the page message.
				message.InnerHtml = ex.Message;
			}
			finally
			{
				// Closes the connection on every path, including failures before or after Open;
				// closing an already closed connection does nothing.
				if (connection != null) connection.Close();
			}
		}


		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			// Returns to the file list without saving anything.
			Response.Redirect("Files.aspx");
		}
  
	}
}
