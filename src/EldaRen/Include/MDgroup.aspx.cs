/*
 * Admin page for StarCRM_TreeItem rows, shown in a paged DataGrid that can be edited. Only
 * sessions whose right1 is "5" get output. Each grid handler first changes the grid's page or edit
 * state and then calls BindDbGrid, which reloads the whole table. Both buttons go to the add page.
 */
namespace EldaRen.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using WebHelp;
	/// <summary>
	///		MDgroup 的摘要说明。
	/// </summary>
	public class MDgroup : System.Web.UI.Page
        {
                protected System.Web.UI.WebControls.Label Msg;
                protected System.Web.UI.WebControls.Button Button1;
                protected System.Web.UI.WebControls.Label Label2;
                protected System.Web.UI.WebControls.ImageButton btHelp;
                protected System.Web.UI.WebControls.DataGrid DataGrid1;
                protected System.Web.UI.WebControls.HyperLink HyperLink1;
                protected System.Web.UI.WebControls.Button Button2;
                protected System.Web.UI.WebControls.Label Label1;

                /// <summary>
                /// Session["right1"] must be set, or ToString throws. Any other value ends the
                /// response empty. On postbacks the grid comes from view state unless a handler
                /// rebinds it.
                /// </summary>
                private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["right1"].ToString()!="5")
				Response.End();
			if (!IsPostBack)
			{
				BindDbGrid();

			}
		}
		/// <summary>
		/// Reads every row, highest id first, and lets the grid cut out the current page.
		/// Session["PageSizeB"] must hold an integer string.
		/// </summary>
		private void BindDbGrid()
		{
			string  strSql="select * from StarCRM_TreeItem  order by id  desc";
			DataSet ds=new DataSet();
			ADOHelper CONN;
			CONN=new ADOHelper(); 
			ds=CONN.ExecuteGet(strSql);
			CONN.DisposeD();
			// The page size is set before DataBind so that this bind is paged with it.
			this.DataGrid1.PageSize   =   Convert.ToInt32(Session["PageSizeB"].ToString());   
			DataGrid1.DataSource = ds.Tables[0].DefaultView;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click +=new EventHandler(Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Button2 is wired to this handler too.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("MDgroupADD.aspx");
		}
	
		

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=-1;
			BindDbGrid();

		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

					ADOHelper CONN;
				    
					CONN=new ADOHelper();
					string strSQL;
					// The id comes from the text of cell 1, so that column must be a plain bound
					// column holding an integer.
					int id=Convert.ToInt32(e.Item.Cells[1].Text);
					strSQL="delete  from StarCRM_TreeItem where  id="+id+"";
					CONN.ExecuteUpdate(strSQL);
					CONN.DisposeD();
					// Steps back a page when the deleted row was the only row on its page. For
					// example, if page index 2 held one row, the grid moves to page 1 rather than
					// rebinding onto an empty page.
					if(DataGrid1.Items.Count==1 && DataGrid1.CurrentPageIndex>0) DataGrid1.CurrentPageIndex--;
					BindDbGrid();

		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex=e.Item.ItemIndex;
			BindDbGrid();

		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex=e.NewPageIndex;
			
			BindDbGrid();


		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{

			// The id comes from DataKeys, so DataKeyField must name an int column.
			int id = (int)DataGrid1.DataKeys[e.Item.ItemIndex];
			
			string name=((TextBox)e.Item.Cells[2].Controls[0]).Text;
			string code=((TextBox)e.Item.Cells[3].Controls[0]).Text;
			int odr,fid,level;
			// Cell 4 is odr, cell 5 is level and cell 6 is fid. If any of them is not an integer,
			// the message is shown and the row stays in edit mode with nothing written.
			if(!int.TryParse(((TextBox)e.Item.Cells[4].Controls[0]).Text,out odr) || !int.TryParse(((TextBox)e.Item.Cells[6].Controls[0]).Text,out fid)
				|| !int.TryParse(((TextBox)e.Item.Cells[5].Controls[0]).Text,out level))
			{
				Msg.Text="顺序、级别和上级编号必须是整数";
				return;
			}
			string url=((TextBox)e.Item.Cells[7].Controls[0]).Text;
			
			// Quotes are doubled in every text value, and null becomes an empty string.
			string strSQL= "UPDATE StarCRM_TreeItem SET name = '"+(name==null?"":name.Replace("'","''"))+"', ";
			strSQL=strSQL+"code ='"+(code==null?"":code.Replace("'","''"))+"',";
			strSQL=strSQL+"odr ="+odr+",";
			strSQL=strSQL+"level ="+level+",";
			strSQL=strSQL+"fid ="+fid+",";
			strSQL=strSQL+"url ='"+(url==null?"":url.Replace("'","''"))+"'";
			strSQL=strSQL+"where id = "+id+"";

			ADOHelper CONN;
			CONN=new ADOHelper(); 
			CONN.ExecuteUpdate(strSQL);
			CONN.DisposeD();
				// Saving leaves edit mode before the rebind.
				DataGrid1.EditItemIndex=-1;
				BindDbGrid();
		}

		private void btHelp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// The script block is written straight into the response, ahead of the page markup,
			// and opens the help page in a new window.
			string strScript = "<Script language=javascript>"; 
			strScript +=" window.open('../help/help.aspx?id=菜单设置','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
			strScript += "</script>";

			Response.Write(strScript);
		}
	}
}
