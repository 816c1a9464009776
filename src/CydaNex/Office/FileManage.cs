/*
 * Builds an HTML table of every row in the file table and places it in the allFiles element.
 * GetFilesFromDb reads the rows with a data reader. For each file it appends a name link plus
 * delete and download links, all pointing at File.aspx with the row's id and a mode. Each row then
 * shows the file's size and content type.
 */
namespace CydaNex.Office
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	using System.Configuration;

	/// <summary>
	/// Summary description for FileManage.
	/// </summary>
	public class FileManage : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl allFiles;

		protected const string CmdText = "SELECT * FROM Wsdn_StarCRM_File";

		private void Page_Load(object sender, System.EventArgs e)
		{
			Response.End();			
			// Create a dynamic list of all the files in the database
			allFiles.InnerHtml = GetFilesFromDb();
		}

		/// <summary>
		/// Returns the whole table as one string. With no rows it still returns the header row and
		/// the closing tag.
		/// </summary>
		private string GetFilesFromDb()
		{
			// Create a stringbuilder to hold the 
			// HTML for the dynamic list of files
			StringBuilder sb = new StringBuilder(1024);
			
			// Write header information for the list
			sb.Append("<table align=\"center\" width=\"95%\" border=\"0\" cellspacing=\"2\" cellpadding=\"2\">");

			sb.Append("<tr><td width=\"40%\"><span class=\"dimColor\">Name</span></td>");
			sb.Append("<td width=\"20%\" align=\"center\"><span class=\"dimColor\">Size</span></td>");
			sb.Append("<td width=\"40%\" align=\"center\"><span class=\"dimColor\">Content Type</span></td></tr>");
				
			// Get all rows in the database
			using ( OleDbConnection conn = new OleDbConnection(ConfigurationSettings.AppSettings["ConnectionString"]) )
			{
				using ( OleDbCommand cmd = new OleDbCommand(CmdText, conn) )
				{
					conn.Open();

					// Execute the command and return a reader
					OleDbDataReader dr = cmd.ExecuteReader ( CommandBehavior.SequentialAccess | CommandBehavior.SingleResult );

					// Read all rows and output the file id and name
					int fileId;
					string filename;
					int byteSize;
					string contentType;
				  
					while ( dr.Read() )
					{
						// Columns are read by position, so the table must have id, name, content
						// type and size as its first four columns. SequentialAccess also requires
						// them to be read in rising order, as done here. GetInt32 and GetString
						// throw on a null value, so every listed row needs all four filled.
						fileId              = dr.GetInt32(0);
						filename            = dr.GetString(1);
						contentType         = dr.GetString(2);
						byteSize            = dr.GetInt32(3);

						// For id 7 the three links are File.aspx?file_id=7&mode=view, &mode=delete
						// and &mode=download. The id and size are numbers, while the name and
						// content type are HTML-encoded before insertion.
						sb.Append("<tr><td><a href=\"File.aspx?file_id=");
						sb.Append(fileId);
						sb.Append("&mode=view\">");
						sb.Append(HttpUtility.HtmlEncode(filename) + "</a> [ <a href=\"File.aspx?file_id=");
						sb.Append(fileId);
						sb.Append("&mode=delete\">Del</a> ]");
						sb.Append(" [ <a href=\"File.aspx?file_id=");
						sb.Append(fileId);
						sb.Append("&mode=download\">Dnld</a> ]");

						sb.Append("</td><td align=\"center\">");
						sb.Append(byteSize);

						sb.Append("</td><td align=\"center\">");
						sb.Append(HttpUtility.HtmlEncode(contentType));
						sb.Append("</td></tr>");
					}

					dr.Close();
				}
			}

			// End the table
			sb.Append("</table>");

			return sb.ToString();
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
