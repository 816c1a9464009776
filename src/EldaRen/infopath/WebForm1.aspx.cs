using System;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using FreeTextBoxControls;
using WebHelp;
namespace EldaRen.infopath
{
	public class redi : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			Session["id"]=Request.QueryString["id"];
			Session["cty"]=Request.QueryString["cty"];
			Session["dsc"]=Request.QueryString["dsc"];
			if(Employee.Employee.getstring("Tabname",Convert.ToInt32(Session["EmployeeCode"])).IndexOf(Session["id"].ToString())>=0 || Employee.Employee.getstring("Tabname",Convert.ToInt32(Session["EmployeeCode"]))=="*"){}else
			{
				string str2="<Script language=javascript>";
				str2+=" alert('很抱歉，您没有访问这个页面的权限。');";
				str2+="</script>";
				Response.Write(str2);
				Response.End();
			} 

			if(Request.QueryString["url"]!="") Response.Redirect(Request.QueryString["url"]);
			if(Request.QueryString["cty"]=="5")
			{
				if(Request.QueryString["ise"]=="N")Response.Redirect("FinfopathCHK.htm");else
					Response.Redirect("Finfopath5.htm");
			}
			else
			{
			 if(Request.QueryString["ise"]=="N") Response.Redirect("FinfopathCHK.htm");else
					Response.Redirect("Finfopath.htm");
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
