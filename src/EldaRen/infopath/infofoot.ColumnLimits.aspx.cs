/*
 * Hides columns of seven data grids on the page, according to limit records stored for the
 * signed-in employee. Each voidLimitN method reads the rows of StarCRM_limit that match a table
 * name passed by the caller and the employee name held in Session["Name"]. It then maps each row's
 * Tc code to a fixed column index of its own grid, DataGrid1 to DataGrid7, and sets that column's
 * Visible to false. All seven methods use the same code-to-index table and the same query, and
 * each opens and releases its own ADOHelper. Columns are only ever hidden here, never shown again,
 * and columns 0 to 2 are never touched.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;

namespace EldaRen.infopath
{
	public partial class infofoot : System.Web.UI.Page
	{
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL string literal built
		/// by concatenation. A null value is returned unchanged, and concatenating null into the
		/// query yields an empty literal, so the query then matches rows whose field is the empty
		/// string.
		/// </summary>
		private static string SqlQuote(string value)
		{
			// Worked example: O'Neil becomes O''Neil, which the SQL parser reads back as the
			// single name O'Neil inside '...'.
			return value == null ? value : value.Replace("'", "''");
		}

		/// <summary>
		/// Hides DataGrid1 columns listed for this employee and table. The grid must have at least
		/// 41 columns, because codes c31 to c34 reach index 40, and an index past the end throws
		/// once a matching row is read.
		/// </summary>
		private void voidLimit1(string tbname)
		{
			//limit start
			ADOHelper myado = new ADOHelper();
		
			// Starts as null so the finally block can tell whether ExecuteRead ever returned a
			// reader before it tries to close it.
			System.Data.OleDb.OleDbDataReader objR= null;
			// Session["Name"] must be set, or ToString throws before any query is run. Example:
			// tbname "orders" and employee "Li" give: select * from StarCRM_limit where
			// Tname='orders' and employee='Li'.
			string strSql="select * from StarCRM_limit where Tname='"+SqlQuote(tbname)+"' and employee='"+SqlQuote(Session["Name"].ToString())+"'";
			try
			{
				// If this call throws, objR stays null, the loop is skipped and only the finally
				// block runs.
				objR=myado.ExecuteRead(strSql);
				// Each returned row names one column to hide. With no rows, nothing is hidden.
				// Duplicate rows just set the same Visible flag to false again. A Tc value not in
				// the table below is ignored, and the comparison is exact and case-sensitive, so
				// "C1" matches nothing.
				while(objR.Read())
				{
		
            		
					// c1 to c4 map to indexes 3 to 6, that is, index = n + 2. For example, c3
					// gives 3 + 2 = 5. The ifs are not exclusive, but a single Tc string can equal
					// only one code, so at most one column changes per row.
					if (objR["Tc"].ToString()=="c1") DataGrid1.Columns[3].Visible=false;
					if (objR["Tc"].ToString()=="c2") DataGrid1.Columns[4].Visible=false;
					if (objR["Tc"].ToString()=="c3") DataGrid1.Columns[5].Visible=false;
					if (objR["Tc"].ToString()=="c4") DataGrid1.Columns[6].Visible=false;
					// The numbering is not in code order: c26 to c30 come right after c4 and take
					// indexes 7 to 11, so index = n − 19. For example, c28 gives 9.
					if (objR["Tc"].ToString()=="c26") DataGrid1.Columns[7].Visible=false;
					if (objR["Tc"].ToString()=="c27") DataGrid1.Columns[8].Visible=false;
					if (objR["Tc"].ToString()=="c28") DataGrid1.Columns[9].Visible=false;
					if (objR["Tc"].ToString()=="c29") DataGrid1.Columns[10].Visible=false;
					if (objR["Tc"].ToString()=="c30") DataGrid1.Columns[11].Visible=false;
					// lu1 to lu4 take indexes 12 to 15, so index = n + 11. For example, lu2 gives
					// 13.
					if (objR["Tc"].ToString()=="lu1") DataGrid1.Columns[12].Visible=false;
					if (objR["Tc"].ToString()=="lu2") DataGrid1.Columns[13].Visible=false;
					if (objR["Tc"].ToString()=="lu3") DataGrid1.Columns[14].Visible=false;
					if (objR["Tc"].ToString()=="lu4") DataGrid1.Columns[15].Visible=false;
					// c5 to c25 resume at index 16 and run to 36, so index = n + 11. For example,
					// c5 gives 16 and c25 gives 36.
					if (objR["Tc"].ToString()=="c5") DataGrid1.Columns[16].Visible=false;
					if (objR["Tc"].ToString()=="c6") DataGrid1.Columns[17].Visible=false;
					if (objR["Tc"].ToString()=="c7") DataGrid1.Columns[18].Visible=false;
					if (objR["Tc"].ToString()=="c8") DataGrid1.Columns[19].Visible=false;
					if (objR["Tc"].ToString()=="c9") DataGrid1.Columns[20].Visible=false;
					if (objR["Tc"].ToString()=="c10") DataGrid1.Columns[21].Visible=false;
					if (objR["Tc"].ToString()=="c11") DataGrid1.Columns[22].Visible=false;
					if (objR["Tc"].ToString()=="c12") DataGrid1.Columns[23].Visible=false;
					if (objR["Tc"].ToString()=="c13") DataGrid1.Columns[24].Visible=false;
					if (objR["Tc"].ToString()=="c14") DataGrid1.Columns[25].Visible=false;

					// The run c15 to c25 continues the same n + 11 rule. For example, c20 gives
					// 31.
					if (objR["Tc"].ToString()=="c15") DataGrid1.Columns[26].Visible=false;
					if (objR["Tc"].ToString()=="c16") DataGrid1.Columns[27].Visible=false;
					if (objR["Tc"].ToString()=="c17") DataGrid1.Columns[28].Visible=false;
					if (objR["Tc"].ToString()=="c18") DataGrid1.Columns[29].Visible=false;
					if (objR["Tc"].ToString()=="c19") DataGrid1.Columns[30].Visible=false;
					if (objR["Tc"].ToString()=="c20") DataGrid1.Columns[31].Visible=false;
					if (objR["Tc"].ToString()=="c21") DataGrid1.Columns[32].Visible=false;
					if (objR["Tc"].ToString()=="c22") DataGrid1.Columns[33].Visible=false;
					if (objR["Tc"].ToString()=="c23") DataGrid1.Columns[34].Visible=false;
					if (objR["Tc"].ToString()=="c24") DataGrid1.Columns[35].Visible=false;
					if (objR["Tc"].ToString()=="c25") DataGrid1.Columns[36].Visible=false;
					// c31 to c34 take the last indexes, 37 to 40, so index = n + 6. Index 40 is
					// the highest one any code reaches.
					if (objR["Tc"].ToString()=="c31") DataGrid1.Columns[37].Visible=false;
					if (objR["Tc"].ToString()=="c32") DataGrid1.Columns[38].Visible=false;
					if (objR["Tc"].ToString()=="c33") DataGrid1.Columns[39].Visible=false;
					if (objR["Tc"].ToString()=="c34") DataGrid1.Columns[40].Visible=false;
				
				}	
			}
			finally
			{		
				// Runs whether reading succeeds or throws partway, so a grid may end up with only
				// the columns hidden before the failure.
				if (objR!=null) objR.Close();
				// Called on every path, including when ExecuteRead failed, after the reader has
				// been closed.
				myado.DisposeD();
			}
			//limit end
		}

		/// <summary>
		/// Applies the same code-to-index table as voidLimit1, but to DataGrid2. Hiding a column
		/// here has no effect on the other grids, even for the same tbname.
		/// </summary>
		private void voidLimit2(string tbname)
		{
			//limit start
			ADOHelper myado = new ADOHelper();
		
			System.Data.OleDb.OleDbDataReader objR= null;
			// Each method runs its own query, so calling several of them with the same tbname
			// reads the same rows from the database once per call.
			string strSql="select * from StarCRM_limit where Tname='"+SqlQuote(tbname)+"' and employee='"+SqlQuote(Session["Name"].ToString())+"'";
			try
			{
				// As in voidLimit1, a failure here leaves objR null, and the finally block only
				// releases the helper.
				objR=myado.ExecuteRead(strSql);
				// Zero rows leave every DataGrid2 column visible. DataGrid2 also needs at least 41
				// columns for any matching row to be safe to apply.
				while(objR.Read())
				{
		
            		
					// Same mapping as in voidLimit1. For example, c1 hides index 3 and c26 hides
					// index 7 of DataGrid2.
					if (objR["Tc"].ToString()=="c1") DataGrid2.Columns[3].Visible=false;
					if (objR["Tc"].ToString()=="c2") DataGrid2.Columns[4].Visible=false;
					if (objR["Tc"].ToString()=="c3") DataGrid2.Columns[5].Visible=false;
					if (objR["Tc"].ToString()=="c4") DataGrid2.Columns[6].Visible=false;
					if (objR["Tc"].ToString()=="c26") DataGrid2.Columns[7].Visible=false;
					if (objR["Tc"].ToString()=="c27") DataGrid2.Columns[8].Visible=false;
					if (objR["Tc"].ToString()=="c28") DataGrid2.Columns[9].Visible=false;
					if (objR["Tc"].ToString()=="c29") DataGrid2.Columns[10].Visible=false;
					if (objR["Tc"].ToString()=="c30") DataGrid2.Columns[11].Visible=false;
					if (objR["Tc"].ToString()=="lu1") DataGrid2.Columns[12].Visible=false;
					if (objR["Tc"].ToString()=="lu2") DataGrid2.Columns[13].Visible=false;
					if (objR["Tc"].ToString()=="lu3") DataGrid2.Columns[14].Visible=false;
					if (objR["Tc"].ToString()=="lu4") DataGrid2.Columns[15].Visible=false;
					if (objR["Tc"].ToString()=="c5") DataGrid2.Columns[16].Visible=false;
					if (objR["Tc"].ToString()=="c6") DataGrid2.Columns[17].Visible=false;
					if (objR["Tc"].ToString()=="c7") DataGrid2.Columns[18].Visible=false;
					if (objR["Tc"].ToString()=="c8") DataGrid2.Columns[19].Visible=false;
					if (objR["Tc"].ToString()=="c9") DataGrid2.Columns[20].Visible=false;
					if (objR["Tc"].ToString()=="c10") DataGrid2.Columns[21].Visible=false;
					if (objR["Tc"].ToString()=="c11") DataGrid2.Columns[22].Visible=false;
					if (objR["Tc"].ToString()=="c12") DataGrid2.Columns[23].Visible=false;
					if (objR["Tc"].ToString()=="c13") DataGrid2.Columns[24].Visible=false;
					if (objR["Tc"].ToString()=="c14") DataGrid2.Columns[25].Visible=false;
					if (objR["Tc"].ToString()=="c15") DataGrid2.Columns[26].Visible=false;
					if (objR["Tc"].ToString()=="c16") DataGrid2.Columns[27].Visible=false;
					if (objR["Tc"].ToString()=="c17") DataGrid2.Columns[28].Visible=false;
					if (objR["Tc"].ToString()=="c18") DataGrid2.Columns[29].Visible=false;
					if (objR["Tc"].ToString()=="c19") DataGrid2.Columns[30].Visible=false;
					if (objR["Tc"].ToString()=="c20") DataGrid2.Columns[31].Visible=false;
					if (objR["Tc"].ToString()=="c21") DataGrid2.Columns[32].Visible=false;
					if (objR["Tc"].ToString()=="c22") DataGrid2.Columns[33].Visible=false;
					if (objR["Tc"].ToString()=="c23") DataGrid2.Columns[34].Visible=false;
					if (objR["Tc"].ToString()=="c24") DataGrid2.Columns[35].Visible=false;
					if (objR["Tc"].ToString()=="c25") DataGrid2.Columns[36].Visible=false;
					if (objR["Tc"].ToString()=="c31") DataGrid2.Columns[37].Visible=false;
					if (objR["Tc"].ToString()=="c32") DataGrid2.Columns[38].Visible=false;
					if (objR["Tc"].ToString()=="c33") DataGrid2.Columns[39].Visible=false;
					// c34 hides index 40, the last position this table uses in DataGrid2.
					if (objR["Tc"].ToString()=="c34") DataGrid2.Columns[40].Visible=false;
				}	
			}
			finally
			{		
				// The reader is closed before the helper is released, the same order used in every
				// method here.
				if (objR!=null) objR.Close();
				myado.DisposeD();
			}
			//limit end
		}

		/// <summary>
		/// DataGrid3 version of the same routine. Its Tc codes and column indexes match voidLimit1
		/// one for one.
		/// </summary>
		private void voidLimit3(string tbname)
		{
			//limit start
			ADOHelper myado = new ADOHelper();
		
			System.Data.OleDb.OleDbDataReader objR= null;
			// tbname and the employee name both pass through SqlQuote, so a quote in either stays
			// inside its literal.
			string strSql="select * from StarCRM_limit where Tname='"+SqlQuote(tbname)+"' and employee='"+SqlQuote(Session["Name"].ToString())+"'";
			try
			{
				objR=myado.ExecuteRead(strSql);
				// Rows are read one at a time, and each row can hide at most one DataGrid3 column.
				while(objR.Read())
				{
		
            		
					// For example, a row with Tc = "c9" reaches no earlier branch and hides index
					// 9 + 11 = 20 further down.
					if (objR["Tc"].ToString()=="c1") DataGrid3.Columns[3].Visible=false;
					if (objR["Tc"].ToString()=="c2") DataGrid3.Columns[4].Visible=false;
					if (objR["Tc"].ToString()=="c3") DataGrid3.Columns[5].Visible=false;
					if (objR["Tc"].ToString()=="c4") DataGrid3.Columns[6].Visible=false;
					if (objR["Tc"].ToString()=="c26") DataGrid3.Columns[7].Visible=false;
					if (objR["Tc"].ToString()=="c27") DataGrid3.Columns[8].Visible=false;
					if (objR["Tc"].ToString()=="c28") DataGrid3.Columns[9].Visible=false;
					if (objR["Tc"].ToString()=="c29") DataGrid3.Columns[10].Visible=false;
					if (objR["Tc"].ToString()=="c30") DataGrid3.Columns[11].Visible=false;
					// lu codes fall between the c30 and c5 positions, at indexes 12 to 15 of
					// DataGrid3.
					if (objR["Tc"].ToString()=="lu1") DataGrid3.Columns[12].Visible=false;
					if (objR["Tc"].ToString()=="lu2") DataGrid3.Columns[13].Visible=false;
					if (objR["Tc"].ToString()=="lu3") DataGrid3.Columns[14].Visible=false;
					if (objR["Tc"].ToString()=="lu4") DataGrid3.Columns[15].Visible=false;
					if (objR["Tc"].ToString()=="c5") DataGrid3.Columns[16].Visible=false;
					if (objR["Tc"].ToString()=="c6") DataGrid3.Columns[17].Visible=false;
					if (objR["Tc"].ToString()=="c7") DataGrid3.Columns[18].Visible=false;
					if (objR["Tc"].ToString()=="c8") DataGrid3.Columns[19].Visible=false;
					if (objR["Tc"].ToString()=="c9") DataGrid3.Columns[20].Visible=false;
					if (objR["Tc"].ToString()=="c10") DataGrid3.Columns[21].Visible=false;
					if (objR["Tc"].ToString()=="c11") DataGrid3.Columns[22].Visible=false;
					if (objR["Tc"].ToString()=="c12") DataGrid3.Columns[23].Visible=false;
					if (objR["Tc"].ToString()=="c13") DataGrid3.Columns[24].Visible=false;
					if (objR["Tc"].ToString()=="c14") DataGrid3.Columns[25].Visible=false;

					if (objR["Tc"].ToString()=="c15") DataGrid3.Columns[26].Visible=false;
					if (objR["Tc"].ToString()=="c16") DataGrid3.Columns[27].Visible=false;
					if (objR["Tc"].ToString()=="c17") DataGrid3.Columns[28].Visible=false;
					if (objR["Tc"].ToString()=="c18") DataGrid3.Columns[29].Visible=false;
					if (objR["Tc"].ToString()=="c19") DataGrid3.Columns[30].Visible=false;
					if (objR["Tc"].ToString()=="c20") DataGrid3.Columns[31].Visible=false;
					if (objR["Tc"].ToString()=="c21") DataGrid3.Columns[32].Visible=false;
					if (objR["Tc"].ToString()=="c22") DataGrid3.Columns[33].Visible=false;
					if (objR["Tc"].ToString()=="c23") DataGrid3.Columns[34].Visible=false;
					if (objR["Tc"].ToString()=="c24") DataGrid3.Columns[35].Visible=false;
					if (objR["Tc"].ToString()=="c25") DataGrid3.Columns[36].Visible=false;
					if (objR["Tc"].ToString()=="c31") DataGrid3.Columns[37].Visible=false;
					if (objR["Tc"].ToString()=="c32") DataGrid3.Columns[38].Visible=false;
					if (objR["Tc"].ToString()=="c33") DataGrid3.Columns[39].Visible=false;
					if (objR["Tc"].ToString()=="c34") DataGrid3.Columns[40].Visible=false;
				}	
			}
			finally
			{		
				// Closing only a non-null reader avoids calling Close on nothing when the query
				// never returned.
				if (objR!=null) objR.Close();
				myado.DisposeD();
			}
			//limit end
		}

		/// <summary>
		/// DataGrid4 version. It hides columns only and never sets Visible back to true, so calling
		/// it again cannot undo an earlier hide.
		/// </summary>
		private void voidLimit4(string tbname)
		{
			//limit start
			ADOHelper myado = new ADOHelper();
		
			System.Data.OleDb.OleDbDataReader objR= null;
			// Session["Name"] must be set, or ToString throws here, as in the other methods.
			string strSql="select * from StarCRM_limit where Tname='"+SqlQuote(tbname)+"' and employee='"+SqlQuote(Session["Name"].ToString())+"'";
			try
			{
				objR=myado.ExecuteRead(strSql);
				// No rows means DataGrid4 keeps all its columns.
				while(objR.Read())
				{
		
            		
					// For example, Tc = "c4" hides index 6, and Tc = "c30" hides index 11.
					if (objR["Tc"].ToString()=="c1") DataGrid4.Columns[3].Visible=false;
					if (objR["Tc"].ToString()=="c2") DataGrid4.Columns[4].Visible=false;
					if (objR["Tc"].ToString()=="c3") DataGrid4.Columns[5].Visible=false;
					if (objR["Tc"].ToString()=="c4") DataGrid4.Columns[6].Visible=false;
					if (objR["Tc"].ToString()=="c26") DataGrid4.Columns[7].Visible=false;
					if (objR["Tc"].ToString()=="c27") DataGrid4.Columns[8].Visible=false;
					if (objR["Tc"].ToString()=="c28") DataGrid4.Columns[9].Visible=false;
					if (objR["Tc"].ToString()=="c29") DataGrid4.Columns[10].Visible=false;
					if (objR["Tc"].ToString()=="c30") DataGrid4.Columns[11].Visible=false;
					if (objR["Tc"].ToString()=="lu1") DataGrid4.Columns[12].Visible=false;
					if (objR["Tc"].ToString()=="lu2") DataGrid4.Columns[13].Visible=false;
					if (objR["Tc"].ToString()=="lu3") DataGrid4.Columns[14].Visible=false;
					if (objR["Tc"].ToString()=="lu4") DataGrid4.Columns[15].Visible=false;
					if (objR["Tc"].ToString()=="c5") DataGrid4.Columns[16].Visible=false;
					if (objR["Tc"].ToString()=="c6") DataGrid4.Columns[17].Visible=false;
					if (objR["Tc"].ToString()=="c7") DataGrid4.Columns[18].Visible=false;
					if (objR["Tc"].ToString()=="c8") DataGrid4.Columns[19].Visible=false;
					if (objR["Tc"].ToString()=="c9") DataGrid4.Columns[20].Visible=false;
					if (objR["Tc"].ToString()=="c10") DataGrid4.Columns[21].Visible=false;
					if (objR["Tc"].ToString()=="c11") DataGrid4.Columns[22].Visible=false;
					if (objR["Tc"].ToString()=="c12") DataGrid4.Columns[23].Visible=false;
					if (objR["Tc"].ToString()=="c13") DataGrid4.Columns[24].Visible=false;
					if (objR["Tc"].ToString()=="c14") DataGrid4.Columns[25].Visible=false;
					if (objR["Tc"].ToString()=="c15") DataGrid4.Columns[26].Visible=false;
					if (objR["Tc"].ToString()=="c16") DataGrid4.Columns[27].Visible=false;
					if (objR["Tc"].ToString()=="c17") DataGrid4.Columns[28].Visible=false;
					if (objR["Tc"].ToString()=="c18") DataGrid4.Columns[29].Visible=false;
					if (objR["Tc"].ToString()=="c19") DataGrid4.Columns[30].Visible=false;
					if (objR["Tc"].ToString()=="c20") DataGrid4.Columns[31].Visible=false;
					if (objR["Tc"].ToString()=="c21") DataGrid4.Columns[32].Visible=false;
					if (objR["Tc"].ToString()=="c22") DataGrid4.Columns[33].Visible=false;
					if (objR["Tc"].ToString()=="c23") DataGrid4.Columns[34].Visible=false;
					if (objR["Tc"].ToString()=="c24") DataGrid4.Columns[35].Visible=false;
					if (objR["Tc"].ToString()=="c25") DataGrid4.Columns[36].Visible=false;
					if (objR["Tc"].ToString()=="c31") DataGrid4.Columns[37].Visible=false;
					if (objR["Tc"].ToString()=="c32") DataGrid4.Columns[38].Visible=false;
					if (objR["Tc"].ToString()=="c33") DataGrid4.Columns[39].Visible=false;
					// Highest index used in DataGrid4, which therefore needs at least 41 columns.
					if (objR["Tc"].ToString()=="c34") DataGrid4.Columns[40].Visible=false;
				}	
			}
			finally
			{		
				// Runs on both normal and failing paths, before DataGrid4's helper is released.
				if (objR!=null) objR.Close();
				myado.DisposeD();
			}
			//limit end
		}

		/// <summary>
		/// DataGrid5 version, using the same table of codes and indexes as the others.
		/// </summary>
		private void voidLimit5(string tbname)
		{
			//limit start
			ADOHelper myado = new ADOHelper();
		
			System.Data.OleDb.OleDbDataReader objR= null;
			string strSql="select * from StarCRM_limit where Tname='"+SqlQuote(tbname)+"' and employee='"+SqlQuote(Session["Name"].ToString())+"'";
			try
			{
				// The reader returned here is owned by this method and is closed in the finally
				// block below.
				objR=myado.ExecuteRead(strSql);
				while(objR.Read())
				{
		
            		
					// For example, Tc = "c2" hides index 4 of DataGrid5.
					if (objR["Tc"].ToString()=="c1") DataGrid5.Columns[3].Visible=false;
					if (objR["Tc"].ToString()=="c2") DataGrid5.Columns[4].Visible=false;
					if (objR["Tc"].ToString()=="c3") DataGrid5.Columns[5].Visible=false;
					if (objR["Tc"].ToString()=="c4") DataGrid5.Columns[6].Visible=false;
					if (objR["Tc"].ToString()=="c26") DataGrid5.Columns[7].Visible=false;
					if (objR["Tc"].ToString()=="c27") DataGrid5.Columns[8].Visible=false;
					if (objR["Tc"].ToString()=="c28") DataGrid5.Columns[9].Visible=false;
					if (objR["Tc"].ToString()=="c29") DataGrid5.Columns[10].Visible=false;
					if (objR["Tc"].ToString()=="c30") DataGrid5.Columns[11].Visible=false;
					if (objR["Tc"].ToString()=="lu1") DataGrid5.Columns[12].Visible=false;
					if (objR["Tc"].ToString()=="lu2") DataGrid5.Columns[13].Visible=false;
					if (objR["Tc"].ToString()=="lu3") DataGrid5.Columns[14].Visible=false;
					if (objR["Tc"].ToString()=="lu4") DataGrid5.Columns[15].Visible=false;
					if (objR["Tc"].ToString()=="c5") DataGrid5.Columns[16].Visible=false;
					if (objR["Tc"].ToString()=="c6") DataGrid5.Columns[17].Visible=false;
					if (objR["Tc"].ToString()=="c7") DataGrid5.Columns[18].Visible=false;
					if (objR["Tc"].ToString()=="c8") DataGrid5.Columns[19].Visible=false;
					if (objR["Tc"].ToString()=="c9") DataGrid5.Columns[20].Visible=false;
					if (objR["Tc"].ToString()=="c10") DataGrid5.Columns[21].Visible=false;
					if (objR["Tc"].ToString()=="c11") DataGrid5.Columns[22].Visible=false;
					if (objR["Tc"].ToString()=="c12") DataGrid5.Columns[23].Visible=false;
					if (objR["Tc"].ToString()=="c13") DataGrid5.Columns[24].Visible=false;
					if (objR["Tc"].ToString()=="c14") DataGrid5.Columns[25].Visible=false;

					// For example, c15 hides 15 + 11 = 26 in DataGrid5.
					if (objR["Tc"].ToString()=="c15") DataGrid5.Columns[26].Visible=false;
					if (objR["Tc"].ToString()=="c16") DataGrid5.Columns[27].Visible=false;
					if (objR["Tc"].ToString()=="c17") DataGrid5.Columns[28].Visible=false;
					if (objR["Tc"].ToString()=="c18") DataGrid5.Columns[29].Visible=false;
					if (objR["Tc"].ToString()=="c19") DataGrid5.Columns[30].Visible=false;
					if (objR["Tc"].ToString()=="c20") DataGrid5.Columns[31].Visible=false;
					if (objR["Tc"].ToString()=="c21") DataGrid5.Columns[32].Visible=false;
					if (objR["Tc"].ToString()=="c22") DataGrid5.Columns[33].Visible=false;
					if (objR["Tc"].ToString()=="c23") DataGrid5.Columns[34].Visible=false;
					if (objR["Tc"].ToString()=="c24") DataGrid5.Columns[35].Visible=false;
					if (objR["Tc"].ToString()=="c25") DataGrid5.Columns[36].Visible=false;
					if (objR["Tc"].ToString()=="c31") DataGrid5.Columns[37].Visible=false;
					if (objR["Tc"].ToString()=="c32") DataGrid5.Columns[38].Visible=false;
					if (objR["Tc"].ToString()=="c33") DataGrid5.Columns[39].Visible=false;
					if (objR["Tc"].ToString()=="c34") DataGrid5.Columns[40].Visible=false;
				}	
			}
			finally
			{		
				// Skipped when objR is null, for instance when ExecuteRead threw.
				if (objR!=null) objR.Close();
				myado.DisposeD();
			}
			//limit end
		}

		/// <summary>
		/// DataGrid6 version. Its mapping runs from index 3 to index 40, exactly as in voidLimit1.
		/// </summary>
		private void voidLimit6(string tbname)
		{
			//limit start
			ADOHelper myado = new ADOHelper();
		
			System.Data.OleDb.OleDbDataReader objR= null;
			// Query shape and quoting are the same as in every other method, so only the target
			// grid differs.
			string strSql="select * from StarCRM_limit where Tname='"+SqlQuote(tbname)+"' and employee='"+SqlQuote(Session["Name"].ToString())+"'";
			try
			{
				objR=myado.ExecuteRead(strSql);
				// Every matching Tc hides one DataGrid6 column. Repeated codes are harmless.
				while(objR.Read())
				{
            		
					// For example, c1 gives index 3, the lowest column any code can hide, so
					// indexes 0 to 2 always stay visible.
					if (objR["Tc"].ToString()=="c1") DataGrid6.Columns[3].Visible=false;
					if (objR["Tc"].ToString()=="c2") DataGrid6.Columns[4].Visible=false;
					if (objR["Tc"].ToString()=="c3") DataGrid6.Columns[5].Visible=false;
					if (objR["Tc"].ToString()=="c4") DataGrid6.Columns[6].Visible=false;
					if (objR["Tc"].ToString()=="c26") DataGrid6.Columns[7].Visible=false;
					if (objR["Tc"].ToString()=="c27") DataGrid6.Columns[8].Visible=false;
					if (objR["Tc"].ToString()=="c28") DataGrid6.Columns[9].Visible=false;
					if (objR["Tc"].ToString()=="c29") DataGrid6.Columns[10].Visible=false;
					if (objR["Tc"].ToString()=="c30") DataGrid6.Columns[11].Visible=false;
					// lu1 gives 1 + 11 = 12 in DataGrid6.
					if (objR["Tc"].ToString()=="lu1") DataGrid6.Columns[12].Visible=false;
					if (objR["Tc"].ToString()=="lu2") DataGrid6.Columns[13].Visible=false;
					if (objR["Tc"].ToString()=="lu3") DataGrid6.Columns[14].Visible=false;
					if (objR["Tc"].ToString()=="lu4") DataGrid6.Columns[15].Visible=false;
					if (objR["Tc"].ToString()=="c5") DataGrid6.Columns[16].Visible=false;
					if (objR["Tc"].ToString()=="c6") DataGrid6.Columns[17].Visible=false;
					if (objR["Tc"].ToString()=="c7") DataGrid6.Columns[18].Visible=false;
					if (objR["Tc"].ToString()=="c8") DataGrid6.Columns[19].Visible=false;
					if (objR["Tc"].ToString()=="c9") DataGrid6.Columns[20].Visible=false;
					if (objR["Tc"].ToString()=="c10") DataGrid6.Columns[21].Visible=false;
					if (objR["Tc"].ToString()=="c11") DataGrid6.Columns[22].Visible=false;
					if (objR["Tc"].ToString()=="c12") DataGrid6.Columns[23].Visible=false;
					if (objR["Tc"].ToString()=="c13") DataGrid6.Columns[24].Visible=false;
					if (objR["Tc"].ToString()=="c14") DataGrid6.Columns[25].Visible=false;
					if (objR["Tc"].ToString()=="c15") DataGrid6.Columns[26].Visible=false;
					if (objR["Tc"].ToString()=="c16") DataGrid6.Columns[27].Visible=false;
					if (objR["Tc"].ToString()=="c17") DataGrid6.Columns[28].Visible=false;
					if (objR["Tc"].ToString()=="c18") DataGrid6.Columns[29].Visible=false;
					if (objR["Tc"].ToString()=="c19") DataGrid6.Columns[30].Visible=false;
					if (objR["Tc"].ToString()=="c20") DataGrid6.Columns[31].Visible=false;
					if (objR["Tc"].ToString()=="c21") DataGrid6.Columns[32].Visible=false;
					if (objR["Tc"].ToString()=="c22") DataGrid6.Columns[33].Visible=false;
					if (objR["Tc"].ToString()=="c23") DataGrid6.Columns[34].Visible=false;
					if (objR["Tc"].ToString()=="c24") DataGrid6.Columns[35].Visible=false;
					if (objR["Tc"].ToString()=="c25") DataGrid6.Columns[36].Visible=false;
					if (objR["Tc"].ToString()=="c31") DataGrid6.Columns[37].Visible=false;
					if (objR["Tc"].ToString()=="c32") DataGrid6.Columns[38].Visible=false;
					if (objR["Tc"].ToString()=="c33") DataGrid6.Columns[39].Visible=false;
					if (objR["Tc"].ToString()=="c34") DataGrid6.Columns[40].Visible=false;
				}	
			}
			finally
			{		
				// Releases the reader before DisposeD releases the helper.
				if (objR!=null) objR.Close();
				myado.DisposeD();
			}
			//limit end
		}

		/// <summary>
		/// DataGrid7 version, the last of the seven. It uses the same indexes, so its grid also
		/// needs at least 41 columns.
		/// </summary>
		private void voidLimit7(string tbname)
		{
			//limit start
			ADOHelper myado = new ADOHelper();
		
			System.Data.OleDb.OleDbDataReader objR= null;
			// Session["Name"] must be set here too, or ToString throws before the query is run.
			string strSql="select * from StarCRM_limit where Tname='"+SqlQuote(tbname)+"' and employee='"+SqlQuote(Session["Name"].ToString())+"'";
			try
			{
				objR=myado.ExecuteRead(strSql);
				// An empty result leaves DataGrid7 unchanged.
				while(objR.Read())
				{
            		
					// For example, Tc = "c27" skips this branch and hides index 8 further down.
					if (objR["Tc"].ToString()=="c1") DataGrid7.Columns[3].Visible=false;
					if (objR["Tc"].ToString()=="c2") DataGrid7.Columns[4].Visible=false;
					if (objR["Tc"].ToString()=="c3") DataGrid7.Columns[5].Visible=false;
					if (objR["Tc"].ToString()=="c4") DataGrid7.Columns[6].Visible=false;
					if (objR["Tc"].ToString()=="c26") DataGrid7.Columns[7].Visible=false;
					if (objR["Tc"].ToString()=="c27") DataGrid7.Columns[8].Visible=false;
					if (objR["Tc"].ToString()=="c28") DataGrid7.Columns[9].Visible=false;
					if (objR["Tc"].ToString()=="c29") DataGrid7.Columns[10].Visible=false;
					if (objR["Tc"].ToString()=="c30") DataGrid7.Columns[11].Visible=false;
					if (objR["Tc"].ToString()=="lu1") DataGrid7.Columns[12].Visible=false;
					if (objR["Tc"].ToString()=="lu2") DataGrid7.Columns[13].Visible=false;
					if (objR["Tc"].ToString()=="lu3") DataGrid7.Columns[14].Visible=false;
					if (objR["Tc"].ToString()=="lu4") DataGrid7.Columns[15].Visible=false;
					if (objR["Tc"].ToString()=="c5") DataGrid7.Columns[16].Visible=false;
					if (objR["Tc"].ToString()=="c6") DataGrid7.Columns[17].Visible=false;
					if (objR["Tc"].ToString()=="c7") DataGrid7.Columns[18].Visible=false;
					if (objR["Tc"].ToString()=="c8") DataGrid7.Columns[19].Visible=false;
					if (objR["Tc"].ToString()=="c9") DataGrid7.Columns[20].Visible=false;
					if (objR["Tc"].ToString()=="c10") DataGrid7.Columns[21].Visible=false;
					if (objR["Tc"].ToString()=="c11") DataGrid7.Columns[22].Visible=false;
					if (objR["Tc"].ToString()=="c12") DataGrid7.Columns[23].Visible=false;
					if (objR["Tc"].ToString()=="c13") DataGrid7.Columns[24].Visible=false;
					if (objR["Tc"].ToString()=="c14") DataGrid7.Columns[25].Visible=false;
					if (objR["Tc"].ToString()=="c15") DataGrid7.Columns[26].Visible=false;
					if (objR["Tc"].ToString()=="c16") DataGrid7.Columns[27].Visible=false;
					if (objR["Tc"].ToString()=="c17") DataGrid7.Columns[28].Visible=false;
					if (objR["Tc"].ToString()=="c18") DataGrid7.Columns[29].Visible=false;
					if (objR["Tc"].ToString()=="c19") DataGrid7.Columns[30].Visible=false;
					if (objR["Tc"].ToString()=="c20") DataGrid7.Columns[31].Visible=false;
					if (objR["Tc"].ToString()=="c21") DataGrid7.Columns[32].Visible=false;
					if (objR["Tc"].ToString()=="c22") DataGrid7.Columns[33].Visible=false;
					if (objR["Tc"].ToString()=="c23") DataGrid7.Columns[34].Visible=false;
					if (objR["Tc"].ToString()=="c24") DataGrid7.Columns[35].Visible=false;
					if (objR["Tc"].ToString()=="c25") DataGrid7.Columns[36].Visible=false;
					// For example, c31 gives 31 + 6 = 37 in DataGrid7.
					if (objR["Tc"].ToString()=="c31") DataGrid7.Columns[37].Visible=false;
					if (objR["Tc"].ToString()=="c32") DataGrid7.Columns[38].Visible=false;
					if (objR["Tc"].ToString()=="c33") DataGrid7.Columns[39].Visible=false;
					// c34 gives index 40, the last mapped column of DataGrid7.
					if (objR["Tc"].ToString()=="c34") DataGrid7.Columns[40].Visible=false;
				}	
			}
			finally
			{		
				// Closes the reader even when a matching code pointed past the last column of
				// DataGrid7 and threw.
				if (objR!=null) objR.Close();
				// Releases the helper whatever happened above, as every method here does.
				myado.DisposeD();
			}
			//limit end
		}
	}
}
