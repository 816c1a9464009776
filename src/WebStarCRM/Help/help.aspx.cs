/*
 * Shows one help entry read-only. On first load the "id" query value selects the entry by its
 * sname, and title, sname and body are copied into labels. Any database error is shown in msg
 * instead.
 */
namespace WebStarCRM.Help
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;
    using System.Data.OleDb;

	public class help : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Melvovex_StarCRM_title;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Melvovex_StarCRM_sname;
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Melvovex_StarCRM_Info;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button btPrint;
		protected System.Web.UI.WebControls.Label Label6;

		private void Page_Load(object sender, System.EventArgs e)
		{
			btPrint.Attributes["OnClick"]="{return print();}";
			if(!IsPostBack)
				ReadData(Request.QueryString["id"]);
		}

		private void ReadData(string id)
		{
			string strsql;
			// The match is on sname, not on the numeric Id, and top 1 keeps at most one row. A
			// missing id becomes an empty string through +"", so the query then looks for an empty
			// sname.
			strsql="select top 1 * from  [Melvovex_StarCRM_help] where  Melvovex_StarCRM_sname='"+(id+"").Replace("'","''")+"'";

			try{
			ADOHelper ad=new ADOHelper();
			OleDbDataReader dr=ad.ExecuteRead(strsql);
			while(dr.Read())
			{
				Melvovex_StarCRM_title.Text=dr["Melvovex_StarCRM_title"].ToString();
				Melvovex_StarCRM_sname.Text=dr["Melvovex_StarCRM_sname"].ToString();
				Melvovex_StarCRM_Info.Text=dr["Melvovex_StarCRM_Info"].ToString();
			}
			ad.DisposeD();
			dr.Close();
			}catch(Exception ex)
			{
				msg.Text=ex.Message;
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
