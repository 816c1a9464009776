/*
 * Shows the result of a stored report query in a paged grid, with an optional one-value search and
 * a copy of the grid for printing. The query row is picked from StarCRM_TreeItemSQL by the numeric
 * id in the query string, and each lookup opens its own reader on that same row. BindDbGrid
 * splices the search condition and an ordering into the stored text before running it. It is
 * called again on every search and page change.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;

namespace EldaRen.infopath
{
	public class InfopathSQL : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label serachLabel;
		protected System.Web.UI.WebControls.TextBox serachCol;
		protected System.Web.UI.WebControls.Button Btsearch;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Runs only on first load. The search controls start hidden and are shown only when
			// the stored row has a non-empty search label. BindDbGrid decides from
			// serachLabel.Visible whether to add a search condition, so visibility must be set
			// before the first bind.
			if(!IsPostBack)
			{
				serachLabel.Visible=false;
				serachCol.Visible=false;
				Btsearch.Visible=false;
				if(GetLab()!="")
				{
					serachLabel.Visible=true;
					serachCol.Visible=true;
					Btsearch.Visible=true;
					serachLabel.Text=GetLab();
				}
				BindDbGrid(Request.QueryString["id"]);
				Label1.Text=Server.HtmlEncode(Request.QueryString["script"]);
			}
		}
		#region BindDb

		/// <summary>
		/// Returns the id query value only when it is non-empty and made of ASCII digits, else "0",
		/// so every lookup below concatenates a plain number. For example, "12" stays "12", while
		/// "12a" or a missing id gives "0".
		/// </summary>
		private string QueryId()
		{
			string id=Request.QueryString["id"];
			if(id==null||id=="")
				return "0";
			foreach(char ch in id)
			{
				if(ch<'0'||ch>'9')
					return "0";
			}
			return id;
		}

		/// <summary>
		/// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null gives an empty string.
		/// </summary>
		private static string SqlText(string text)
		{
			return text==null ? "" : text.Replace("'","''");
		}

		// Puts the condition into the stored query before the first of the given clauses that it
		// holds, or at its end when it holds none of them.
		private static string AddBefore(string sql,string condition,params string[] clauses)
		{
			// Starts at the end of the text and moves to the earliest clause found. Matching is
			// done on a lowercased copy, so keywords match in any case, while the cut is made on
			// the original text. Example: "select a from t where x=1 order by a" with " and c='v'"
			// gives "select a from t where x=1  and c='v' order by a".
			int at=sql.Length;
			foreach(string clause in clauses)
			{
				int i=sql.ToLower().IndexOf(clause);
				if(i>=0&&i<at)
					at=i;
			}
			return sql.Substring(0,at)+condition+" "+sql.Substring(at);
		}

		private void BindDbGrid(string typename)
		{
			string sql=getsql();
			string serachcol;
			if(serachCol.Text=="")
				serachcol="";
			else
				serachcol=SqlText(serachCol.Text);

			// The branch depends on what the stored text holds. With a where, the column test is
			// ANDed before any group by or order by. Without a where but with a group by, it
			// becomes a having test on havingCol before order by. Otherwise a new where goes
			// before order by. Because the has* results are positions tested with "> 0", a missing
			// row also counts as none.
			if(serachLabel.Visible==true)
			{
				
				if(hasWhere()>0)
				{
					sql=AddBefore(sql," and "+GetCol()+"='"+serachcol+"'","group by","order by");
				}
				else if(hashaving()>0)
				{
					sql=AddBefore(sql," having "+GetHaving()+"='"+serachcol+"'","order by");
				}
				else
				{
					sql=AddBefore(sql," where "+GetCol()+"='"+serachcol+"'","order by");
				}
			}
			// An order by is appended only when the stored text has none (IndexOf gives -1) and
			// orderCol is non-empty. A missing row makes hasorder return 0, so no order is added
			// then.
			string order=hasorder()<0?Getorder():"";
			if(order!="")
				sql=sql+" order by "+order+"";
			
			System.Data.DataSet ds = new DataSet();
			ADOHelper da = new ADOHelper();

			Trace.Write("sql0", sql);
			ds = da.ExecuteGet(sql);
			// Session PageSizeB must hold an integer string, or the conversion throws before
			// binding.
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource = ds.Tables[0].DefaultView;
			DataGrid1.DataBind();
			da.DisposeD();

		}

		/// <summary>
		/// Returns the position of "where" in the lowercased stored text: -1 when absent and 0 when
		/// no row exists. hashaving and hasorder follow the same pattern for "group by" and "order
		/// by".
		/// </summary>
		private int hasWhere()
		{
			string sql="select top 1 info from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			ADOHelper da= new ADOHelper();
			OleDbDataReader dr;
			int i=0;
			dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					return dr["info"].ToString().ToLower().IndexOf("where");
				}
				else
				{
					i=0;
				}
				return i;
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}

		}

		private int hashaving()
		{
			string sql="select top 1 info from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			ADOHelper da= new ADOHelper();
			OleDbDataReader dr;
			int i=0;
			dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					return dr["info"].ToString().ToLower().IndexOf("group by");
				}
				else
				{
					i=0;
				}
				return i;
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}

		}

		private int hasorder()
		{
			string sql="select top 1 info from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			ADOHelper da= new ADOHelper();
			OleDbDataReader dr;
			int i=0;
			dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					return dr["info"].ToString().ToLower().IndexOf("order by");

				}
				else
				{
					i=0;
				}
				return i;
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}
		}
		/// <summary>
		/// Reads the search column name from the same row, or an empty string when the row is
		/// missing; GetHaving, Getorder and GetLab read their own columns the same way.
		/// </summary>
		private string GetCol()
		{
			string sql="select top 1 serachCol from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			ADOHelper da= new ADOHelper();
			OleDbDataReader dr;
			dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					return dr["serachCol"].ToString();
				}
				else
				{
					return "";
				}
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}
		}

		private string GetHaving()
		{
			string sql="select top 1 havingCol from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			ADOHelper da= new ADOHelper();
			OleDbDataReader dr;
			dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					return dr["havingCol"].ToString();
				}
				else
				{
					return "";
				}
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}
		}
		private string Getorder()
		{
			string sql="select top 1 orderCol from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			ADOHelper da= new ADOHelper();
			OleDbDataReader dr;
			dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					return dr["orderCol"].ToString();
				}
				else
				{
					return "";
				}
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}

		}

		private string GetLab()
		{
			string sql="select top 1 serachLabel from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			ADOHelper da= new ADOHelper();
			OleDbDataReader dr;
			dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					return dr["serachLabel"].ToString();
				}
				else
				{
					return "";
				}
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}
		}

		private string getsql()
		{
			string sql="";
			sql="select top 1 * from  [StarCRM_TreeItemSQL] where id="+QueryId()+"";
			string strReturn;
			ADOHelper da= new ADOHelper();
			Trace.Write("sql", sql);
			OleDbDataReader dr=da.ExecuteRead(sql);
			try
			{
				if (dr.Read())
				{
					// Before the text is returned to be run, double quotes become single quotes
					// and the words delete and drop are replaced by a space.
					strReturn=dr["info"].ToString().Replace("\"","'").Replace("delete"," ").Replace("drop"," ");
				}
				else
				{
					return "";
				}
				return strReturn;
			}
			finally
			{
				da.DisposeD();
				dr.Close();   
			}
		}
		#endregion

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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Btsearch.Click+= new System.EventHandler(this.Btsearch_Click);
			this.DataGrid1.PageIndexChanged+=new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// The new index is set first and the grid is then rebound, because its rows are not kept
		/// between requests. The rebind repeats the query with the current search text.
		/// </summary>
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.DataGrid1.CurrentPageIndex=e.NewPageIndex;
			this.BindDbGrid(Request.QueryString["id"]);
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			System.Data.DataTable dt=new System.Data.DataTable();
			// The grid's columns are generated from the report's SQL, so they are read from its header row.
			DataGridItem head=null;
			// DataGrid1.Controls[0] is the grid's inner table, and the last header row among its
			// items supplies the column names.
			foreach(DataGridItem item in DataGrid1.Controls[0].Controls) if(item.ItemType==ListItemType.Header) head=item;
			for(int col=0;col<head.Cells.Count;col++)
			{
				dt.Columns.Add(new DataColumn(head.Cells[col].Text,typeof(string)));
			}

			// Only the rows of the current page are copied, each cell as its rendered text, in the
			// same column order as the header.
			for(int i=0;i<DataGrid1.Items.Count;i++)
			{
				System.Data.DataRow dr=dt.NewRow();
				for(int col2=0;col2<head.Cells.Count;col2++)
				{
					dr[col2]=DataGrid1.Items[i].Cells[col2].Text;
				}
				dt.Rows.Add(dr);
			}
			// The table reaches PrintInfoWord.aspx through Session PrintInfo, so it is stored
			// before the redirect ends this response.
			Session["PrintInfo"]=dt;
			Response.Redirect("../include/PrintInfoWord.aspx");
		}

		private void Btsearch_Click(object sender, System.EventArgs e)
		{
			// BindDbGrid reads serachCol.Text itself, so a rebind is all the search needs.
			BindDbGrid(Request.QueryString["id"]);
		}
	}
}
