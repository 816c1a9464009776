/*
 * Returns a bare HTML table that holds the child nodes of one StarCRM_TreeItemChart item, given by
 * the id query parameter. A correlated subquery counts each child's own children. That count
 * decides between a "+" expander with a hidden "loading" row and a "." leaf marker. Nodes with a
 * url link to it in a new window. The others open InfopathChart.aspx in the "main" frame, with the
 * row's tname, name, flabel, fvalue and ula passed as query values. Element ids use the B suffix
 * and expand2, which keeps them apart from the A-suffixed tree. The response is cleared and ended,
 * so only the fragment is sent.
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
	/// GetNodeInfo2 主题解决方案。
	/// </summary> 
	public class GetNodeInfo2 : System.Web.UI.Page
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
			// A missing id makes pid 0 and lists the top-level rows, and a non-numeric id throws.
			// The table id is tB plus the parent id.
			string html="<table id=tB"+pid+" border=0 cellspacing=0 cellpadding=0 style=position:relative;left:18;>";
			ADOHelper myConn=new ADOHelper();
			OleDbDataReader sdr=null;
            // Siblings are ordered by odr, and children counts the rows whose fid is this row's
            // id.
            string sql1 = "select *,(select count(*) from StarCRM_TreeItemChart where fid = T.id) as children from StarCRM_TreeItemChart T where fid="+pid+" order by odr";

			sdr = myConn.ExecuteRead(sql1);
			while (sdr.Read())
			{
				// Leaves get "." and open=no, and parents start closed with "+" and open=false.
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

				// Rows without a url link to the chart page instead of an external address.
				if (sdr["url"].ToString()!="")
				{
					html += "<tr><td id=nodeB"+sdr["id"]+" class=td_node valign=top><span class="+ strclass +" id=dirB"+sdr["id"]+
                        " onclick=expand2("+sdr["id"]+") open="+ strclick +">" +strimg+ "</span><span class=node id=sB"+sdr["id"]+
						" onclick=expand2(" + sdr["id"] + ") href=><A HREF=\""+ HttpUtility.HtmlAttributeEncode(sdr["url"].ToString()) +"\" target=_blank>"+HttpUtility.HtmlEncode(sdr["name"].ToString())+"</A></span></td></tr>";
				}
				else			
				{
					// The chart link sends tname as id and sends the name wrapped in asterisks as
					// dsc. Each value is attribute-encoded on its own.
					html += "<tr><td id=nodeB" + sdr["id"] + " class=td_node valign=top><span class=" + strclass + " id=dirB" + sdr["id"] +
						" onclick=expand2(" + sdr["id"] + ") open=" + strclick + ">" + strimg + "</span><span class=node id=sB" + sdr["id"] +
                        " onclick=expand2(" + sdr["id"] + ") href=><a href=\"../Infopath/InfopathChart.aspx?id=" + HttpUtility.HtmlAttributeEncode(sdr["tname"].ToString()) + "&dsc=*" + HttpUtility.HtmlAttributeEncode(sdr["name"].ToString()) + "*&flabel=" + HttpUtility.HtmlAttributeEncode(sdr["flabel"].ToString()) + "&fvalue=" + HttpUtility.HtmlAttributeEncode(sdr["fvalue"].ToString()) + "&ula=" + HttpUtility.HtmlAttributeEncode(sdr["ula"].ToString()) + "\" target='main'>" + HttpUtility.HtmlEncode(sdr["name"].ToString()) + "</a></span></td></tr>";
				}

				// A hidden loadB_<id> placeholder is added only for nodes that have children.
				if ((int)sdr["children"]>0)
				{
					html+="<tr id=loadB_"+sdr["id"]+" style=display:none><td class=td_node><table border=0 cellspacing=0 cellpadding=0 style=position:relative;left:18;top:0><tr><td class=td_node><span class=dirNode>.</span><span class=load>读取数据...</span></td></tr></table></td></tr>";
				}
			}
			sdr.Close();
			myConn.DisposeD();
			html+="</table>";

			// Clearing and ending the response keeps the page's own markup out of the fragment.
			Response.Clear(); 
			Response.Write(html);
			Response.End();
		}
	}
}
