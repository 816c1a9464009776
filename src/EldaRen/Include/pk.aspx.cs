/*
 * Gives users whose session right1 is "5" a button that resets employee passwords. Button1 sends
 * two UPDATE statements in one OleDb command. The first sets every employee's password to one
 * fixed hashed value and sets DeleteFlag to 'N'. The second then sets the account named admin to a
 * different fixed hashed value; because it runs second, admin ends up with its own value.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using WebHelp;


namespace EldaRen.Include
{
	/// <summary>
	/// pk 的摘要说明。
	/// </summary>
	public class pk : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;

		private void Page_Load(object sender, System.EventArgs e)
		{			
			if(Session["right1"].ToString() != "5") Response.End();
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			OleDbConnection conn = new OleDbConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);


			string strCmd="update Wsdn_StarCRM_Employee"
				+" set PassWord=?" 
				+",DeleteFlag='N'"
			    +";";
			
			strCmd +="update Wsdn_StarCRM_Employee"
				+" set PassWord=?" 
				+",DeleteFlag='N'"
				+" where Wsdn_StarCRM_Name='admin'"
				+";";

			OleDbCommand cmd = new OleDbCommand(strCmd, conn);
			// OleDb fills ? placeholders by position, not by name. This first parameter goes to
			// the first statement and the next one to the second, so swapping the Add calls would
			// swap the values.
			cmd.Parameters.Add("@PassWord", OleDbType.VarChar, 100).Value = Employee.Employee.HashPassword("1");
			cmd.Parameters.Add("@AdminPassWord", OleDbType.VarChar, 100).Value = Employee.Employee.HashPassword("1234");
			conn.Open();
			cmd.ExecuteNonQuery();
			conn.Close();
		}
	}
}
