/*
 * Shows a confirmation page after a record was added, edited or copied, and offers the next
 * navigation step. Page_Load reads Session["posttype"] on first load only and sets the message and
 * button captions from it. The three buttons then redirect to the URLs in Session["postnew"] or
 * Session["postlist"], or to WelRedi.aspx. All three session values are read with ToString, so the
 * page that sends the user here must set them first.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace CydaNex.include
{
	/// <summary>
	/// Isok 的摘要说明。
	/// </summary>
	public class Isok : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// A posttype other than "a", "e" or "c" leaves the markup's default captions and
				// all three buttons as they are.
				if(Session["posttype"].ToString() == "a")
					Label1.Text = "您已添加成功，是否继续添加？";
				else if(Session["posttype"].ToString()== "e")
				{
					Label1.Text = "您已编辑成功，请返回。";
					Button2.Text = "返回列表";
					Button3.Text = "返回首页";
					// After an edit only the list and home redirects are offered, so the
					// Session["postnew"] target is hidden.
					Button1.Visible = false;
				}
				else if(Session["posttype"].ToString() == "c")
				{
					Label1.Text = "您已复制成功，请返回。";
					Button2.Text = "返回列表";
					Button3.Text = "返回首页";
					// Copy gets the same two return targets as edit.
					Button1.Visible = false;
				}
	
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect(Session["postnew"].ToString());
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect(Session["postlist"].ToString());		
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("WelRedi.aspx");		
		}

	}
}
