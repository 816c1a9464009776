/*
 * Ends a user's session. Page_Load leaves both labels with empty text. The Unload handler, which
 * runs after the page has rendered, then sets to null the session keys that the other pages rely
 * on.
 */
namespace CydaNex.include
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		nothing_logout 的摘要说明。
	/// </summary>
	public class nothing_logout : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;

		private void Page_Load(object sender, System.EventArgs e)
		{

			Label1.Text="昕友软件荣誉出品，请多提宝贵意见，谢谢！";
			Label1.Visible=true;
			Label1.Width=500;
			
			Label2.Text="感谢您使用 昕友InfoPath服务器企业版 (B/S网络版)";
			// These lines overwrite the texts assigned just above, so both labels render empty
			// while Label1 keeps its visibility and width.
			Label1.Text="";
			Label2.Text="";
			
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Unload += new System.EventHandler(this.nothing_logout_Unload);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void nothing_logout_Unload(object sender, System.EventArgs e)
		{
			// Other pages in this document read these keys: Name in NewMessage, right1 and
			// PageSizeB in Pluslist, and EmployeeCode in PasswordChange and PageSize. After this
			// handler runs, those reads get null for this session.
			Session["right1"]=null;
			Session["EmployeeCode"]=null;
			Session["Name"]=null;
			Session["Css"]=null;
			Session["PageSizeB"]=null;
			Session["PageSizeS"]=null;                   
		}
	}
}
