/*
 * Lists rows of StarCRM_Search whose sr equals the pid query-string value, optionally narrowed by
 * the search box, in a paged DataGrid, and hands a picked row back to the window that opened this
 * page. Every bind rebuilds the query from the query string and the textbox, so the filter carries
 * across postbacks. A new search resets to the first page and rebuilds the page dropdown from the
 * grid's PageCount, while paging only rebinds. The page size comes from session.
 */
namespace EldaRen.infopath
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public class pathSearch : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox Txtsearch;
		protected System.Web.UI.WebControls.Button Btsearch;
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList Tbpage;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Btpage;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(!Page.IsPostBack)
			{
				BindDbGrid();
				Tbpagelist();
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; null becomes
		/// an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		private void BindDbGrid()
		{
			string  mSql;

			string  mTj = " where sr='"+SqlText(Request.QueryString["pid"])+"' ";
			mSql = "select * from StarCRM_Search " + mTj ;
			// The search text is matched as a substring against Script, title or SR, but always
			// within the pid filter above.
			if( Txtsearch.Text!="")   
			{
				mSql =mSql + " and (  Script like '%"+SqlText(Txtsearch.Text)+"%' or title like '%"+SqlText(Txtsearch.Text)+"%' " ;
				mSql = mSql + " or SR like '%"+SqlText(Txtsearch.Text)+"%')";
			}


			mSql =mSql + " order by id desc ";
			

			DataSet mDataSet  =  new DataSet();
			WebHelp.ADOHelper myh  =new WebHelp.ADOHelper();
			mDataSet=myh.ExecuteGet(mSql);
			 
			// Session["PageSizeB"] must be set before binding; if it is missing, ToString throws a
			// NullReferenceException.
			this.DataGrid1.PageSize =Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource = mDataSet.Tables[0].DefaultView;
			DataGrid1.DataBind();

			myh.DisposeD();		
			

			// The total comes from the full result set, while the current-page count comes from
			// the grid items after paging.
			Lgrid.Text = "总共有"+ mDataSet.Tables[0].Rows.Count.ToString()+"条记录; 当前页有"+this.DataGrid1.Items.Count.ToString()+"条记录; 当前<A HREF=../include/EmployeConfig.aspx>设置</A>"+this.DataGrid1.PageSize.ToString()+"条记录/每页" ;
		}

		/// <summary>
		/// Must run after BindDbGrid, because PageCount is only correct once the grid is bound.
		/// </summary>
		private void Tbpagelist()
		{
			Tbpage.Items.Clear();
			for (int i=1;i<=DataGrid1.PageCount;i++)
			{
				Tbpage.Items.Add(i.ToString());
			}
		}
	
		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Btsearch.Click += new System.EventHandler(this.Btsearch_Click);
			this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void Btpage_Click(object sender, System.EventArgs e)
		{
			// The dropdown shows 1-based page numbers, but the grid index is 0-based, so choosing
			// "3" sets index 2.
			DataGrid1.CurrentPageIndex = Convert.ToInt32(this.Tbpage.SelectedItem.Text)-1;
			BindDbGrid();
		}

		private void Btsearch_Click(object sender, System.EventArgs e)
		{
			// Goes back to the first page because a new filter may return fewer pages than the
			// current index.
			DataGrid1.CurrentPageIndex =0;
			BindDbGrid();
			Tbpagelist();
		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid();
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string mScript;
			mScript="<Script language=javascript>";
			mScript=mScript + "if (window.opener != null )";
			mScript=mScript + "window.close();";

			// Copies the selected row's second cell into the opener's Txtsearch, encoded for a
			// JavaScript string literal.
			mScript=mScript + " window.opener.document.Form1.Txtsearch.value ='"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[1].Text)+"';";

			mScript=mScript + "</script>";
			Response.Write(mScript);		
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
		
			Response.Redirect("../include/searchseladd.aspx?sr="+Request.QueryString["pid"]);
		}
	}
}
