/*
 * Builds a home page that lists the newest notes, files, images and messages, with a calendar that
 * marks the user's actions. On first load, the file and image grids are shown only when the
 * employee's "download" and "pic" flags read "True". After that, the four grids are bound from
 * separate queries that skip rows with DeleteFlag 'N' set otherwise and put the highest ids first.
 * The calendar is marked in DayRender, which runs once for each day cell that is rendered. Each of
 * those calls queries every non-deleted action for the session's Name and adds a marker for each
 * action that covers that day. Messages are those addressed to the session's Name with status
 * "act".
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;

namespace EldaRen.Include
{
	/// <summary>
	/// home 的摘要说明。
	/// </summary>
	public class home : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Calendar Calendar1;
		protected System.Web.UI.WebControls.DataGrid Datagrid5;
		protected System.Web.UI.WebControls.DataGrid Datagrid7;
		protected System.Web.UI.WebControls.DataGrid Datagrid6;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label Label1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Each grid is hidden first, so any flag value other than the exact string "True"
				// keeps it hidden.
				Datagrid5.Visible = false;
				if(Employee.Employee.getstring("download",Convert.ToInt32(Session["EmployeeCode"])) == "True")
					Datagrid5.Visible = true;
				Datagrid6.Visible = false;
				if(Employee.Employee.getstring("pic",Convert.ToInt32(Session["EmployeeCode"])) == "True")
					Datagrid6.Visible = true;
				BindDbGrid7();
				BindDbGrid5();
				BindDbGrid6();
				// The current user's Name is the recipient filter, "act" is the status filter and
				// "to" selects the recipient query.
				BindDbGrid(Session["Name"].ToString() ,"act","to");			
			}
		}

		private int CalcWeekOfYear(DateTime today)
		{
			DateTime firstDay = today.AddDays(-today.DayOfYear+1);
			int days = today.DayOfYear - Convert.ToInt32(firstDay.DayOfWeek);
			return days / 7+1;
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
			this.Calendar1.DayRender += new System.Web.UI.WebControls.DayRenderEventHandler(this.Calendar1_DayRender);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Runs for every day cell in the visible month, including the days spilling over from the
		/// months before and after. Each run opens its own reader over all of the user's actions.
		/// </summary>
		private void Calendar1_DayRender(object sender, System.Web.UI.WebControls.DayRenderEventArgs e)
		{
			System.Web.UI.WebControls.CalendarDay day=e.Day;
			System.Web.UI.WebControls.TableCell cell = e.Cell;
			string sql;
			sql="";
			sql="select * from Wsdn_StarCRM_Action where Wsdn_StarCRM_Name='"+Session["Name"].ToString().Replace("'", "''")+"' and DeleteFlag='N'";
			ADOHelper DbConn=new ADOHelper();
			System.Data.OleDb.OleDbDataReader SelectR=DbConn.ExecuteRead(sql);
			while(SelectR.Read())
			{
				// The from time is cut to its date, and the to time is compared in full against
				// the day's midnight. An action running from day 3 at 15:00 to day 5 at 09:00
				// therefore marks days 3, 4 and 5.
				if((Convert.ToDateTime(SelectR["Wsdn_StarCRM_FromTime"]).Date)<=(day.Date) && (Convert.ToDateTime(SelectR["Wsdn_StarCRM_ToTime"]))>=(day.Date))
				{
					// Each matching action adds one ◆ link to its edit page. The encoded title is
					// shown as the tooltip, so several actions on one day give several markers.
					cell.Controls.Add(new LiteralControl("<a href=../Office/ActionEdit.aspx?id="+SelectR["Wsdn_StarCRM_ID"]+ "&mode=edit title=\""+HttpUtility.HtmlAttributeEncode(SelectR["Wsdn_StarCRM_Title"].ToString()) +"\" class=WsdnOrgTitle1>◆</a>")); 
					
				}
			}
			DbConn.DisposeD();
			SelectR.Close();
		}

		private void BindDbGrid7()
		{
			// Shows the ten non-deleted notes with the highest ids.
			string cmdstr="select top 10  * from Wsdn_StarCRM_Notes where DeleteFlag='N' ";
			cmdstr+=" order by Wsdn_StarCRM_id desc";
			DataSet ds = new DataSet();
			ADOHelper myConn = new ADOHelper();
			ds=myConn.ExecuteGet(cmdstr);
			myConn.DisposeD();
			Datagrid7.DataSource=ds.Tables[0].DefaultView;
			Datagrid7.DataBind();
		}

		private void BindDbGrid5()
		{
			// Shows the five newest non-deleted files; the grid is bound even when Page_Load has
			// hidden it.
			string cmdstr="select top 5 * from Wsdn_StarCRM_File where DeleteFlag='N' ";
			cmdstr+=" order by Wsdn_StarCRM_id desc";
			DataSet ds = new DataSet();
			ADOHelper myConn = new ADOHelper();
			ds=myConn.ExecuteGet(cmdstr);
			Datagrid5.DataSource=ds.Tables[0].DefaultView;
			Datagrid5.DataBind();
			ds.Dispose();
			myConn.DisposeD();
		}

		private void BindDbGrid6()
		{
			// Shows the five newest non-deleted images.
			string cmdstr="select top 5 * from Wsdn_StarCRM_image where DeleteFlag='N' ";
			cmdstr+=" order by Wsdn_StarCRM_id desc";
			DataSet ds = new DataSet();
			ADOHelper myConn = new ADOHelper();
			ds=myConn.ExecuteGet(cmdstr);
			Datagrid6.DataSource=ds.Tables[0].DefaultView;
			Datagrid6.DataBind();
			ds.Dispose();
			myConn.DisposeD();
		}

		
		private void BindDbGrid(string to,string Status,string direct)
		{
			string cmdstr="";
			// Only direct "to" builds a query, and Page_Load passes "to". Both string values have
			// their quotes doubled before they are concatenated.
			if(direct=="to")
				cmdstr = "select top 20  * from Wsdn_StarCRM_Message where Wsdn_StarCRM_To='"+to.Replace("'", "''")+"'  and Wsdn_StarCRM_Status='"+Status.Replace("'", "''")+"' order by Wsdn_StarCRM_Id desc";

			DataSet ds = new DataSet();
			ADOHelper myConn = new ADOHelper();
			ds=myConn.ExecuteGet(cmdstr);
			myConn.DisposeD();
	
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
		}

	}
}
