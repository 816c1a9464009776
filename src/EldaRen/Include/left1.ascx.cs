/*
 * Renders the top level (fid=0) of the StarCRM_TreeItem tree as HTML into treedir on the first
 * load of the hosting page. A correlated subquery counts each item's children. That count decides
 * between a "+" expander with a hidden load_<id> placeholder row and a "." leaf marker. Nodes
 * carry plain ids and expand(id) handlers with no suffix, and the A and B tree ids use their own
 * suffixes. Names are HTML-encoded and shown as plain spans without links.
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
	///		left1 的摘要说明。
	/// </summary>
	public class left1 : System.Web.UI.UserControl
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl treedir;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!this.Page.IsPostBack)
			{
				string strimg,strclick,strclass;
				string html="<table border='0' cellspacing='0' cellpadding='0' style='position:relative;left:1;top:10' onselectstart='return false'>";
				ADOHelper myConn=new ADOHelper();
				OleDbDataReader sdr=null;
				// Siblings follow odr, and children counts the rows whose fid points at each item.
				string sql1 = "select *,(select count(*) from StarCRM_TreeItem where fid = T.id) as children from StarCRM_TreeItem T where fid=0 order by odr";

				sdr = myConn.ExecuteRead(sql1);
				while (sdr.Read())
				{
					// Leaves get "." and open='no', and parents start closed as '+' with
					// open='false'.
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

					// The node cell, expander and label ids all come from the row id, and both
					// spans call expand with that id.
					html+="<tr><td id='node"+sdr["id"]+"' class='td_node' valign=top><IMG SRC=../TreeIcons/Icons/n.gif><span class='"+strclass+"' id='dir"+sdr["id"]+"' onclick='expand("+sdr["id"]+")' open='"+strclick+"'>"+strimg+"</span><span class='node' id='s"+sdr["id"]+"' onclick='expand("+sdr["id"]+")'>"+HttpUtility.HtmlEncode(sdr["name"].ToString())+"</span></td></tr>";

					if ((int)sdr["children"]>0)
					{
						// Only parents get the hidden load_<id> row, which holds the "loading"
						// text.
						html+="<tr id='load_"+sdr["id"]+"' style='display:none'><td class='td_node'><table border='0' cellspacing='0' cellpadding='0' style='position:relative;left:18;top:0'><tr><td class='td_node'><span class='dirNode'>.</span><span class='load'>读取数据中...</span></td></tr></table></td></tr>";
					}
				}
				sdr.Close();
				myConn.DisposeD();

				// The closing tag is appended here, so the whole table is assigned at once.
				treedir.InnerHtml=html+"</table>";
				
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
