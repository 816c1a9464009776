/*
 * Shows the chart-item table in a paged, editable DataGrid for sessions whose right1 value is "5";
 * other requests end at once. Every grid action changes grid state first, then calls BindDbGrid to
 * re-query the whole table, newest id first. Edits are written back with an UPDATE built from the
 * edit-row text boxes, and deletes use the id shown in cell 1. Both buttons lead to the add page.
 */
namespace EldaRen.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public partial class ChartC : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// If right1 is absent from the session, ToString throws before the comparison runs.
			if(Session["right1"].ToString()!="5")HttpContext.Current.Response.End();
					if (!IsPostBack)
					{
						BindDbGrid();
					}
		}
		void BindDbGrid()
		{
			string strSQL;

			strSQL="select * from StarCRM_TreeItemChart";
			
			strSQL=strSQL + "  order by id desc";
			DataSet ds=new DataSet();
			WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
			ds=myado.ExecuteGet(strSQL);
			myado.DisposeD();
			// The page size is reread from the PageSizeS session value on every bind, so that
			// value must hold an integer string.
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGrid1.DataSource=ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
		
			
		}


		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.DataGrid1.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.CancelCommand += new DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);		
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ChartCADD.aspx");
		}//end function

		private void DataGrid1_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}

		private void DataGrid1_DeleteCommand(object source, DataGridCommandEventArgs e)
		{			
			WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
			// The id comes from the visible text of column 1, so the column order in the grid
			// layout must stay fixed.
			string strDelete = "delete  from StarCRM_TreeItemChart where  id=" + e.Item.Cells[1].Text;
			myado.ExecuteUpdate(strDelete);
			
			myado.DisposeD();
			// When the only row on a later page is deleted, the grid steps back one page so the
			// rebind doesn't point past the last page. For example, 21 rows at 10 per page,
			// deleting the single row on page index 2, returns to index 1.
			if(DataGrid1.Items.Count==1 && DataGrid1.CurrentPageIndex>0) DataGrid1.CurrentPageIndex--;
			BindDbGrid();
		}

		private void DataGrid1_EditCommand(object source, DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = e.Item.ItemIndex;
			BindDbGrid();
		}
		

	

		//分页
		private void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid();
		}

		private void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e)
		{

			// Requires a DataKeyField whose values are int; any other key type fails this cast.
			int ID = (int)DataGrid1.DataKeys[e.Item.ItemIndex];
			string name=  ((TextBox)(e.Item.Cells[2].Controls[0])).Text;
			string tname= ((TextBox)(e.Item.Cells[3].Controls[0])).Text;
			
			string flabel=  ((TextBox)(e.Item.Cells[5].Controls[0])).Text;
			string fvalue= ((TextBox)(e.Item.Cells[6].Controls[0])).Text;
			string ula= ((TextBox)(e.Item.Cells[7].Controls[0])).Text;
			int odr;
			// A non-integer order sets Msg and returns while the row stays in edit mode, so
			// nothing is written.
			if(!int.TryParse(((TextBox)(e.Item.Cells[4].Controls[0])).Text, out odr))
			{
				Msg.Text="顺序必须是整数";
				return;
			}
			string strUpdate;
			// Text values have single quotes doubled inside quoted literals, while odr and ID are
			// integers placed unquoted.
			strUpdate="UPDATE StarCRM_TreeItemChart SET name = '"+name.Replace("'","''")+"', ";
			strUpdate=strUpdate+"odr ="+odr+",";
			strUpdate=strUpdate+"tname ='"+tname.Replace("'","''")+"',";
			strUpdate=strUpdate+"flabel ='"+flabel.Replace("'","''")+"',";
			strUpdate=strUpdate+"fvalue ='"+fvalue.Replace("'","''")+"',";
			strUpdate=strUpdate+"ula ='"+ula.Replace("'","''")+"'";
			strUpdate=strUpdate+"where id = "+ID+"";
			WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
			myado.ExecuteUpdate(strUpdate);
			
			myado.DisposeD();
			// Leaves edit mode before rebinding so the updated row renders as a normal item.
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}//end function

		private void btHelp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			
			string Script;
			Script ="<Script language=javascript>";
			Script += " window.open('../help/help.aspx?id=图表设置','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
			Script +="</script>";
			// Written into the response during the click event, so the help window opens when the
			// returned page loads.
			Response.Write(Script);
		}

		
}//end class
}//end namespace
