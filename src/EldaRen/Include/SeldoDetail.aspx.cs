/*
 * Shows a paged, searchable grid of records from a table whose name is looked up for the session
 * user, and sends the selected row's values back to the window that opened this page. On the first
 * request Page_Load reads StarCRM_Sel for Session["id"] and keeps the table name in
 * Session["dTSel"] and in the thisid label. It then binds the grid and builds the page list. Later
 * postbacks (search, page jump, pager) rebuild the query from thisid.Text and the search box
 * through BindDbGrid, which has showlabel set column headers, visibility and widths from
 * StarCRM_Tabname. Selecting a row writes a script that fills opener form fields, using the field
 * mapping Getplus reads from StarCRM_Sel.
 */
namespace EldaRen.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class SeldoDetail : System.Web.UI.Page
	{
		/// <summary>
		/// Holds the table name between postbacks; every rebind after the first request reads it
		/// from here, not from the session.
		/// </summary>
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox Txtsearch;
		protected System.Web.UI.WebControls.Button Btsearch;
		/// <summary>
		/// Receives the record counts and page-size text written at the end of each BindDbGrid.
		/// </summary>
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.Label Label4;
		/// <summary>
		/// Holds 1-based page numbers as text; Tbpagelist fills it and Btpage_Click turns the
		/// chosen one into a grid page index.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList Tbpage;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Btpage;
		/// <summary>
		/// Shows the message of any exception caught while showlabel applies column settings.
		/// </summary>
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

	
		private void Page_Load(object sender, System.EventArgs e)
		{
	 
		 	 
			// Grid setup from the session happens only on the first request; postback handlers
			// rebind from thisid.Text instead.
			if (!IsPostBack) 
			{
			    string cmdtext="select * from StarCRM_Sel where tname='"+Session["id"].ToString().Replace("'","''")+"'";
				  WebHelp.ADOHelper MyAdoHelper=new WebHelp.ADOHelper();
				System.Data.OleDb.OleDbDataReader  rd=MyAdoHelper.ExecuteRead(cmdtext);
            
			   // When several rows match, the last one read decides both session values, and
			   // Getplus later looks rows up by the stored fname.
			   while (rd.Read())
				{ 
				   Session["dFSel"]=rd["fc"].ToString();
				   Session["dTSel"]=rd["fname"].ToString();
				  
					 
				}
						
				 MyAdoHelper.DisposeD();
				rd.Close();


				// The label is set before binding because showlabel reads thisid.Text, and later
				// postbacks reuse the same value.
				thisid.Text=Session["dTSel"].ToString(); 
			    BindDbGrid("自动编号",Session["dTSel"].ToString());
				// The page list depends on PageCount, which is only known after BindDbGrid has
				// bound the grid, so this call must come second.
				Tbpagelist();
			}
		 
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Btsearch.Click += new System.EventHandler(this.Btsearch_Click);
			this.Btpage.Click += new System.EventHandler(Btpage_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Btsearch_Click(object sender, System.EventArgs e)
		{
			// A new search can return fewer pages, so paging restarts at the first page and the
			// page list is rebuilt.
			DataGrid1.CurrentPageIndex=0;
			BindDbGrid("自动编号",thisid.Text);
			Tbpagelist();
		}


		private void Btpage_Click(object sender, System.EventArgs e)
		{
		    // The list holds 1-based numbers while CurrentPageIndex is 0-based, so choosing "3"
		    // selects index 2; the current search text still applies to the rebind.
		    DataGrid1.CurrentPageIndex=System.Convert.ToInt32(Tbpage.SelectedItem.Text)-1;
			BindDbGrid("自动编号",thisid.Text);
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The if covers only window.close(); the field assignments appended by Getplus are
			// separate statements that follow whatever the test gives.
			string msgs="<Script language=javascript>" ;
			msgs=msgs+"if (window.opener != null )"; 
			msgs=msgs+"window.close();";	
			msgs=msgs+	Getplus(Session["dTSel"].ToString(),Session["id"].ToString());
			msgs=msgs+"</script>";
			Response.Write(msgs);
		}


		/// <summary>
		/// Builds one JavaScript assignment per StarCRM_Sel row matching table ft and session id
		/// tt: fc names a grid field, the table below turns it into a code, the switch turns the
		/// code into a cell index of the selected row, and tc names the opener field that receives
		/// the escaped cell text. When no row matches, the result is an empty string.
		/// </summary>
		private string Getplus(string ft,string tt)
		{
			// Maps field name to code; the codes follow the column order that showlabel uses for
			// columns 3 to 40, with 自动编号 placed at code 4.
			System.Collections.Hashtable hs=new System.Collections.Hashtable(80,0.5f);
		   	hs.Add("c1",0);
			hs.Add("c2",1);
			hs.Add("c3",2);
			hs.Add("c4",3);
			hs.Add("自动编号",4);

			hs.Add("c26",5);
			hs.Add("c27",6);
			hs.Add("c28",7);
			hs.Add("c29",8);
			hs.Add("c30",9);

			hs.Add("lu1",10);
			hs.Add("lu2",11);
			hs.Add("lu3",12);
			hs.Add("lu4",13);
			hs.Add("c5",14);

			hs.Add("c6",15);
			hs.Add("c7",16);
			hs.Add("c8",17);
			hs.Add("c9",18);
			hs.Add("c10",19);

			hs.Add("c11",20);
			hs.Add("c12",21);
			hs.Add("c13",22);
			hs.Add("c14",23);
			hs.Add("c15",24);

			hs.Add("c16",25);
			hs.Add("c17",26);
			hs.Add("c18",27);
			hs.Add("c19",28);
			hs.Add("c20",29);

			hs.Add("c21",30);
			hs.Add("c22",31);
			hs.Add("c23",32);
			hs.Add("c24",33);
			hs.Add("c25",34);

			hs.Add("c31",35);
			hs.Add("c32",36);
			hs.Add("c33",37);
			hs.Add("c34",38);

			string cmdtext="";
            string plustext="";
		    cmdtext="select * from  StarCRM_Sel where fname='"+ft.Replace("'","''")+"' and tname='"+tt.Replace("'","''")+"'";
		    Page.Trace.Write(cmdtext);
				WebHelp.ADOHelper MyAdoHelper=new WebHelp.ADOHelper();
				System.Data.OleDb.OleDbDataReader  rd=MyAdoHelper.ExecuteRead(cmdtext);
			 
			   while (rd.Read())
			   {
				   int i;
				  // A field missing from the table gives null, which Convert.ToString turns into
				  // an empty string that the default case sends to cell 1. Codes 0 to 3 add 3 and
				  // codes 5 to 38 add 2: c1 is code 0 and cell 3, c26 is code 5 and cell 7, c5 is
				  // code 14 and cell 16, c34 is code 38 and cell 40, while 自动编号 (code 4) goes to
				  // cell 1.
				  switch( System.Convert.ToString(hs[rd["fc"].ToString()]))
					{
					  case "0":
						   i=3;
						   break;
					  case "1":
						  i=4;
						  break;
					  case "2":
						   i=5;
						   break;
					  case "3":
						  i=6;
						  break;

					  case "4":
						  i=1;
						  break;
					  case "5":
						  i=7;
						  break;
					  case "6":
						  i=8;
						  break;
					  case "7":
						  i=9;
						  break;
					  case "8":
						  i=10;
						  break;

					  case "9":
						  i=11;
						  break;
					  case "10":
						  i=12;
						  break;
					  case "11":
						  i=13;
						  break;
					  case "12":
						  i=14;
						  break;
					  case "13":
						  i=15;
						  break;
					  case "14":
						  i=16;
						  break;
					  case "15":
						  i=17;
						  break;
					  case "16":
						  i=18;
						  break;
					  case "17":
						  i=19;
						  break;
					  case "18":
						  i=20;
						  break;
					  case "19":
						  i=21;
						  break;
					  case "20":
						  i=22;
						  break;
					  case "21":
						  i=23;
						  break;
					  case "22":
						  i=24;
						  break;
					  case "23":
						  i=25;
						  break;
					  case "24":
						  i=26;
						  break;
					  case "25":
						  i=27;
						  break;
					  case "26":
						  i=28;
						  break;
					  case "27":
						  i=29;
						  break;
					  case "28":
						  i=30;
						  break;
					  case "29":
						  i=31;
						  break;
					  case "30":
						  i=32;
						  break;
					  case "31":
						  i=33;
						  break;
					  case "32":
						  i=34;
						  break;
					  case "33":
						  i=35;
						  break;
					  case "34":
						  i=36;
						  break;
					  case "35":
						  i=37;
						  break;
					  case "36":
						  i=38;
						  break;
					  case "37":
						  i=39;
						  break;
					  case "38":
						  i=40;
						  break;
					  default:
						  i=1;
						  break;
					}
				   // Each assignment targets the opener's Form1 field named by tc, and the cell
				   // text is escaped so it stays inside the single-quoted literal.
				   plustext=plustext+" window.opener.document.Form1."+rd["tc"].ToString()+".value = '"+ ScriptString(this.DataGrid1.SelectedItem.Cells[i].Text)+"';";
			   }


			  MyAdoHelper.DisposeD();
				rd.Close();


			return plustext;
		}




		/// <summary>
		/// Escapes text for a single-quoted JavaScript literal inside an inline script block.
		/// Backslashes are doubled first so the ones added by later steps are not doubled again;
		/// a'b becomes a\'b and a line feed becomes \n. Angle brackets become \x3c and \x3e, so
		/// cell text cannot end the surrounding script element.
		/// </summary>
		private static string ScriptString(string s)
		{
			return s.Replace("\\","\\\\").Replace("'","\\'").Replace("\"","\\\"").Replace("\r","\\r").Replace("\n","\\n").Replace("<","\\x3c").Replace(">","\\x3e");
		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
		  // The grid does not rebind itself when paging, so the new index is stored and the data
		  // fetched again with the current search text.
		  this.DataGrid1.CurrentPageIndex = e.NewPageIndex;
		  BindDbGrid("自动编号",thisid.Text);
		}

		/// <summary>
		/// Queries typename with the search filter, sorts by the sort column descending, binds the
		/// result at the grid's current page and updates the status label. The table name is
		/// bracketed with ] doubled, while sort goes into ORDER BY as given; every caller passes
		/// 自动编号. Column settings come from showlabel(thisid.Text), which equals typename for every
		/// caller here.
		/// </summary>
		private void BindDbGrid(string sort,string typename)
		{	
	
			string cmdtext="select * from ["+typename.Replace("]","]]")+"] where 自动编号>0   ";
				
		 // An empty box adds no filter; otherwise the keyword, with quotes doubled, must appear
		 // somewhere in at least one listed column (ab matches a c7 value xaby). c13 is searched,
		 // but c14 to c25 and c31 to c34 are not.
		 if (Txtsearch.Text!="")
			{
				string keyword=Txtsearch.Text.Replace("'","''");
				cmdtext=cmdtext+" and (  c1 like '%"+keyword+"%' or c2 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c3 like '%"+keyword+"%' or c4 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c5 like '%"+keyword+"%' or c6 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c7 like '%"+keyword+"%' or c8 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c9 like '%"+keyword+"%' or c10 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c11 like '%"+keyword+"%' or c12 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c26 like '%"+keyword+"%' or c27 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c28 like '%"+keyword+"%' or c29 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or c30 like '%"+keyword+"%' or lu1 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or lu2 like '%"+keyword+"%' or lu3 like '%"+keyword+"%' ";
				cmdtext=cmdtext+" or lu4 like '%"+keyword+"%' or 备注 like '%"+keyword+"%' ";

				cmdtext=cmdtext+" or c13 like '%"+keyword+"%')";
			}


			cmdtext=cmdtext+" order by "+sort+" desc ";
		 			
			System.Data.DataSet ds =new System.Data.DataSet(); 			
			WebHelp.ADOHelper MyAdoHelper=new WebHelp.ADOHelper();
		    ds=MyAdoHelper.ExecuteGet(cmdtext);  
            // Page size is read from the session on every bind, so Session["PageSizeB"] must hold
            // an integer here, and a change takes effect at the next bind.
            DataGrid1.PageSize=System.Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource=ds.Tables[0].DefaultView;			 
			// Headers and visibility are set before DataBind so the header row it builds uses
			// them.
			showlabel(thisid.Text);
		    DataGrid1.DataBind();  
			MyAdoHelper.DisposeD();
			// The total counts the whole result and Items.Count only the current page: 45 rows at
			// 20 per page show 45 in total and 5 on the third page.
			Lgrid.Text="总共有"+ds.Tables[0].Rows.Count .ToString()+"条记录; 当前页有"+DataGrid1.Items.Count .ToString()+"条记录; 当前<A HREF=../include/EmployeConfig.aspx>设置</A>"+DataGrid1.PageSize.ToString()+"条记录/每页";
		}


		/// <summary>
		/// Replaces the list with 1 to PageCount as text, so PageCount 3 gives 1, 2, 3. It reads
		/// the count from the last bind, so it must run after BindDbGrid.
		/// </summary>
		private void Tbpagelist()
		{
			Tbpage.Items.Clear();
			for (int i=1;i<this.DataGrid1.PageCount+1;i++)
			{
				Tbpage.Items.Add(i.ToString());
			}
		}

		/// <summary>
		/// Applies the StarCRM_Tabname row for tabname to grid columns 3 to 40: header text,
		/// visibility and header width, in the same field order as the codes in Getplus. Columns 0
		/// to 2 are left as declared. With no matching row nothing changes, and with several rows
		/// the last one wins.
		/// </summary>
		private void showlabel(string  tabname)
		{   
			string cmdtext="select * from StarCRM_Tabname where tname='"+tabname.Replace("'","''")+"'";
			WebHelp.ADOHelper MyAdoHelper=new WebHelp.ADOHelper();
			System.Data.OleDb.OleDbDataReader  rd=null;
			try
			{  
				rd=MyAdoHelper.ExecuteRead(cmdtext);
			 
			   while (rd.Read())
			   {
				DataGrid1.Columns[3].HeaderText=rd["c1"].ToString();
				DataGrid1.Columns[4].HeaderText=rd["c2"].ToString();
				DataGrid1.Columns[5].HeaderText=rd["c3"].ToString();
				DataGrid1.Columns[6].HeaderText=rd["c4"].ToString();;
				DataGrid1.Columns[7].HeaderText=rd["c26"].ToString();
				DataGrid1.Columns[8].HeaderText=rd["c27"].ToString();
				DataGrid1.Columns[9].HeaderText=rd["c28"].ToString();
				DataGrid1.Columns[10].HeaderText=rd["c29"].ToString();;
				DataGrid1.Columns[11].HeaderText=rd["c30"].ToString();
				DataGrid1.Columns[12].HeaderText=rd["clu1"].ToString();
				DataGrid1.Columns[13].HeaderText=rd["clu2"].ToString();;
				DataGrid1.Columns[14].HeaderText=rd["clu3"].ToString();
				DataGrid1.Columns[15].HeaderText=rd["clu4"].ToString();
				DataGrid1.Columns[16].HeaderText=rd["c5"].ToString();;
				DataGrid1.Columns[17].HeaderText=rd["c6"].ToString();
				DataGrid1.Columns[18].HeaderText=rd["c7"].ToString();
				DataGrid1.Columns[19].HeaderText=rd["c8"].ToString();;
				DataGrid1.Columns[20].HeaderText=rd["c9"].ToString();
				DataGrid1.Columns[21].HeaderText=rd["c10"].ToString();
				DataGrid1.Columns[22].HeaderText=rd["c11"].ToString();;
				DataGrid1.Columns[23].HeaderText=rd["c12"].ToString();
				DataGrid1.Columns[24].HeaderText=rd["c13"].ToString();
				DataGrid1.Columns[25].HeaderText=rd["c14"].ToString();;
				DataGrid1.Columns[26].HeaderText=rd["c15"].ToString();
				DataGrid1.Columns[27].HeaderText=rd["c16"].ToString();
				DataGrid1.Columns[28].HeaderText=rd["c17"].ToString();;
				DataGrid1.Columns[29].HeaderText=rd["c18"].ToString();
				DataGrid1.Columns[30].HeaderText=rd["c19"].ToString();
				DataGrid1.Columns[31].HeaderText=rd["c20"].ToString();;
				DataGrid1.Columns[32].HeaderText=rd["c21"].ToString();
				DataGrid1.Columns[33].HeaderText=rd["c22"].ToString();
				DataGrid1.Columns[34].HeaderText=rd["c23"].ToString();;
				DataGrid1.Columns[35].HeaderText=rd["c24"].ToString();
				DataGrid1.Columns[36].HeaderText=rd["c25"].ToString();
				DataGrid1.Columns[37].HeaderText=rd["c31"].ToString();;
				DataGrid1.Columns[38].HeaderText=rd["c32"].ToString();
				DataGrid1.Columns[39].HeaderText=rd["c33"].ToString();
				DataGrid1.Columns[40].HeaderText=rd["c34"].ToString();
			
				// Most flags mean visible when the stored text is exactly 0; columns 7 to 11 use
				// the opposite rule and show when i26 to i30 parse to a number above 0.
				DataGrid1.Columns[3].Visible=rd["i1"].ToString()=="0" ;
				DataGrid1.Columns[4].Visible=rd["i2"].ToString()=="0";
				DataGrid1.Columns[5].Visible=rd["i3"].ToString()=="0";
				DataGrid1.Columns[6].Visible=rd["i4"].ToString()=="0";
				DataGrid1.Columns[7].Visible=System.Convert.ToInt32(rd["i26"].ToString())>0;
				DataGrid1.Columns[8].Visible=System.Convert.ToInt32(rd["i27"].ToString())>0;
				DataGrid1.Columns[9].Visible=System.Convert.ToInt32(rd["i28"].ToString())>0;
				DataGrid1.Columns[10].Visible=System.Convert.ToInt32(rd["i29"].ToString())>0;
				DataGrid1.Columns[11].Visible=System.Convert.ToInt32(rd["i30"].ToString())>0;
				// Columns 12 to 15 take their visibility from ilu1 to ilu4, and their widths further
				// down from wlu1 to wlu4.
				DataGrid1.Columns[12].Visible=rd["ilu1"].ToString()=="0";
				DataGrid1.Columns[13].Visible=rd["ilu2"].ToString()=="0";
				DataGrid1.Columns[14].Visible=rd["ilu3"].ToString()=="0";
				DataGrid1.Columns[15].Visible=rd["ilu4"].ToString()=="0";
				DataGrid1.Columns[16].Visible=rd["i5"].ToString()=="0";
				DataGrid1.Columns[17].Visible=rd["i6"].ToString()=="0";
				DataGrid1.Columns[18].Visible=rd["i7"].ToString()=="0";
				DataGrid1.Columns[19].Visible=rd["i8"].ToString()=="0";
				DataGrid1.Columns[20].Visible=rd["i9"].ToString()=="0";
				DataGrid1.Columns[21].Visible=rd["i10"].ToString()=="0";
				DataGrid1.Columns[22].Visible=rd["i11"].ToString()=="0";
				DataGrid1.Columns[23].Visible=rd["i12"].ToString()=="0";
				DataGrid1.Columns[24].Visible=rd["i13"].ToString()=="0";
				DataGrid1.Columns[25].Visible=rd["i14"].ToString()=="0";
				DataGrid1.Columns[26].Visible=rd["i15"].ToString()=="0";
				DataGrid1.Columns[27].Visible=rd["i16"].ToString()=="0";
				DataGrid1.Columns[28].Visible=rd["i17"].ToString()=="0";
				DataGrid1.Columns[29].Visible=rd["i18"].ToString()=="0";
				DataGrid1.Columns[30].Visible=rd["i19"].ToString()=="0";
				DataGrid1.Columns[31].Visible=rd["i20"].ToString()=="0";
				DataGrid1.Columns[32].Visible=rd["i21"].ToString()=="0";
				DataGrid1.Columns[33].Visible=rd["i22"].ToString()=="0";
				DataGrid1.Columns[34].Visible=rd["i23"].ToString()=="0";
				DataGrid1.Columns[35].Visible=rd["i24"].ToString()=="0";
				DataGrid1.Columns[36].Visible=rd["i25"].ToString()=="0";
				DataGrid1.Columns[37].Visible=rd["i31"].ToString()=="0";
				DataGrid1.Columns[38].Visible=rd["i32"].ToString()=="0";
				DataGrid1.Columns[39].Visible=rd["i33"].ToString()=="0";
				DataGrid1.Columns[40].Visible=rd["i34"].ToString()=="0";
			
				// Each width must parse as an integer and becomes a pixel Unit; an empty or
				// non-numeric value throws, and the settings already made stay in place.
				DataGrid1.Columns[3].HeaderStyle.Width=System.Convert.ToInt32(rd["w1"].ToString());
				DataGrid1.Columns[4].HeaderStyle.Width=System.Convert.ToInt32(rd["w2"].ToString());
				DataGrid1.Columns[5].HeaderStyle.Width=System.Convert.ToInt32(rd["w3"].ToString());
				DataGrid1.Columns[6].HeaderStyle.Width=System.Convert.ToInt32(rd["w4"].ToString());
				DataGrid1.Columns[7].HeaderStyle.Width=System.Convert.ToInt32(rd["w26"].ToString());
				DataGrid1.Columns[8].HeaderStyle.Width=System.Convert.ToInt32(rd["w27"].ToString());
				DataGrid1.Columns[9].HeaderStyle.Width=System.Convert.ToInt32(rd["w28"].ToString());
				DataGrid1.Columns[10].HeaderStyle.Width=System.Convert.ToInt32(rd["w29"].ToString());
				DataGrid1.Columns[11].HeaderStyle.Width=System.Convert.ToInt32(rd["w30"].ToString());
				DataGrid1.Columns[12].HeaderStyle.Width=System.Convert.ToInt32(rd["wlu1"].ToString());
				DataGrid1.Columns[13].HeaderStyle.Width=System.Convert.ToInt32(rd["wlu2"].ToString());
				DataGrid1.Columns[14].HeaderStyle.Width=System.Convert.ToInt32(rd["wlu3"].ToString());
				DataGrid1.Columns[15].HeaderStyle.Width=System.Convert.ToInt32(rd["wlu4"].ToString());
				DataGrid1.Columns[16].HeaderStyle.Width=System.Convert.ToInt32(rd["w5"].ToString());
				DataGrid1.Columns[17].HeaderStyle.Width=System.Convert.ToInt32(rd["w6"].ToString());
				DataGrid1.Columns[18].HeaderStyle.Width=System.Convert.ToInt32(rd["w7"].ToString());
				DataGrid1.Columns[19].HeaderStyle.Width=System.Convert.ToInt32(rd["w8"].ToString());
				DataGrid1.Columns[20].HeaderStyle.Width=System.Convert.ToInt32(rd["w9"].ToString());
				DataGrid1.Columns[21].HeaderStyle.Width=System.Convert.ToInt32(rd["w10"].ToString());
				DataGrid1.Columns[22].HeaderStyle.Width=System.Convert.ToInt32(rd["w11"].ToString());
				DataGrid1.Columns[23].HeaderStyle.Width=System.Convert.ToInt32(rd["w12"].ToString());
				DataGrid1.Columns[24].HeaderStyle.Width=System.Convert.ToInt32(rd["w13"].ToString());
				DataGrid1.Columns[25].HeaderStyle.Width=System.Convert.ToInt32(rd["w14"].ToString());
				DataGrid1.Columns[26].HeaderStyle.Width=System.Convert.ToInt32(rd["w15"].ToString());
				DataGrid1.Columns[27].HeaderStyle.Width=System.Convert.ToInt32(rd["w16"].ToString());
				DataGrid1.Columns[28].HeaderStyle.Width=System.Convert.ToInt32(rd["w17"].ToString());
				DataGrid1.Columns[29].HeaderStyle.Width=System.Convert.ToInt32(rd["w18"].ToString());
				DataGrid1.Columns[30].HeaderStyle.Width=System.Convert.ToInt32(rd["w19"].ToString());
				DataGrid1.Columns[31].HeaderStyle.Width=System.Convert.ToInt32(rd["w20"].ToString());
				DataGrid1.Columns[32].HeaderStyle.Width=System.Convert.ToInt32(rd["w21"].ToString());
				DataGrid1.Columns[33].HeaderStyle.Width=System.Convert.ToInt32(rd["w22"].ToString());
				DataGrid1.Columns[34].HeaderStyle.Width=System.Convert.ToInt32(rd["w23"].ToString());
				DataGrid1.Columns[35].HeaderStyle.Width=System.Convert.ToInt32(rd["w24"].ToString());
				DataGrid1.Columns[36].HeaderStyle.Width=System.Convert.ToInt32(rd["w25"].ToString());
				DataGrid1.Columns[37].HeaderStyle.Width=System.Convert.ToInt32(rd["w31"].ToString());
				DataGrid1.Columns[38].HeaderStyle.Width=System.Convert.ToInt32(rd["w32"].ToString());
				DataGrid1.Columns[39].HeaderStyle.Width=System.Convert.ToInt32(rd["w33"].ToString());
				DataGrid1.Columns[40].HeaderStyle.Width=System.Convert.ToInt32(rd["w34"].ToString());

				}
		   }
			catch (Exception ex)
			{
				// A failure such as a missing column or a bad number is shown in Msg instead of
				// stopping the page, and BindDbGrid still goes on to DataBind.
				Msg.Text=ex.Message;	
			}
			finally
			{
				// Releases the helper and closes the reader even after an error; rd stays null if
				// ExecuteRead itself threw.
				MyAdoHelper.DisposeD();
				if (rd!=null) rd.Close();
			}
	 
		}
	}
}
