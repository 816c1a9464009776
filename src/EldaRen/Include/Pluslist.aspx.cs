/*
 * Lists rows of StarCRM_sel in a paged, editable DataGrid, for users whose session right1 is "5".
 * Each grid event handler changes one grid setting (page index or edit row) or writes to the
 * table, then calls BindDbGrid. BindDbGrid reloads the whole table, newest id first, and rebinds
 * the grid. The page size comes from Session["PageSizeB"], which PageSize sets.
 */
namespace EldaRen.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Pluslist 的摘要说明。
	/// </summary>
	public class Pluslist : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Any other right1 value ends the response here. If right1 is absent from the session,
			// ToString throws before the comparison is made.
			if (Session["right1"].ToString()!="5") 
				Response.End();
			if (!IsPostBack)
			{
				BindDbGrid();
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Setting −1 leaves edit mode without writing the edited values.
			DataGrid1.EditItemIndex=-1;
			BindDbGrid();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			WebHelp.ADOHelper myDB  = new WebHelp.ADOHelper();
			//Delete record which was chosen by the user
			string thisCmd="delete  from StarCRM_sel where "
				           +" id=" + e.Item.Cells[1].Text ;

			myDB.ExecuteUpdate(thisCmd);
			myDB.DisposeD();
			// When the only row left on a later page is deleted, the grid moves back one page so
			// the rebind does not land past the end. For example, with page size 18 and 19 rows,
			// deleting the single row on page index 1 returns the grid to index 0.
			if(DataGrid1.Items.Count==1 && DataGrid1.CurrentPageIndex>0) DataGrid1.CurrentPageIndex--;

			BindDbGrid();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex =e.Item.ItemIndex;		
			BindDbGrid();
		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex=e.NewPageIndex;
			BindDbGrid();			
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// DataKeys holds the grid's key field for each visible row, and this cast requires
			// that key to be an int.
			int id=(int)DataGrid1.DataKeys[e.Item.ItemIndex] ;
			// In edit mode, cells 2 to 5 each hold a TextBox as their first control. Quotes are
			// doubled below so each value stays a single SQL string literal.
			string fname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string tname=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			string fc =((TextBox) e.Item.Cells[4].Controls[0]).Text;
			string tc=((TextBox) e.Item.Cells[5].Controls[0]).Text;

			string strSel="";
			
			strSel = "UPDATE StarCRM_sel SET fname = '" +  fname.Replace("'", "''") +  "', ";
			strSel = strSel + "tname ='" +  tname.Replace("'", "''") +  "',";
			strSel = strSel + "fc ='" +  fc.Replace("'", "''") +  "',";
			strSel = strSel + "tc ='" +  tc.Replace("'", "''") +  "'";
		
			WebHelp.ADOHelper adoh;
			strSel = strSel + "where id = "  +  id + "";
			adoh = new WebHelp.ADOHelper();
			
			adoh.ExecuteUpdate(strSel);
			adoh.DisposeD();
			

			
			// Leaving edit mode before rebinding makes the saved row render as plain text again.
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}


		private void BindDbGrid()
		{
			string thisCmd="select * from StarCRM_sel order by id  desc";
			
			DataSet ds=new DataSet();
			WebHelp.ADOHelper adoh = new WebHelp.ADOHelper();
			ds=adoh.ExecuteGet(thisCmd);
			adoh.DisposeD();
			
			// The session value is a string, so a missing or non-numeric value makes this line
			// throw. Setting PageSize before DataBind makes the current bind use the new size.
			DataGrid1.PageSize = Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource = ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("PlusADD.aspx");
		}
	}
}
