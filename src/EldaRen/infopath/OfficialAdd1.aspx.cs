/*
 * Adds a new StarCRM_Offic record with a title, a type chosen from a configured list and a code,
 * then redirects to OfficialAdd.aspx, which opens the record with the highest id. The sending
 * department and sender name come from the session and the date from the server clock, not from
 * the form. The add button is enabled only when the session employee's addoa setting is "True".
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;
namespace EldaRen.infopath
{
	public class OfficialAdd1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList c26;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.TextBox TextBox3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The type list is filled only on first load, while the button state is set again on
			// every request.
			if(!IsPostBack)Listc26();
			this.Button1.Enabled=false;
			if(Employee.Employee.getstring("addoa",Convert.ToInt32(Session["EmployeeCode"]))=="True")
				Button1.Enabled=true;
		}

		private static string SqlText(string text)
		{
			return text==null ? "" : text.Replace("'","''");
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			AddData(this.TextBox1.Text,this.c26.SelectedValue,this.TextBox3.Text);
			Response.Redirect("OfficialAdd.aspx");
		}

		/// <summary>
		/// Session Department and Name must be set, since ToString is called on them directly.
		/// </summary>
		private void AddData(string Title,string Otype,string Code)
		{
			ADOHelper da= new ADOHelper();
			string Mysql1="insert into StarCRM_Offic(Title,Otype,Code,Senddep,Sender,SendDate) values ('"+SqlText(Title)+"','"+SqlText(Otype)+"','"+SqlText(Code)+"','"+SqlText(Session["Department"].ToString())+"','"+SqlText(Session["Name"].ToString())+"','"+DateTime.Now.ToString()+"')";
			da.ExecuteUpdate(Mysql1);
			da.DisposeD();

			Msg.Text="已成功添加记录";
		}

		private void Listc26()
		{
			string sql="SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '公文_公文类型') and c.deleteflag='N'";
			try
			{
				ADOHelper da= new ADOHelper();
				OleDbDataReader dr=da.ExecuteRead(sql);

				// The "----" entry with value "-" comes first, so leaving it selected stores "-"
				// as the type.
				c26.Items.Add(new ListItem("----","-"));
				for(int i=0;dr.Read();i++)
				{
					c26.Items.Add(new ListItem(dr["Wsdn_StarCRM_Name"].ToString(),dr["Wsdn_StarCRM_Name"].ToString()));
				}
				da.DisposeD();
				dr.Close();  
			}
			catch (Exception ex)
			{
				this.Msg.Text=ex.Message;
			}
		}
		
	}
}
