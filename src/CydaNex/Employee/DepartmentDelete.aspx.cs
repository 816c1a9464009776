/*
 * Soft-deletes one department. The department code comes from the "id" query value, and the delete
 * button is enabled only when the session's right1 passes the IsIn check against "5". Both buttons
 * end by redirecting to Department.aspx.
 */
namespace CydaNex.Employee
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;

	public class DepartmentDelete : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Button Button2;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// This runs on every request, postbacks included, so Button1_Click always deletes the
			// code named in the URL. A missing "id" makes ToString throw.
			TextBox1.Text=Request.QueryString["id"].ToString();
			Button1.Enabled=false;
			if (WebHelp.Stringhelp.IsIn(Session["right1"].ToString(),"5"))
				Button1.Enabled=true;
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			DoDelete(TextBox1.Text);
			Response.Redirect("Department.aspx");
		}

		private void DoDelete(string id)
		{
			string strsql="";
			 // The row is kept and marked with DeleteFlag 'Y', so lists that keep only 'N' rows
			 // stop showing it. Quotes in the code are doubled so it stays inside the string
			 // literal.
			 strsql="update [Melvovex_StarCRM_DepartMent]  set DeleteFlag='Y'  where DepartMentCode='"+ (id+"").Replace("'","''") +"'";
			ADOHelper ad=new ADOHelper();
			ad.ExecuteUpdate(strsql);
			Label2.Text="您已成功删除了记录";
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Department.aspx");
		}
	}
}
