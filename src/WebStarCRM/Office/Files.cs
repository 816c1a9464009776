/*
 * Shows the file records not marked as deleted in a paged DataGrid, with a search box, extra
 * filters and a category list, and lets permitted users mark selected rows as deleted. Every
 * action rebuilds the query in BindDbGrid from the search box and the four filter text boxes, so
 * those controls carry the filter state between postbacks. Tbpagelist rebuilds the page-number
 * dropdown whenever the result count may have changed. The page size comes from the session value
 * PageSizeB.
 */
namespace WebStarCRM.Office
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Summary description for Files.
	/// </summary>
	public class Files : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button BtnDelete;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Prior;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Uploader;
		protected System.Web.UI.WebControls.TextBox Txtsearch;
		protected System.Web.UI.WebControls.Button Btpage;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList Tbpage;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Class;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Name;
		protected System.Web.UI.WebControls.ListBox c26;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(!IsPostBack)
			{
                // Grid columns 0 and 8 and the upload and delete buttons start hidden or disabled,
                // and only the permission lookups below turn them on.
                DataGrid1.Columns[0].Visible=false;
                DataGrid1.Columns[8].Visible=false;
                Button3.Enabled=false;
                BtnDelete.Enabled=false;

                // Only an exact, case-sensitive "True" from the lookup grants a permission. Upload
                // rights show both columns and enable both buttons, while download rights show
                // only column 0.
                if (Employee.Employee.getstring("upload",Convert.ToInt32(Session["EmployeeCode"]))=="True")
                {
                    DataGrid1.Columns[0].Visible=true;
                    DataGrid1.Columns[8].Visible=true;
                    Button3.Enabled=true;
                    BtnDelete.Enabled=true;
                }
                if (Employee.Employee.getstring("download",Convert.ToInt32(Session["EmployeeCode"]))=="True")
                    DataGrid1.Columns[0].Visible=true;

                // The client-side confirm returns false when the user cancels, which stops the
                // delete postback.
                BtnDelete.Attributes["OnClick"] = "{return confirm('确定要将选择项放进回收站？');}";
				
				DataGrid1.PageSize = Convert.ToInt32(Session["PageSizeB"]);
				BindDbGrid(Wsdn_StarCRM_Name.Text, Wsdn_StarCRM_Uploader.Text, Wsdn_StarCRM_Prior.Text, Wsdn_StarCRM_Class.Text);
				Tbpagelist();
				// A row's TextBox1 carries a flag in AccessKey, and rows whose flag is Y start
				// with their checkbox ticked.
				for(int i=0;i<DataGrid1.Items.Count;i++)
				{
					CheckBox chkDelete = (CheckBox) DataGrid1.Items[i].FindControl("ChkDelete");
					TextBox txtid= (TextBox) DataGrid1.Items[i].FindControl("TextBox1");
					if(txtid.AccessKey =="Y")chkDelete.Checked=true;
				}
				Listc26();
			}
		}
		
		private void Listc26()
		{
            string CmdText = "SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '文档分类') and c.deleteflag='N'";
            WebHelp.ADOHelper a = new WebHelp.ADOHelper();
            System.Data.OleDb.OleDbDataReader reader=null;
            try
            {
                reader=a.ExecuteRead(CmdText);
				// The placeholder has an empty value, so choosing it clears the class filter,
				// since BindDbGrid skips empty filters.
				c26.Items.Add(new ListItem("----",""));	
                while (reader.Read())
                {
                    c26.Items.Add(new ListItem(reader["Wsdn_StarCRM_Name"].ToString(),reader["Wsdn_StarCRM_Name"].ToString()));	
                }
            }
            finally
            {
                a.DisposeD();
                reader.Close();
            }
		}

		private void bindfiletype()
		{
							  
		}	

		/// <summary>
		/// Doubles each single quote so the value stays inside its quoted SQL literal; O'Brien
		/// becomes O''Brien. A null value throws.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value.Replace("'", "''");
		}

		private void BindDbGrid(string Wsdn_StarCRM_Name,string Wsdn_StarCRM_Uploader,string Wsdn_StarCRM_Prior,string Wsdn_StarCRM_Class)
		{	
			// DeleteFlag='N' keeps rows marked as deleted out of the list.
			string CmdText = "select * from Wsdn_StarCRM_File where DeleteFlag='N' " ; 
			if(Txtsearch.Text!="")
			{
				// The search text matches name, uploader or info as a substring. The terms are
				// grouped in parentheses so the OR terms do not loosen the DeleteFlag condition.
				CmdText = CmdText + " and (  Wsdn_StarCRM_Name like '%"+SqlQuote(Txtsearch.Text)+"%' or Wsdn_StarCRM_Uploader like '%"+SqlQuote(Txtsearch.Text)+"%' ";
				CmdText = CmdText + " or Wsdn_StarCRM_info like '%" + SqlQuote(Txtsearch.Text) + "%'  ) " ; 
			}
            // Each non-empty filter adds an AND condition. For example, class X appends AND
            // Wsdn_StarCRM_Class like '%X%' before the ordering.
            if(Wsdn_StarCRM_Name!=string.Empty&&Wsdn_StarCRM_Name!=null) CmdText=CmdText+" AND Wsdn_StarCRM_Name like '%"+SqlQuote(Wsdn_StarCRM_Name)+"%'";
            if(Wsdn_StarCRM_Uploader!=string.Empty&&Wsdn_StarCRM_Uploader!=null) CmdText=CmdText+" AND Wsdn_StarCRM_Uploader like '%"+SqlQuote(Wsdn_StarCRM_Uploader)+"%'";
			if(Wsdn_StarCRM_Class!=string.Empty && Wsdn_StarCRM_Class!=null) CmdText=CmdText+" AND Wsdn_StarCRM_Class like '%"+SqlQuote(Wsdn_StarCRM_Class)+"%'";
            if(Wsdn_StarCRM_Prior!=string.Empty &&Wsdn_StarCRM_Prior!=null) CmdText=CmdText+" AND Wsdn_StarCRM_Prior like '%"+SqlQuote(Wsdn_StarCRM_Prior)+"%'";
			// Newest records, those with the highest id, come first.
			CmdText = CmdText + " order by Wsdn_StarCRM_Id desc";	
            DataSet UDataSet=new DataSet();
            WebHelp.ADOHelper UAdoH=new WebHelp.ADOHelper();
            UDataSet=UAdoH.ExecuteGet(CmdText);
            UAdoH.DisposeD();
			DataGrid1.PageSize  = Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource = UDataSet.Tables[0].DefaultView;
			DataGrid1.DataBind();
			// The count shown is the number of matching rows across all pages, not the rows on the
			// current page.
			Lgrid.Text ="共有"+UDataSet.Tables[0].Rows.Count.ToString()+"条记录; 当前设置"+DataGrid1.PageSize.ToString()+"条记录/每页";

		}

		#region Web Form Designer generated code

		protected override void OnInit(EventArgs e)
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.c26.SelectedIndexChanged += new System.EventHandler(this.c26_SelectedIndexChanged);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Wsdn_StarCRM_Linkman_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			DataGrid1.PageSize = Convert.ToInt32(Session["PageSizeB"]);
			// A new search starts at the first page, since the old page index may exceed the new
			// page count.
			DataGrid1.CurrentPageIndex=0;
			BindDbGrid(Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Uploader.Text,Wsdn_StarCRM_Prior.Text,Wsdn_StarCRM_Class.Text);
			Tbpagelist();
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible = !Panel1.Visible;
			// The button text follows the panel state after the toggle.
			Button2.Text = Panel1.Visible ? "隐藏条件↓" : "更多条件↓";
		}


		/// <summary>
		/// Marks a row as deleted by setting its DeleteFlag instead of removing it; this page only
		/// ever passes Y.
		/// </summary>
		private void DoDelete(int id,string YorN)
		{
			WebHelp.ADOHelper UAdoHelper=new WebHelp.ADOHelper();
            string sql;
            sql="update Wsdn_StarCRM_File set DeleteFlag='"+YorN+"'"+" where Wsdn_StarCRM_Id="+id+"";
            UAdoHelper.ExecuteUpdate(sql);
            UAdoHelper.DisposeD();
		}

		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			int deleted=0;
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				CheckBox chkDelete = (CheckBox) DataGrid1.Items[i].FindControl("ChkDelete");
				TextBox txtid= (TextBox) DataGrid1.Items[i].FindControl("TextBox1");
				// The row's id is carried in the CssClass of TextBox1.
				if(chkDelete.Checked)	{ DoDelete(Convert.ToInt32(txtid.CssClass),"Y"); deleted++; }
			}
			// If every row on a later page was deleted, the grid steps back one page. For example,
			// deleting all rows on page index 2 moves to index 1, so the grid does not point past
			// its last page.
			if(deleted==DataGrid1.Items.Count && DataGrid1.CurrentPageIndex>0) DataGrid1.CurrentPageIndex--;
			BindDbGrid(Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Uploader.Text,Wsdn_StarCRM_Prior.Text,Wsdn_StarCRM_Class.Text);
			Tbpagelist();
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("FileUpload.aspx?type=New");
		}

		/// <summary>
		/// Paging keeps the same result set, so the page-number dropdown is not rebuilt here.
		/// </summary>
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Set CurrentPageIndex to the page the user clicked.
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			// Rebind the data. 
			BindDbGrid(Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Uploader.Text,Wsdn_StarCRM_Prior.Text,Wsdn_StarCRM_Class.Text);
		}

		private void Btpage_Click(object sender, System.EventArgs e)
		{
			// The dropdown shows 1-based page numbers while CurrentPageIndex is 0-based, so page 3
			// becomes index 2.
			DataGrid1.CurrentPageIndex =  Convert.ToInt32(Tbpage.SelectedItem.Text)-1 ;
			BindDbGrid(Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Uploader.Text,Wsdn_StarCRM_Prior.Text,Wsdn_StarCRM_Class.Text);
		}

		private void Tbpagelist()
		{
			Tbpage.Items.Clear();
			// Lists pages 1 through PageCount; with a PageCount of 3 the items are 1, 2 and 3.
			for(int i = 1;i<DataGrid1.PageCount+1 ;i++)
			{
				Tbpage.Items.Add(i.ToString());
			}
		}

		private void c26_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Copying the choice into the class text box keeps this filter for later searches and
			// paging, which read the text box.
			Wsdn_StarCRM_Class.Text = c26.SelectedValue;
			DataGrid1.CurrentPageIndex=0;
			BindDbGrid(Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Uploader.Text,Wsdn_StarCRM_Prior.Text, c26.SelectedValue);
			Tbpagelist();
		}

	}
}
