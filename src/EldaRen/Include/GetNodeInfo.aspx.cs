using System;
using System.Web;
using System.Web.UI;
using WebHelp;
using System.Data.OleDb;

namespace EldaRen.Include
{
	/// <summary>
	/// 主菜单树（StarCRM_TreeItem）的子节点，由 left1 的 expand() 取回；只返回 HTML 片段。
	/// </summary>
	public class GetNodeInfo : System.Web.UI.Page
	{
		override protected void OnInit(EventArgs e)
		{
			this.Load += new System.EventHandler(this.Page_Load);
			base.OnInit(e);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			int pid=Convert.ToInt32(Request.QueryString["id"]);
			string strimg,strclick,strclass;
			string html="<table id=t"+pid+" border=0 cellspacing=0 cellpadding=0 style=position:relative;left:18;>";
			ADOHelper myConn=new ADOHelper();
			OleDbDataReader sdr=myConn.ExecuteRead("select *,(select count(*) from StarCRM_TreeItem where fid = T.id) as children from StarCRM_TreeItem T where fid="+pid+" order by odr");
			while (sdr.Read())
			{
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
				// 有 url 的节点在 main 框架中打开该页。
				string name=HttpUtility.HtmlEncode(sdr["name"].ToString());
				if (sdr["url"].ToString()!="")
					name="<a href=\""+HttpUtility.HtmlAttributeEncode(sdr["url"].ToString())+"\" target='main'>"+name+"</a>";
				html += "<tr><td id=node"+sdr["id"]+" class=td_node valign=top><span class="+strclass+" id=dir"+sdr["id"]+
					" onclick=expand("+sdr["id"]+") open="+strclick+">"+strimg+"</span><span class=node id=s"+sdr["id"]+
					" onclick=expand("+sdr["id"]+")>"+name+"</span></td></tr>";
				if ((int)sdr["children"]>0)
					html+="<tr id=load_"+sdr["id"]+" style=display:none><td class=td_node><table border=0 cellspacing=0 cellpadding=0 style=position:relative;left:18;top:0><tr><td class=td_node><span class=dirNode>.</span><span class=load>读取数据...</span></td></tr></table></td></tr>";
			}
			sdr.Close();
			myConn.DisposeD();
			html+="</table>";
			Response.Clear();
			Response.Write(html);
			Response.End();
		}
	}
}
