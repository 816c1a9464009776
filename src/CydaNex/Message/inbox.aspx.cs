using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
namespace CydaNex.Message
{
	public class Inbox : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		public static string id;
		protected System.Web.UI.WebControls.ImageButton Button2;
		protected System.Web.UI.WebControls.ImageButton Button3;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Button ButtonDelAll;
		protected System.Web.UI.WebControls.ImageButton Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				if(Session["Status"]==null & Session["direct"]==null)
				{
					Session["Status"]="act";
					Session["direct"]="to";
				}
				DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeS"]);
				BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
			}
		}

		private void BindDbGrid(string to,string Status,string direct)
		{
			string strsql="";
			if(direct=="to")
				strsql="select  * from Wsdn_StarCRM_Message where Wsdn_StarCRM_To='"+SqlText(to)+"'  and Wsdn_StarCRM_Status='"+SqlText(Status)+"' order by Wsdn_StarCRM_Id desc";
			else
				strsql="select  * from Wsdn_StarCRM_Message where Wsdn_StarCRM_From='"+SqlText(to)+"'  and Wsdn_StarCRM_Status='"+SqlText(Status)+"' order by Wsdn_StarCRM_Id desc";
			//执行命令
			DataSet ds=new DataSet();
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			ds=ado.ExecuteGet(strsql);
			ado.DisposeD();
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
		}

		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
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
			this.Button1.Click += new System.Web.UI.ImageClickEventHandler(this.Button1_Click);
			this.Button2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
			this.Button3.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton3_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.ButtonDelAll.Click +=new EventHandler(ButtonDelAll_Click);

			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
		}

		private void ButtonDelAll_Click(object sender, System.EventArgs e)
        {
			string strsql="";
			strsql="delete from Wsdn_StarCRM_Message where Wsdn_StarCRM_Status='del' and  Wsdn_StarCRM_To= '"+SqlText(Session["Name"].ToString())+"' ";
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			ado.ExecuteUpdate(strsql);
			DataGrid1.CurrentPageIndex=0;
			DataGrid1.Columns[7].Visible=false;
			Session["Status"]="del";
			Session["direct"]="to";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		}
		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
		}

		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			DataGrid1.CurrentPageIndex=0;
			DataGrid1.Columns[7].Visible=false;
			Session["Status"]="act";
			Session["direct"]="from";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		}

		private void ImageButton3_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			DataGrid1.CurrentPageIndex=0;
			DataGrid1.Columns[7].Visible=false;
			Session["Status"]="del";
			Session["direct"]="to";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex=e.NewPageIndex;
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());

		}

		private void Button4_Click(object sender, System.EventArgs e)
		{


		}

		private void Button1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			DataGrid1.CurrentPageIndex=0;
			DataGrid1.Columns[7].Visible=true;
			Session["Status"]="act";
			Session["direct"]="to";
			BindDbGrid(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString());
		}
	}
}
