/*
 * Shows or hides the report and chart navigation panels from the employee's permission flags on
 * every request, including postbacks. Both panels start hidden. Panel2 is shown only when
 * Employee.getstring returns "True" for "report", and Panel3 only when it returns "True" for
 * "chart". The employee is identified by Session["EmployeeCode"].
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace EldaRen.Include
{
	/// <summary>
	/// Left 的摘要说明。
	/// </summary>
	public class left : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Panel Panelconfig;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Both panels are hidden before the checks, so a permission can't stay visible from an
			// earlier request.
			Panel2.Visible = false;
			Panel3.Visible = false;
			// Only the exact string "True" turns a panel on.
			if(Employee.Employee.getstring("report",Convert.ToInt32(Session["EmployeeCode"])) == "True")
				Panel2.Visible = true;
			if(Employee.Employee.getstring("chart",Convert.ToInt32(Session["EmployeeCode"])) == "True")
				Panel3.Visible = true;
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
