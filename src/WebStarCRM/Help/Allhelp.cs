/*
 * Lists help entries with DeleteFlag 'N' in a paged grid, with search, export of the current page,
 * a soft delete and popup windows for adding, editing and help. Page_Load hides every action, then
 * turns actions back on step by step by the employee's right1 level read from the database. Levels
 * below 1 get an alert and the response ends. BindDbGrid is the one data source for search,
 * paging, refresh and delete, and Tbpagelist must run after it because it reads the grid's
 * PageCount.
 */
namespace WebStarCRM.Help
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using System.Data.OleDb;
	using WebHelp;
    using Employee;

	public class Allhelp : System.Web.UI.Page 
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label msg;
        protected System.Web.UI.WebControls.Button Btsearch;
		protected System.Web.UI.WebControls.ImageButton ImBtAdd;
		protected System.Web.UI.WebControls.ImageButton BtnDelete;
		protected System.Web.UI.WebControls.ImageButton btPrint;
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.ImageButton btHelp;
		protected System.Web.UI.WebControls.TextBox Txtsearch;
		protected System.Web.UI.WebControls.ImageButton Btoutput;
		protected System.Web.UI.WebControls.Button Btpage;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList Tbpage;
		protected System.Web.UI.WebControls.ImageButton Btfresh;
		protected System.Web.UI.WebControls.Label Label4;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The client confirm returns false on cancel, which stops the postback and so the
			// server-side delete.
			BtnDelete.Attributes["OnClick"]="{return confirm('确定要将选择项放进回收站？我们非常不推荐您删除或修改帮助信息，帮助信息的删改可能会对您日后查找帮助造成困扰。');}";
			btPrint.Attributes ["OnClick"]="{return print();}";
			if(!IsPostBack)
			{
				BindDbGrid();
				Tbpagelist();
			}

			// This runs on every request, after any first-load bind, and ticks the rows whose
			// TextBox1 carries AccessKey "Y".
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				CheckBox cb=(CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
				TextBox txtid =(TextBox)DataGrid1.Items[i].FindControl("TextBox1");
				if(txtid.AccessKey=="Y")
					cb.Checked=true;
			}
			BtnDelete.Visible=false;
			btPrint.Visible=false;
			btHelp.Visible=false;
			Btoutput.Visible=false;
			Btfresh.Visible=false;
			ImBtAdd.Visible=false;
			Btsearch.Enabled=false;
			DataGrid1.Columns[5].Visible=false;

			// Each getint call below runs its own query for the same row. Permissions add up by
			// level: 1 gets search and help, 2 also gets add, 3 also gets print, export and
			// refresh, and 4 or more also gets the column-5 checkboxes and the delete button.
			// Response.End stops the page for levels under 1.
			if(Employee.getint("right1",Convert.ToInt32(Session["EmployeeCode"]))<1)
			{
				string str="<Script language=javascript>";//开始写脚本
				str+=" alert('很抱歉，您没有访问这个页面的权限。');";
				str+="</script>";//结束写脚本
				Response.Write(str);
				Response.End();
			}
			if(Employee.getint("right1",Convert.ToInt32(Session["EmployeeCode"]))==1)
			{
				Btsearch.Enabled=true;
				btHelp.Visible=true;
			}
			if(Employee.getint("right1",Convert.ToInt32(Session["EmployeeCode"]))==2)
			{
				ImBtAdd.Visible=true;
				Btsearch.Enabled=true;
				btHelp.Visible=true;
			}
			if(Employee.getint("right1",Convert.ToInt32(Session["EmployeeCode"]))>2)
			{
				ImBtAdd.Visible=true;
				btPrint.Visible=true;
				btHelp.Visible=true;
				Btoutput.Visible=true;
				Btfresh.Visible=true;
				Btsearch.Enabled=true;
				
			}
			if(Employee.getint("right1",Convert.ToInt32(Session["EmployeeCode"]))>3)
			{
				DataGrid1.Columns[5].Visible=true;
				BtnDelete.Visible=true;
			}

		}
		private void BindDbGrid()
		{
		
			 // The info column shows the first 50 characters of the text followed by '...', even
			 // when the text is shorter.
			 string strs="select  *,SUBSTRING(Melvovex_StarCRM_info, 1,50)+'...' as info from Melvovex_StarCRM_help where DeleteFlag='N' ";
			 if (Txtsearch.Text!="")
			 {
				// Quotes are doubled so the search text stays inside the LIKE literals, and the
				// same text is matched against title, sname and info.
				string search=Txtsearch.Text.Replace("'","''");
				strs= strs + " and (  Melvovex_StarCRM_Title like '%"+search+"%' or Melvovex_StarCRM_sname like '%"+search+"%' or Melvovex_StarCRM_info like '%"+search+"%'  ) ";
			 }
			 strs=strs + " order by Melvovex_StarCRM_Id ";
		
			DataSet ds=new DataSet();
			ADOHelper ad=new ADOHelper();
			ds=ad.ExecuteGet(strs);
			ad.DisposeD();
			
			// Page size is reread from the session on every bind, so a changed setting takes
			// effect at the next bind.
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
			// This counts only the rows on the current page, not the total.
			Lgrid.Text="当前页有"+DataGrid1.Items.Count.ToString()+"条记录; 当前设置"+DataGrid1.PageSize.ToString()+"条记录/每页";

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
			this.Btsearch.Click += new System.EventHandler(this.Btsearch_Click);
			this.ImBtAdd.Click += new System.Web.UI.ImageClickEventHandler(this.ImBtAdd_Click);
			this.BtnDelete.Click += new System.Web.UI.ImageClickEventHandler(this.BtnDelete_Click);
			this.btPrint.Click += new System.Web.UI.ImageClickEventHandler(this.btPrint_Click);
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.Btoutput.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton1_Click);
			this.Btfresh.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton2_Click);
			this.DataGrid1.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Btsearch_Click(object sender, System.EventArgs e)
		{
			// Filtered results may have fewer pages, so a new search starts again at the first
			// page.
			DataGrid1.CurrentPageIndex=0;
			this.BindDbGrid();
			Tbpagelist();
		}

		private void Imagebutton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			DataTable  dt=new DataTable();
			// Exports only data columns 1 to 4 of the rows on the current page, using the rendered
			// cell text. The rows reach the print page through Session["PrintInfo"].
			dt.Columns.Add(new DataColumn(DataGrid1.Columns[1].HeaderText));
			dt.Columns.Add(new DataColumn(DataGrid1.Columns[2].HeaderText));
			dt.Columns.Add(new DataColumn(DataGrid1.Columns[3].HeaderText));
			dt.Columns.Add(new DataColumn(DataGrid1.Columns[4].HeaderText));
			
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				DataRow dr=dt.NewRow();
				dr[0]=DataGrid1.Items[i].Cells[1].Text;
				dr[1]=DataGrid1.Items[i].Cells[2].Text;
				dr[2]=DataGrid1.Items[i].Cells[3].Text;
				dr[3]=DataGrid1.Items[i].Cells[4].Text;
				dt.Rows.Add(dr);
			}

			Session["PrintInfo"]=dt;
			Response.Redirect("../include/PrintInfoWord.aspx");
		}

		private void BtnDelete_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			int deleted=0;
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				CheckBox cb=(CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
				TextBox txtid =(TextBox)DataGrid1.Items[i].FindControl("TextBox1");
				if(cb.Checked)
				{
					// The row id is carried in the TextBox's CssClass, not its Text.
					DoDelete(Convert.ToInt32(txtid.CssClass),"Y");
					deleted++;
				}
			}
			// If every row on a later page was flagged, that page would be empty after rebinding,
			// so the index steps back one. For example, deleting all 5 rows on page index 2
			// rebinds index 1.
			if(deleted==DataGrid1.Items.Count && DataGrid1.CurrentPageIndex>0) DataGrid1.CurrentPageIndex--;
			// Rebinding drops the flagged rows because BindDbGrid keeps only 'N'. The page list is
			// rebuilt because the page count may shrink.
			this.BindDbGrid();
			Tbpagelist();
		}

		private void DoDelete(int id, string YorN)
		{
			ADOHelper ad=new ADOHelper();
			// Writes YorN into DeleteFlag as given, so passing "N" would clear the flag. The id is
			// an int and is not quoted.
			string strsql="update Melvovex_StarCRM_help set DeleteFlag='"+YorN+"' where Melvovex_StarCRM_Id="+id+"";
			ad.ExecuteUpdate(strsql);
			ad.DisposeD();
		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// This only rebinds; the page dropdown is not rebuilt here.
			DataGrid1.CurrentPageIndex=e.NewPageIndex;
			this.BindDbGrid();	
		}

		private void ImBtAdd_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string str="<Script language=javascript>";//开始写脚本
			str+=" window.open('helpedit.aspx?mode=add','_blank','left=200,top=100,width=700,height=550,toolbar=1,resizable=1');";
			str+="</script>";//结束写脚本
			Response.Write(str);
		}

		private void btHelp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string str="<Script language=javascript>";//开始写脚本
			str+=" window.open('../help/help.aspx?id=动态帮助','_blank','left=200,top=100,width=700,height=550,toolbar=1,resizable=1');";
			str+="</script>";//结束写脚本
			Response.Write(str);
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{		
			string str="<Script language=javascript>";//开始写脚本
			// The edit window receives the id from the text of the selected row's second cell.
			str+=" window.open('helpedit.aspx?mode=edit&id="+DataGrid1.SelectedItem.Cells[1].Text+"','_blank','left=200,top=100,width=700,height=550,toolbar=1,resizable=1');";
			str+="</script>";//结束写脚本
			Response.Write(str);
		}

		private void Imagebutton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			this.BindDbGrid();
		}

		private void btPrint_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
						
		}

		private void Btpage_Click(object sender, System.EventArgs e)
		{
			// Dropdown items are 1-based page numbers while the grid index is 0-based, hence the
			// minus one.
			DataGrid1.CurrentPageIndex=System.Convert.ToInt32(Tbpage.SelectedItem.Text)-1;
			this.BindDbGrid();		
		}
		private void Tbpagelist()
		{
			Tbpage.Items.Clear();
			// PageCount reflects the last DataBind, so this must follow BindDbGrid. With zero
			// pages the list stays empty.
			for(int i=1;i<=DataGrid1.PageCount;i++)
				{
					Tbpage.Items.Add(i.ToString());
				}
		}
	}
}
