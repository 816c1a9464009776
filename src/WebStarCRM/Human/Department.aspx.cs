/*
 * Lists departments in a paged grid with a filter by code, name and manager. Editing controls
 * appear only for sessions whose right1 is exactly "5". A missing Session["Name"] sends the user
 * to nothing.aspx. With type=sel the grid's first column appears for picking a row and the manager
 * search box is hidden.
 */
namespace WebStarCRM.Human
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;

	public class Department : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.Label Label1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect ends the request here, so the rest of the page does not run
			// without a session name.
			if (Session["Name"]==null)
				Response.Redirect("../include/nothing.aspx");
			if(!IsPostBack)
			{
				DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"]);
				DataGrid1.Columns[0].Visible=false;
				BindDbGrid();
				Button2.Visible=false;
				// Columns 8 and 9 start hidden, and column 8 becomes visible again only for right1
				// "5".
				DataGrid1.Columns[8].Visible=false;
				DataGrid1.Columns[9].Visible=false;
				if ( Request.QueryString["type"]=="sel")
				{
					DataGrid1.Columns[0].Visible=true;
					Label5.Visible=false;
					TextBox3.Visible=false;
					Button2.Visible=false;
				}
				DataGrid1.Columns[8].HeaderText="察看";
				DataGrid1.Columns[9].Visible=false;
				// This is an exact string comparison, so values such as "05" or " 5" do not
				// qualify.
				if ( Session["right1"].ToString()=="5")
				{
					DataGrid1.Columns[8].HeaderText="编辑";
					Button2.Visible=true;
					DataGrid1.Columns[8].Visible=true;
					DataGrid1.Columns[9].Visible=true;
				}
			}

		}

		private void BindDbGrid()
		{
			// Keeps only rows whose flag is 'N', the value the delete page replaces with 'Y'.
			string strsql="select * from Melvovex_StarCRM_DepartMent where DeleteFlag='N' Order by Name ";
			DataSet ds=new DataSet();
			ADOHelper ad=new ADOHelper();
			ds=ad.ExecuteGet(strsql);
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			this.Response.Redirect("DepartmentEdit.aspx?type=new");
		}

		//查找
		private void FindData(string DepartMentCode,string Name,string Manager)
		{
			// Filters with DeleteFlag!='Y' rather than ='N', so rows with any other flag value
			// show here but not in the unfiltered list.
			string strsql="select * from Melvovex_StarCRM_DepartMent where DeleteFlag!='Y'";
			// Each non-empty box adds an AND. The code must match exactly, while name and manager
			// match anywhere in the text: for example, Manager "li" matches any manager containing
			// "li".
			if(DepartMentCode!=string.Empty && DepartMentCode!=null)
			{
				strsql=strsql+" AND DepartMentCode='" + DepartMentCode.Replace("'","''") + "'";
			}
			if(Name!=string.Empty&&Name!=null)
			{
				strsql=strsql+" AND Name like '%" + Name.Replace("'","''") + "%'";
			}
			if(Manager!=string.Empty&&Manager!=null)
			{
				strsql=strsql+" AND Manager like '%" + Manager.Replace("'","''") + "%'";
			}
			strsql=strsql +" Order by Name ";
			Trace.Write("sql",strsql);
			DataSet ds=new DataSet();
			ADOHelper ad=new ADOHelper();
			ds=ad.ExecuteGet(strsql);
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
			// Reports the total number of matched rows across all pages, not just the current
			// page.
			Lgrid.Text="共有"+ds.Tables[0].Rows.Count.ToString()+"条记录; 当前设置"+DataGrid1.PageSize.ToString()+"条记录/每页";
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			FindData(TextBox1.Text,TextBox2.Text,TextBox3.Text);
	}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex=e.NewPageIndex;
			// All three boxes empty means no filter, so the full list is rebound. Otherwise the
			// same filter is rerun so paging stays within the search results.
			if(TextBox1.Text==""&&TextBox2.Text==""&&TextBox3.Text=="")
				BindDbGrid();
			else
				FindData(TextBox1.Text,TextBox2.Text,TextBox3.Text);
		}

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void DataGrid1_DataBinding(object sender, System.EventArgs e)
		{
		
		}

		private void Item_Click(object s, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
		}

		private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			
		}

		private void DataGrid1_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
		
		}
	
	}
}
