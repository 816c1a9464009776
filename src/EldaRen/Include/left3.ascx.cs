/*
 * On first load, builds the top level of a tree from StarCRM_TreeItemChart and puts it as HTML
 * into treedir2. Each row with fid 0 gets a marker span and a name span, both wired to expand2
 * with the row id. A row that has children also gets a hidden placeholder row holding loading
 * text.
 */
namespace EldaRen.Include
{
	using System;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;
	/// <summary>
	///		Left3 的摘要说明。
	/// </summary>
	public class left3 : System.Web.UI.UserControl
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl treedir2;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!Page.IsPostBack)
			{
				string tmp="<table border='0' cellspacing='0' cellpadding='0' style='position:relative;left:1;top:10' onselectstart='return false'>";
				ADOHelper CONN;
				OleDbDataReader DRs;
				// The subquery counts rows whose fid is this row's id, so each top-level node
				// carries its child count.
				string SQLs="select *,(select count(*) from StarCRM_TreeItemChart where fid = T.id) as children from StarCRM_TreeItemChart T where fid=0 order by odr";

				CONN=new ADOHelper();
				DRs=CONN.ExecuteRead(SQLs);
				while(DRs.Read())
				{
					string dir,open,style;
					// The cast needs the count to come back as Int32. A count of 0 gives "." with
					// open "no" and class dirNode, and a count of 3 gives "+" with open "false"
					// and class dirclose.
					if((int)DRs["children"]==0)
					{
						dir=".";
						open="no";
						style="dirNode";
					}
					else
					{
						dir="+";
						open="false";
						style="dirclose";
					}

					// Element ids join the prefixes nodeB, dirB and sB to the row id. Only the
					// name is HTML-encoded.
					tmp=tmp+"<tr><td id='nodeB"+DRs["id"]+"' class='td_node' valign=top><IMG SRC=../TreeIcons/Icons/n.gif><span class='"+style+"' id='dirB"+DRs["id"]+"' onclick='expand2("+DRs["id"]+")' open='"+open+"'>"+dir+"</span><span class='node' id='sB"+DRs["id"]+"' onclick='expand2("+DRs["id"]+")'>"+HttpUtility.HtmlEncode(DRs["name"].ToString())+"</span></td></tr>";

					// The placeholder's id is loadB_ followed by the row id, and its nested table
					// is shifted 18 to the right.
					if((int)DRs["children"]>0)
						tmp=tmp+"<tr id='loadB_"+DRs["id"]+"' style='display:none'><td class='td_node'><table border='0' cellspacing='0' cellpadding='0' style='position:relative;left:18;top:0'><tr><td class='td_node'><span class='dirNode'>.</span><span class='load'>读取数据中...</span></td></tr></table></td></tr>";
				}
				// The reader is closed before DisposeD.
				DRs.Close();
				CONN.DisposeD();

				treedir2.InnerHtml=tmp+"</table>";
			}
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
