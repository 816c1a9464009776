/*
 * Renders the top level (fid=0) of the StarCRM_TreeItemSQL tree as HTML into treedir1 on the first
 * load of the hosting page. A correlated subquery counts each item's children. That count decides
 * between a "+" expander with a hidden loadA_<id> placeholder row and a "." leaf marker. Ids use
 * the A suffix and expand1. GetNodeInfo1 uses the same pattern for deeper levels of this same
 * table. Top-level names are HTML-encoded and shown as plain spans without links.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace EldaRen.Include
{
	/// <summary>
	///		left2 的摘要说明。
	/// </summary>
	public class left2 : System.Web.UI.UserControl
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl treedir1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!this.Page.IsPostBack)
			{
				string strimg,strclick,strclass;
				string html="<table border='0' cellspacing='0' cellpadding='0' style='position:relative;left:1;top:10' onselectstart='return false'>";
				ADOHelper myConn=new ADOHelper();
				OleDbDataReader sdr=null;
				// Sibling order comes from odr, and children counts the rows whose fid is each
				// item's id.
				string sql1 = "select *,(select count(*) from StarCRM_TreeItemSQL where fid = T.id) as children from StarCRM_TreeItemSQL T where fid=0 order by odr";
				sdr = myConn.ExecuteRead(sql1);
				while (sdr.Read())
				{
					// Leaves get "." and open='no', and parents get '+' and open='false' so they
					// start collapsed.
					if ((int)sdr["children"] == 0)
					{
						strimg = ".";
						strclick = "no";
						strclass = "dirNode";
					}
					else
					{
						strimg = "+";
						strclick = "false";
						strclass = "dirclose";
					}

					// The nodeA, dirA and sA ids and the expand1 call use the same scheme that
					// GetNodeInfo1 writes for child nodes.
					html+="<tr><td id='nodeA"+sdr["id"]+"' class='td_node' valign=top><IMG SRC=../TreeIcons/Icons/n.gif><span class='"+strclass+"' id='dirA"+sdr["id"]+"' onclick='expand1("+sdr["id"]+")' open='"+strclick+"'>"+strimg+"</span><span class='node' id='sA"+sdr["id"]+"' onclick='expand1("+sdr["id"]+")'>"+HttpUtility.HtmlEncode(sdr["name"].ToString())+"</span></td></tr>";

					if ((int)sdr["children"]>0)
					{
						// A hidden loadA_<id> row with "loading" text is added only for items that
						// have children.
						html+="<tr id='loadA_"+sdr["id"]+"' style='display:none'><td class='td_node'><table border='0' cellspacing='0' cellpadding='0' style='position:relative;left:18;top:0'><tr><td class='td_node'><span class='dirNode'>.</span><span class='load'>读取数据中...</span></td></tr></table></td></tr>";
					}
				}
				sdr.Close();
				myConn.DisposeD();
				
				// The closing tag is appended here, and the markup goes into treedir1 in a single
				// assignment.
				treedir1.InnerHtml=html+"</table>";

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
