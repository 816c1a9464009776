/*
 * The load handler sends every request on to nothing_logout.aspx. Offline marks the named employee
 * as offline in Wsdn_StarCRM_Employee.
 */
namespace CydaNex
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;
	/// <summary>
	///		logout 的摘要说明。
	/// </summary>
	public class Logout : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		
		private void Offline(string str)
		{
			ADOHelper CONN;
			string SQLs;

			CONN=new ADOHelper();
			// Single quotes in the name are doubled so the value cannot close the SQL literal, and
			// a null name matches the empty name.
			SQLs="update Wsdn_StarCRM_Employee set IsOnline='N',Status='离线' where Wsdn_StarCRM_Name='"+(str==null?"":str.Replace("'","''"))+"'";
			CONN.ExecuteUpdate(SQLs);
			CONN.DisposeD();
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Redirect with one argument ends the response, so nothing after it runs.
			Response.Redirect("nothing_logout.aspx");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
