/*
 * Shows one record as a printable form. The record's table is named by the session value "id". On
 * the first request, showlabel reads that table's row from StarCRM_Tabname and puts its captions
 * into the l, clu and ls labels. ReadData then reads the record whose 自动编号 matches the
 * query-string id into the c, lu and str labels and the Id box. Both reads follow one pattern: any
 * exception message goes to Msg, and the helper and reader are released in finally. Postbacks skip
 * both reads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EldaRen.Report
{
	/// <summary>
	/// ReportShow 的摘要说明。
	/// </summary>
	public class ReportShow : System.Web.UI.Page
	{
		/// <summary>
		/// Labels named l, clu and ls get their text from the StarCRM_Tabname row in showlabel.
		/// Labels named c, lu and str, and the Id box, get theirs from the data record in ReadData.
		/// </summary>
		protected System.Web.UI.WebControls.Label l1;
		/// <summary>
		/// Receives the 自动编号 column of the record read by ReadData.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox Id;
		/// <summary>
		/// Page_Load gives it a client-side onclick that calls print(). Its server Click handler
		/// hides it.
		/// </summary>
		protected System.Web.UI.WebControls.Button BtPrint;
		protected System.Web.UI.WebControls.Label c1;
		protected System.Web.UI.WebControls.Label c34;
		protected System.Web.UI.WebControls.Label l31;
		protected System.Web.UI.WebControls.Label c31;
		protected System.Web.UI.WebControls.Label l32;
		protected System.Web.UI.WebControls.Label c32;
		protected System.Web.UI.WebControls.Label l33;
		protected System.Web.UI.WebControls.Label c33;
		protected System.Web.UI.WebControls.Label l34;
		protected System.Web.UI.WebControls.Label l26;
		protected System.Web.UI.WebControls.Label c26;
		protected System.Web.UI.WebControls.Label l27;
		protected System.Web.UI.WebControls.Label c27;
		protected System.Web.UI.WebControls.Label l28;
		protected System.Web.UI.WebControls.Label c28;
		protected System.Web.UI.WebControls.Label l29;
		protected System.Web.UI.WebControls.Label c29;
		protected System.Web.UI.WebControls.Label l30;
		protected System.Web.UI.WebControls.Label c30;
		protected System.Web.UI.WebControls.Label l35;
		protected System.Web.UI.WebControls.Label c35;
		protected System.Web.UI.WebControls.Label l36;
		protected System.Web.UI.WebControls.Label c36;
		protected System.Web.UI.WebControls.Label l37;
		protected System.Web.UI.WebControls.Label c37;
		protected System.Web.UI.WebControls.Label l38;
		protected System.Web.UI.WebControls.Label c38;
		protected System.Web.UI.WebControls.Label l39;
		protected System.Web.UI.WebControls.Label c39;
		protected System.Web.UI.WebControls.Label l40;
		protected System.Web.UI.WebControls.Label c40;
		protected System.Web.UI.WebControls.Label clu1;
		protected System.Web.UI.WebControls.Label lu1;
		protected System.Web.UI.WebControls.Label clu2;
		protected System.Web.UI.WebControls.Label lu2;
		protected System.Web.UI.WebControls.Label clu3;
		protected System.Web.UI.WebControls.Label lu3;
		protected System.Web.UI.WebControls.Label clu4;
		protected System.Web.UI.WebControls.Label lu4;
		protected System.Web.UI.WebControls.Label clu5;
		protected System.Web.UI.WebControls.Label lu5;
		protected System.Web.UI.WebControls.Label clu6;
		protected System.Web.UI.WebControls.Label lu6;
		protected System.Web.UI.WebControls.Label clu7;
		protected System.Web.UI.WebControls.Label lu7;
		protected System.Web.UI.WebControls.Label clu8;
		protected System.Web.UI.WebControls.Label lu8;
		protected System.Web.UI.WebControls.Label clu9;
		protected System.Web.UI.WebControls.Label lu9;
		protected System.Web.UI.WebControls.Label clu10;
		protected System.Web.UI.WebControls.Label lu10;
		protected System.Web.UI.WebControls.Label l22;
		protected System.Web.UI.WebControls.Label c22;
		protected System.Web.UI.WebControls.Label l23;
		protected System.Web.UI.WebControls.Label c23;
		protected System.Web.UI.WebControls.Label l24;
		protected System.Web.UI.WebControls.Label c24;
		protected System.Web.UI.WebControls.Label l25;
		protected System.Web.UI.WebControls.Label c25;
		protected System.Web.UI.WebControls.Label l14;
		protected System.Web.UI.WebControls.Label c14;
		protected System.Web.UI.WebControls.Label l15;
		protected System.Web.UI.WebControls.Label c15;
		protected System.Web.UI.WebControls.Label l16;
		protected System.Web.UI.WebControls.Label c16;
		protected System.Web.UI.WebControls.Label l17;
		protected System.Web.UI.WebControls.Label c17;
		protected System.Web.UI.WebControls.Label l18;
		protected System.Web.UI.WebControls.Label c18;
		protected System.Web.UI.WebControls.Label l19;
		protected System.Web.UI.WebControls.Label c19;
		protected System.Web.UI.WebControls.Label l20;
		protected System.Web.UI.WebControls.Label c20;
		protected System.Web.UI.WebControls.Label l21;
		protected System.Web.UI.WebControls.Label c21;
		protected System.Web.UI.WebControls.Label l2;
		protected System.Web.UI.WebControls.Label c2;
		protected System.Web.UI.WebControls.Label l3;
		protected System.Web.UI.WebControls.Label c3;
		protected System.Web.UI.WebControls.Label l4;
		protected System.Web.UI.WebControls.Label c4;
		protected System.Web.UI.WebControls.Label l5;
		protected System.Web.UI.WebControls.Label c5;
		protected System.Web.UI.WebControls.Label l6;
		protected System.Web.UI.WebControls.Label c6;
		protected System.Web.UI.WebControls.Label l7;
		protected System.Web.UI.WebControls.Label c7;
		protected System.Web.UI.WebControls.Label l8;
		protected System.Web.UI.WebControls.Label c8;
		protected System.Web.UI.WebControls.Label l9;
		protected System.Web.UI.WebControls.Label c9;
		protected System.Web.UI.WebControls.Label l10;
		protected System.Web.UI.WebControls.Label c10;
		protected System.Web.UI.WebControls.Label l11;
		protected System.Web.UI.WebControls.Label c11;
		protected System.Web.UI.WebControls.Label l12;
		protected System.Web.UI.WebControls.Label c12;
		protected System.Web.UI.WebControls.Label l13;
		protected System.Web.UI.WebControls.Label c13;
		protected System.Web.UI.WebControls.Label ls1;
		protected System.Web.UI.WebControls.Label str1;
		protected System.Web.UI.WebControls.Label str2;
		protected System.Web.UI.WebControls.Label ls3;
		protected System.Web.UI.WebControls.Label str3;
		protected System.Web.UI.WebControls.Label ls4;
		protected System.Web.UI.WebControls.Label str4;
		protected System.Web.UI.WebControls.Label ls2;
	
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Shows the message of an exception caught in showlabel or ReadData. Since ReadData runs
		/// second, its message replaces one from showlabel.
		/// </summary>
		protected System.Web.UI.WebControls.Label Msg;
	
		/// <summary>
		/// The button attribute is set on every request. The two database reads happen only on the
		/// first request.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			BtPrint.Attributes["OnClick"]="{return print();}";
			// On a postback, such as a BtPrint click, neither query runs again.
			if (!IsPostBack)
			{
				// The two methods fill separate controls, so their order matters only for Msg. A
				// ReadData error message replaces one from showlabel.
				showlabel();
				ReadData();
			}
		}
		private void showlabel()
		{
			// Selects the caption row whose tname equals the session value "id". ReadData uses
			// this same value as its table name, which ties the captions to the data.
			string sql="select * from StarCRM_Tabname where tname='" + Convert.ToString(Session["id"])+"'";
			WebHelp.ADOHelper db=new WebHelp.ADOHelper();
			// Declared null outside try so that finally can tell whether ExecuteRead returned a
			// reader before anything failed.
			System.Data.OleDb.OleDbDataReader myreader=null;
			try
			{
				myreader=db.ExecuteRead(sql);
				// Every matching row overwrites the labels, so with duplicate tname rows the last
				// row read wins. With no match, the labels keep their earlier text.
				while(myreader.Read())
				{
					// Each column is read by name, and a DBNull value becomes an empty string
					// through ToString. A column missing from the result makes the indexer throw.
					// The catch then shows the message, and the labels after that column stay
					// unset.
					l1.Text=myreader["c1"].ToString();
					l2.Text=myreader["c2"].ToString();
					l3.Text=myreader["c3"].ToString(); 
					l4.Text=myreader["c4"].ToString(); 
					l5.Text=myreader["c5"].ToString(); 
					l6.Text=myreader["c6"].ToString(); 
					l7.Text=myreader["c7"].ToString(); 
					l8.Text=myreader["c8"].ToString(); 
					l9.Text=myreader["c9"].ToString(); 
					l10.Text=myreader["c10"].ToString(); 
					l11.Text=myreader["c11"].ToString(); 
					l12.Text=myreader["c12"].ToString(); 
					l13.Text=myreader["c13"].ToString(); 
					l14.Text=myreader["c14"].ToString(); 
					l15.Text=myreader["c15"].ToString(); 
					l16.Text=myreader["c16"].ToString(); 
					l17.Text=myreader["c17"].ToString(); 
					l18.Text=myreader["c18"].ToString(); 
					l19.Text=myreader["c19"].ToString(); 
					l20.Text=myreader["c20"].ToString(); 
					l21.Text=myreader["c21"].ToString(); 
					l22.Text=myreader["c22"].ToString(); 
					l23.Text=myreader["c23"].ToString(); 
					l24.Text=myreader["c24"].ToString(); 
					l25.Text=myreader["c25"].ToString(); 
					l26.Text=myreader["c26"].ToString(); 
					l27.Text=myreader["c27"].ToString(); 
					l28.Text=myreader["c28"].ToString(); 
					l29.Text=myreader["c29"].ToString(); 
					l30.Text=myreader["c30"].ToString(); 
					l31.Text=myreader["c31"].ToString(); 
					l32.Text=myreader["c32"].ToString(); 
					l33.Text=myreader["c33"].ToString(); 
					l34.Text=myreader["c34"].ToString();
					l35.Text=myreader["c35"].ToString(); 
					l36.Text=myreader["c36"].ToString(); 
					l37.Text=myreader["c37"].ToString(); 
					l38.Text=myreader["c38"].ToString(); 
					l39.Text=myreader["c39"].ToString(); 
					l40.Text=myreader["c40"].ToString(); 
					// Columns clu1 to clu10 go to the clu labels. Columns str1 to str4 go to the
					// ls labels, whose names differ from their columns.
					clu1.Text=myreader["clu1"].ToString(); 
					clu2.Text=myreader["clu2"].ToString(); 
					clu3.Text=myreader["clu3"].ToString(); 
					clu4.Text=myreader["clu4"].ToString();
					clu5.Text=myreader["clu5"].ToString(); 
					clu6.Text=myreader["clu6"].ToString(); 
					clu7.Text=myreader["clu7"].ToString(); 
					clu8.Text=myreader["clu8"].ToString();
					clu9.Text=myreader["clu9"].ToString();
					clu10.Text=myreader["clu10"].ToString();
					ls1.Text=myreader["str1"].ToString();
					ls2.Text=myreader["str2"].ToString(); 
					ls3.Text=myreader["str3"].ToString();
					ls4.Text=myreader["str4"].ToString();
				}
			}
			catch(Exception ex)
			{
				// Only the message is shown. Labels set before the failure keep their new values.
				Msg.Text=ex.Message;
			}
			finally
			{
				// DisposeD is called before the reader is closed. The reader is closed only if
				// ExecuteRead returned one.
				db.DisposeD();
				if(myreader!=null) myreader.Close();
			}
		}
		
		private void ReadData()
		{
			// The variable starts empty and is replaced by the full query once recordId is known.
			string strsql="";
			long recordId;
			// TryParse leaves recordId at 0 when id is missing or not a whole number. For example,
			// "12" gives 12 and "12a" gives 0, so the query then asks for 自动编号=0.
			long.TryParse(Request.QueryString["id"], out recordId);
			// The table name is the session value "id" itself. recordId is a number, so it is
			// written without quotes.
			strsql="select * from  "+ Convert.ToString(Session["id"]) +" where 自动编号=" + recordId + "" ;
			WebHelp.ADOHelper db=new WebHelp.ADOHelper();
			System.Data.OleDb.OleDbDataReader myreader=null;
			try
			{
				myreader=db.ExecuteRead(strsql);
				// If no row has that 自动编号, the loop body never runs. The c, lu and str labels and
				// the Id box then keep their earlier text.
				while(myreader.Read())
				{
					// A DBNull column becomes an empty string. A missing column throws, and the
					// labels after it stay unset.
					c1.Text=myreader["c1"].ToString(); 
					c2.Text=myreader["c2"].ToString(); 
					c3.Text=myreader["c3"].ToString(); 
					c4.Text=myreader["c4"].ToString(); 
					c5.Text=myreader["c5"].ToString(); 
					c6.Text=myreader["c6"].ToString(); 
					c7.Text=myreader["c7"].ToString(); 
					c8.Text=myreader["c8"].ToString(); 
					c9.Text=myreader["c9"].ToString(); 
					c10.Text=myreader["c10"].ToString(); 
					c11.Text=myreader["c11"].ToString(); 
					c12.Text=myreader["c12"].ToString(); 
					c13.Text=myreader["c13"].ToString(); 
					c14.Text=myreader["c14"].ToString(); 
					c15.Text=myreader["c15"].ToString(); 
					c16.Text=myreader["c16"].ToString(); 
					c17.Text=myreader["c17"].ToString(); 
					c18.Text=myreader["c18"].ToString(); 
					c19.Text=myreader["c19"].ToString(); 
					c20.Text=myreader["c20"].ToString(); 
					c21.Text=myreader["c21"].ToString(); 
					c22.Text=myreader["c22"].ToString(); 
					c23.Text=myreader["c23"].ToString(); 
					c24.Text=myreader["c24"].ToString(); 
					c25.Text=myreader["c25"].ToString(); 
					// The str columns of the record go to the str labels. showlabel put the
					// same-named caption columns into the ls labels.
					str1.Text=myreader["str1"].ToString();
					str2.Text=myreader["str2"].ToString(); 
					str3.Text=myreader["str3"].ToString();
					str4.Text=myreader["str4"].ToString();
					c26.Text=myreader["c26"].ToString(); 
					c27.Text=myreader["c27"].ToString(); 
					c28.Text=myreader["c28"].ToString(); 
					c29.Text=myreader["c29"].ToString(); 
					c30.Text=myreader["c30"].ToString(); 
			
					// c31 to c34 are read after c35 to c40. The order of assignments matters only
					// for which labels are already set when a column lookup throws.
					c35.Text=myreader["c35"].ToString(); 
					c36.Text=myreader["c36"].ToString(); 
					c37.Text=myreader["c37"].ToString(); 
					c38.Text=myreader["c38"].ToString(); 
					c39.Text=myreader["c39"].ToString(); 
					c40.Text=myreader["c40"].ToString(); 
					c31.Text=myreader["c31"].ToString(); 
					c32.Text=myreader["c32"].ToString(); 
					c33.Text=myreader["c33"].ToString(); 
					c34.Text=myreader["c34"].ToString();
					// lu1 to lu10 pair with the clu captions filled by showlabel.
					lu1.Text=myreader["lu1"].ToString(); 
					lu2.Text=myreader["lu2"].ToString(); 
					lu3.Text=myreader["lu3"].ToString(); 
					lu4.Text=myreader["lu4"].ToString();
					lu5.Text=myreader["lu5"].ToString(); 
					lu6.Text=myreader["lu6"].ToString(); 
					lu7.Text=myreader["lu7"].ToString(); 
					lu8.Text=myreader["lu8"].ToString();
					lu9.Text=myreader["lu9"].ToString();
					lu10.Text=myreader["lu10"].ToString();
					// Id shows the key of the row actually read, which is the parsed number, not
					// the raw query string.
					Id.Text=myreader["自动编号"].ToString();
				}
			}
			catch(Exception ex)
			{
				// Replaces any message that showlabel left in Msg.
				Msg.Text=ex.Message;
			}
			finally
			{
				// Same release order as showlabel: the helper first, then the reader if one was
				// returned.
				db.DisposeD();
				if(myreader!=null) myreader.Close();
			}
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Load and Click handlers are attached
		/// before those events are raised.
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
			this.BtPrint.Click += new System.EventHandler(this.BtPrint_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		/// <summary>
		/// Hides the button in the page rendered after a server-side click. On that postback
		/// Page_Load still sets the onclick, but it skips the database reads.
		/// </summary>
		private void BtPrint_Click(object sender, System.EventArgs e)
		{
			BtPrint.Visible=false;
		}

	}
}
