using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
namespace CydaNex.Message
{
	public class DelMsg : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			String id=Request.QueryString["id"];
			DoDelete(Convert.ToInt32(id));
			Response.Redirect("inbox.aspx");
            

		}
		#region 删除一个
		private void DoDelete(int id)
		{
			string strsql="";
			strsql="update Wsdn_StarCRM_Message set Wsdn_StarCRM_Status='del'  where Wsdn_StarCRM_id="+id+"";
			//执行命令
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			ado.ExecuteUpdate(strsql);

		}
		#endregion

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
