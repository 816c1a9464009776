/*
 * A page with text boxes txtXmin and txtFun, button Button1, label lblFun and image Image1. Both
 * its Load handler and its Button1 Click handler are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EldaRen.tools
{
	/// <summary>
	/// Fun3d 的摘要说明。
	/// </summary>
	public class Fun3d : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtXmin;
		protected System.Web.UI.WebControls.TextBox txtFun;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label lblFun;
		protected System.Web.UI.WebControls.Image Image1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}
		/// <summary>
		/// Empty, so a click posts back and renders the same page again with no other work done.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
		}


		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Attaches the Click and Load handlers before base.OnInit raises later events.
		/// </summary>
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
