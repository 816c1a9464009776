/*
 * Builds a login page: Page_Load fills branding labels and links, and the login button checks the
 * entered name and password through an Employee object. On success the handler copies the user's
 * rights, code, name, department, style and page sizes into Session. It then logs the login and
 * counts the log table's rows, ending the response if the count passes a limit. The cookie and
 * redirect come only after that check, so an ended response leaves the user without a cookie.
 */
namespace EldaRen
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	Page 的摘要说明。
	/// </summary>
	public class _Default : System.Web.UI.Page
	{

		

		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Label softname;
		protected System.Web.UI.WebControls.Label Copyname;

		protected System.Web.UI.WebControls.Label company;
		protected System.Web.UI.WebControls.Label Label3;

		protected System.Web.UI.WebControls.TextBox Name;
		protected System.Web.UI.WebControls.TextBox PassWord;
		protected System.Web.UI.WebControls.Button Btlogin;
		protected System.Web.UI.WebControls.Button Btclear;
		protected System.Web.UI.WebControls.HyperLink Drarevia1;
		protected System.Web.UI.WebControls.Label L1;
		protected System.Web.UI.WebControls.HyperLink Drarevia2;
		protected System.Web.UI.WebControls.Label L2;
		protected System.Web.UI.WebControls.HyperLink Drarevia3;
		protected System.Web.UI.WebControls.Label L3;
		protected System.Web.UI.WebControls.HyperLink Drarevia4;
		protected System.Web.UI.WebControls.Label L4;
		protected System.Web.UI.WebControls.HyperLink Drarevia5;
		protected System.Web.UI.WebControls.HyperLink Crmbuy;
		protected System.Web.UI.WebControls.Label DrareviaCom;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label L5;

		/// <summary>
		/// The second block of assignments overrides the first, so the page shows empty link text
		/// and URLs, hides L1 to L5, and displays the later softname and DrareviaCom text.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			#region

			Drarevia1.NavigateUrl="http://software.example";
			Drarevia2.NavigateUrl="http://software.example/infopath.htm";
			Drarevia3.NavigateUrl="http://software.example/Contact.htm";
			
			Drarevia5.NavigateUrl="http://software.example/product.htm";
			DrareviaCom.Text="1999-2008 (C) 示例软件工作室(software.example),版权所有";
			
			Crmbuy.Visible=false;
			softname.Text="万能自定义平台软件 高级企业B/S版 v6.2";
			Drarevia1.Visible=true;
			Drarevia2.Visible=true;
			Drarevia3.Visible=true;
			
			Drarevia5.Visible=true;
			DrareviaCom.Visible=true;
			msg.Visible=true;
			Copyname.Visible=true;
			Copyname.Text="示例银行 示范支行客户管理系统 演示版" ;
			company.Text="以下是试用登陆账号：  <br>  系统管理员(老板账户)： admin 密码：1234 <br>部门经理：a；密码：1<br>普通员工：b；密码：1<br>总经理：c；密码：1";
			company.Text+="<br>* 注意：本系统有些页面是弹出式的，请不要阻止弹出页。<br>本软件请务必在.Net1.1环境下运行，.Net2.0对其的兼容性很差（欲在.Net2.0以上环境使用请和我们联系。）";
			Drarevia1.Text="";
			Drarevia2.Text="";
			Drarevia3.Text="";
			Drarevia4.Text="";
			Drarevia5.Text="";

			Drarevia1.NavigateUrl="";
			Drarevia4.NavigateUrl="";
			Drarevia2.NavigateUrl="";
			Drarevia3.NavigateUrl="";
			Drarevia5.NavigateUrl="";
			L1.Visible=false;
			L2.Visible=false;
			L3.Visible=false;
			L4.Visible=false;
			L5.Visible=false;
			DrareviaCom.Text="示例银行示范支行 版权所有";
			softname.Text="客户信息分析系统 高级网络版";
			
			Image1.ImageUrl="head_logo.gif";
			#endregion
			
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Load and Click handlers are attached
		/// before those events fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Btlogin.Click += new System.EventHandler(this.Btlogin_Click);
			this.Btclear.Click += new System.EventHandler(this.Btclear_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Btclear_Click(object sender, System.EventArgs e)
		{
			Name.Text="";
			PassWord.Text="";
		}

		private void Btlogin_Click(object sender, System.EventArgs e)
		{
			// Login returns an int. Any value above zero counts as success, and that same number
			// becomes the forms-authentication user name below.
			Employee.Employee Users=new Employee.Employee();
			int ReturnValue=Users.Login(Name.Text, PassWord.Text);

			if (ReturnValue >0)
			{
				Session["right1"]=Users.right1;
				Session["EmployeeCode"]=Users.GetEmployeeCode();
				Session["Name"]=Users.Name;
				Session["Department"]=Users.Department;
				Session["Css"]=Users.GetEmployeeCss();
				Session["PageSizeB"]=Users.GetEmployeePageSizeB();
				Session["PageSizeS"]=Users.GetEmployeePageSizeS();
				
				// Onlogin must run before OnOEM, because OnOEM counts the rows Onlogin adds to, so
				// the current login is included in the count.
				Onlogin();
				OnOEM();
				// The return URL is compared in lower case. If it points back at this login page,
				// the cookie is set and the user goes to include/home.htm instead of returning
				// here.
				if(System.Web.Security.FormsAuthentication.GetRedirectUrl(Convert.ToString(ReturnValue),false).ToLower().EndsWith("default.aspx"))
				{
					System.Web.Security.FormsAuthentication.SetAuthCookie(Convert.ToString(ReturnValue),false);//将用户身份写入当前用户的Cookie
					Response.Redirect("include/home.htm");//跳转到首页，防止用户进入登陆页后直接点登陆
				}
				else
				{
					System.Web.Security.FormsAuthentication.RedirectFromLoginPage(Convert.ToString(ReturnValue),false);//跳转回原页面
				}

			}
			else
			{
				Label3.Text="用户名或密码错误！";
			}


		}
		
		
		private void Onlogin()
		{
			WebHelp.ADOHelper dal=new WebHelp.ADOHelper();
			string str;
			// Single quotes in the name and client address are doubled before being placed into
			// the SQL text. The time comes from DateTime.Now.ToString(), so its format follows the
			// server's current culture.
			str="INSERT INTO Melvovex_StarCRM_LogLogin (Melvovex_StarCRM_Name,Melvovex_StarCRM_Time,Melvovex_StarCRM_Ip) VALUES ('"+Convert.ToString(Session["Name"]).Replace("'","''")+"','"+System.DateTime.Now.ToString()+"','"+Request.UserHostAddress.ToString().Replace("'","''")+"')";
			dal.ExecuteUpdate(str);
			dal.DisposeD();
		}

		
		private int oldnum;
		private void OnOEM()
		{
			
			oldnum=getoem(); 
			// With 5401 logged logins, the alert script is written and Response.End stops the
			// request. The fallback values 9 and 900 from getoem never reach this branch.
			if(oldnum>5400)
			{
				
				Response.Write("<Script language=javascript>alert('感谢您的试用，该版本已经到期。欢迎访问我司网站了解更多情况：http://software.example 谢谢！');</script>");
				Response.End();
			}
		}   
		
		private int getoem()
		{
			string strSql="";
			strSql="select COUNT(Melvovex_StarCRM_Id) as Melvovex_StarCRM_RegMoney from  [Melvovex_StarCRM_LogLogin] ";
			WebHelp.ADOHelper dal = new WebHelp.ADOHelper();
			System.Data.OleDb.OleDbDataReader sdr=null;
			try
			{
				sdr=dal.ExecuteRead(strSql);
				if(sdr.Read()==true)
				{
					return Convert.ToInt32(sdr["Melvovex_StarCRM_RegMoney"].ToString());
				}
				else
				{
					return 9;
				}
			}
			catch(Exception ex)
			{
				// If the query fails, the exception message is appended to the softname label
				// shown on the page.
				softname.Text="欢迎访问示例软件网站了解更多情况：http://www.software.example"+ex.Message.ToString();
				return 900;
			}
			finally
			{
				// The reader is closed and the helper disposed on every path, including after the
				// returns above.
				if(sdr!=null)
				{
					sdr.Close();
				}
				dal.DisposeD();
			}
		}
		




	}
}
