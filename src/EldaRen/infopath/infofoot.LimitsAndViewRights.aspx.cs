/*
 * Hides parts of the page according to permission rows stored for the logged-in user, whose name
 * is read from Session["Name"]. voidLimit8 and voidLimit9 read the column-limit rows for a table
 * name and hide the matching columns of DataGrid8 or DataGrid9. voidsee1 through voidsee20 each
 * check whether the user has a row granting access to a table name, and hide one numbered grid and
 * its button when no such row exists. Every method opens its own ADOHelper and reader and releases
 * both in a finally block. These methods only set Visible to false and never to true, so a control
 * hidden earlier stays hidden.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;
namespace EldaRen.infopath
{
	/// <summary>
	/// infofoot 的摘要说明。
	/// </summary>
	public partial class infofoot : System.Web.UI.Page
	{
		//转义SQL字符串中的单引号
		private static string SqlEscape(string value)
		{
			// A null value becomes an empty string, so the quoted SQL literal compares against ''
			// and does not throw.
			if(value==null)return "";
			// Doubling each single quote keeps it inside the SQL string literal, so a name such as
			// O'Neil is sent as O''Neil and does not end the literal early.
			return value.Replace("'","''");
		}

		#region 限制栏位显示
		//制单限制字段显示
		private void voidLimit8(string tbname)
		{
			// Each call uses its own helper and reader, and the finally block below releases them
			// even when the query or a column index throws.
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// If the session has no Name entry, ToString on null throws before the query runs.
				// drResult is still null then, so the finally block skips Close but still calls
				// DisposeD.
				string strSql="select * from StarCRM_limit where Tname='"+SqlEscape(tbname)+"' and employee='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				// Every matching row is handled, and each row hides at most one column. A repeated
				// code just sets the same column to false again. A Tc value not listed below is
				// ignored.
				while(drResult.Read())
				{
					// Codes map to fixed column indexes, and columns 0–2 are never hidden here.
					// c1–c4 map to 3–6, c26–c30 to 7–11, lu1–lu4 to 12–15, c5–c25 to 16–36 and
					// c31–c34 to 37–40. For example, c10 is five codes after c5, so it maps to
					// 16+5=21. Matching is exact and case-sensitive. If a listed code is present
					// and the grid has fewer than 41 columns, the index throws.
					if(drResult["Tc"].ToString()=="c1")DataGrid8.Columns[3].Visible=false;
					if(drResult["Tc"].ToString()=="c2")DataGrid8.Columns[4].Visible=false;
					if(drResult["Tc"].ToString()=="c3")DataGrid8.Columns[5].Visible=false;
					if(drResult["Tc"].ToString()=="c4")DataGrid8.Columns[6].Visible=false;
					if(drResult["Tc"].ToString()=="c26")DataGrid8.Columns[7].Visible=false;
					if(drResult["Tc"].ToString()=="c27")DataGrid8.Columns[8].Visible=false;
					if(drResult["Tc"].ToString()=="c28")DataGrid8.Columns[9].Visible=false;
					if(drResult["Tc"].ToString()=="c29")DataGrid8.Columns[10].Visible=false;
					if(drResult["Tc"].ToString()=="c30")DataGrid8.Columns[11].Visible=false;
					// The lu codes sit between c30 and c5, so inserting a column in the grid
					// shifts every index from here on.
					if(drResult["Tc"].ToString()=="lu1")DataGrid8.Columns[12].Visible=false;
					if(drResult["Tc"].ToString()=="lu2")DataGrid8.Columns[13].Visible=false;
					if(drResult["Tc"].ToString()=="lu3")DataGrid8.Columns[14].Visible=false;
					if(drResult["Tc"].ToString()=="lu4")DataGrid8.Columns[15].Visible=false;
					// The c5–c25 run restarts at 16, right after lu4, and climbs by one per code
					// up to c25 at 36.
					if(drResult["Tc"].ToString()=="c5")DataGrid8.Columns[16].Visible=false;
					if(drResult["Tc"].ToString()=="c6")DataGrid8.Columns[17].Visible=false;
					if(drResult["Tc"].ToString()=="c7")DataGrid8.Columns[18].Visible=false;
					if(drResult["Tc"].ToString()=="c8")DataGrid8.Columns[19].Visible=false;
					if(drResult["Tc"].ToString()=="c9")DataGrid8.Columns[20].Visible=false;
					if(drResult["Tc"].ToString()=="c10")DataGrid8.Columns[21].Visible=false;
					if(drResult["Tc"].ToString()=="c11")DataGrid8.Columns[22].Visible=false;
					if(drResult["Tc"].ToString()=="c12")DataGrid8.Columns[23].Visible=false;
					if(drResult["Tc"].ToString()=="c13")DataGrid8.Columns[24].Visible=false;
					if(drResult["Tc"].ToString()=="c14")DataGrid8.Columns[25].Visible=false;
					if(drResult["Tc"].ToString()=="c15")DataGrid8.Columns[26].Visible=false;
					if(drResult["Tc"].ToString()=="c16")DataGrid8.Columns[27].Visible=false;
					if(drResult["Tc"].ToString()=="c17")DataGrid8.Columns[28].Visible=false;
					if(drResult["Tc"].ToString()=="c18")DataGrid8.Columns[29].Visible=false;
					if(drResult["Tc"].ToString()=="c19")DataGrid8.Columns[30].Visible=false;
					if(drResult["Tc"].ToString()=="c20")DataGrid8.Columns[31].Visible=false;
					if(drResult["Tc"].ToString()=="c21")DataGrid8.Columns[32].Visible=false;
					if(drResult["Tc"].ToString()=="c22")DataGrid8.Columns[33].Visible=false;
					if(drResult["Tc"].ToString()=="c23")DataGrid8.Columns[34].Visible=false;
					if(drResult["Tc"].ToString()=="c24")DataGrid8.Columns[35].Visible=false;
					if(drResult["Tc"].ToString()=="c25")DataGrid8.Columns[36].Visible=false;
					// c31–c34 come after c25 and take the last four indexes, 37–40.
					if(drResult["Tc"].ToString()=="c31")DataGrid8.Columns[37].Visible=false;
					if(drResult["Tc"].ToString()=="c32")DataGrid8.Columns[38].Visible=false;
					if(drResult["Tc"].ToString()=="c33")DataGrid8.Columns[39].Visible=false;
					if(drResult["Tc"].ToString()=="c34")DataGrid8.Columns[40].Visible=false;
				}
			}
			finally
			{
				// The if covers only Close. DisposeD is a separate statement on the same line and
				// runs in every case, including when the reader was never created.
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//承接订单限制字段显示
		private void voidLimit9(string tbname)
		{
			// Same query and code-to-index table as voidLimit8, applied to DataGrid9. A change to
			// one mapping has to be made in both methods or the two grids will diverge.
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// The same Tname and employee filter as voidLimit8, so the same rows hide columns
				// in both grids when both methods get the same table name.
				string strSql="select * from StarCRM_limit where Tname='"+SqlEscape(tbname)+"' and employee='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				while(drResult.Read())
				{
					// c1 maps to column 3 here too. The whole table must have the same layout as
					// in voidLimit8.
					if(drResult["Tc"].ToString()=="c1")DataGrid9.Columns[3].Visible=false;
					if(drResult["Tc"].ToString()=="c2")DataGrid9.Columns[4].Visible=false;
					if(drResult["Tc"].ToString()=="c3")DataGrid9.Columns[5].Visible=false;
					if(drResult["Tc"].ToString()=="c4")DataGrid9.Columns[6].Visible=false;
					if(drResult["Tc"].ToString()=="c26")DataGrid9.Columns[7].Visible=false;
					if(drResult["Tc"].ToString()=="c27")DataGrid9.Columns[8].Visible=false;
					if(drResult["Tc"].ToString()=="c28")DataGrid9.Columns[9].Visible=false;
					if(drResult["Tc"].ToString()=="c29")DataGrid9.Columns[10].Visible=false;
					if(drResult["Tc"].ToString()=="c30")DataGrid9.Columns[11].Visible=false;
					if(drResult["Tc"].ToString()=="lu1")DataGrid9.Columns[12].Visible=false;
					if(drResult["Tc"].ToString()=="lu2")DataGrid9.Columns[13].Visible=false;
					if(drResult["Tc"].ToString()=="lu3")DataGrid9.Columns[14].Visible=false;
					if(drResult["Tc"].ToString()=="lu4")DataGrid9.Columns[15].Visible=false;
					if(drResult["Tc"].ToString()=="c5")DataGrid9.Columns[16].Visible=false;
					if(drResult["Tc"].ToString()=="c6")DataGrid9.Columns[17].Visible=false;
					if(drResult["Tc"].ToString()=="c7")DataGrid9.Columns[18].Visible=false;
					if(drResult["Tc"].ToString()=="c8")DataGrid9.Columns[19].Visible=false;
					if(drResult["Tc"].ToString()=="c9")DataGrid9.Columns[20].Visible=false;
					if(drResult["Tc"].ToString()=="c10")DataGrid9.Columns[21].Visible=false;
					if(drResult["Tc"].ToString()=="c11")DataGrid9.Columns[22].Visible=false;
					if(drResult["Tc"].ToString()=="c12")DataGrid9.Columns[23].Visible=false;
					if(drResult["Tc"].ToString()=="c13")DataGrid9.Columns[24].Visible=false;
					if(drResult["Tc"].ToString()=="c14")DataGrid9.Columns[25].Visible=false;
					if(drResult["Tc"].ToString()=="c15")DataGrid9.Columns[26].Visible=false;
					if(drResult["Tc"].ToString()=="c16")DataGrid9.Columns[27].Visible=false;
					if(drResult["Tc"].ToString()=="c17")DataGrid9.Columns[28].Visible=false;
					if(drResult["Tc"].ToString()=="c18")DataGrid9.Columns[29].Visible=false;
					if(drResult["Tc"].ToString()=="c19")DataGrid9.Columns[30].Visible=false;
					if(drResult["Tc"].ToString()=="c20")DataGrid9.Columns[31].Visible=false;
					if(drResult["Tc"].ToString()=="c21")DataGrid9.Columns[32].Visible=false;
					if(drResult["Tc"].ToString()=="c22")DataGrid9.Columns[33].Visible=false;
					if(drResult["Tc"].ToString()=="c23")DataGrid9.Columns[34].Visible=false;
					if(drResult["Tc"].ToString()=="c24")DataGrid9.Columns[35].Visible=false;
					// c25 lands on 36, matching voidLimit8.
					if(drResult["Tc"].ToString()=="c25")DataGrid9.Columns[36].Visible=false;
					if(drResult["Tc"].ToString()=="c31")DataGrid9.Columns[37].Visible=false;
					if(drResult["Tc"].ToString()=="c32")DataGrid9.Columns[38].Visible=false;
					if(drResult["Tc"].ToString()=="c33")DataGrid9.Columns[39].Visible=false;
					if(drResult["Tc"].ToString()=="c34")DataGrid9.Columns[40].Visible=false;
				}
			}
			finally
			{
				// Close runs only when the reader exists. DisposeD runs regardless.
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		#endregion

		#region 查看权限
		//判断是否可以查看
		private void voidsee1(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// A row qualifies if its Tabname is exactly '*' (all tables) or contains tbname
				// anywhere as a substring. For example, tbname "order" matches Tabname
				// "order,invoice" and also "preorder". An empty tbname yields '%%', which matches
				// any non-null Tabname, so any row for the user grants access.
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"' ";
				drResult = ah.ExecuteRead(strSql);
				// Only whether a first row exists matters, and no column is read. When a row is
				// found nothing is changed, so the grid and button keep their existing visibility.
				if(drResult.Read()==false)
				{
					// The grid and its button are hidden together, so a user without access sees
					// neither.
					DataGrid1.Visible=false;
					Button1.Visible=false;
				}
			}
			finally
			{
				// The reader is closed before the helper is disposed. DisposeD also runs when
				// ExecuteRead throws and drResult is still null.
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee2(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// Same check as voidsee1. Only the controls hidden on failure differ, and each
				// numbered method owns one grid/button pair.
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					// DataGrid2 and Button2 form the pair for this check.
					DataGrid2.Visible=false;
					Button2.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee3(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					DataGrid3.Visible=false;
					Button3.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee4(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// The check is identical, and the result only decides DataGrid4 and Button4.
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					DataGrid4.Visible=false;
					Button4.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee5(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					DataGrid5.Visible=false;
					Button5.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee6(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					DataGrid6.Visible=false;
					Button6.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee7(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					DataGrid7.Visible=false;
					Button7.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee8(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					// DataGrid8 is also the grid whose columns voidLimit8 hides. Hiding the whole
					// grid here makes those column settings invisible but does not undo them.
					DataGrid8.Visible=false;
					Button8.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee9(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					// DataGrid9 is likewise the grid that voidLimit9 trims column by column.
					DataGrid9.Visible=false;
					Button9.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee10(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					DataGrid10.Visible=false;
					Button10.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee11(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					// From number 11 on, the grid fields are spelled Datagrid with a lowercase g.
					// A rename has to follow these exact field names.
					Datagrid11.Visible=false;
					Button11.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee12(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					Datagrid12.Visible=false;
					Button12.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee13(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// The extra spaces in this SQL text do not change the condition, which is the same
				// as in voidsee1.
				string strSql="select * from Wsdn_StarCRM_Employee where  ((Tabname='*') or (Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					Datagrid13.Visible=false;
					Button13.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee14(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where  ((Tabname='*') or (Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					Datagrid14.Visible=false;
					Button14.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee15(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					Datagrid15.Visible=false;
					Button15.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee16(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// The spacing again differs, but the matching rule is still '*' or a substring of
				// Tabname.
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or (  Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					Datagrid16.Visible=false;
					Button16.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee17(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or (  Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					// Hides Datagrid17 and Button17 when the user has no qualifying row.
					Datagrid17.Visible=false;
					Button17.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee18(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or (  Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					Datagrid18.Visible=false;
					Button18.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee19(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// Same query shape as voidsee1, and the result decides only Datagrid19 and
				// Button19.
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					Datagrid19.Visible=false;
					Button19.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		//判断是否可以查看
		private void voidsee20(string tbname)
		{
			ADOHelper ah = new ADOHelper();
			System.Data.OleDb.OleDbDataReader drResult=null;
			try
			{
				// Last of the numbered checks. Its tbname argument controls access to Datagrid20
				// and Button20.
				string strSql="select * from Wsdn_StarCRM_Employee where ((Tabname='*') or ( Tabname like '%"+SqlEscape(tbname)+"%')) and Wsdn_StarCRM_Name='"+SqlEscape(System.Web.HttpContext.Current.Session["Name"].ToString())+"'";
				drResult = ah.ExecuteRead(strSql);
				if(drResult.Read()==false)
				{
					// As in the other checks, a missing Session["Name"] throws before this point,
					// so the pair is neither hidden nor shown by this method.
					Datagrid20.Visible=false;
					Button20.Visible=false;
				}
			}
			finally
			{
				if(drResult!=null)drResult.Close();ah.DisposeD();
			}
		}
		#endregion
	}
}
