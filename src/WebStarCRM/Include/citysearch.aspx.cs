/*
 * Lists cities in a paged DataGrid, either by the province picked in Lprovince or by substring
 * search on area code, ZIP and city name. The two modes share one grid, and
 * Lprovince.SelectedIndex decides which query a page change reruns: -1 means search results. Every
 * bind reads the page size from the PageSizeB session value and writes the total row count into
 * Msg.
 */
namespace WebStarCRM.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public partial class citysearch : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"]);
				BindList();
				// Needs at least one province; if BindList failed and the list is empty, this
				// index throws. Selecting the first item makes first load show that province.
				Lprovince.Items[0].Selected=true;
				BindDbGrid(Convert.ToInt32(Lprovince.SelectedValue));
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
			this.Lprovince.SelectedIndexChanged += new System.EventHandler(this.Lprovince_SelectedIndexChanged);
			this.DataGrid1.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
				DataGrid1.CurrentPageIndex=0;
				Lprovince.SelectedIndex=-1;	// paging then stays on the search results
				BindGrid(AreaCoding.Text,ZIP.Text,City.Text);
		}


		private void BindGrid(string AreaCoding,string ZIP,string City)
		{

			string strSQL;
			// The ProvinceID>0 base filter lets each optional clause begin with AND. Empty or null
			// fields add nothing. For example, City "lin" alone gives ... ProvinceID>0 AND City
			// like '%lin%' order by City desc.
			strSQL="select * from Melvovex_StarCRM_City where ProvinceID>0";
				if ( AreaCoding != string.Empty && AreaCoding!=null )
				strSQL=strSQL+ " AND AreaCoding like '%"+AreaCoding.Replace("'","''")+"%'";
				if ( ZIP != string.Empty && ZIP!=null )
					strSQL=strSQL+ " AND ZIP like '%"+ZIP.Replace("'","''")+"%'";
				if ( City != string.Empty && City!=null )
					strSQL=strSQL+ " AND City like '%"+City.Replace("'","''")+"%'";
			strSQL=strSQL+" order by City desc";

			
				DataSet ds=new DataSet();
			WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
			
				ds=myado.ExecuteGet(strSQL);

				DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"].ToString());
				DataGrid1.DataSource=ds.Tables[0].DefaultView;
				DataGrid1.DataBind();
				Msg.Text="当前有"+ds.Tables[0].Rows.Count.ToString()+"条记录; 当前设置"+DataGrid1.PageSize.ToString()+"条记录/每页";

			
		}

		private void Lprovince_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Resets to the first page because the new province may have fewer pages than the
			// current index.
			DataGrid1.CurrentPageIndex=0;
			BindDbGrid(Convert.ToInt32(Lprovince.SelectedValue));
		}


//分页
		private void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			// Rebinding the same query as the current results keeps the page index meaningful.
			if(Lprovince.SelectedIndex>=0) BindDbGrid(Convert.ToInt32(Lprovince.SelectedValue));
			else
				BindGrid(AreaCoding.Text,ZIP.Text,City.Text);
			
		}

		private void BindDbGrid( int Melvovex_StarCRM_Ctype)
		{
			string strSQL;
			// A value of 0 lists every city with no province filter; any other value matches
			// ProvinceID exactly.
			if (Melvovex_StarCRM_Ctype==0 )
			{
				strSQL="select * from Melvovex_StarCRM_City order by City";
			}else
			{
				strSQL="select * from Melvovex_StarCRM_City where ProvinceID="+Melvovex_StarCRM_Ctype+" order by City";
			}
			DataSet ds=new DataSet();
			WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
			 
			ds=myado.ExecuteGet(strSQL);
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
			// The count is every matching row, not only those on the current page.
			Msg.Text="共有"+ds.Tables[0].Rows.Count.ToString()+"条记录; 当前设置"+DataGrid1.PageSize.ToString()+"条记录/每页";
		}

		private void BindList()
		{
			string strSQL = "Select * from Melvovex_StarCRM_Province order by Province";
			try
			{
				WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
				DataSet ds=new DataSet();
				ds=myado.ExecuteGet(strSQL);
				for (int i=0;i<ds.Tables[0].Rows.Count;i++)
				{
					// Text is the province name and the value is its ID, which Convert.ToInt32
					// later parses for BindDbGrid.
					Lprovince.Items.Add(new ListItem(ds.Tables[0].Rows[i]["Province"].ToString() ,ds.Tables[0].Rows[i]["ID"].ToString()));
				}
			}
			catch( System.Exception ex )
			{
				Msg.Text=ex.Message;
			}
		}


		}//end class
		}//end namespace
