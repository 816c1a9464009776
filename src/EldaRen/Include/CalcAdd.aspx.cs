/*
 * Adds one formula row to StarCRM_Calc. Page_Load fills TextBox1 from Session["id"], and Button1
 * inserts TextBox1 to TextBox3 as tname, cname and seval, appending "detail" to tname unless the
 * ty query value is "1".
 */
namespace EldaRen.Include
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		CalcAdd 的摘要说明。
	/// </summary>
	public class CalcAdd : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// This runs on every request, including postbacks, and Load comes before click events.
			// So the tname base that Button1_Click reads is always the session id, not anything
			// typed into TextBox1.
			TextBox1.Text=Session["id"].ToString();
		}

		#region WEB 窗体设计器生成的代码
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private static string Quote(string value)
		{
			if (value == null) return "";
			return value.Replace("'", "''");
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A missing ty gives null, which is not "1", so the detail branch is taken: session id
			// orders is stored as tname ordersdetail.
			if(Request.QueryString["ty"]=="1")
				AddData(TextBox1.Text ,TextBox2.Text,TextBox3.Text);
			else
				//这个是明细计算公式定义。表名默认是字段名+detail
				AddData(TextBox1.Text+"detail" ,TextBox2.Text,TextBox3.Text);
		}

		private void AddData(string tname,string cname,string seval)
		{
			WebHelp.ADOHelper MyADOHelper= new WebHelp.ADOHelper();  
			string strSQL="insert into StarCRM_Calc(tname,cname,seval) values ('" + Quote(tname) +"','"+
				Quote(cname)+"','"+ Quote(seval) +"')" ;
			MyADOHelper.ExecuteUpdate(strSQL);
			MyADOHelper.DisposeD();
			Msg.Text="已成功添加记录";
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("calclist.aspx");
		}
	}
}
