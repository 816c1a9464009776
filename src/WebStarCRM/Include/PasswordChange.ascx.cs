/*
 * Lets the logged-in employee change their password. The first request puts
 * Session["EmployeeCode"] into Label4, and view state keeps it there for the postback, where
 * Button1_Click parses it as the employee id. A new password must be at least three characters
 * long and typed identically in both boxes. ResetPw then stores its hash from
 * Employee.Employee.HashPassword in that employee's row. btHelp opens the help page in a new
 * window.
 */
namespace WebStarCRM.Include
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		PasswordChange 的摘要说明。
	/// </summary>
	public class PasswordChange : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.ImageButton btHelp;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				Label4.Text=Session["EmployeeCode"].ToString();
				Label1.Visible=false;
				Button1.Enabled=false;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Three characters is the shortest length accepted: "ab" is rejected, while "abc"
			// passes if both boxes match.
			if(TextBox1.Text.Length<3)
				Msg.Text="您设置的密码必须大于3位";
			else if(TextBox1.Text==TextBox2.Text) 
				ResetPw(Convert.ToInt32(Label4.Text),TextBox1.Text);
			else
				Msg.Text="两次输入的密码不一致";
		}

		private void ResetPw(int id, string pw)
		{
			WebHelp.ADOHelper myDB  = new WebHelp.ADOHelper();
			// Only the hash is written to the password column, never the typed text.
			string strCmd="update Wsdn_StarCRM_Employee set password='" + Employee.Employee.HashPassword(pw) 
				          + "' where Wsdn_StarCRM_Id=" + id + "";
			myDB.ExecuteUpdate(strCmd);
			myDB.DisposeD();
			Msg.Text="已成功修改记录";
		}

		private void btHelp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			string strScript="<Script language=javascript>";
			strScript+=" window.open('../help/help.aspx?id=密码','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
			strScript+="</script>";
			// Response.Write puts the script into the output ahead of the page markup, so the
			// browser runs it as the response loads.
			Response.Write(strScript);
		}
	}
}
