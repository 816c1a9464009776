/*
 * Shows a notice bar for the logged-in user. On every load it first hides all three images, then
 * asks the database whether the user has unread messages and whether any recent notice exists. For
 * each check that passes, it sets up the matching link to open in the "main" frame and shows that
 * check's image. HasNewMsg and HasNewNote each run one query through WebHelp.ADOHelper and return
 * true when at least one row comes back. Messages are matched on Session["Name"], so the session
 * must already hold the user's name for any message to be found.
 */
namespace CydaNex.include
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///		NewMessage 的摘要说明。
	/// </summary>
	public class NewMessage : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.HyperLink Hl2;
		protected System.Web.UI.WebControls.HyperLink Hl3;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Image Image3;
		protected System.Web.UI.WebControls.HyperLink Hl;

	
		private void Page_Load(object sender, System.EventArgs e)
		{

			// Hiding the images first means an image appears only when its own check passes on
			// this request.
			Image1.Visible=false;
			Image2.Visible=false;
			Image3.Visible=false;
			


			if (HasNewMsg()==true)///有新消息
			{
				Hl.Text = "新消息";
				Hl.NavigateUrl = "../Message/Boxframe.htm";
				Hl.Target="main";
				Image1.Visible=true;
			}

			if (HasNewNote()==true)//近3天有公告:
			{

				Hl2.Text="近3天有公告";

				Hl2.NavigateUrl="../Office/Notes.aspx";
				Hl2.Target="main";
				Image2.Visible=true;
			}


		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent attaches the Load handler before base.OnInit runs, so the
			// handler is in place when the Load event fires.
			base.OnInit(e);
		}

		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		//********************************************************
		private bool HasNewMsg()
		{
			DataSet ds = new DataSet();

			// Single quotes in the name are doubled so the value stays inside one SQL string
			// literal. A missing Session["Name"] becomes an empty string through Convert.ToString,
			// so the query then looks for messages addressed to an empty name.
			string	str = "select Wsdn_StarCRM_Id from Wsdn_StarCRM_Message "
				        + "where Wsdn_StarCRM_IsChecked = 'N' and Wsdn_StarCRM_Status!='del' and "
						+ "Wsdn_StarCRM_To='" + Convert.ToString(Session["Name"]).Replace("'", "''") +  "'" ;

			WebHelp.ADOHelper adoh = new WebHelp.ADOHelper();
			ds = adoh.ExecuteGet(str);
			adoh.DisposeD();

			// Any row is enough: three unread messages give the same true as one.
			if (ds.Tables[0].Rows.Count>0)
				return (true);
			else
                return (false);
		}
		//********************************************************
		private bool HasNewTask()//查找是否有该人新任务
		{
			DataSet ds = new DataSet();

			// Uses the same recipient filter as HasNewMsg, but against the task table with its own
			// DeleteFlag condition.
			string	str = "select Melvovex_StarCRM_Id from Melvovex_StarCRM_Task "
				+ "where Melvovex_StarCRM_IsChecked = 'N' and DeleteFlag='N' and "
				+ "Melvovex_StarCRM_TO='" + Convert.ToString(Session["Name"]).Replace("'", "''") +  "'" ;

			WebHelp.ADOHelper adoh = new WebHelp.ADOHelper();
			ds = adoh.ExecuteGet(str);
			adoh.DisposeD();

			if (ds.Tables[0].Rows.Count>0)
				return (true);
			else
				return (false);
		}
        //********************************************************
		private bool HasNewNote()//近三天有公告?
		{
			DataSet ds = new DataSet();

			// Subtracting the current time from the note time gives a negative day count for past
			// notes. A note from 3 days ago (−3) passes and one from 5 days ago (−5) does not;
			// notes dated in the future always pass.
			string	str = "select  * from Wsdn_StarCRM_Notes where " 
				+" (Wsdn_StarCRM_Time - GETDATE() >= - 4) and "
				+" DeleteFlag='N'";

			WebHelp.ADOHelper adoh = new WebHelp.ADOHelper();
			ds = adoh.ExecuteGet(str);
			adoh.DisposeD();

			if (ds.Tables[0].Rows.Count>0)
				return (true);
			else
				return (false);
		}


	}
}
