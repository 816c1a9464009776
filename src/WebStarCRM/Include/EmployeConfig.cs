/*
 * Only the help button does anything here: clicking it writes a script that opens the help page
 * for this screen in a new browser window. Page_Load does nothing.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;

namespace WebStarCRM.Include
{
	/// <summary>
	///		EmployeConfig 的摘要说明。
	/// </summary>
	public class EmployeConfig : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Panel Panel8;
		protected System.Web.UI.WebControls.Panel Panel7;
		protected System.Web.UI.WebControls.ImageButton btHelp;
		protected System.Web.UI.WebControls.Panel Panel5;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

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
		///		设计器支持所需的方法 - 不要使用代码编辑器 
		///		修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void btHelp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// Response.Write runs during the click event, before the page renders, so the script
			// comes ahead of the page markup and runs as the browser loads it.
			string js="<Script language=javascript>";	
			js+=" window.open('../help/help.aspx?id=用户配置中心','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
			js+="</script>";
			Response.Write(js);
		
		}
	}
}
