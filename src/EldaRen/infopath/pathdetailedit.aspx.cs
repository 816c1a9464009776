/*
 * Edits one row of a detail table and shows the matching master record beside it, on an ASP.NET
 * Web Forms page. The base table name comes from Session "id", the detail row from query string
 * "id", and the master row from Session "Detailid". On the first request, Page_Load runs these
 * steps in order: it reads the detail captions, hides or disables fields for the current employee,
 * loads the detail row, blanks the hidden fields, and then fills the master captions, drop-down
 * lists and values. On later postbacks the controls keep their state through view state. Saving
 * builds one UPDATE statement from the d1 to d32 boxes, and Button2 sends back browser-side
 * formulas taken from StarCRM_calc.
 */
using System;
using WebHelp;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EldaRen.infopath
{
	/// <summary>
	/// pathdetailedit 的摘要说明。
	/// </summary>
	public class pathdetailedit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Mstid;
		/// <summary>
		/// Each LdN and dN pair shows the caption of detail column dN and lets the user edit it.
		/// The loops in Page_Load and Dataupdate find the boxes by the id "d"+N and cast them to
		/// TextBox, so these ids must stay d1 to d32.
		/// </summary>
		protected System.Web.UI.WebControls.Label Ld1;
		protected System.Web.UI.WebControls.TextBox d1;
		protected System.Web.UI.WebControls.Label Ld2;
		protected System.Web.UI.WebControls.TextBox d2;
		protected System.Web.UI.WebControls.Label Ld3;
		protected System.Web.UI.WebControls.TextBox d3;
		/// <summary>
		/// d1 to d24 are stored as quoted text, while d25 to d32 are parsed as decimals when
		/// saving, so those eight boxes must hold numbers or be left empty.
		/// </summary>
		protected System.Web.UI.WebControls.Label Ld4;
		protected System.Web.UI.WebControls.TextBox d4;
		protected System.Web.UI.WebControls.Label Ld5;
		protected System.Web.UI.WebControls.TextBox d5;
		protected System.Web.UI.WebControls.Label Ld6;
		protected System.Web.UI.WebControls.TextBox d6;
		protected System.Web.UI.WebControls.Label Ld7;
		protected System.Web.UI.WebControls.TextBox d7;
		protected System.Web.UI.WebControls.Label Ld8;
		protected System.Web.UI.WebControls.TextBox d8;
		protected System.Web.UI.WebControls.Label Ld9;
		protected System.Web.UI.WebControls.TextBox d9;
		protected System.Web.UI.WebControls.Label Ld10;
		protected System.Web.UI.WebControls.TextBox d10;
		protected System.Web.UI.WebControls.Label Ld11;
		protected System.Web.UI.WebControls.TextBox d11;
		protected System.Web.UI.WebControls.Label Ld12;
		protected System.Web.UI.WebControls.TextBox d12;
		protected System.Web.UI.WebControls.Label Ld13;
		protected System.Web.UI.WebControls.TextBox d13;
		protected System.Web.UI.WebControls.Label Ld14;
		protected System.Web.UI.WebControls.TextBox d14;
		protected System.Web.UI.WebControls.Label Ld15;
		protected System.Web.UI.WebControls.TextBox d15;
		protected System.Web.UI.WebControls.Label Ld16;
		protected System.Web.UI.WebControls.TextBox d16;
		protected System.Web.UI.WebControls.Label Ld17;
		protected System.Web.UI.WebControls.TextBox d17;
		protected System.Web.UI.WebControls.Label Ld18;
		protected System.Web.UI.WebControls.TextBox d18;
		protected System.Web.UI.WebControls.Label Ld19;
		protected System.Web.UI.WebControls.TextBox d19;
		protected System.Web.UI.WebControls.Label Ld20;
		protected System.Web.UI.WebControls.TextBox d20;
		protected System.Web.UI.WebControls.Label Ld21;
		protected System.Web.UI.WebControls.TextBox d21;
		protected System.Web.UI.WebControls.Label Ld22;
		protected System.Web.UI.WebControls.TextBox d22;
		protected System.Web.UI.WebControls.Label Ld23;
		protected System.Web.UI.WebControls.TextBox d23;
		protected System.Web.UI.WebControls.Label Ld24;
		protected System.Web.UI.WebControls.TextBox d24;
		protected System.Web.UI.WebControls.Label Ld25;
		protected System.Web.UI.WebControls.TextBox d25;
		protected System.Web.UI.WebControls.Label Ld26;
		protected System.Web.UI.WebControls.TextBox d26;
		protected System.Web.UI.WebControls.Label Ld27;
		protected System.Web.UI.WebControls.TextBox d27;
		protected System.Web.UI.WebControls.Label Ld28;
		protected System.Web.UI.WebControls.TextBox d28;
		protected System.Web.UI.WebControls.Label Ld29;
		protected System.Web.UI.WebControls.TextBox d29;
		protected System.Web.UI.WebControls.Label Ld30;
		protected System.Web.UI.WebControls.TextBox d30;
		protected System.Web.UI.WebControls.Label Ld31;
		protected System.Web.UI.WebControls.TextBox d31;
		protected System.Web.UI.WebControls.Label Ld32;
		protected System.Web.UI.WebControls.TextBox d32;
		/// <summary>
		/// Saves the detail row through BtMD_Click and Dataupdate.
		/// </summary>
		protected System.Web.UI.WebControls.Button BtMD;
		/// <summary>
		/// Runs the StarCRM_calc formulas in the browser through Button2_Click.
		/// </summary>
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Msg;
		/// <summary>
		/// Returns to the address stored in Session "postlist".
		/// </summary>
		protected System.Web.UI.WebControls.Button Btback;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Shows or hides Panel2 on each click.
		/// </summary>
		protected System.Web.UI.WebControls.Button Button1;
		//表字段
		protected System.Web.UI.WebControls.Label l1;
		/// <summary>
		/// The master boxes c1 to c25, str1 to str4, c31 to c34 and lu1 to lu10 are only filled by
		/// ReadMasterData; Dataupdate never writes them back.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox c1;
		protected System.Web.UI.WebControls.Label l2;
		protected System.Web.UI.WebControls.TextBox c2;
		protected System.Web.UI.WebControls.Label l3;
		protected System.Web.UI.WebControls.TextBox c3;
		protected System.Web.UI.WebControls.Label l4;
		protected System.Web.UI.WebControls.TextBox c4;
		protected System.Web.UI.WebControls.Label l5;
		protected System.Web.UI.WebControls.TextBox c5;
		protected System.Web.UI.WebControls.Label l6;
		protected System.Web.UI.WebControls.TextBox c6;
		protected System.Web.UI.WebControls.Label l7;
		protected System.Web.UI.WebControls.TextBox c7;
		protected System.Web.UI.WebControls.Label l8;
		protected System.Web.UI.WebControls.TextBox c8;
		protected System.Web.UI.WebControls.Label l9;
		protected System.Web.UI.WebControls.TextBox c9;
		protected System.Web.UI.WebControls.Label l10;
		protected System.Web.UI.WebControls.TextBox c10;
		protected System.Web.UI.WebControls.Label l11;
		protected System.Web.UI.WebControls.TextBox c11;
		protected System.Web.UI.WebControls.Label l12;
		protected System.Web.UI.WebControls.TextBox c12;
		protected System.Web.UI.WebControls.Label l13;
		protected System.Web.UI.WebControls.TextBox c13;
		protected System.Web.UI.WebControls.Label ls1;
		protected System.Web.UI.WebControls.TextBox str1;

		protected System.Web.UI.WebControls.Label ls2;
		protected System.Web.UI.WebControls.TextBox str2;
		protected System.Web.UI.WebControls.Label ls3;
		protected System.Web.UI.WebControls.TextBox str3;
		protected System.Web.UI.WebControls.Label ls4;
		protected System.Web.UI.WebControls.TextBox str4;

		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label l26;
		/// <summary>
		/// The drop-down lists c26 to c30 and c35 to c40 get their items from showlabel and
		/// showlist, and ReadMasterData then selects the stored value by its text.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList c26;
		protected System.Web.UI.WebControls.Label l27;
		protected System.Web.UI.WebControls.DropDownList c27;
		protected System.Web.UI.WebControls.Label l28;
		protected System.Web.UI.WebControls.DropDownList c28;
		protected System.Web.UI.WebControls.Label l29;
		protected System.Web.UI.WebControls.DropDownList c29;
		protected System.Web.UI.WebControls.Label l30;
		protected System.Web.UI.WebControls.DropDownList c30;
		protected System.Web.UI.WebControls.Label l35;
		protected System.Web.UI.WebControls.DropDownList c35;
		protected System.Web.UI.WebControls.Label l36;
		protected System.Web.UI.WebControls.DropDownList c36;
		protected System.Web.UI.WebControls.Label l37;
		protected System.Web.UI.WebControls.DropDownList c37;
		protected System.Web.UI.WebControls.Label l38;
		protected System.Web.UI.WebControls.DropDownList c38;
		protected System.Web.UI.WebControls.Label l39;
		protected System.Web.UI.WebControls.DropDownList c39;
		protected System.Web.UI.WebControls.Label l40;
		protected System.Web.UI.WebControls.DropDownList c40;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label l14;
		protected System.Web.UI.WebControls.TextBox c14;
		protected System.Web.UI.WebControls.Label l15;
		protected System.Web.UI.WebControls.TextBox c15;
		protected System.Web.UI.WebControls.Label l16;
		protected System.Web.UI.WebControls.TextBox c16;
		protected System.Web.UI.WebControls.Label l17;
		protected System.Web.UI.WebControls.TextBox c17;
		protected System.Web.UI.WebControls.Label l18;
		protected System.Web.UI.WebControls.TextBox c18;
		protected System.Web.UI.WebControls.Label l19;
		protected System.Web.UI.WebControls.TextBox c19;
		protected System.Web.UI.WebControls.Label l20;
		protected System.Web.UI.WebControls.TextBox c20;
		protected System.Web.UI.WebControls.Label l21;
		protected System.Web.UI.WebControls.TextBox c21;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label l22;
		protected System.Web.UI.WebControls.TextBox c22;
		protected System.Web.UI.WebControls.Label l23;
		protected System.Web.UI.WebControls.TextBox c23;
		protected System.Web.UI.WebControls.Label l24;
		protected System.Web.UI.WebControls.TextBox c24;
		protected System.Web.UI.WebControls.Label l25;
		protected System.Web.UI.WebControls.TextBox c25;

		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label clu1;
		protected System.Web.UI.WebControls.TextBox lu1;
		protected System.Web.UI.WebControls.Label clu2;
		protected System.Web.UI.WebControls.TextBox lu2;
		protected System.Web.UI.WebControls.Label clu3;
		protected System.Web.UI.WebControls.TextBox lu3;
		protected System.Web.UI.WebControls.Label clu4;
		protected System.Web.UI.WebControls.TextBox lu4;
		protected System.Web.UI.WebControls.Label clu5;
		protected System.Web.UI.WebControls.TextBox lu5;
		protected System.Web.UI.WebControls.Label clu6;
		protected System.Web.UI.WebControls.TextBox lu6;
		protected System.Web.UI.WebControls.Label clu7;
		protected System.Web.UI.WebControls.TextBox lu7;
		protected System.Web.UI.WebControls.Label clu8;
		protected System.Web.UI.WebControls.TextBox lu8;
		protected System.Web.UI.WebControls.Label clu9;
		protected System.Web.UI.WebControls.TextBox lu9;
		protected System.Web.UI.WebControls.Label clu10;
		protected System.Web.UI.WebControls.TextBox lu10;
		protected System.Web.UI.WebControls.Label Label8;
		
		protected System.Web.UI.WebControls.Label l31;
		protected System.Web.UI.WebControls.TextBox c31;
		protected System.Web.UI.WebControls.Label l32;
		protected System.Web.UI.WebControls.TextBox c32;
		protected System.Web.UI.WebControls.Label l33;
		protected System.Web.UI.WebControls.TextBox c33;
		protected System.Web.UI.WebControls.Label l34;
		protected System.Web.UI.WebControls.TextBox c34;

		/// <summary>
		/// Shows or hides Panel1 on each click.
		/// </summary>
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;

		protected System.Web.UI.WebControls.Label Getcal1;
		protected System.Web.UI.WebControls.Label Imageurl1;
		protected System.Web.UI.WebControls.Label Imageurl2;
		protected System.Web.UI.WebControls.Label Imageurl3;
		protected System.Web.UI.WebControls.Label Imageurl4;

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent attaches the click and Load handlers before base.OnInit runs, so
		/// Page_Load is already subscribed when the Load event fires.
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
			Button1.Click += new System.EventHandler(this.Button1_Click);
			Button3.Click += new System.EventHandler(this.Button3_Click);
			BtMD.Click += new System.EventHandler(this.BtMD_Click);
			Button2.Click += new System.EventHandler(this.Button2_Click);
			Btback.Click += new System.EventHandler(this.Btback_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		protected System.Web.UI.HtmlControls.HtmlImage IMG5;

		/// <summary>
		/// All loading happens only on the first request. On postbacks the text, visibility,
		/// enabled state and list items come back from view state, so the button handlers see the
		/// page as it was built here.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!Page.IsPostBack)
			{
				// showlabelDetail must come before voidLimit because it sets visibility to true
				// for every captioned field; running it second would show fields again that the
				// employee is not allowed to see. A missing Session "id" throws here, before
				// anything is loaded.
				showlabelDetail(Session["id"].ToString());
				// voidLimit and voidLimitEdit have no catch, so a failed query stops Page_Load
				// with an unhandled exception.
				voidLimit();
				voidLimitEdit();
			  // ReadData fills every box, including hidden ones, and the loop below then clears
			  // the hidden ones.
			  ReadData();  //查询记录 
				// A detail field hidden from this employee keeps no value in the page.
				for (int i=1;i<=32;i++) if (!FindControl("d"+i).Visible) ((TextBox)FindControl("d"+i)).Text="";
				// showlabel must run before ReadMasterData, because it rebuilds the drop-down
				// items that ReadMasterData selects from.
				showlabel(Session["id"].ToString());
				this.ReadMasterData();
		}
		}
		/// <summary>
		/// Loads detail row dN values into the boxes d1 to d32 from the table named Session "id"
		/// plus "detail".
		/// </summary>
		private void ReadData()
		{
			long rowId;
			// A missing "id" key throws before the try block. A value that is not a number leaves
			// rowId at 0: for "abc" the query ends in "where  id=0", so usually no row matches and
			// the boxes keep their markup text.
			long.TryParse(Request.QueryString["id"].ToString(), out rowId);
			string strSQL="select * from  ";
			strSQL +=Session["id"].ToString();
			strSQL +="detail where  id=";
			strSQL +=rowId.ToString();
			strSQL +="";
			ADOHelper adoObj = new ADOHelper();
			System.Data.OleDb.OleDbDataReader dr=null;
			try 
			{	
				dr=adoObj.ExecuteRead(strSQL);
				// Only the first matching row is read.
				if (dr.Read())
				{
					d1.Text=dr["d1"].ToString();
					d2.Text=dr["d2"].ToString();
					d3.Text=dr["d3"].ToString();
					d4.Text=dr["d4"].ToString();
					d5.Text=dr["d5"].ToString();
					d6.Text=dr["d6"].ToString();
					d7.Text=dr["d7"].ToString();
					d8.Text=dr["d8"].ToString();
					d9.Text=dr["d9"].ToString();
					d10.Text=dr["d10"].ToString();
					d11.Text=dr["d11"].ToString();
					d12.Text=dr["d12"].ToString();
					d13.Text=dr["d13"].ToString();
					d14.Text=dr["d14"].ToString();
					d15.Text=dr["d15"].ToString();
					d16.Text=dr["d16"].ToString();
					d17.Text=dr["d17"].ToString();
					d18.Text=dr["d18"].ToString();
					d19.Text=dr["d19"].ToString();
					d20.Text=dr["d20"].ToString();
					d21.Text=dr["d21"].ToString();
					d22.Text=dr["d22"].ToString();
					d23.Text=dr["d23"].ToString();
					d24.Text=dr["d24"].ToString();
					d25.Text=dr["d25"].ToString();
					d26.Text=dr["d26"].ToString();
					d27.Text=dr["d27"].ToString();
					d28.Text=dr["d28"].ToString();
					d29.Text=dr["d29"].ToString();
					d30.Text=dr["d30"].ToString();
					d31.Text=dr["d31"].ToString();
					d32.Text=dr["d32"].ToString();
				}
			}
			catch(Exception er)
			{
				// A failed read is shown in Msg rather than thrown, so the page still renders with
				// whatever was filled so far.
				Msg.Text=er.Message;
			}
			finally
			{
				// dr stays null when ExecuteRead throws, which is why the Close call is guarded.
				adoObj.DisposeD();
				if (dr!=null) dr.Close();
			}
		}
		/// <summary>
		/// Writes all 32 detail columns of the row chosen by query string "id" in a single UPDATE.
		/// It is called only from BtMD_Click, which shows any exception in Msg.
		/// </summary>
		private void Dataupdate()
		{
			// Converting the id to a number and back means only a plain integer reaches the SQL: "
			// 42" becomes "42", while "4a" throws FormatException and nothing is written.
			string id=Convert.ToInt64(Request.QueryString["id"].ToString()).ToString();
			// A detail field hidden from this employee keeps its stored value, whatever is posted for it.
			ADOHelper keepObj = new ADOHelper();
			// Fields hidden on this page were blanked in Page_Load, so their stored values are
			// read back here before the UPDATE, which sets every column.
			System.Data.OleDb.OleDbDataReader kept=keepObj.ExecuteRead("select * from "+Session["id"].ToString()+"detail where id="+id);
			// When no stored row matches, the hidden boxes keep their current text.
			if (kept.Read())
				for (int i=1;i<=32;i++) if (!FindControl("d"+i).Visible) ((TextBox)FindControl("d"+i)).Text=kept["d"+i].ToString();
			keepObj.DisposeD();
			kept.Close();
			// An empty numeric box is saved as 0, "12.5" is saved as 12.5, and text such as "abc"
			// throws FormatException, which stops the save before any SQL runs. The conversion
			// follows the current culture's number format.
			decimal dec1 = d25.Text == "" ? 0 : Convert.ToDecimal(d25.Text);
			decimal dec2 = d26.Text == "" ? 0 : Convert.ToDecimal(d26.Text);
			decimal dec3 = d27.Text == "" ? 0 : Convert.ToDecimal(d27.Text);
			decimal dec4 = d28.Text == "" ? 0 : Convert.ToDecimal(d28.Text);
			decimal dec5 = d29.Text == "" ? 0 : Convert.ToDecimal(d29.Text);
			decimal dec6 = d30.Text == "" ? 0 : Convert.ToDecimal(d30.Text);
			decimal dec7 = d31.Text == "" ? 0 : Convert.ToDecimal(d31.Text);
			decimal dec8 = d32.Text == "" ? 0 : Convert.ToDecimal(d32.Text);
			// Text columns are wrapped in single quotes with each quote doubled, so O'Neil is
			// written as 'O''Neil'. A disabled box is not posted by the browser, so it keeps the
			// value loaded from view state and that value is written back unchanged.
			string sql="UPDATE ";
			sql +=Session["id"].ToString();
			sql +="Detail SET d1 = '";
			sql +=d1.Text.Replace("'","''");
			sql +="', ";
			sql +="d2 ='";
			sql +=d2.Text.Replace("'","''");
			sql +="',d3 ='";
			sql +=d3.Text.Replace("'","''");
			sql +="',d4 ='";
			sql +=d4.Text.Replace("'","''");
			sql +="',d5 ='";
			sql +=d5.Text.Replace("'","''");
			sql +="',d6 ='";
			sql +=d6.Text.Replace("'","''");
			sql +="',d7 ='";
			sql +=d7.Text.Replace("'","''");
			sql +="'";
			sql +=",d8 ='";
			sql +=d8.Text.Replace("'","''");
			sql +="',d9 ='";
			sql +=d9.Text.Replace("'","''");
			sql +="',d10 ='";
			sql +=d10.Text.Replace("'","''");
			sql +="',d11 ='";
			sql +=d11.Text.Replace("'","''");
			sql +="',d12 ='";
			sql +=d12.Text.Replace("'","''");
			sql +="',d13 ='";
			sql +=d13.Text.Replace("'","''");
			sql +="',d14 ='";
			sql +=d14.Text.Replace("'","''");
			sql +="',d15 ='";
			sql +=d15.Text.Replace("'","''");
			sql +="'";
			sql +=",d16 ='";
			sql +=d16.Text.Replace("'","''");
			sql +="',d17 ='";
			sql +=d17.Text.Replace("'","''");
			sql +="',d18 ='";
			sql +=d18.Text.Replace("'","''");
			sql +="',d19 ='";
			sql +=d19.Text.Replace("'","''");
			sql +="',d20 ='";
			sql +=d20.Text.Replace("'","''");
			sql +="'";
			sql +=",d21 ='";
			sql +=d21.Text.Replace("'","''");
			sql +="',d22 ='";
			sql +=d22.Text.Replace("'","''");
			sql +="',d23 ='";
			sql +=d23.Text.Replace("'","''");
			sql +="',d24 ='";
			sql +=d24.Text.Replace("'","''");
			// From here on, the numeric columns are appended unquoted through the decimal's string
			// form, so 12.5 gives "d25 =12.5".
			sql +="',d25 =";
			sql +=dec1;
			sql +="";
			sql +=",d26 =";
			sql +=dec2;
			sql +=",d27 =";
			sql +=dec3;
			sql +=",d28 =";
			sql +=dec4;
			sql +=",d29 =";
			sql +=dec5;
			sql +=",d30 =";
			sql +=dec6;
			sql +=",d31 =";
			sql +=dec7;
			sql +=",d32 =";
			sql +=dec8;
			sql +="";
			
			// The row is matched by the normalised numeric id built at the start of this method.
			sql +=" where id = "+id+"";
			ADOHelper adoObj = new ADOHelper();
			adoObj.ExecuteUpdate(sql);
			adoObj.DisposeD();
	
			// This message is only reached when ExecuteUpdate did not throw.
			Msg.Text="修改成功！";  
		}
		//显示栏位名
		private void showlabelDetail(string tabname)
		{
			// Reads the caption row for the detail table named tabname plus "Detail". If several
			// rows match, the last one wins; if none match, the labels keep their markup text and
			// visibility.
			string strSQL="select * from StarCRM_TabnameDetail where tname='"+tabname+"Detail'";
			try
			{
				ADOHelper openObj = new ADOHelper();
				System.Data.OleDb.OleDbDataReader dr=openObj.ExecuteRead(strSQL);
				// Writes the query to the ASP.NET trace log when tracing is enabled for the page.
				Trace.Write(strSQL);
				while (dr.Read())
				{
					Ld1.Text=dr["d1"].ToString();
					Ld2.Text=dr["d2"].ToString();
					Ld3.Text=dr["d3"].ToString();
					Ld4.Text=dr["d4"].ToString();
					Ld5.Text=dr["d5"].ToString();
					Ld6.Text=dr["d6"].ToString();
					Ld7.Text=dr["d7"].ToString();
					Ld8.Text=dr["d8"].ToString();
					Ld9.Text=dr["d9"].ToString();
					Ld10.Text=dr["d10"].ToString();
					Ld11.Text=dr["d11"].ToString();
					Ld12.Text=dr["d12"].ToString();
					Ld13.Text=dr["d13"].ToString();
					Ld14.Text=dr["d14"].ToString();
					Ld15.Text=dr["d15"].ToString();
					Ld16.Text=dr["d16"].ToString();
					Ld17.Text=dr["d17"].ToString();
					Ld18.Text=dr["d18"].ToString();
					Ld19.Text=dr["d19"].ToString();
					Ld20.Text=dr["d20"].ToString();
					Ld21.Text=dr["d21"].ToString();
					Ld22.Text=dr["d22"].ToString();
					Ld23.Text=dr["d23"].ToString();
					Ld24.Text=dr["d24"].ToString();
					Ld25.Text=dr["d25"].ToString();
					Ld26.Text=dr["d26"].ToString();
					Ld27.Text=dr["d27"].ToString();
					Ld28.Text=dr["d28"].ToString();
					Ld29.Text=dr["d29"].ToString();
					Ld30.Text=dr["d30"].ToString();
					Ld31.Text=dr["d31"].ToString();
					Ld32.Text=dr["d32"].ToString();

				// An empty caption hides both the label and its box; a caption such as "Qty" shows
				// both. This sets visibility in both directions, which is why voidLimit must run
				// afterwards.
				Ld1.Visible = (Ld1.Text=="")?false:true;
				d1.Visible =(Ld1.Text=="")?false:true;
				Ld2.Visible = (Ld2.Text=="")?false:true;
				d2.Visible =(Ld2.Text=="")?false:true;
				Ld3.Visible = (Ld3.Text=="")?false:true;
				d3.Visible =(Ld3.Text=="")?false:true;
				Ld4.Visible = (Ld4.Text=="")?false:true;
				d4.Visible =(Ld4.Text=="")?false:true;
				Ld5.Visible = (Ld5.Text=="")?false:true;
				d5.Visible =(Ld5.Text=="")?false:true;
				Ld6.Visible = (Ld6.Text=="")?false:true;
				d6.Visible =(Ld6.Text=="")?false:true;
				Ld7.Visible = (Ld7.Text=="")?false:true;
				d7.Visible =(Ld7.Text=="")?false:true;
				Ld8.Visible = (Ld8.Text=="")?false:true;
				d8.Visible =(Ld8.Text=="")?false:true;
				Ld9.Visible = (Ld9.Text=="")?false:true;
				d9.Visible =(Ld9.Text=="")?false:true;
				Ld10.Visible = (Ld10.Text=="")?false:true;
				d10.Visible =(Ld10.Text=="")?false:true;
				Ld11.Visible = (Ld11.Text=="")?false:true;
				d11.Visible =(Ld11.Text=="")?false:true;
				Ld12.Visible = (Ld12.Text=="")?false:true;
				d12.Visible =(Ld12.Text=="")?false:true;
				Ld13.Visible = (Ld13.Text=="")?false:true;
				d13.Visible =(Ld13.Text=="")?false:true;
				Ld14.Visible = (Ld14.Text=="")?false:true;
				d14.Visible =(Ld14.Text=="")?false:true;
				Ld15.Visible = (Ld15.Text=="")?false:true;
				d15.Visible =(Ld15.Text=="")?false:true;
				Ld16.Visible = (Ld16.Text=="")?false:true;
				d16.Visible =(Ld16.Text=="")?false:true;
				Ld17.Visible = (Ld17.Text=="")?false:true;
				d17.Visible =(Ld17.Text=="")?false:true;
				Ld18.Visible = (Ld18.Text=="")?false:true;
				d18.Visible =(Ld18.Text=="")?false:true;
				Ld19.Visible = (Ld19.Text=="")?false:true;
				d19.Visible =(Ld19.Text=="")?false:true;
				Ld20.Visible = (Ld20.Text=="")?false:true;
				d20.Visible =(Ld20.Text=="")?false:true;
				Ld21.Visible = (Ld21.Text=="")?false:true;
				d21.Visible =(Ld21.Text=="")?false:true;
				Ld22.Visible = (Ld22.Text=="")?false:true;
				d22.Visible =(Ld22.Text=="")?false:true;
				Ld23.Visible = (Ld23.Text=="")?false:true;
				d23.Visible =(Ld23.Text=="")?false:true;
				Ld24.Visible = (Ld24.Text=="")?false:true;
				d24.Visible =(Ld24.Text=="")?false:true;
				Ld25.Visible = (Ld25.Text=="")?false:true;
				d25.Visible =(Ld25.Text=="")?false:true;
				Ld26.Visible = (Ld26.Text=="")?false:true;
				d26.Visible =(Ld26.Text=="")?false:true;
				Ld27.Visible = (Ld27.Text=="")?false:true;
				d27.Visible =(Ld27.Text=="")?false:true;
				Ld28.Visible = (Ld28.Text=="")?false:true;
				d28.Visible =(Ld28.Text=="")?false:true;
				Ld29.Visible = (Ld29.Text=="")?false:true;
				d29.Visible =(Ld29.Text=="")?false:true;
				Ld30.Visible = (Ld30.Text=="")?false:true;
				d30.Visible =(Ld30.Text=="")?false:true;
				Ld31.Visible = (Ld31.Text=="")?false:true;
				d31.Visible =(Ld31.Text=="")?false:true;
				Ld32.Visible = (Ld32.Text=="")?false:true;
				d32.Visible =(Ld32.Text=="")?false:true;
				}
				// Cleanup is skipped when an exception is caught, because these calls sit inside
				// the try block.
				openObj.DisposeD();
				dr.Close();
			}
			catch(Exception e)
			{
				Msg.Text=e.Message;
			}
		}

		/// <summary>
		/// Hides the detail boxes listed in StarCRM_limit for this table and the employee in
		/// Session "Name", whose quotes are doubled. Each row's Tc column names one box; any Tc
		/// other than d1 to d32 has no effect.
		/// </summary>
		private void voidLimit()
		{   
			ADOHelper adoObj = new ADOHelper();
			System.Data.OleDb.OleDbDataReader dr=null;
			try
			{
				string strSQL;
				//读取限制的Textbox编号
				strSQL="select * from StarCRM_limit where Tname='";
				strSQL +=Session["id"].ToString();
				strSQL +="' and employee='";
				strSQL +=Session["Name"].ToString().Replace("'","''");
				strSQL +="'";
				
				dr=adoObj.ExecuteRead(strSQL);
				// This only ever sets boxes to hidden, so a field already hidden because its
				// caption is empty stays hidden.
				while(dr.Read())
				{
	    //Detail
			if (dr["Tc"].ToString()=="d1") {d1.Visible = false;}
			if (dr["Tc"].ToString()=="d2") {d2.Visible = false;}
			if (dr["Tc"].ToString()=="d3") {d3.Visible = false;}
			if (dr["Tc"].ToString()=="d4") {d4.Visible = false;}
			if (dr["Tc"].ToString()=="d5") {d5.Visible = false;}
			if (dr["Tc"].ToString()=="d6") {d6.Visible = false;}
			if (dr["Tc"].ToString()=="d7") {d7.Visible = false;}
			if (dr["Tc"].ToString()=="d8") {d8.Visible = false;}
			if (dr["Tc"].ToString()=="d9") {d9.Visible = false;}
			if (dr["Tc"].ToString()=="d10") {d10.Visible = false;}
			if (dr["Tc"].ToString()=="d11") {d11.Visible = false;}
			if (dr["Tc"].ToString()=="d12") {d12.Visible = false;}
			if (dr["Tc"].ToString()=="d13") {d13.Visible = false;}
			if (dr["Tc"].ToString()=="d14") {d14.Visible = false;}
			if (dr["Tc"].ToString()=="d15") {d15.Visible = false;}
			if (dr["Tc"].ToString()=="d16") {d16.Visible = false;}
			if (dr["Tc"].ToString()=="d17") {d17.Visible = false;}
			if (dr["Tc"].ToString()=="d18") {d18.Visible = false;}
			if (dr["Tc"].ToString()=="d19") {d19.Visible = false;}
			if (dr["Tc"].ToString()=="d20") {d20.Visible = false;}
			if (dr["Tc"].ToString()=="d21") {d21.Visible = false;}
			if (dr["Tc"].ToString()=="d22") {d22.Visible = false;}
			if (dr["Tc"].ToString()=="d23") {d23.Visible = false;}
			if (dr["Tc"].ToString()=="d24") {d24.Visible = false;}
			if (dr["Tc"].ToString()=="d25") {d25.Visible = false;}
			if (dr["Tc"].ToString()=="d26") {d26.Visible = false;}
			if (dr["Tc"].ToString()=="d27") {d27.Visible = false;}
			if (dr["Tc"].ToString()=="d28") {d28.Visible = false;}
			if (dr["Tc"].ToString()=="d29") {d29.Visible = false;}
			if (dr["Tc"].ToString()=="d30") {d30.Visible = false;}
			if (dr["Tc"].ToString()=="d31") {d31.Visible = false;}
			if (dr["Tc"].ToString()=="d32") {d32.Visible = false;}
		

				}
			}
			finally
			{
				// The reader and helper are released even when reading fails, but the exception
				// still leaves the method.
				dr.Close();
				adoObj.DisposeD();
			}
		}

		/// <summary>
		/// Disables the detail boxes listed in StarCRM_limitEdit for this table and employee, using
		/// the same Tc matching as voidLimit. A disabled box still shows its value, and because the
		/// browser does not post it, Dataupdate writes back the loaded value.
		/// </summary>
		private void voidLimitEdit()
		{   
			ADOHelper adoObj = new ADOHelper();
			System.Data.OleDb.OleDbDataReader dr=null;
			try
			{
				string strSQL;
				//读取限制的Textbox编号
				strSQL="select * from StarCRM_limitEdit where Tname='";
				strSQL +=Session["id"].ToString();
				strSQL +="' and employee='";
				strSQL +=Session["Name"].ToString().Replace("'","''");
				strSQL +="'";
				
				dr=adoObj.ExecuteRead(strSQL);
				// Enabled is only ever set to false here, and it is stored in view state, so the
				// fields stay locked across postbacks.
				while(dr.Read())
				{
	    //Detail
			if (dr["Tc"].ToString()=="d1") {d1.Enabled = false;}
			if (dr["Tc"].ToString()=="d2") {d2.Enabled = false;}
			if (dr["Tc"].ToString()=="d3") {d3.Enabled = false;}
			if (dr["Tc"].ToString()=="d4") {d4.Enabled = false;}
			if (dr["Tc"].ToString()=="d5") {d5.Enabled = false;}
			if (dr["Tc"].ToString()=="d6") {d6.Enabled = false;}
			if (dr["Tc"].ToString()=="d7") {d7.Enabled = false;}
			if (dr["Tc"].ToString()=="d8") {d8.Enabled = false;}
			if (dr["Tc"].ToString()=="d9") {d9.Enabled = false;}
			if (dr["Tc"].ToString()=="d10") {d10.Enabled = false;}
			if (dr["Tc"].ToString()=="d11") {d11.Enabled = false;}
			if (dr["Tc"].ToString()=="d12") {d12.Enabled = false;}
			if (dr["Tc"].ToString()=="d13") {d13.Enabled = false;}
			if (dr["Tc"].ToString()=="d14") {d14.Enabled = false;}
			if (dr["Tc"].ToString()=="d15") {d15.Enabled = false;}
			if (dr["Tc"].ToString()=="d16") {d16.Enabled = false;}
			if (dr["Tc"].ToString()=="d17") {d17.Enabled = false;}
			if (dr["Tc"].ToString()=="d18") {d18.Enabled = false;}
			if (dr["Tc"].ToString()=="d19") {d19.Enabled = false;}
			if (dr["Tc"].ToString()=="d20") {d20.Enabled = false;}
			if (dr["Tc"].ToString()=="d21") {d21.Enabled = false;}
			if (dr["Tc"].ToString()=="d22") {d22.Enabled = false;}
			if (dr["Tc"].ToString()=="d23") {d23.Enabled = false;}
			if (dr["Tc"].ToString()=="d24") {d24.Enabled = false;}
			if (dr["Tc"].ToString()=="d25") {d25.Enabled = false;}
			if (dr["Tc"].ToString()=="d26") {d26.Enabled = false;}
			if (dr["Tc"].ToString()=="d27") {d27.Enabled = false;}
			if (dr["Tc"].ToString()=="d28") {d28.Enabled = false;}
			if (dr["Tc"].ToString()=="d29") {d29.Enabled = false;}
			if (dr["Tc"].ToString()=="d30") {d30.Enabled = false;}
			if (dr["Tc"].ToString()=="d31") {d31.Enabled = false;}
			if (dr["Tc"].ToString()=="d32") {d32.Enabled = false;}

				}
			}
			finally
			{
				dr.Close();
				adoObj.DisposeD();
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Panel visibility is stored in view state, so each click flips the state left by the
			// previous request.
			Panel2.Visible = !Panel2.Visible;
		}

		private void Btback_Click(object sender, System.EventArgs e)
		{
			// Throws when Session "postlist" is missing. Otherwise Response.Redirect ends the
			// current response, so nothing after it runs.
			Response.Redirect(Session["postlist"].ToString());
		}

		/// <summary>
		/// Builds a startup script from the StarCRM_calc rows for this detail table: each row's
		/// cname names the target field and seval gives the expression.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			string strSQL="";
			strSQL = "select * from  StarCRM_calc where  tname='"+Session["id"].ToString()+"Detail'";
			ADOHelper adoObj = new ADOHelper();
			System.Data.OleDb.OleDbDataReader dr=adoObj.ExecuteRead(strSQL);
			string script="<script>";
			while (dr.Read())
			{
				// Every [x] in seval becomes eval(document.Form1.x.value). For example, cname
				// "d27" with seval "[d25]*[d26]" produces "window.document.Form1.d27.value =
				// eval(eval(document.Form1.d25.value)*eval(document.Form1.d26.value));". This only
				// works while the form is named Form1 and the client ids match the field names.
				script=script+" window.document.Form1."+dr["cname"].ToString()+".value = eval("+dr["seval"].ToString().Replace("[","eval(document.Form1.").Replace("]",".value)")+");";
			}
			script=script+"</script>";
			// The script runs in the browser after this postback returns, so the results exist
			// only on the client until BtMD saves them. Registering under the fixed key
			// "clientScript" keeps one such script per response.
			this.RegisterStartupScript("clientScript", script);  
			adoObj.DisposeD();
			dr.Close();
		}
/// <summary>
/// 更新数据
/// </summary>
		private void BtMD_Click(object sender, System.EventArgs e)
		{
			// Any exception from Dataupdate, including a bad row id or a non-numeric d25 to d32
			// value, is shown in Msg instead of the success text.
			try
			{
				Dataupdate();
			}
			catch(Exception er)
			{
				Msg.Text=er.Message;
			}
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			// Same toggle as Button1_Click, applied to Panel1.
			Panel1.Visible = !Panel1.Visible;
		}

		//取得主文件资料
		private void ReadMasterData()
		{
			string strSQL="";
			// Convert.ToInt32 turns a missing Session "Detailid" into 0, so the query then asks
			// for 自动编号=0; a value that is not numeric throws and is caught below.
			strSQL="select * from  "+Session["id"].ToString()+" where 自动编号="+Convert.ToInt32(Session["Detailid"])+"";
			try 
			{
				ADOHelper adoObj = new ADOHelper();
				System.Data.OleDb.OleDbDataReader dr=adoObj.ExecuteRead(strSQL);
				// If several rows match, the last row read fills the boxes.
				while(dr.Read())
				{
					c1.Text = dr["c1"].ToString();
					c2.Text = dr["c2"].ToString();
					c3.Text = dr["c3"].ToString();
					c4.Text = dr["c4"].ToString();
					c5.Text = dr["c5"].ToString();
					c6.Text = dr["c6"].ToString();
					c7.Text = dr["c7"].ToString();
					c8.Text = dr["c8"].ToString();
					c9.Text = dr["c9"].ToString();
					c10.Text = dr["c10"].ToString();
					c11.Text = dr["c11"].ToString();
					c12.Text = dr["c12"].ToString();
					c13.Text = dr["c13"].ToString();
					c14.Text = dr["c14"].ToString();
					c15.Text = dr["c15"].ToString();
					c16.Text = dr["c16"].ToString();
					c17.Text = dr["c17"].ToString();
					c18.Text = dr["c18"].ToString();
					c19.Text = dr["c19"].ToString();
					c20.Text = dr["c20"].ToString();
					c21.Text = dr["c21"].ToString();
					c22.Text = dr["c22"].ToString();
					c23.Text = dr["c23"].ToString();
					c24.Text = dr["c24"].ToString();
					c25.Text = dr["c25"].ToString();
					str1.Text = dr["str1"].ToString();
					str2.Text = dr["str2"].ToString();
					str3.Text = dr["str3"].ToString();
					str4.Text = dr["str4"].ToString();
					
					// A stored value that is empty, or not among the items that showlabel loaded,
					// leaves the list on its first item "----". Matching is by item text, not by
					// value.
					if ((dr["c26"].ToString()!="") && c26.Items.FindByText(dr["c26"].ToString())!=null) {c26.Items.FindByText(dr["c26"].ToString()).Selected=true;}
					if ((dr["c27"].ToString()!="") && c27.Items.FindByText(dr["c27"].ToString())!=null) {c27.Items.FindByText(dr["c27"].ToString()).Selected=true;}
					if ((dr["c28"].ToString()!="") && c28.Items.FindByText(dr["c28"].ToString())!=null) {c28.Items.FindByText(dr["c28"].ToString()).Selected=true;}
					if ((dr["c29"].ToString()!="") && c29.Items.FindByText(dr["c29"].ToString())!=null) {c29.Items.FindByText(dr["c29"].ToString()).Selected=true;}
					if ((dr["c30"].ToString()!="") && c30.Items.FindByText(dr["c30"].ToString())!=null) {c30.Items.FindByText(dr["c30"].ToString()).Selected=true;}
					if ((dr["c35"].ToString()!="") && c35.Items.FindByText(dr["c35"].ToString())!=null) {c35.Items.FindByText(dr["c35"].ToString()).Selected=true;}
					if ((dr["c36"].ToString()!="") && c36.Items.FindByText(dr["c36"].ToString())!=null) {c36.Items.FindByText(dr["c36"].ToString()).Selected=true;}
					if ((dr["c37"].ToString()!="") && c37.Items.FindByText(dr["c37"].ToString())!=null) {c37.Items.FindByText(dr["c37"].ToString()).Selected=true;}
					if ((dr["c38"].ToString()!="") && c38.Items.FindByText(dr["c38"].ToString())!=null) {c38.Items.FindByText(dr["c38"].ToString()).Selected=true;}
					if ((dr["c39"].ToString()!="") && c39.Items.FindByText(dr["c39"].ToString())!=null) {c39.Items.FindByText(dr["c39"].ToString()).Selected=true;}
					if ((dr["c40"].ToString()!="") && c40.Items.FindByText(dr["c40"].ToString())!=null) {c40.Items.FindByText(dr["c40"].ToString()).Selected=true;}
					c31.Text = dr["c31"].ToString();
					c32.Text = dr["c32"].ToString();
					c33.Text = dr["c33"].ToString();
					c34.Text = dr["c34"].ToString();
					
					lu1.Text = dr["lu1"].ToString();
					lu2.Text = dr["lu2"].ToString();
					lu3.Text = dr["lu3"].ToString();
					lu4.Text = dr["lu4"].ToString();
					lu5.Text = dr["lu5"].ToString();
					lu6.Text = dr["lu6"].ToString();
					lu7.Text = dr["lu7"].ToString();
					lu8.Text = dr["lu8"].ToString();
					lu9.Text = dr["lu9"].ToString();
					lu10.Text = dr["lu10"].ToString();
				}
				
				adoObj.DisposeD();
				dr.Close();
			}
			catch(Exception e)
			{
				// A read error is shown in Msg; any boxes filled before the error keep their
				// values.
				Msg.Text=e.Message;
			}
		}
		
		//显示栏位名
		private void showlabel(string tabname)
		{
			// Reads the master caption row for tabname, sets every master label, and rebuilds the
			// eleven drop-down lists from that same row.
			string strSQL="select * from StarCRM_Tabname where tname='"+tabname+"'";
			try 
			{
				ADOHelper adoObj = new ADOHelper();
				System.Data.OleDb.OleDbDataReader dr=adoObj.ExecuteRead(strSQL);
				while(dr.Read())
				{
					l1.Text = dr["c1"].ToString();
					l2.Text = dr["c2"].ToString();
					l3.Text = dr["c3"].ToString();
					l4.Text = dr["c4"].ToString();
					l5.Text = dr["c5"].ToString();
					l6.Text = dr["c6"].ToString();
					l7.Text = dr["c7"].ToString();
					l8.Text = dr["c8"].ToString();
					l9.Text = dr["c9"].ToString();
					l10.Text = dr["c10"].ToString();
					l11.Text = dr["c11"].ToString();
					l12.Text = dr["c12"].ToString();
					l13.Text = dr["c13"].ToString();
					l14.Text = dr["c14"].ToString();
					l15.Text = dr["c15"].ToString();
					l16.Text = dr["c16"].ToString();
					l17.Text = dr["c17"].ToString();
					l18.Text = dr["c18"].ToString();
					l19.Text = dr["c19"].ToString();
					l20.Text = dr["c20"].ToString();
					l21.Text = dr["c21"].ToString();
					l22.Text = dr["c22"].ToString();
					l23.Text = dr["c23"].ToString();
					l24.Text = dr["c24"].ToString();
					l25.Text = dr["c25"].ToString();
					l26.Text = dr["c26"].ToString();
					l27.Text = dr["c27"].ToString();
					l28.Text = dr["c28"].ToString();
					l29.Text = dr["c29"].ToString();
					l30.Text = dr["c30"].ToString();
							
					l31.Text = dr["c31"].ToString();
					l32.Text = dr["c32"].ToString();
					l33.Text = dr["c33"].ToString();
					l34.Text = dr["c34"].ToString();
					
					l35.Text = dr["c35"].ToString();
					l36.Text = dr["c36"].ToString();
					l37.Text = dr["c37"].ToString();
					l38.Text = dr["c38"].ToString();
					l39.Text = dr["c39"].ToString();
					l40.Text = dr["c40"].ToString();
							
					clu1.Text = dr["clu1"].ToString();
					clu2.Text = dr["clu2"].ToString();
					clu3.Text = dr["clu3"].ToString();
					clu4.Text = dr["clu4"].ToString();
					clu5.Text = dr["clu5"].ToString();
					clu6.Text = dr["clu6"].ToString();
					clu7.Text = dr["clu7"].ToString();
					clu8.Text = dr["clu8"].ToString();
					clu9.Text = dr["clu9"].ToString();
					clu10.Text = dr["clu10"].ToString();
					ls1.Text=dr["str1"].ToString();
					ls2.Text=dr["str2"].ToString(); 
					ls3.Text=dr["str3"].ToString();
					ls4.Text=dr["str4"].ToString();

					// Each list is reset to a single "----" item with value "0" before showlist
					// appends its options, so a list is never filled twice.
					c26.Items.Clear();c26.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c27.Items.Clear();c27.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c28.Items.Clear();c28.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c29.Items.Clear();c29.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c30.Items.Clear();c30.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c35.Items.Clear();c35.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c36.Items.Clear();c36.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c37.Items.Clear();c37.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c38.Items.Clear();c38.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c39.Items.Clear();c39.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					c40.Items.Clear();c40.Items.Add(new System.Web.UI.WebControls.ListItem("----","0"));
					
					// The type number in iN decides which options the list gets. An empty or
					// non-numeric iN throws FormatException, which is caught below, and the lists
					// after it stay with only "----". A value of 1 passes this test but showlist
					// adds nothing.
					if (Convert.ToInt32(dr["i26"].ToString())>0) {showlist(dr["i26"].ToString(),26);}
					if (Convert.ToInt32(dr["i27"].ToString())>0) {showlist(dr["i27"].ToString(),27);}
					if (Convert.ToInt32(dr["i28"].ToString())>0) {showlist(dr["i28"].ToString(),28);}
					if (Convert.ToInt32(dr["i29"].ToString())>0) {showlist(dr["i29"].ToString(),29);}
					if (Convert.ToInt32(dr["i30"].ToString())>0) {showlist(dr["i30"].ToString(),30);}
					if (Convert.ToInt32(dr["i35"].ToString())>0) {showlist(dr["i35"].ToString(),35);}
					if (Convert.ToInt32(dr["i36"].ToString())>0) {showlist(dr["i36"].ToString(),36);}
					if (Convert.ToInt32(dr["i37"].ToString())>0) {showlist(dr["i37"].ToString(),37);}
					if (Convert.ToInt32(dr["i38"].ToString())>0) {showlist(dr["i38"].ToString(),38);}
					if (Convert.ToInt32(dr["i39"].ToString())>0) {showlist(dr["i39"].ToString(),39);}
					if (Convert.ToInt32(dr["i40"].ToString())>0) {showlist(dr["i40"].ToString(),40);} 
				}
				adoObj.DisposeD();
				dr.Close();
			}
			catch(Exception e)
			{
				Msg.Text=e.Message;
			}
		}
		
		
		/// <summary>
		/// Appends to drop-down cN the active entries of Wsdn_StarCRM_Config whose type equals
		/// ctype, using the name as text and the id as value; a c outside 26 to 30 and 35 to 40
		/// adds nothing.
		/// </summary>
		private void showlist(string ctype,int c)//显示清单
		{
			// Types below 2 have no options here. For example, ctype "1" returns at once, leaving
			// the list with only "----".
			if (Convert.ToInt32(ctype)<2) {return;}
			string strSQL=null;
			// ctype is converted to a number again before it goes into the SQL, and only entries
			// with deleteflag 'N' are listed.
			strSQL = "select * from Wsdn_StarCRM_Config where Wsdn_StarCRM_Ctype="+Convert.ToInt32(ctype)+" and deleteflag='N'";
			try
			{
				ADOHelper adoObj2 = new ADOHelper();
				System.Data.OleDb.OleDbDataReader dr2=adoObj2.ExecuteRead(strSQL);
				// Options are appended in the order the query returns them, after the "----"
				// placeholder added by showlabel.
				while (dr2.Read())
				{
					if (c==26) {c26.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==27) {c27.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==28) {c28.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==29) {c29.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==30) {c30.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==35) {c35.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==36) {c36.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==37) {c37.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==38) {c38.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==39) {c39.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
					if (c==40) {c40.Items.Add(new System.Web.UI.WebControls.ListItem(dr2["Wsdn_StarCRM_Name"].ToString(),dr2["Wsdn_StarCRM_id"].ToString()));}
				}
				adoObj2.DisposeD();
				dr2.Close();
			}
			catch(Exception e)
			{
				// A failure here affects only this list; showlabel goes on with the next one.
				Msg.Text=e.Message;
			}
		}

}
}
