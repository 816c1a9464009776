/*
 * Streams one stored file record from the database back to the browser, either inline or as a
 * download. Page_Load reads file_id and mode from the query string and hands them to
 * HandleFileAction. HandleFileAction either calls ViewFile or sends the user to Files.aspx.
 * ViewFile fetches the name, size, content type and binary data of a single row and writes them
 * straight into the response in place of page markup.
 */
namespace CydaNex.Office
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Configuration;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Summary description for File.
	/// </summary>
	public class File : System.Web.UI.Page
	{
		/// <summary>
		/// A missing file_id converts to 0, while a non-numeric one makes Convert.ToInt32 throw
		/// before any action runs.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Get the FileId from the querystring
			string fileId = Request.QueryString["file_id"];

			// Get the mode from the querystring
			// This indicates wether to view or download the file
			string mode = Request.QueryString["mode"];

			// Handle the file based purely on which action is requested
			HandleFileAction (Convert.ToInt32(fileId), mode);
		}
		/// <summary>
		/// When run as the page's error handler, this sends the user to the file list instead of
		/// showing the error.
		/// </summary>
		private void Page_Error(object sender, System.EventArgs e)
		{
			Response.Redirect("Files.aspx");
		}


		private void HandleFileAction (int fileId, string mode)
		{
			// A null or unknown mode falls to the default branch, so only the three listed words
			// lead to an action.
			switch (mode)
			{
				// View the image in the browser
				case "view" :
					ViewFile (fileId, false);
					break;

				// Deleting is not done from this page
				case "delete" :
					break;

				// Save the file to disk
				case "download" :
					ViewFile (fileId, true);
					break;

				//The user accessed this page witout specifying what to do with a file
				default :
					Response.Redirect("Files.aspx");
					break;
			}
		}

		/// <summary>
		/// SequentialAccess makes the reader stream columns forward only, so the fields below must
		/// be read in the same order as the SELECT list, with the binary column last. When no row
		/// matches, nothing is written and the page renders as usual.
		/// </summary>
		private void ViewFile (int fileId, bool forceDownload)
		{
			// Create a comand to fetch the row with the corresponding key
			string sqlCmd = "SELECT Wsdn_StarCRM_Name,Wsdn_StarCRM_Size,Wsdn_StarCRM_ContentType,Wsdn_StarCRM_Ole FROM Wsdn_StarCRM_File"
				+ " WHERE Wsdn_StarCRM_ID =" + fileId + ""; 

			using ( OleDbConnection conn = new OleDbConnection (ConfigurationSettings.AppSettings["ConnectionString"]) )
			{
				using ( OleDbCommand cmd = new OleDbCommand (sqlCmd, conn) )
				{
					conn.Open();

					// Execute the command
					OleDbDataReader dr = cmd.ExecuteReader (CommandBehavior.SequentialAccess);



					// Read the row from the database
					if ( dr.Read() )
					{
						// Extract just the information we need
						string filename        = dr["Wsdn_StarCRM_Name"].ToString();
						// The stored size decides how many bytes are written, so it must not
						// exceed the length of the stored binary value, or the write throws.
						int byteSize           = Convert.ToInt32(dr["Wsdn_StarCRM_Size"].ToString());
						string contentType     = dr["Wsdn_StarCRM_ContentType"].ToString();

						// clier any existing HTML or other data   
						Response.Clear(); 

						// Stored content is shown in an isolated context without scripts
						// and is not re-interpreted as another type by the browser
						Response.AppendHeader ("Content-Security-Policy", "sandbox");
						Response.AppendHeader ("X-Content-Type-Options", "nosniff");

						// Either make the file a downloadable attachment or allow it to
						// be viewed inline
						// Use "Attachment" instead of "filename" to force the download window
						if (forceDownload)
							Response.AppendHeader ("Content-Disposition", "attachment; filename=" + filename);
						else
							Response.AppendHeader ("Content-Disposition", "filename=" + filename);

						// Send the contentType
						Response.ContentType = contentType;

						// Write the file data (stored in the database as binary) to the OutputStream
						Response.OutputStream.Write((Byte[]) dr["Wsdn_StarCRM_ole"], 0, byteSize);
					}

					// Close the reader
					dr.Close();
				}
			}
		}

		/// <summary>
		/// Removes the row with the given key outright and then sends the user back to the list.
		/// Because fileId is an int, the built SQL can only hold a number there.
		/// </summary>
		private void DeleteFile (int fileId)
		{
			string sqlCmd = "DELETE FROM Wsdn_StarCRM_File WHERE Wsdn_StarCRM_ID = " + fileId + "";

			using ( OleDbConnection conn = new OleDbConnection (ConfigurationSettings.AppSettings["ConnectionString"]) )
			{
				using ( OleDbCommand cmd = new OleDbCommand (sqlCmd, conn) )
				{
					conn.Open();

					// And finally delete the image
					cmd.ExecuteNonQuery();
				}
			}

			Response.Redirect("Files.aspx");
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent must run here so that the Load handler is attached before the page
		/// reaches its load stage.
		/// </summary>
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
