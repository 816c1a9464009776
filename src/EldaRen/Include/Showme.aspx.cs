/*
 * Shows an outbound link with fixed text and address, plus an image button, on every load;
 * clicking the button redirects the browser to the same address the link uses.
 */
namespace EldaRen.Include
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Mail;

	public class Showme : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
	 

		/// <summary>
		/// Runs on every request, postbacks included, so the link settings are applied again each
		/// time.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			   
			this.ImageButton1.Visible=true;
			this.HyperLink1.NavigateUrl="http://www.vendor.example";
			this.HyperLink1.Visible=true;
			this.HyperLink1.Text="访问官方网站";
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
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
		    Response.Redirect("http://www.vendor.example");
		}
	}
}
