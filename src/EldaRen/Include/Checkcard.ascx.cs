/*
 * Records clock-in and clock-out entries. Each button calls AddData with its fixed type and the
 * note from TextBox1. AddData inserts the session's Name, the type, the current date, the full
 * timestamp, the note and the client address, then shows a confirmation in MsgCard.
 */
namespace EldaRen.Include
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public partial class Checkcard : System.Web.UI.UserControl
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{//上班签卡
			AddData("上班",TextBox1.Text);
		}
		private void AddData(string ctype , string info)
		{
			WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
			string strInsert;
			// Name and note have quotes doubled; ctype comes only from the two fixed caller
			// strings. The date and time text follow the server's current culture.
			strInsert="insert into StarCRM_Check(name,ctype,checkdate,checktime,info,ip) values ('"
				+Session["Name"].ToString().Replace("'","''")+"'"
				+",'"+ctype+"'"
				+",'"+DateTime.Now.ToShortDateString()+"'"
				+",'"+DateTime.Now.ToString()+"'"
				+",'"+info.Replace("'","''")+"'"
				+",'"+Request.UserHostAddress.ToString()+"'"
				+")";
			myado.ExecuteUpdate(strInsert);
			myado.DisposeD();
			// DateTime.Now is read again here, so the shown time can differ slightly from the
			// stored one.
			MsgCard.Text="已成功打卡："+ctype+DateTime.Now.ToString();
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{//下班签卡
			AddData("下班",TextBox1.Text);
		}

		
	}//end class
}//end namespace
