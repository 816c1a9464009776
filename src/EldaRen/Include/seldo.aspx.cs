/*
 * Runs a lookup popup that shows the rows of a table named by a session link record and sends the
 * chosen row back to the window that opened it. On the first request, Page_Load reads StarCRM_Link
 * for the user's session id and the Stringname query value, then keeps the target table (dTSel),
 * the source field (dFSel) and a title (dsctitle) in session. BindDbGrid loads that table into
 * DataGrid1, with an optional keyword filter, and showlabel sets each grid column's header,
 * visibility and width from StarCRM_Tabname. voidLimit hides the columns that StarCRM_limit
 * withholds from the current user. Selecting a row writes a script that copies cell values into
 * the opener's Form1 fields, including the extra field pairs that Getplus reads from StarCRM_Sel.
 * Every method that touches columns uses one fixed mapping from field names to grid column index:
 * 自动编号 is 1, c1–c4 are 3–6, c26–c30 are 7–11, lu1–lu4 are 12–15, c5–c25 are 16–36 and c31–c34 are
 * 37–40.
 */
namespace EldaRen.Include
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;

	/// <summary>
	///		Seldo 的摘要说明。
	/// </summary>
	public class Seldo : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label3;
		/// <summary>
		/// Holds the target table name. Page_Load sets it only on the first request, and the
		/// postback handlers read it back from here, because Label text survives postbacks in view
		/// state.
		/// </summary>
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Button Btsearch;
		protected System.Web.UI.WebControls.TextBox Txtsearch;
		protected System.Web.UI.WebControls.Label Label4;
		/// <summary>
		/// Lists one item per grid page, with text "1", "2", and so on. Btpage_Click turns the
		/// selected text back into a zero-based page index.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList Tbpage;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Btpage;
		/// <summary>
		/// Receives the record-count summary that BindDbGrid writes after each bind.
		/// </summary>
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.Label Msg;
		/// <summary>
		/// Its columns must line up with the fixed index mapping: showlabel, voidLimit, Getplus and
		/// DataGrid1_SelectedIndexChanged all address columns 1 and 3–40 by position.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	
		/// <summary>
		/// Does all its work on the first request only. Later postbacks rebind the grid through the
		/// event handlers, which take the table name from thisid rather than from session.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Stringname feeds the numeric ord filter here, and later also picks the opener
				// field. Convert.ToInt32 turns a missing value into 0 and throws on text that is
				// not a number.
				string sql1 = "select * from StarCRM_Link where mt='"+Session["id"].ToString().Replace("'","''")+"' and ord="+Convert.ToInt32(Request.QueryString["Stringname"])+"" ;
				ADOHelper ad1=new ADOHelper();
				OleDbDataReader dr1=ad1.ExecuteRead(sql1);
				// If several link rows match, the last one read decides the session values. If
				// none match, whatever earlier values session holds stay in place.
				while(dr1.Read())
				{
					Session["dTSel"]=dr1["dt"].ToString();
					Session["dFSel"]=dr1["df"].ToString();
					Session["dsctitle"]=dr1["dtitle"].ToString();
				}
				ad1.DisposeD() ;
				dr1.Close();
				// Both labels are filled from session, so dTSel and dsctitle must be set by this
				// request or an earlier one.
				thisid.Text=Session["dTSel"].ToString();
				Label3.Text=Session["dsctitle"].ToString();

			// The grid must be bound before Tbpagelist runs, because DataGrid1.PageCount is only
			// known after DataBind.
			BindDbGrid("自动编号" ,Session["dTSel"].ToString());
			Tbpagelist();
			// Runs after BindDbGrid on purpose. BindDbGrid calls showlabel, which sets every
			// column's Visible flag, so the per-user hiding must come afterwards or it would be
			// overwritten.
			voidLimit();
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches the handlers before base.OnInit, so Page_Load is already
		/// subscribed when the Load event fires.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Btsearch.Click += new System.EventHandler(this.Btsearch_Click);
			this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		//Grid翻页代码
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Rebinds with the new page index but does not rebuild Tbpage, because the total page
			// count has not changed.
			this.DataGrid1.CurrentPageIndex = e.NewPageIndex;
			BindDbGrid("自动编号" ,thisid.Text);
		}
		
		private void Btsearch_Click(object sender, System.EventArgs e)
		{

			// A new search can produce fewer pages, so the index goes back to the first page
			// before rebinding. Tbpage is then rebuilt for the new page count.
			DataGrid1.CurrentPageIndex=0;
			BindDbGrid("自动编号" ,thisid.Text);
			Tbpagelist();
		}

		//绑定表
		private void BindDbGrid(string sort,string typename)
		{


			// The table name is wrapped in brackets with any ] doubled. The 自动编号>0 condition gives
			// the optional keyword clause a fixed WHERE to attach to with "and".
			string sqladd = "select * from ["+typename.Replace("]","]]")+"] where 自动编号>0   ";
			if(Txtsearch.Text!="")
			{	
				// Single quotes are doubled so the keyword stays inside the LIKE literals. The
				// clause ORs a substring match over the listed fields; c14–c25 and c31–c34 are
				// shown in the grid but not searched.
				string key=Txtsearch.Text.Replace("'","''");
				sqladd=sqladd+" and (  c1 like '%"+key+"%' or c2 like '%"+key+"%' ";
				sqladd=sqladd+" or c3 like '%"+key+"%' or c4 like '%"+key+"%' ";
				sqladd=sqladd+" or c5 like '%"+key+"%' or c6 like '%"+key+"%' ";
				sqladd=sqladd+" or c7 like '%"+key+"%' or c8 like '%"+key+"%' ";
				sqladd=sqladd+" or c9 like '%"+key+"%' or c10 like '%"+key+"%' ";
				sqladd=sqladd+" or c11 like '%"+key+"%' or c12 like '%"+key+"%' ";
				sqladd=sqladd+" or c26 like '%"+key+"%' or c27 like '%"+key+"%' ";
				sqladd=sqladd+" or c28 like '%"+key+"%' or c29 like '%"+key+"%' ";
				sqladd=sqladd+" or c30 like '%"+key+"%' or lu1 like '%"+key+"%' ";
				sqladd=sqladd+" or lu2 like '%"+key+"%' or lu3 like '%"+key+"%' ";
				sqladd=sqladd+" or lu4 like '%"+key+"%' or 备注 like '%"+key+"%' ";
				sqladd=sqladd+" or c13 like '%"+key+"%')";
			}
			// Sorts newest-first by the column name passed in. Every caller passes 自动编号.
			sqladd=sqladd+" order by "+sort+" desc " ;
			DataSet ds = new DataSet();
			ADOHelper ad=new ADOHelper();
			ds=ad.ExecuteGet(sqladd);

			// Session["PageSizeB"] must hold an integer string, or Convert.ToInt32 throws before
			// anything is bound.
			DataGrid1.PageSize=System.Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource = ds.Tables[0].DefaultView;

			// Headers, visibility and widths are applied before DataBind so the rendered page uses
			// the settings for this table.
			this.showlabel(this.thisid.Text);
			DataGrid1.DataBind();	
			ad.DisposeD() ;
			// The total comes from all fetched rows, while the page count comes from the bound
			// items. For example, 45 rows with a page size of 20 on page index 2 gives a total of
			// 45 and 5 items on the page.
			Lgrid.Text="总共有"+ds.Tables[0].Rows.Count.ToString()+"条记录; 当前页有"+DataGrid1.Items.Count.ToString()+"条记录; 当前<A HREF=../include/EmployeConfig.aspx>设置</A>"+DataGrid1.PageSize.ToString()+"条记录/每页";

		}


		//创建页码
		private void Tbpagelist()
		{
			Tbpage.Items.Clear();
			// Adds items 1 through PageCount. For example, a PageCount of 3 yields "1", "2" and
			// "3".
			for(int i=1;i < (DataGrid1.PageCount+1);i++)
			{
				Tbpage.Items.Add(i.ToString()); 
			}
		}


		/// <summary>
		/// 显示Label
		/// </summary>
		/// <param name="tabname"></param>
		private void showlabel(string tabname)
		{
			// The configuration row is looked up by the table name, with single quotes doubled.
			string sql="select * from StarCRM_Tabname where tname='"+tabname.Replace("'","''")+"'";
			ADOHelper ad = new ADOHelper();
			OleDbDataReader dr=null;
			try
			{
				dr=ad.ExecuteRead(sql);
				// Every matching configuration row rewrites all column settings, so the last row
				// read wins.
				while(dr.Read())
				{
					// Headers use the same fixed column mapping. Columns 12–15 take their text
					// from fields clu1–clu4.
					DataGrid1.Columns[3].HeaderText=dr["c1"].ToString();
					DataGrid1.Columns[4].HeaderText=dr["c2"].ToString();
					DataGrid1.Columns[5].HeaderText=dr["c3"].ToString();
					DataGrid1.Columns[6].HeaderText=dr["c4"].ToString();
					DataGrid1.Columns[7].HeaderText=dr["c26"].ToString();
					DataGrid1.Columns[8].HeaderText=dr["c27"].ToString();
					DataGrid1.Columns[9].HeaderText=dr["c28"].ToString();
					DataGrid1.Columns[10].HeaderText=dr["c29"].ToString();
					DataGrid1.Columns[11].HeaderText=dr["c30"].ToString();
					DataGrid1.Columns[12].HeaderText=dr["clu1"].ToString();
					DataGrid1.Columns[13].HeaderText=dr["clu2"].ToString();
					DataGrid1.Columns[14].HeaderText=dr["clu3"].ToString();
					DataGrid1.Columns[15].HeaderText=dr["clu4"].ToString();
					DataGrid1.Columns[16].HeaderText=dr["c5"].ToString();
					DataGrid1.Columns[17].HeaderText=dr["c6"].ToString();
					DataGrid1.Columns[18].HeaderText=dr["c7"].ToString();
					DataGrid1.Columns[19].HeaderText=dr["c8"].ToString();
					DataGrid1.Columns[20].HeaderText=dr["c9"].ToString();
					DataGrid1.Columns[21].HeaderText=dr["c10"].ToString();
					DataGrid1.Columns[22].HeaderText=dr["c11"].ToString();
					DataGrid1.Columns[23].HeaderText=dr["c12"].ToString();
					DataGrid1.Columns[24].HeaderText=dr["c13"].ToString();
					DataGrid1.Columns[25].HeaderText=dr["c14"].ToString();
					DataGrid1.Columns[26].HeaderText=dr["c15"].ToString();
					DataGrid1.Columns[27].HeaderText=dr["c16"].ToString();
					DataGrid1.Columns[28].HeaderText=dr["c17"].ToString();
					DataGrid1.Columns[29].HeaderText=dr["c18"].ToString();
					DataGrid1.Columns[30].HeaderText=dr["c19"].ToString();
					DataGrid1.Columns[31].HeaderText=dr["c20"].ToString();
					DataGrid1.Columns[32].HeaderText=dr["c21"].ToString();
					DataGrid1.Columns[33].HeaderText=dr["c22"].ToString();
					DataGrid1.Columns[34].HeaderText=dr["c23"].ToString();
					DataGrid1.Columns[35].HeaderText=dr["c24"].ToString();
					DataGrid1.Columns[36].HeaderText=dr["c25"].ToString();
					DataGrid1.Columns[37].HeaderText=dr["c31"].ToString();
					DataGrid1.Columns[38].HeaderText=dr["c32"].ToString();
					DataGrid1.Columns[39].HeaderText=dr["c33"].ToString();
					DataGrid1.Columns[40].HeaderText=dr["c34"].ToString();

					// Most flags show a column when the stored value is exactly "0". Any other
					// text, including an empty value, hides it.
					DataGrid1.Columns[3].Visible=(dr["i1"].ToString()=="0");
					DataGrid1.Columns[4].Visible=(dr["i2"].ToString()=="0");
					DataGrid1.Columns[5].Visible=(dr["i3"].ToString()=="0");
					DataGrid1.Columns[6].Visible=(dr["i4"].ToString()=="0");
					// The i26–i30 flags work the other way: the value is parsed as a number and
					// the column shows when it is above zero. An empty or non-numeric value throws
					// here.
					DataGrid1.Columns[7].Visible=(System.Convert.ToInt32(dr["i26"].ToString())>0);
					DataGrid1.Columns[8].Visible=(System.Convert.ToInt32(dr["i27"].ToString())>0);
					DataGrid1.Columns[9].Visible=(System.Convert.ToInt32(dr["i28"].ToString())>0);
					DataGrid1.Columns[10].Visible=(System.Convert.ToInt32(dr["i29"].ToString())>0);
					DataGrid1.Columns[11].Visible=(System.Convert.ToInt32(dr["i30"].ToString())>0);					
					DataGrid1.Columns[12].Visible=(dr["ilu1"].ToString()=="0");	
					DataGrid1.Columns[13].Visible=(dr["ilu2"].ToString()=="0");	
					DataGrid1.Columns[14].Visible=(dr["ilu3"].ToString()=="0");	
					DataGrid1.Columns[15].Visible=(dr["ilu4"].ToString()=="0");	
					DataGrid1.Columns[16].Visible=(dr["i5"].ToString()=="0");
					DataGrid1.Columns[17].Visible=(dr["i6"].ToString()=="0");
					DataGrid1.Columns[18].Visible=(dr["i7"].ToString()=="0");
					DataGrid1.Columns[19].Visible=(dr["i8"].ToString()=="0");
					DataGrid1.Columns[20].Visible=(dr["i9"].ToString()=="0");
					DataGrid1.Columns[21].Visible=(dr["i10"].ToString()=="0");
					DataGrid1.Columns[22].Visible=(dr["i11"].ToString()=="0");
					DataGrid1.Columns[23].Visible=(dr["i12"].ToString()=="0");
					DataGrid1.Columns[24].Visible=(dr["i13"].ToString()=="0");
					DataGrid1.Columns[25].Visible=(dr["i14"].ToString()=="0");
					DataGrid1.Columns[26].Visible=(dr["i15"].ToString()=="0");
					DataGrid1.Columns[27].Visible=(dr["i16"].ToString()=="0");
					DataGrid1.Columns[28].Visible=(dr["i17"].ToString()=="0");
					DataGrid1.Columns[29].Visible=(dr["i18"].ToString()=="0");					
					DataGrid1.Columns[30].Visible=(dr["i19"].ToString()=="0");
					DataGrid1.Columns[31].Visible=(dr["i20"].ToString()=="0");
					DataGrid1.Columns[32].Visible=(dr["i21"].ToString()=="0");
					DataGrid1.Columns[33].Visible=(dr["i22"].ToString()=="0");
					DataGrid1.Columns[34].Visible=(dr["i23"].ToString()=="0");
					DataGrid1.Columns[35].Visible=(dr["i24"].ToString()=="0");
					DataGrid1.Columns[36].Visible=(dr["i25"].ToString()=="0");
					DataGrid1.Columns[37].Visible=(dr["i31"].ToString()=="0");
					DataGrid1.Columns[38].Visible=(dr["i32"].ToString()=="0");
					DataGrid1.Columns[39].Visible=(dr["i33"].ToString()=="0");
					DataGrid1.Columns[40].Visible=(dr["i34"].ToString()=="0");
			
					//设置宽度		
					DataGrid1.Columns[3].HeaderStyle.Width=Convert.ToInt32(dr["w1"].ToString());
					// Each width field is parsed with Convert.ToInt32, and the widths begin at the
					// column before this one. An empty or non-numeric value throws, which leaves
					// the columns already set as they are and skips the rest.
					DataGrid1.Columns[4].HeaderStyle.Width=Convert.ToInt32(dr["w2"].ToString());;
					DataGrid1.Columns[5].HeaderStyle.Width=Convert.ToInt32(dr["w3"].ToString());;
					DataGrid1.Columns[6].HeaderStyle.Width=Convert.ToInt32(dr["w4"].ToString());;

					DataGrid1.Columns[7].HeaderStyle.Width=Convert.ToInt32(dr["w26"].ToString());;
					DataGrid1.Columns[8].HeaderStyle.Width=Convert.ToInt32(dr["w27"].ToString());;
					DataGrid1.Columns[9].HeaderStyle.Width=Convert.ToInt32(dr["w28"].ToString());;
					DataGrid1.Columns[10].HeaderStyle.Width=Convert.ToInt32(dr["w29"].ToString());;
					DataGrid1.Columns[11].HeaderStyle.Width=Convert.ToInt32(dr["w30"].ToString());;

					DataGrid1.Columns[12].HeaderStyle.Width=Convert.ToInt32(dr["wlu1"].ToString());;
					DataGrid1.Columns[13].HeaderStyle.Width=Convert.ToInt32(dr["wlu2"].ToString());;
					DataGrid1.Columns[14].HeaderStyle.Width=Convert.ToInt32(dr["wlu3"].ToString());;
					DataGrid1.Columns[15].HeaderStyle.Width=Convert.ToInt32(dr["wlu4"].ToString());;

					DataGrid1.Columns[16].HeaderStyle.Width=Convert.ToInt32(dr["w5"].ToString());;
					DataGrid1.Columns[17].HeaderStyle.Width=Convert.ToInt32(dr["w6"].ToString());;
					DataGrid1.Columns[18].HeaderStyle.Width=Convert.ToInt32(dr["w7"].ToString());;
					DataGrid1.Columns[19].HeaderStyle.Width=Convert.ToInt32(dr["w8"].ToString());;
					DataGrid1.Columns[20].HeaderStyle.Width=Convert.ToInt32(dr["w9"].ToString());;
					DataGrid1.Columns[21].HeaderStyle.Width=Convert.ToInt32(dr["w10"].ToString());;
					DataGrid1.Columns[22].HeaderStyle.Width=Convert.ToInt32(dr["w11"].ToString());;
					DataGrid1.Columns[23].HeaderStyle.Width=Convert.ToInt32(dr["w12"].ToString());;
					DataGrid1.Columns[24].HeaderStyle.Width=Convert.ToInt32(dr["w13"].ToString());;
					DataGrid1.Columns[25].HeaderStyle.Width=Convert.ToInt32(dr["w14"].ToString());;
					DataGrid1.Columns[26].HeaderStyle.Width=Convert.ToInt32(dr["w15"].ToString());;
					DataGrid1.Columns[27].HeaderStyle.Width=Convert.ToInt32(dr["w16"].ToString());;
					DataGrid1.Columns[28].HeaderStyle.Width=Convert.ToInt32(dr["w17"].ToString());;
					DataGrid1.Columns[29].HeaderStyle.Width=Convert.ToInt32(dr["w18"].ToString());;
					DataGrid1.Columns[30].HeaderStyle.Width=Convert.ToInt32(dr["w19"].ToString());;

					DataGrid1.Columns[31].HeaderStyle.Width=Convert.ToInt32(dr["w20"].ToString());;
					DataGrid1.Columns[32].HeaderStyle.Width=Convert.ToInt32(dr["w21"].ToString());;
					DataGrid1.Columns[33].HeaderStyle.Width=Convert.ToInt32(dr["w22"].ToString());;
					DataGrid1.Columns[34].HeaderStyle.Width=Convert.ToInt32(dr["w23"].ToString());;
					DataGrid1.Columns[35].HeaderStyle.Width=Convert.ToInt32(dr["w24"].ToString());;
					DataGrid1.Columns[36].HeaderStyle.Width=Convert.ToInt32(dr["w25"].ToString());;
					DataGrid1.Columns[37].HeaderStyle.Width=Convert.ToInt32(dr["w31"].ToString());;
					DataGrid1.Columns[38].HeaderStyle.Width=Convert.ToInt32(dr["w32"].ToString());;
					DataGrid1.Columns[39].HeaderStyle.Width=Convert.ToInt32(dr["w33"].ToString());;
					DataGrid1.Columns[40].HeaderStyle.Width=Convert.ToInt32(dr["w34"].ToString());;
				}
			}
			catch(Exception ss)
			{
				// Any failure while reading or parsing the configuration is shown in Msg, and the
				// grid still binds with the settings applied so far.
				Msg.Text =ss.Message;
			}
			finally
			{
				ad.DisposeD();if(dr!=null) dr.Close();
			}
  
		}

		//下拉菜单跳转
		private void Btpage_Click(object sender, System.EventArgs e)
		{
			// Maps the 1-based item text to the grid's 0-based index. For example, "3" gives
			// CurrentPageIndex 2.
			DataGrid1.CurrentPageIndex=Convert.ToInt32(Tbpage.SelectedItem.Text)-1;
			BindDbGrid("自动编号" ,thisid.Text);
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int j;
			// Finds which grid column holds the value to return, from the dFSel field name saved
			// in Page_Load. For example, "c27" gives column 8, and an unknown name falls back to
			// 3, the c1 column.
			switch(Session["dFSel"].ToString())
			{
				case "c1": 
					j=3;
					break;
				case "c2": 
					j=4;
					break;
				case "c3": 
					j=5;
					break;
				case "c4": 
					j=6;
					break;
				case "自动编号": 
					j=1;
					break;
				case "c26": 
					j=7;
					break;
				case "c27": 
					j=8;
					break;
				case "c28": 
					j=9;
					break;
				case "c29": 
					j=10;
					break;
				case "c30": 
					j=11;
					break;
				case "lu1": 
					j=12;
					break;
				case "lu2": 
					j=13;
					break;
				case "lu3": 
					j=14;
					break;
				case "lu4": 
					j=15;
					break;
				case "c5": 
					j=16;
					break;
				case "c6": 
					j=17;
					break;
				case "c7": 
					j=18;
					break;
				case "c8": 
					j=19;
					break;
				case "c9": 
					j=20;
					break;
				case "c10": 
					j=21;
					break;
				case "c11": 
					j=22;
					break;
				case "c12": 
					j=23;
					break;
				case "c13": 
					j=24;
					break;
				case "c14": 
					j=25;
					break;
				case "c15": 
					j=26;
					break;
				case "c16": 
					j=27;
					break;
				case "c17": 
					j=28;
					break;
				case "c18": 
					j=29;
					break;
				case "c19": 
					j=30;
					break;
				case "c20": 
					j=31;
					break;
				case "c21": 
					j=32;
					break;
				case "c22": 
					j=33;
					break;
				case "c23": 
					j=34;
					break;
				case "c24": 
					j=35;
					break;
				case "c25": 
					j=36;
					break;
				case "c31": 
					j=37;
					break;
				case "c32": 
					j=38;
					break;
				case "c33": 
					j=39;
					break;
				case "c34": 
					j=40;
					break;
				default:
					j=3;
					break;
			}
			string Str;
			// Builds one script block in which each statement runs in order: the close call comes
			// first, then the assignments into the opener's Form1.
			Str="<Script language=javascript>";
			Str=Str+"if (window.opener != null )";
			Str=Str+"window.close();";
			// Stringname values "1" to "10" choose opener field lu1 to lu10. Any other value adds
			// no assignment of its own, but the Getplus assignments are still appended. For
			// example, Stringname=2 with dFSel "c27" puts cell 8 into lu2.
			if(Request.QueryString["Stringname"]=="1")
				Str=Str+" window.opener.document.Form1.lu1.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="2")
				Str=Str+" window.opener.document.Form1.lu2.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="3")
				Str=Str+" window.opener.document.Form1.lu3.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="4")
				Str=Str+" window.opener.document.Form1.lu4.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="5")
				Str=Str+" window.opener.document.Form1.lu5.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="6")
				Str=Str+" window.opener.document.Form1.lu6.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="7")
				Str=Str+" window.opener.document.Form1.lu7.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="8")
				Str=Str+" window.opener.document.Form1.lu8.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="9")
				Str=Str+" window.opener.document.Form1.lu9.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			if(Request.QueryString["Stringname"]=="10")
				Str=Str+" window.opener.document.Form1.lu10.value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[j].Text)+"';";
			// Adds the linked-field assignments for this table and session id. Getplus returns an
			// empty string when none are configured.
			Str= Str+Getplus(Session["dTSel"].ToString(),Session["id"].ToString());
			Str= Str+"</script>";
			// Response.Write emits the script ahead of the page's normal output, so it runs as the
			// response loads.
			Response.Write(Str);
		

		}


		//联动程序
		private string Getplus(string ft,string tt)
		{
			string sql0="",str="";
			int i;
			// fname holds the lookup table (dTSel) and tname holds the session id, with single
			// quotes doubled in both.
			sql0="select * from  StarCRM_Sel where fname='"+ft.Replace("'","''")+"' and tname='"+tt.Replace("'","''")+"'";
			// Logs the query to the ASP.NET page trace; it appears only when tracing is on.
			Trace.Write(sql0);
			ADOHelper ad0=new ADOHelper();
			OleDbDataReader dr0=ad0.ExecuteRead(sql0);
			// Each StarCRM_Sel row pairs a source field (fc) with an opener field name (tc) and
			// adds one assignment to the script.
			while(dr0.Read())
			{
				// Uses the same field-to-column mapping as DataGrid1_SelectedIndexChanged, with
				// the same fallback to column 3.
				switch(dr0["fc"].ToString())
				{
					case "c1": 
						i=3;
						break;
					case "c2": 
						i=4;
						break;
					case "c3": 
						i=5;
						break;
					case "c4": 
						i=6;
						break;
					case "自动编号": 
						i=1;
						break;
					case "c26": 
						i=7;
						break;
					case "c27": 
						i=8;
						break;
					case "c28": 
						i=9;
						break;
					case "c29": 
						i=10;
						break;
					case "c30": 
						i=11;
						break;
					case "lu1": 
						i=12;
						break;
					case "lu2": 
						i=13;
						break;
					case "lu3": 
						i=14;
						break;
					case "lu4": 
						i=15;
						break;
					case "c5": 
						i=16;
						break;
					case "c6": 
						i=17;
						break;
					case "c7": 
						i=18;
						break;
					case "c8": 
						i=19;
						break;
					case "c9": 
						i=20;
						break;
					case "c10": 
						i=21;
						break;
					case "c11": 
						i=22;
						break;
					case "c12": 
						i=23;
						break;
					case "c13": 
						i=24;
						break;
					case "c14": 
						i=25;
						break;
					case "c15": 
						i=26;
						break;
					case "c16": 
						i=27;
						break;
					case "c17": 
						i=28;
						break;
					case "c18": 
						i=29;
						break;
					case "c19": 
						i=30;
						break;
					case "c20": 
						i=31;
						break;
					case "c21": 
						i=32;
						break;
					case "c22": 
						i=33;
						break;
					case "c23": 
						i=34;
						break;
					case "c24": 
						i=35;
						break;
					case "c25": 
						i=36;
						break;
					case "c31": 
						i=37;
						break;
					case "c32": 
						i=38;
						break;
					case "c33": 
						i=39;
						break;
					case "c34": 
						i=40;
						break;
					default:
						i=3;
						break;
				}
  				// The tc value becomes the form field name in the script. The cell text is passed
  				// through JavaScriptStringEncode so it stays inside the single-quoted literal.
  				str=str+" window.opener.document.Form1."+dr0["tc"].ToString()+".value = '"+HttpUtility.JavaScriptStringEncode(DataGrid1.SelectedItem.Cells[i].Text)+"';";
			}
			ad0.DisposeD();dr0.Close();
			return str;
		}


		//权限2用列
		private void voidLimit()
		{
			ADOHelper ad = new ADOHelper();
			OleDbDataReader dr=null;
			try
			{
				// Looks up restriction rows for the current table and the user in Session["Name"],
				// with single quotes doubled.
				string sql="select * from StarCRM_limit where Tname='"+Session["dTSel"].ToString().Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				dr=ad.ExecuteRead(sql);
				// Each row names one field to hide. Rows can only turn columns off, never back on,
				// so the hiding adds to what showlabel set. Field names outside the mapping have
				// no effect.
				while(dr.Read())
				{
					if(dr["Tc"].ToString()=="c1") DataGrid1.Columns[3].Visible = false;
					if(dr["Tc"].ToString()=="c2") DataGrid1.Columns[4].Visible = false;
					if(dr["Tc"].ToString()=="c3") DataGrid1.Columns[5].Visible = false;
					if(dr["Tc"].ToString()=="c4") DataGrid1.Columns[6].Visible = false;
					if(dr["Tc"].ToString()=="c26") DataGrid1.Columns[7].Visible = false;
					if(dr["Tc"].ToString()=="c27") DataGrid1.Columns[8].Visible = false;
					if(dr["Tc"].ToString()=="c28") DataGrid1.Columns[9].Visible = false;
					if(dr["Tc"].ToString()=="c29") DataGrid1.Columns[10].Visible = false;
					if(dr["Tc"].ToString()=="c30") DataGrid1.Columns[11].Visible = false;
					if(dr["Tc"].ToString()=="lu1") DataGrid1.Columns[12].Visible = false;
					if(dr["Tc"].ToString()=="lu2") DataGrid1.Columns[13].Visible = false;
					if(dr["Tc"].ToString()=="lu3") DataGrid1.Columns[14].Visible = false;
					if(dr["Tc"].ToString()=="lu4") DataGrid1.Columns[15].Visible = false;
					if(dr["Tc"].ToString()=="c5") DataGrid1.Columns[16].Visible = false;
					if(dr["Tc"].ToString()=="c6") DataGrid1.Columns[17].Visible = false;
					if(dr["Tc"].ToString()=="c7") DataGrid1.Columns[18].Visible = false;
					if(dr["Tc"].ToString()=="c8") DataGrid1.Columns[19].Visible = false;
					if(dr["Tc"].ToString()=="c9") DataGrid1.Columns[20].Visible = false;
					if(dr["Tc"].ToString()=="c10") DataGrid1.Columns[21].Visible = false;
					if(dr["Tc"].ToString()=="c11") DataGrid1.Columns[22].Visible = false;
					if(dr["Tc"].ToString()=="c12") DataGrid1.Columns[23].Visible = false;
					if(dr["Tc"].ToString()=="c13") DataGrid1.Columns[24].Visible = false;
					if(dr["Tc"].ToString()=="c14") DataGrid1.Columns[25].Visible = false;
					if(dr["Tc"].ToString()=="c15") DataGrid1.Columns[26].Visible = false;
					if(dr["Tc"].ToString()=="c16") DataGrid1.Columns[27].Visible = false;
					if(dr["Tc"].ToString()=="c17") DataGrid1.Columns[28].Visible = false;
					if(dr["Tc"].ToString()=="c18") DataGrid1.Columns[29].Visible = false;					
					if(dr["Tc"].ToString()=="c19") DataGrid1.Columns[30].Visible = false;
					if(dr["Tc"].ToString()=="c20") DataGrid1.Columns[31].Visible = false;
					if(dr["Tc"].ToString()=="c21") DataGrid1.Columns[32].Visible = false;
					if(dr["Tc"].ToString()=="c22") DataGrid1.Columns[33].Visible = false;
					if(dr["Tc"].ToString()=="c23") DataGrid1.Columns[34].Visible = false;
					if(dr["Tc"].ToString()=="c24") DataGrid1.Columns[35].Visible = false;
					if(dr["Tc"].ToString()=="c25") DataGrid1.Columns[36].Visible = false;
					if(dr["Tc"].ToString()=="c31") DataGrid1.Columns[37].Visible = false;
					if(dr["Tc"].ToString()=="c32") DataGrid1.Columns[38].Visible = false;
					if(dr["Tc"].ToString()=="c33") DataGrid1.Columns[39].Visible = false;
					if(dr["Tc"].ToString()=="c34") DataGrid1.Columns[40].Visible = false;
	
				}
			}
			finally
			{
				dr.Close();
				ad.DisposeD();
			}		
					
		}


	}
}
