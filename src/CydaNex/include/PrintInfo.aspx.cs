using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CydaNex.include
{
	/// <summary>
	/// 打印页：显示 Session["PrintInfo"] 中的表，标题取自 title 参数，没有时取自 Session["title"]。
	/// </summary>
	public class PrintInfo : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Title1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			Title1.Text = HttpUtility.HtmlEncode(Request.QueryString["title"] ?? Convert.ToString(Session["title"]));
			DataGrid1.DataSource = Session["PrintInfo"] as DataTable;
			DataGrid1.DataBind();
		}

		override protected void OnInit(EventArgs e)
		{
			this.Load += new System.EventHandler(this.Page_Load);
			base.OnInit(e);
		}
	}

	/// <summary>
	/// 导出到 Word：把同一张表作为 Word 文档发给浏览器。
	/// </summary>
	public class PrintInfoWord : PrintInfo
	{
		override protected void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Response.ContentType = "application/msword";
			Response.AddHeader("Content-Disposition", "attachment; filename=PrintInfo.doc");
		}
	}
}
