/*
 * Shows the records linked to one record: Page_Load reads link rows from StarCRM_Link for the
 * table named in Session["id"], and for each of up to 20 links it titles a button and calls
 * BindDbGrid. BindDbGrid reads a key value from the current record and lists the matching rows of
 * the linked table in the grid with the same number. Before binding, showlabel sets that grid's
 * column headers, visibility and widths from StarCRM_Tabname. The query string "id" picks the
 * record, and the presence of "t" switches every lookup to the table's Detail variant.
 * Button_Click shows or hides the panel that has the clicked button's number.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EldaRen.infopath
{
	public partial class infofoot : System.Web.UI.Page
	{


		/// <summary>
		/// ButtonN, PanelN and grid N belong together by their number N; grids 11 to 20 are spelled
		/// Datagrid rather than DataGrid.
		/// </summary>
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Panel Panel4;
		protected System.Web.UI.WebControls.Panel Panel5;
		protected System.Web.UI.WebControls.DataGrid DataGrid3;
		protected System.Web.UI.WebControls.DataGrid DataGrid5;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Button Button5;
		/// <summary>
		/// Msg receives the exception message when showlabel fails.
		/// </summary>
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.DataGrid DataGrid4;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button8;
		protected System.Web.UI.WebControls.Button Button9;
		protected System.Web.UI.WebControls.Button Button10;
		protected System.Web.UI.WebControls.Panel Panel6;
		protected System.Web.UI.WebControls.Panel Panel7;
		protected System.Web.UI.WebControls.Panel Panel8;
		protected System.Web.UI.WebControls.Panel Panel9;
		protected System.Web.UI.WebControls.Panel Panel10;
		protected System.Web.UI.WebControls.DataGrid DataGrid6;
		protected System.Web.UI.WebControls.DataGrid DataGrid7;
		protected System.Web.UI.WebControls.DataGrid DataGrid8;
		protected System.Web.UI.WebControls.DataGrid DataGrid9;
		protected System.Web.UI.WebControls.DataGrid DataGrid10;
		protected System.Web.UI.WebControls.Button Button11;
		protected System.Web.UI.WebControls.Button Button12;
		protected System.Web.UI.WebControls.Button Button13;
		protected System.Web.UI.WebControls.Button Button14;
		protected System.Web.UI.WebControls.Button Button15;
		protected System.Web.UI.WebControls.Button Button16;
		protected System.Web.UI.WebControls.Button Button17;
		protected System.Web.UI.WebControls.Button Button18;
		protected System.Web.UI.WebControls.Button Button19;
		protected System.Web.UI.WebControls.DataGrid Datagrid11;
		protected System.Web.UI.WebControls.Panel Panel11;
		protected System.Web.UI.WebControls.DataGrid Datagrid12;
		protected System.Web.UI.WebControls.Panel Panel12;
		protected System.Web.UI.WebControls.DataGrid Datagrid13;
		protected System.Web.UI.WebControls.Panel Panel13;
		protected System.Web.UI.WebControls.DataGrid Datagrid14;
		protected System.Web.UI.WebControls.Panel Panel14;
		protected System.Web.UI.WebControls.DataGrid Datagrid15;
		protected System.Web.UI.WebControls.Panel Panel15;
		protected System.Web.UI.WebControls.DataGrid Datagrid16;
		protected System.Web.UI.WebControls.Panel Panel16;
		protected System.Web.UI.WebControls.DataGrid Datagrid17;
		protected System.Web.UI.WebControls.Panel Panel17;
		protected System.Web.UI.WebControls.DataGrid Datagrid18;
		protected System.Web.UI.WebControls.Panel Panel18;
		protected System.Web.UI.WebControls.DataGrid Datagrid19;
		protected System.Web.UI.WebControls.Panel Panel19;
		protected System.Web.UI.WebControls.DataGrid Datagrid20;
		protected System.Web.UI.WebControls.Panel Panel20;
		protected System.Web.UI.WebControls.Button Button20;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		/// <summary>
		/// All work happens on the first request; on a postback this method does nothing.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				// Panel1 is not hidden here, unlike panels 2 through 20.
				Panel2.Visible=false;
				Panel3.Visible=false;
				Panel4.Visible=false;
				Panel5.Visible=false;
				Panel6.Visible=false;
				Panel7.Visible=false;
				Panel8.Visible=false;	
				Panel9.Visible=false;
				Panel10.Visible=false;
				Panel11.Visible=false;
				Panel12.Visible=false;
				Panel13.Visible=false;
				Panel14.Visible=false;
				Panel15.Visible=false;
				Panel16.Visible=false;
				Panel17.Visible=false;
				Panel18.Visible=false;
				Panel19.Visible=false;
				Panel20.Visible=false;
				

				// Without an "id" in the query string no link is loaded and no grid is bound.
				if(Request.QueryString["id"] != null)
				{
					string lsql  = "";
					// Session["id"] holds the main table name; quotes are doubled because it goes
					// into a string literal.
					string tableName = Session["id"].ToString().Replace("'", "''");
					// With "t" present the links of the Detail table are read instead, e.g. table
					// Client gives mt='ClientDetail'.
					if(Request.QueryString["t"] == null)
						lsql = "select dtitle,mt,dt,mf,df from StarCRM_Link where mt='" + tableName + "' order by ord";
					else
						lsql = "select dtitle,mt,dt,mf,df from StarCRM_Link where mt='" + tableName + "Detail' order by ord";
					int rowcount = 0;
					DataSet ds = new DataSet();
					WebHelp.ADOHelper adoh = new WebHelp.ADOHelper();
					ds = adoh.ExecuteGet(lsql);
					rowcount = ds.Tables[0].Rows.Count;
					// These four arrays are parallel, so index j holds the title, linked table,
					// key field and match field of link j+1.
					string[] sys_subj = new string[rowcount];
					string[] dt = new string[rowcount];
					string[] mf = new string[rowcount];
					string[] df = new string[rowcount];
			
					int i=0;
					// After the loop i equals the row count, which the chain of checks below
					// relies on.
					for(i=0;i<ds.Tables[0].Rows.Count;i++)
					{
						sys_subj[i] = ds.Tables[0].Rows[i]["dtitle"].ToString();
						dt[i] = ds.Tables[0].Rows[i]["dt"].ToString();
						mf[i] = ds.Tables[0].Rows[i]["mf"].ToString();
						df[i] = ds.Tables[0].Rows[i]["df"].ToString();
					}

					// Each block runs only when there are enough rows, e.g. with 3 rows only links
					// 1 to 3 are set, and rows past the 20th are never used.
					if (i > 0)
					{
						Button1.Text = sys_subj[0];
						BindDbGrid(1,dt[0],mf[0],df[0]);
						// voidLimitN and voidseeN receive the linked table name dt.
						voidLimit1(dt[0]);
						voidsee1(dt[0]);
					}

					if (i > 1)
					{
						Button2.Text = sys_subj[1];
						BindDbGrid(2,dt[1],mf[1],df[1]);
						voidLimit2(dt[1]);
						voidsee2(dt[1]);
					}

					if (i > 2)
					{
						Button3.Text = sys_subj[2];
						BindDbGrid(3,dt[2],mf[2],df[2]);
						voidLimit3(dt[2]);
						voidsee3(dt[2]);
					}

					if (i > 3)
					{
						Button4.Text = sys_subj[3];
						BindDbGrid(4,dt[3],mf[3],df[3]);
						voidLimit4(dt[3]);
						voidsee4(dt[3]);
					}

					if (i > 4)
					{
						Button5.Text = sys_subj[4];
						BindDbGrid(5,dt[4],mf[4],df[4]);
						voidLimit5(dt[4]);
						voidsee5(dt[4]);
					}

					if (i > 5)
					{
						Button6.Text = sys_subj[5];
						BindDbGrid(6,dt[5],mf[5],df[5]);
						voidLimit6(dt[5]);
						voidsee6(dt[5]);
					}

					if (i > 6)
					{
						Button7.Text = sys_subj[6];
						BindDbGrid(7,dt[6],mf[6],df[6]);
						voidLimit7(dt[6]);
						voidsee7(dt[6]);
					}

					if (i > 7)
					{
						Button8.Text = sys_subj[7];
						BindDbGrid(8,dt[7],mf[7],df[7]);
						voidLimit8(dt[7]);
						voidsee8(dt[7]);
					}

					if (i > 8)
					{
						Button9.Text = sys_subj[8];
						BindDbGrid(9,dt[8],mf[8],df[8]);
						voidLimit9(dt[8]);
						voidsee9(dt[8]);
					}

					// From the tenth link on only voidseeN is called, with no voidLimit call.
					if (i > 9)
					{
						Button10.Text = sys_subj[9];
						BindDbGrid(10,dt[9],mf[9],df[9]);
						voidsee10(dt[9]);
					}

					if (i > 10)
					{
						Button11.Text = sys_subj[10];
						BindDbGrid(11,dt[10],mf[10],df[10]);
						voidsee11(dt[10]);
					}

					if (i > 11)
					{
						Button12.Text = sys_subj[11];
						BindDbGrid(12,dt[11],mf[11],df[11]);
						voidsee12(dt[11]);
					}

					if (i > 12)
					{
						Button13.Text = sys_subj[12];
						BindDbGrid(13,dt[12],mf[12],df[12]);
						voidsee13(dt[12]);
					}

					if (i > 13)
					{
						Button14.Text = sys_subj[13];
						BindDbGrid(14,dt[13],mf[13],df[13]);
						voidsee14(dt[13]);
					}

					if (i > 14)
					{
						Button15.Text = sys_subj[14];
						BindDbGrid(15,dt[14],mf[14],df[14]);
						voidsee15(dt[14]);
					}

					if (i > 15)
					{
						Button16.Text = sys_subj[15];
						BindDbGrid(16,dt[15],mf[15],df[15]);
						voidsee16(dt[15]);
					}

					if (i > 16)
					{
						Button17.Text = sys_subj[16];
						BindDbGrid(17,dt[16],mf[16],df[16]);
						voidsee17(dt[16]);
					}

					if (i > 17)
					{
						Button18.Text = sys_subj[17];
						BindDbGrid(18,dt[17],mf[17],df[17]);
						voidsee18(dt[17]);
					}

					if (i > 18)
					{
						Button19.Text = sys_subj[18];
						BindDbGrid(19,dt[18],mf[18],df[18]);
						voidsee19(dt[18]);
					}

					if (i > 19)
					{
						Button20.Text = sys_subj[19];
						BindDbGrid(20,dt[19],mf[19],df[19]);
						voidsee20(dt[19]);
					}				
				}
				
				// The message means no related information to display; it appears when Button1's
				// text is still empty, as when no link row gave it a title.
				if(Button1.Text == "")
					Label1.Text = "无关联信息显示";
			}
		}

		/// <summary>
		/// Finds the value of field mf in the current record, then selects the rows of table dt
		/// whose field df equals that value, e.g. mf value "A7" gives select * from dt where
		/// df='A7'.
		/// </summary>
		private void BindDbGrid(int grid, string dt, string mf,string df)
		{	
			//判断是否子表明细内容显示，有t表明是子表里的,如果没有到主表里找内容
			string SqlStr;
			string KeyValue="";
			long recordId;
			// A missing or non-numeric id leaves recordId at 0, so the lookup below matches record
			// 0.
			long.TryParse(Request.QueryString["id"], out recordId);
			WebHelp.ADOHelper adoh = new WebHelp.ADOHelper();
			// The main table is keyed by 自动编号 and its Detail table by id.
			if(Request.QueryString["t"] == null)
				SqlStr = "select " + mf + " from  " + Session["id"].ToString() + " where  自动编号=" + recordId +" " ;
			else
				SqlStr = "select " + mf + " from  " + Session["id"].ToString() + "Detail where  id=" + recordId +" " ;
			Trace.Write(SqlStr);
			System.Data.OleDb.OleDbDataReader dr = adoh.ExecuteRead(SqlStr);
			// With several rows the last value is kept; with none KeyValue stays empty and the
			// second query matches rows whose df is an empty string.
			while (dr.Read())
			{
				KeyValue = dr[0].ToString();
			}
			adoh.DisposeD();
			dr.Close();
			// Only KeyValue has its quotes doubled; dt and df go in as read from StarCRM_Link.
			SqlStr = "select * from " + dt + " where " + df +"='" + KeyValue.Replace("'", "''") + "'";
			Trace.Write(SqlStr);
			DataSet ds = new DataSet();
			WebHelp.ADOHelper adoh2 = new WebHelp.ADOHelper();
			ds = adoh2.ExecuteGet(SqlStr);
			
			// showlabel runs before DataBind so the header cells built during binding take the new
			// column settings; a grid number outside 1 to 20 binds nothing, though both queries
			// still run.
			if(grid == 1)
			{		
				DataGrid1.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,1);
				DataGrid1.DataBind();
			}
			if(grid == 2)
			{		
				DataGrid2.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,2);
				DataGrid2.DataBind();
			}
			if(grid == 3)
			{		
				DataGrid3.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,3);
				DataGrid3.DataBind();				
			}
			if(grid == 4)
			{		
				DataGrid4.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,4);
				DataGrid4.DataBind();				
			}
			if(grid == 5)
			{		
				DataGrid5.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,5);
				DataGrid5.DataBind();				
			}
			if(grid == 6)
			{		
				DataGrid6.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,6);
				DataGrid6.DataBind();				
			}
			if(grid == 7)
			{		
				DataGrid7.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,7);
				DataGrid7.DataBind();				
			}
			if(grid == 8)
			{		
				DataGrid8.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,8);
				DataGrid8.DataBind();				
			}
			if(grid == 9)
			{		
				DataGrid9.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,9);
				DataGrid9.DataBind();				
			}
			if(grid == 10)
			{		
				DataGrid10.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,10);
				DataGrid10.DataBind();				
			}

			if(grid == 11)
			{		
				Datagrid11.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,11);
				Datagrid11.DataBind();				
			}
			if(grid == 12)
			{		
				Datagrid12.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,12);
				Datagrid12.DataBind();				
			}
			if(grid == 13)
			{		
				Datagrid13.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,13);
				Datagrid13.DataBind();				
			}
			if(grid == 14)
			{		
				Datagrid14.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,14);
				Datagrid14.DataBind();				
			}
			if(grid == 15)
			{		
				Datagrid15.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,15);
				Datagrid15.DataBind();				
			}
			if(grid == 16)
			{		
				Datagrid16.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,16);
				Datagrid16.DataBind();				
			}
			if(grid == 17)
			{		
				Datagrid17.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,17);
				Datagrid17.DataBind();				
			}
			if(grid == 18)
			{		
				Datagrid18.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,18);
				Datagrid18.DataBind();				
			}
			if(grid == 19)
			{		
				Datagrid19.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,19);
				Datagrid19.DataBind();				
			}
			if(grid == 20)
			{		
				Datagrid20.DataSource = ds.Tables[0].DefaultView;
				showlabel(dt,20);
				Datagrid20.DataBind();				
			}
			adoh2.DisposeD();		
		}

		/// <summary>
		/// Sets grid number "grid" (1 to 20) columns 3 to 40 from the StarCRM_Tabname row of tabname,
		/// as seldo's showlabel does for its grid: header text, shown flag and width.
		/// </summary>
		private void showlabel(string tabname, int grid)
		{
			// Index grid - 1 maps 1 to DataGrid1 and 20 to Datagrid20; a number outside 1 to 20
			// throws here, before the try, so the catch below does not handle it.
			DataGrid g = new DataGrid[] { DataGrid1, DataGrid2, DataGrid3, DataGrid4, DataGrid5, DataGrid6, DataGrid7, DataGrid8, DataGrid9, DataGrid10,
				Datagrid11, Datagrid12, Datagrid13, Datagrid14, Datagrid15, Datagrid16, Datagrid17, Datagrid18, Datagrid19, Datagrid20 }[grid - 1];
			// Field of each column from index 3 on: c1-c4, c26-c30, lu1-lu4, c5-c25, c31-c34.
			string[] f = { "1", "2", "3", "4", "26", "27", "28", "29", "30", "lu1", "lu2", "lu3", "lu4" };
			// If no row matches, the loop body never runs and the grid keeps the column settings
			// it already has.
			string sql = "select * from StarCRM_Tabname where tname='" + tabname.Replace("'", "''") + "'";
			try
			{
				WebHelp.ADOHelper ad = new WebHelp.ADOHelper();
				System.Data.OleDb.OleDbDataReader dr = ad.ExecuteRead(sql);
				while (dr.Read())
				{
					// k from 0 to 37 covers grid columns 3 to 40; with several matching rows the
					// last row's settings win.
					for (int k = 0; k < 38; k++)
					{
						// Traced: k=0 gives "1", k=4 gives "26", k=9 gives "lu1", k=13 gives 13-8
						// = "5", k=33 gives "25", k=34 gives 34-3 = "31" and k=37 gives "34".
						string n = k < f.Length ? f[k] : (k < 34 ? (k - 8).ToString() : (k - 3).ToString());
						bool lu = n.StartsWith("lu");
						DataGridColumn col = g.Columns[k + 3];
						col.HeaderText = dr["c" + n].ToString();
						// The lookup columns all take ilu1 and wlu1; c26-c30 hold a config type id, shown when above 0.
						string shown = dr[lu ? "ilu1" : "i" + n].ToString();
						// The non-lookup columns outside c26-c30, and the lookup columns, are
						// shown only when their flag is exactly "0"; k=5 reads i27 and shows
						// column 8 when it is above 0.
						col.Visible = (k >= 4 && k < 9) ? Convert.ToInt32(shown) > 0 : shown == "0";
						// An empty or non-numeric width value throws FormatException, which the
						// catch handles.
						col.HeaderStyle.Width = Convert.ToInt32(dr[lu ? "wlu1" : "w" + n].ToString());
					}
				}
				ad.DisposeD(); dr.Close();
			}
			catch (Exception ss)
			{
				// Columns set before the failing one keep their new values and later ones stay as
				// they were; DisposeD and Close are not reached on this path.
				Msg.Text = ss.Message;
			}
		}

		// ButtonN opens and closes PanelN (its linked rows), as pathdetailedit's panel buttons do.
		protected void Button_Click(object sender, EventArgs e)
		{
			// An ID such as "Button12" gives Substring(6) = "12", so Panel12 is toggled; the
			// button ID must be "Button" followed by a number that has a matching panel.
			Panel p = (Panel)FindControl("Panel" + ((Button)sender).ID.Substring(6));
			p.Visible = !p.Visible;
		}
	}
}
