/*
 * Admin configuration page. It lists, adds, edits and deletes rows in five lookup tables
 * (StarCRM_RoleG, StarCRM_RepCHK, StarCRM_code, StarCRM_Default, StarCRM_LimitTime), each shown in
 * its own DataGrid, and it edits the single settings held in StarCRM_money and StarCRM_SMTP. Every
 * grid follows one cycle: a BindDbGrid* method reads the whole table, highest id first, and binds
 * it. Each add, edit, cancel, update, delete or paging handler changes the grid state or the
 * database, then calls that bind method again so the page shows current rows. Each database call
 * creates its own WebHelp.ADOHelper and calls DisposeD right after. All grids take their page size
 * from Session["PageSizeS"], and the Msg label is the shared status output.
 */
namespace EldaRen.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		ADVConfig 的摘要说明。
	/// </summary>
	public class ADVConfig : System.Web.UI.Page
	{
		/// <summary>
		/// Controls are matched by ID to the page markup. Each grid has an add form of text boxes
		/// plus a button, and the grids' column layout fixes the cell indexes the handlers read.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		/// <summary>
		/// Msg is the one status label that every add, save and read handler writes to, so each
		/// action replaces the previous message.
		/// </summary>
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TextBox4;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid Datagrid2;
		protected System.Web.UI.WebControls.TextBox TextBox5;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button8;
		protected System.Web.UI.WebControls.TextBox TextBox8;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox TextBox9;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Button Button9;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox Textbox6;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.TextBox Textbox7;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.TextBox Textbox10;
		protected System.Web.UI.WebControls.Button Button10;
		protected System.Web.UI.WebControls.DataGrid DataGridcode;
		protected System.Web.UI.WebControls.TextBox Textbox11;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox Textbox12;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox Textbox13;
		protected System.Web.UI.WebControls.Button BtDefault;
		protected System.Web.UI.WebControls.DataGrid DataGridDefault;
		protected System.Web.UI.WebControls.Label Labeldefault;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox Textbox14;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.TextBox Textbox15;
		protected System.Web.UI.WebControls.Label Label16;
		protected System.Web.UI.WebControls.Button Button11;
		protected System.Web.UI.WebControls.DataGrid DataGridLimitTime;
		protected System.Web.UI.WebControls.TextBox TextBox2;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Only a session whose right1 value is "5" gets past this line; any other value ends
            // the response before the page renders. If the session key is missing, ToString throws
            // before the comparison.
            if (Session["right1"].ToString() != "5") Response.End();
            // Grids and settings fields are filled only on the first request. On postbacks the
            // grids rebuild from view state, the handlers rebind whatever they change, and the
            // settings text boxes keep their posted values.
            if (!IsPostBack)
            {
                BindDbGrid();
                BindDbGrid2();
                BindDbGridcode();
                BindDbGridDefault();
                BindDbGridLimitTime();
                ReadData();
                ReadDataSMTP();
            }
		}

		#region WEB 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit so the Click, grid command and Load handlers
		/// are attached before the page raises Load and the postback events.
		/// </summary>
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.DataGrid1.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.CancelCommand += new DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
			this.DataGrid1.EditCommand += new DataGridCommandEventHandler(this.DataGrid1_EditCommand);
			this.DataGrid1.UpdateCommand += new DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.DataGrid1.DeleteCommand += new DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Datagrid2.PageIndexChanged += new DataGridPageChangedEventHandler(this.Datagrid2_PageIndexChanged);
			this.Datagrid2.CancelCommand += new DataGridCommandEventHandler(this.Datagrid2_CancelCommand);
			this.Datagrid2.EditCommand += new DataGridCommandEventHandler(this.Datagrid2_EditCommand);
			this.Datagrid2.UpdateCommand += new DataGridCommandEventHandler(this.Datagrid2_UpdateCommand);
			this.Datagrid2.DeleteCommand += new DataGridCommandEventHandler(this.Datagrid2_DeleteCommand);
			this.Button10.Click += new System.EventHandler(this.Button10_Click);
			this.DataGridcode.PageIndexChanged += new DataGridPageChangedEventHandler(this.Datagridcode_PageIndexChanged);
			this.DataGridcode.CancelCommand += new DataGridCommandEventHandler(this.Datagridcode_CancelCommand);
			this.DataGridcode.EditCommand += new DataGridCommandEventHandler(this.Datagridcode_EditCommand);
			this.DataGridcode.UpdateCommand += new DataGridCommandEventHandler(this.Datagridcode_UpdateCommand);
			this.DataGridcode.DeleteCommand += new DataGridCommandEventHandler(this.Datagridcode_DeleteCommand);
			this.BtDefault.Click += new System.EventHandler(this.BtDefault_Click);
			this.DataGridDefault.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGridDefault_PageIndexChanged);
			this.DataGridDefault.CancelCommand += new DataGridCommandEventHandler(this.DataGridDefault_CancelCommand);
			this.DataGridDefault.EditCommand += new DataGridCommandEventHandler(this.DataGridDefault_EditCommand);
			this.DataGridDefault.UpdateCommand += new DataGridCommandEventHandler(this.DataGridDefault_UpdateCommand);
			this.DataGridDefault.DeleteCommand += new DataGridCommandEventHandler(this.DataGridDefault_DeleteCommand);
			this.Button11.Click += new System.EventHandler(this.Button11_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Button7.Click += new System.EventHandler(this.Button7_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			this.Button9.Click += new System.EventHandler(this.Button9_Click);
			this.Button8.Click += new System.EventHandler(this.Button8_Click);
			this.DataGridLimitTime.DeleteCommand += new DataGridCommandEventHandler(this.DataGridLimitTime_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. O'Brien
		/// becomes O''Brien. Null becomes an empty string, so a null field is stored as ''.
		/// </summary>
		private static string Quote(string value)
		{
			if (value == null) return "";
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Inserts the role group from TextBox1 and TextBox2, then rebinds DataGrid1 so the new row
		/// is listed by its id in descending order.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			Addp(TextBox1.Text,TextBox2.Text);
			BindDbGrid();
		}
		/// <summary>
		/// Reads every StarCRM_RoleG row, highest id first, and binds it. The DataSet created on
		/// the line before is replaced by ExecuteGet's result. A DataSet holds its rows in memory,
		/// so binding after DisposeD still works.
		/// </summary>
		private void BindDbGrid()
		{
			string strSQL = "select * from StarCRM_RoleG  order by id  desc" ;
			System.Data. DataSet myDataSet = new System.Data. DataSet();
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();
			myDataSet=MyADOHelper.ExecuteGet (strSQL);
			MyADOHelper.DisposeD();
			// PageSize is read from the session on every bind; Convert.ToInt32 throws if PageSizeS
			// is missing or not a number.
			DataGrid1.PageSize=System.Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGrid1.DataSource = myDataSet.Tables[0].DefaultView;
			DataGrid1.DataBind(); 
		}

		/// <summary>
		/// Same read-and-bind cycle as BindDbGrid, for StarCRM_RepCHK into Datagrid2.
		/// </summary>
		private void BindDbGrid2()
		{
			string strSQL = "select * from StarCRM_RepCHK  order by id  desc" ;
			System.Data. DataSet myDataSet = new System.Data. DataSet();
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();
			myDataSet=MyADOHelper.ExecuteGet (strSQL);
			MyADOHelper.DisposeD();
			Datagrid2.PageSize=System.Convert.ToInt32(Session["PageSizeS"].ToString());
			Datagrid2.DataSource = myDataSet.Tables[0].DefaultView;
			Datagrid2.DataBind(); 
		}
		private void Datagridcode_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			// -1 means no row is in edit mode; rebinding renders the row read-only again and
			// discards the typed values.
			DataGridcode.EditItemIndex = -1;
			BindDbGridcode();
		}

		private void Datagridcode_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			// The id is taken from the second cell's text, so the column layout must put the id
			// there. Non-numeric text throws FormatException before anything is deleted.
			int id = System.Convert.ToInt32(e.Item.Cells[1].Text);
			string strSQL="delete  from StarCRM_code where id=" + id ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			// When the only row on a page after the first is deleted, step back one page so the
			// rebind does not ask for a page past the end. Example: page size 10, 21 rows, viewing
			// page index 2 with one row; after the delete, 20 rows give pages 0 and 1, so the
			// index drops to 1.
			if(DataGridcode.Items.Count==1 && DataGridcode.CurrentPageIndex>0) DataGridcode.CurrentPageIndex--;
			BindDbGridcode();
		}

		private void Datagridcode_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			// Marks the clicked row as being edited; the rebind renders its editable columns as
			// text boxes, which Datagridcode_UpdateCommand reads back.
			DataGridcode.EditItemIndex = e.Item.ItemIndex;
			BindDbGridcode();
		}

		private void Datagridcode_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The DataGrid does not reload data by itself, so paging needs both the new index and
			// a rebind.
			DataGridcode.CurrentPageIndex = e.NewPageIndex;
			BindDbGridcode();
		}

		private void Datagridcode_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The key comes from DataKeys, not from a cell, and is unboxed as int, so the key
			// column must hold an Int32 or the cast throws. Cells 2 to 4 each hold one TextBox
			// only while the row is in edit mode.
			int id = (int) DataGridcode.DataKeys[e.Item.ItemIndex];
			string tname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string tc=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			string startwith=((TextBox) e.Item.Cells[4].Controls[0]).Text;

			// Builds UPDATE ... SET Tname, StartWith, Tc ... where id = N. The closing quote of
			// the Tc literal separates the value from where, so no space is needed: tc T and id 7
			// end the statement with Tc ='T'where id = 7.
			string strSQL="UPDATE StarCRM_code SET Tname = '" + Quote(tname) + "', " ; 
			strSQL =strSQL + "StartWith ='" + Quote(startwith) + "'," ; 
			strSQL =strSQL + "Tc ='" + Quote(tc) + "'" ; 
			 
			strSQL=strSQL + "where id = " + id + "";
			WebHelp.ADOHelper MyADOHelper=new WebHelp.ADOHelper();
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			// Edit mode is cleared before rebinding so the saved row renders read-only with its
			// new values.
			DataGridcode.EditItemIndex = -1;
			BindDbGridcode() ;
		}

		/// <summary>
		/// Inserts a StarCRM_RoleG row with the name and info passed through Quote. No id is
		/// supplied, and empty or duplicate names are not checked.
		/// </summary>
		private void Addp(string name,string info)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			string strSQL="insert into StarCRM_RoleG  (gname,ginfo) VALUES ('" + Quote(name) + "','" + Quote(info) +"') " ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功添加记录。";
   
		}

		/// <summary>
		/// Same as Addp for StarCRM_RepCHK, storing name in tname and info in tc.
		/// </summary>
		private void Addp2(string name,string info)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			string strSQL="insert into StarCRM_RepCHK  (tname,tc) VALUES ('" + Quote(name) + "','" + Quote(info) +"') " ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功添加记录。";
   
		}

		private void DataGrid1_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			DataGrid1.EditItemIndex = -1;
			BindDbGrid();
		}

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			// Same delete and page step-back pattern as Datagridcode_DeleteCommand, against
			// StarCRM_RoleG.
			int id = System.Convert.ToInt32(e.Item.Cells[1].Text);
			string strSQL="delete  from StarCRM_RoleG where  id=" + id ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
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
			// Same key and edit-cell rules as Datagridcode_UpdateCommand; cells 2 and 3 map to
			// gname and ginfo.
			int id = (int) DataGrid1.DataKeys[e.Item.ItemIndex];
			string name=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string info=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			
			string strSQL="UPDATE StarCRM_RoleG SET gname = '" + Quote(name) + "', " ; 
			strSQL =strSQL + "ginfo ='" + Quote(info) + "'" ; 
			 
			strSQL=strSQL + "where id = " + id + "";
			WebHelp.ADOHelper MyADOHelper=new WebHelp.ADOHelper();
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			DataGrid1.EditItemIndex = -1;
			BindDbGrid() ;
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Addp2(TextBox3.Text,TextBox4.Text);
			BindDbGrid2();
		}

		private void Datagrid2_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			Datagrid2.EditItemIndex = -1;
			BindDbGrid2();
		}

		private void Datagrid2_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			// Same delete and page step-back pattern, against StarCRM_RepCHK.
			int id = System.Convert.ToInt32(e.Item.Cells[1].Text);
			string strSQL="delete  from StarCRM_RepCHK where  id=" + id ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			if(Datagrid2.Items.Count==1 && Datagrid2.CurrentPageIndex>0) Datagrid2.CurrentPageIndex--;
			BindDbGrid2();
		}

		private void Datagrid2_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			Datagrid2.EditItemIndex = e.Item.ItemIndex;
			BindDbGrid2();
		}

		private void Datagrid2_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			Datagrid2.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid2();
		}

		private void Datagrid2_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Cells 2 and 3 map to tname and tc; the key is handled as in
			// Datagridcode_UpdateCommand.
			int id = (int) Datagrid2.DataKeys[e.Item.ItemIndex];
			string tname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string tc=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			
			string strSQL="UPDATE StarCRM_RepCHK SET tname = '" + Quote(tname) + "', " ; 
			strSQL =strSQL + "tc ='" + Quote(tc) + "'" ; 
			strSQL=strSQL + "where id = " + id + "";
			WebHelp.ADOHelper MyADOHelper=new WebHelp.ADOHelper();
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Datagrid2.EditItemIndex = -1;
			BindDbGrid2() ;
		}

		private void Button6_Click(object sender, System.EventArgs e)
		{
			// These buttons only navigate; Response.Redirect ends the current request.
			Response.Redirect("MsmCfg.aspx");
		}

		/// <summary>
		/// Loads the currency symbol. The query returns at most one row; if the table is empty,
		/// TextBox5 keeps whatever value it had. Any exception, including a missing mtype column,
		/// is shown in Msg instead of failing the page.
		/// </summary>
		private void ReadData()
		{
			string strSQL="";
			strSQL="select top 1 * from  [StarCRM_money] " ; 
			try
			{
				WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();
				System.Data.OleDb.OleDbDataReader dr;
				dr=MyADOHelper.ExecuteRead(strSQL);
				while (dr.Read())
				{	
					TextBox5.Text=dr["mtype"].ToString();
				}
				MyADOHelper.DisposeD ();
				dr.Close();
			}
			catch(Exception e)
			{
				Msg.Text=e.Message;
			}
		}
		/// <summary>
		/// Same as ReadData for StarCRM_SMTP: fills TextBox9 from name and TextBox8 from pass.
		/// </summary>
		private void ReadDataSMTP()
		{
			string strSQL="";
			strSQL="select top 1 * from  [StarCRM_SMTP] " ; 
			try
			{
				WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();
				System.Data.OleDb.OleDbDataReader dr;
				dr=MyADOHelper.ExecuteRead(strSQL);
				while (dr.Read())
				{	
					TextBox9.Text=dr["name"].ToString();
					TextBox8.Text=dr["pass"].ToString();
				}
				MyADOHelper.DisposeD ();
				dr.Close();
			}
			catch(Exception e)
			{
				Msg.Text=e.Message;
			}
		}




		private void Button3_Click(object sender, System.EventArgs e)
		{
			WebHelp.ADOHelper MyADOHelper=new WebHelp.ADOHelper(); 
			// The UPDATE has no WHERE clause, so mtype is set on every row of StarCRM_money. If
			// the table is empty nothing changes, but the success message is still shown.
			string strSQL="update StarCRM_money set  mtype='"+ Quote(TextBox5.Text) +"'";
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功修改货币符号";
		}

		private void Button8_Click(object sender, System.EventArgs e)
		{
			WebHelp.ADOHelper MyADOHelper=new WebHelp.ADOHelper(); 
			// Same pattern as Button3_Click: name and pass are written to every StarCRM_SMTP row,
			// from TextBox9 and TextBox8.
			string strSQL="update StarCRM_SMTP set  name='"+ Quote(TextBox9.Text) +"',pass='"+ Quote(TextBox8.Text) +"'";
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功修改SMTP密码";
		}

		private void Button5_Click(object sender, System.EventArgs e)
		{
		}

		private void Button9_Click(object sender, System.EventArgs e)
		{
		}

		private void Button4_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Pluslist.aspx");
		}

		private void Button7_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("calclist.aspx");
		}

		private void Button10_Click(object sender, System.EventArgs e)
		{
			// Adds a code rule from Textbox6, Textbox7 and Textbox10, then rebinds DataGridcode so
			// it appears.
			Addcode(Textbox6.Text,Textbox7.Text,Textbox10.Text);
			BindDbGridcode();
		}
		/// <summary>
		/// Inserts into StarCRM_code with name in tname, info in tc and StartWith in StartWith,
		/// each passed through Quote.
		/// </summary>
		private void Addcode(string name,string info,string StartWith)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			string strSQL="insert into StarCRM_code  (tname,tc,StartWith) VALUES ('" + Quote(name) + "','" + Quote(info) +"','" + Quote(StartWith) +"') " ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功添加记录。";
   
		}
		/// <summary>
		/// Same read-and-bind cycle as BindDbGrid, for StarCRM_code into DataGridcode; the code
		/// grid's edit, cancel, update and delete handlers all rely on it to redraw.
		/// </summary>
		private void BindDbGridcode()
		{
			string strSQL = "select * from StarCRM_code order by id  desc" ;
			System.Data. DataSet myDataSet = new System.Data. DataSet();
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();
			myDataSet=MyADOHelper.ExecuteGet (strSQL);
			MyADOHelper.DisposeD();
			DataGridcode.PageSize=System.Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridcode.DataSource = myDataSet.Tables[0].DefaultView;
			DataGridcode.DataBind(); 
		}

		private void BtDefault_Click(object sender, System.EventArgs e)
		{
			// Adds a default-value row from Textbox11 to Textbox13, then rebinds DataGridDefault.
			AddDefault(Textbox11.Text,Textbox12.Text,Textbox13.Text);
			BindDbGridDefault();
		}
		/// <summary>
		/// Inserts into StarCRM_Default with name in tname, info in tc and DefaultValue in
		/// DefaultValue, each passed through Quote.
		/// </summary>
		private void AddDefault(string name , string info , string DefaultValue)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			string strSQL="insert into StarCRM_Default  (tname,tc,DefaultValue) VALUES ('" + Quote(name) + "','" + Quote(info) +"','" + Quote(DefaultValue) +"') " ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功添加记录。";
   
		}
		/// <summary>
		/// Same read-and-bind cycle, for StarCRM_Default into DataGridDefault.
		/// </summary>
		private void BindDbGridDefault()
		{
			string strSQL = "select * from StarCRM_Default order by id  desc" ;
			System.Data. DataSet myDataSet = new System.Data. DataSet();
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();
			myDataSet=MyADOHelper.ExecuteGet (strSQL);
			MyADOHelper.DisposeD();
			DataGridDefault.PageSize=System.Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridDefault.DataSource = myDataSet.Tables[0].DefaultView;
			DataGridDefault.DataBind(); 
		}

		private void DataGridDefault_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			DataGridDefault.EditItemIndex = -1;
			BindDbGridDefault();
		}

		private void DataGridDefault_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			// Same delete and page step-back pattern, against StarCRM_Default.
			int id = System.Convert.ToInt32(e.Item.Cells[1].Text);
			string strSQL="delete  from StarCRM_Default where  id=" + id ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			if(DataGridDefault.Items.Count==1 && DataGridDefault.CurrentPageIndex>0) DataGridDefault.CurrentPageIndex--;
			BindDbGridDefault();
		}

		private void DataGridDefault_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			
			DataGridDefault.EditItemIndex = e.Item.ItemIndex;
			BindDbGridDefault();
		}

		private void DataGridDefault_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGridDefault.CurrentPageIndex = e.NewPageIndex;
			BindDbGridDefault();
		}

		private void DataGridDefault_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Cells 2 to 4 map to tname, tc and DefaultValue; the key is handled as in
			// Datagridcode_UpdateCommand.
			int id = (int) DataGridDefault.DataKeys[e.Item.ItemIndex];
			string tname=((TextBox) e.Item.Cells[2].Controls[0]).Text;
			string tc=((TextBox) e.Item.Cells[3].Controls[0]).Text;
			string DefaultValue=((TextBox) e.Item.Cells[4].Controls[0]).Text;

			string strSQL="UPDATE StarCRM_Default SET tname = '" + Quote(tname) + "', " ; 
			strSQL =strSQL + "tc ='" + Quote(tc) + "'," ; 
			strSQL =strSQL + "DefaultValue ='" + Quote(DefaultValue) + "'" ; 
			 
			strSQL=strSQL + "where id = " + id + "";
			WebHelp.ADOHelper MyADOHelper=new WebHelp.ADOHelper();
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			DataGridDefault.EditItemIndex = -1;
			BindDbGridDefault() ;
		}

		private void Button11_Click(object sender, System.EventArgs e)
		{
			// Textbox15 is parsed before anything is written: empty or non-numeric text, or a
			// number outside Int32 range, throws and no row is added.
			AddLimitTime(Textbox14.Text,System.Convert.ToInt32(Textbox15.Text));
			BindDbGridLimitTime();
		}
		private void AddLimitTime(string name ,int days)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			// days is concatenated without quotes, so it is stored as a number: name Trial and 30
			// give VALUES ('Trial',30).
			string strSQL="insert into StarCRM_LimitTime  (tname,days) VALUES ('" + Quote(name) + "'," +  days + ") " ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功添加记录。";
   
		}
		/// <summary>
		/// Same read-and-bind cycle, for StarCRM_LimitTime into DataGridLimitTime.
		/// </summary>
		private void BindDbGridLimitTime()
		{
			string strSQL = "select * from StarCRM_LimitTime order by id  desc" ;
			System.Data. DataSet myDataSet = new System.Data. DataSet();
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();
			myDataSet=MyADOHelper.ExecuteGet (strSQL);
			MyADOHelper.DisposeD();
			DataGridLimitTime.PageSize=System.Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridLimitTime.DataSource = myDataSet.Tables[0].DefaultView;
			DataGridLimitTime.DataBind(); 
		}

		private void DataGridLimitTime_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			// This grid reads the id from the first cell rather than the second, so its id column
			// comes first in the layout.
			int id = System.Convert.ToInt32(e.Item.Cells[0].Text);
			string strSQL="delete  from StarCRM_LimitTime where  id=" + id ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			BindDbGridLimitTime();
		}


	}
}
