/*
 * Lets the signed-in employee pick a style value from DropDownList1 and keeps it in
 * Session["Css"]. Changing the selection only updates the session. Button1 also stores the value
 * in the Css column of the Wsdn_StarCRM_Employee row whose id is Session["EmployeeCode"], through
 * EditCss.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;

namespace WebStarCRM.Include
{
	/// <summary>
	///		CssConfig 的摘要说明。
	/// </summary>
	public class CssConfig : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
		
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器 
		///		修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
        
		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Session["Css"]=			System.Convert.ToString(DropDownList1.SelectedItem.Value);
		}
		private bool EditCss(string css)
		{
			string   StrSql="";
			// Single quotes in the value are doubled for the SQL literal, and the employee id is
			// joined straight from the session.
			StrSql="UPDATE [Wsdn_StarCRM_Employee]  set Css='"+(css==null?css:css.Replace("'","''"))+"' where Wsdn_StarCRM_Id="+Session["EmployeeCode"];
			ADOHelper CnnDB =new ADOHelper();
			try
			{
				CnnDB.ExecuteUpdate(StrSql);
				this.Label2.Text ="已成功修改记录";
				return true;
			}
			catch(Exception e)
			{
				// On failure shows the error followed by the SQL text and returns false, so
				// Button1_Click leaves this message in place.
				this.Label2.Text = e.Message+StrSql;
				return false;
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and then neither the session nor the
			// table changes.
			if(DropDownList1.SelectedIndex>=0)
			{
				Session["Css"]=
					System.Convert.ToString(DropDownList1.SelectedItem.Value);
				if(EditCss(Session["Css"].ToString()))
					this.Label2.Text="配置成功，请刷新(F5) IE浏览器";
			}

		}
	}
}
