/*
 * Lets a session whose right1 is "5" list, add, edit and delete StarCRM_Link rows in a paged
 * DataGrid. Each change builds a SQL string, runs it through a new ADOHelper, disposes the helper
 * and then calls BindDbGrid. BindDbGrid reloads the whole table with the highest id first and
 * reads the page size from Session["PageSizeS"] on every bind. The grid event handlers set
 * EditItemIndex or CurrentPageIndex before they rebind, so the new state shows in the same
 * response. Text values go into the SQL with single quotes doubled, while the id and order values
 * go in unquoted as integers.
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
	/// GL 的摘要说明。
	/// </summary>
	public class GL : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DataGrid DGValidate;
		protected System.Web.UI.WebControls.TextBox dtitle;
		protected System.Web.UI.WebControls.TextBox mt;
		protected System.Web.UI.WebControls.TextBox mf;
		protected System.Web.UI.WebControls.TextBox dt;
		protected System.Web.UI.WebControls.TextBox df;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.RadioButtonList ord;
		protected System.Web.UI.WebControls.Label Label40;
		protected System.Web.UI.WebControls.ImageButton btHelp;
		protected System.Web.UI.WebControls.Label Msg;
	
		/// <summary>
		/// Admin page for StarCRM_Link rows; any session whose right1 is not "5" gets an empty
		/// response, on first load and on every postback.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["right1"].ToString() != "5") 
				Response.End();
			// Postbacks don't bind here; each event handler changes the grid state and then
			// rebinds itself.
			if(!IsPostBack)
			{
				BindDbGrid();				
			}
		}

		private void BindDbGrid()
		{
			string cmdstr="select * from StarCRM_Link  order by id  desc";
			DataSet ds = new DataSet();
			ADOHelper myConn = new ADOHelper();
			ds=myConn.ExecuteGet(cmdstr);
			myConn.DisposeD();
			
			// Convert.ToInt32 throws if the session value is missing or not numeric, so that value
			// must be set before this page is used.
			DataGrid1.PageSize = Convert.ToInt32(Session["PageSizeS"].ToString());	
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
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Setting -1 leaves edit mode and discards the typed values without writing them.
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			ADOHelper myConn = new ADOHelper();
			// Cell 1 must hold the row's numeric id as plain text, because the value is appended
			// to the SQL unquoted.
			string cmdstr = "delete  from StarCRM_Link where  id=" + e.Item.Cells[1].Text;
			myConn.ExecuteUpdate(cmdstr);
			myConn.DisposeD();
			// If the deleted row was the only one on a later page, the grid steps back one page,
			// so it isn't bound to a page that no longer exists. For example, one row left on page
			// index 2 moves the grid to index 1.
			if(DataGrid1.Items.Count==1 && DataGrid1.CurrentPageIndex>0) DataGrid1.CurrentPageIndex--;
			BindDbGrid();
		}

		private void DataGrid1_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid1.EditItemIndex = e.Item.ItemIndex;
			BindDbGrid();		
		}		
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid();
		}

		private void DataGrid1_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The key is cast straight to int, so the grid's key column must hold integers.
			int nid = (int)DataGrid1.DataKeys[e.Item.ItemIndex];
			string sdtitle = ((TextBox)e.Item.Cells[2].Controls[0]).Text;
			// The cells are in grid column order dtitle, mt, dt, mf, df, ord. That is why mf is
			// read from cell 5 and dt from cell 4.
			string smt = ((TextBox)e.Item.Cells[3].Controls[0]).Text;
			string smf = ((TextBox)e.Item.Cells[5].Controls[0]).Text;
			string sdt = ((TextBox)e.Item.Cells[4].Controls[0]).Text;
			string sdf = ((TextBox)e.Item.Cells[6].Controls[0]).Text;
			// A non-numeric order value is refused here, before anything is written.
			int  nord;
			// On failure Msg shows the error and the row stays in edit mode, because EditItemIndex
			// is not reset.
			if(!int.TryParse(((TextBox)e.Item.Cells[7].Controls[0]).Text, out nord))
			{
				Msg.Text="顺序必须是整数";
				return;
			}
			
			 //合成字符串，更新记录
			string cmdstr = "UPDATE StarCRM_Link SET dtitle = '" + sdtitle.Replace("'", "''") + "', ";
			cmdstr = cmdstr + "mt ='" + smt.Replace("'", "''") + "',";
			cmdstr = cmdstr + "dt ='" + sdt.Replace("'", "''") + "',";
			cmdstr = cmdstr + "mf ='" + smf.Replace("'", "''") + "',";
			cmdstr = cmdstr + "ord =" + nord + ",";
			cmdstr = cmdstr + "df ='"  + sdf.Replace("'", "''") + "'" ;
			cmdstr = cmdstr + "where id = " + nid + "" ;
			ADOHelper myConn = new ADOHelper();
			myConn.ExecuteUpdate(cmdstr);
			myConn.DisposeD();
			// Edit mode ends only after the UPDATE has run.
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Convert.ToInt32 throws when no order option is selected, because SelectedValue is
			// then an empty string.
			Addp(dtitle.Text,mt.Text,dt.Text,mf.Text,df.Text,Convert.ToInt32(ord.SelectedValue));
			BindDbGrid();		
		}

		
		private void Addp(string dtitle,string mt,string dt,string mf,string df,int ord)
		{
			ADOHelper myConn = new ADOHelper();
			string cmdstr;
			// Quotes are doubled in all five text values; ord is appended as a number.
			cmdstr = "insert into StarCRM_Link  (dtitle,mt,dt,mf,df,ord) VALUES ('"+dtitle.Replace("'", "''")+"','"+mt.Replace("'", "''")+"','"+dt.Replace("'", "''")+"','"+mf.Replace("'", "''")+"','"+df.Replace("'", "''")+"',"+ord+") ";
			myConn.ExecuteUpdate(cmdstr);
			myConn.DisposeD();
			Msg.Text="已成功添加记录。";
		}

		private void btHelp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string strscript = "<Script language=javascript>";
			// The help window script is written to the response during the click event, ahead of
			// the page's own markup.
			strscript += " window.open('../help/help.aspx?id=关联设置','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
			strscript += "</script>";
			Response.Write(strscript);		
		}	
	}
}
