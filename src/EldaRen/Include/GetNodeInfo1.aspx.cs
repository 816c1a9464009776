/*
 * Returns a bare HTML table that holds the child nodes of one StarCRM_TreeItemSQL item, given by
 * the id query parameter. A correlated subquery counts each child's own children. That count
 * decides whether the node gets a "+" expander and a hidden "loading" row, or a "." leaf marker.
 * Nodes with a url link to it in a new window, and the others open InfopathSQL.aspx in the "main"
 * frame. The element ids use the A suffix and expand1, which matches the top-level markup built by
 * left2. The response is cleared and ended, so only this fragment is sent.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace EldaRen.Include
{
	/// <summary>
	/// GetNodeInfo1 主题解决方案。
	/// </summary> 
	public class GetNodeInfo1 : System.Web.UI.Page
	{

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

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置初始化页的用户代码
			int pid=Convert.ToInt32(Request.QueryString["id"]);
			
			string strimg,strclick,strclass;
			// A missing id makes pid 0, which lists the top-level rows (fid=0); a non-numeric id
			// throws. The table id becomes tA plus the parent id.
			string html="<table id=tA"+pid+" border=0 cellspacing=0 cellpadding=0 style=position:relative;left:18;>";
			ADOHelper myConn=new ADOHelper();
			OleDbDataReader sdr=null;
			// The children column counts the rows whose fid equals this row's id, and siblings
			// come out in odr order.
			string sql1 = "select *,(select count(*) from StarCRM_TreeItemSQL where fid = T.id) as children from StarCRM_TreeItemSQL T where fid="+pid+" order by odr";
			sdr = myConn.ExecuteRead(sql1);
			while (sdr.Read())
			{
				// A leaf gets "." with open=no, and a parent starts closed with "+" and
				// open=false.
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

				// An empty url selects the InfopathSQL link, which passes the row id and its
				// attribute-encoded name as Script.
				if (sdr["url"].ToString()!="")
				{
					html += "<tr><td id=nodeA"+sdr["id"]+" class=td_node valign=top><span class="+ strclass +" id=dirA"+sdr["id"]+
                        " onclick=expand1("+sdr["id"]+") open="+ strclick +">" +strimg+ "</span><span class=node id=sA"+sdr["id"]+
						" onclick=expand1(" + sdr["id"] + ") href=><A HREF=\""+ HttpUtility.HtmlAttributeEncode(sdr["url"].ToString()) +"\" target=_blank>"+HttpUtility.HtmlEncode(sdr["name"].ToString())+"</A></span></td></tr>";
				}
				else			
				{
					html += "<tr><td id=nodeA" + sdr["id"] + " class=td_node valign=top><span class=" + strclass + " id=dirA" + sdr["id"] +
						" onclick=expand1(" + sdr["id"] + ") open=" + strclick + ">" + strimg + "</span><span class=node id=sA" + sdr["id"] +
						" onclick=expand1(" + sdr["id"] + ") href=><a href=\"../Infopath/InfopathSQL.aspx?id=" + sdr["id"] + "&Script=" + HttpUtility.HtmlAttributeEncode(sdr["name"].ToString()) + "\" target='main'>" + HttpUtility.HtmlEncode(sdr["name"].ToString()) + "</a></span></td></tr>";
				}

				// Only parents get a hidden loadA_<id> row, which shows "loading" text until their
				// children are fetched.
				if ((int)sdr["children"]>0)
				{
					html+="<tr id=loadA_"+sdr["id"]+" style=display:none><td class=td_node><table border=0 cellspacing=0 cellpadding=0 style=position:relative;left:18;top:0><tr><td class=td_node><span class=dirNode>.</span><span class=load>读取数据...</span></td></tr></table></td></tr>";
				}
			}
			sdr.Close();
			myConn.DisposeD();
			html+="</table>";

			// Clear drops anything already buffered and End stops the page before it renders, so
			// the caller receives only the table.
			Response.Clear(); 
			Response.Write(html);
			Response.End();
		}
	}
}
