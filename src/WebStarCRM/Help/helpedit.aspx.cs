/*
 * Adds or edits one help entry in a popup window. mode=add starts with empty fields, and any other
 * mode loads the entry whose Melvovex_StarCRM_Id equals the "id" query value. Page_Load sets the
 * button states for the mode, then disables both buttons and re-enables them only for right1 above
 * 3. Saving happens on postback: BtNew inserts the form values and BtEdit updates the row named by
 * the query-string id.
 */
namespace WebStarCRM.Help
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebHelp;
	using System.Data.OleDb;
    using Employee;

	public class Helpedit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label msg;
		protected System.Web.UI.WebControls.Button BtNew;
		protected System.Web.UI.WebControls.Label Label1;
		protected FreeTextBoxControls.FreeTextBox Melvovex_StarCRM_Info;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_title;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_sname;
		protected System.Web.UI.WebControls.Button BtEdit;
		protected System.Web.UI.WebControls.Label thisid;
		protected System.Web.UI.WebControls.Label Label4;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first load sets up fields and buttons. On postback the controls keep their
			// values and enabled state through view state, so typed edits are not overwritten.
			if(!IsPostBack)
			{
				if(Request.QueryString["mode"]=="add")
				{
					Insertstate();
				}
				else
				{
					Editstate();
					ReadData(Request.QueryString["id"]);
				}
				// This overrides what Insertstate or Editstate just set. Below level 4 both
				// buttons end disabled, and at 4 or more both end enabled whatever the mode.
				BtNew.Enabled=false;
				BtEdit.Enabled=false;
				if(Employee.getint("right1",Convert.ToInt32(Session["EmployeeCode"]))>3)
				{
					BtNew.Enabled=true;
					BtEdit.Enabled=true;
				}
			}

		}
		private void Insertstate()
		{
			BtNew.Enabled=true;
			BtEdit.Enabled=false;
			msg.Text="";
			Melvovex_StarCRM_title.Text="";
			Melvovex_StarCRM_sname.Text="";
			Melvovex_StarCRM_Info.Text="";
		}
		private void Editstate()
		{
			BtNew.Enabled=false;
			BtEdit.Enabled=true;
			msg.Text="";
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
			this.BtNew.Click += new System.EventHandler(this.BtNew_Click);
			this.BtEdit.Click += new System.EventHandler(this.BtEdit_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BtNew_Click(object sender, System.EventArgs e)
		{
			AddData(Melvovex_StarCRM_title.Text,Melvovex_StarCRM_sname.Text,Melvovex_StarCRM_Info.Text);
		}

		private void BtEdit_Click(object sender, System.EventArgs e)
		{
			EditData();
		}


		private void ReadData(string id)
		{
			string strsql;
			// The id is compared as a quoted string. If no row matches, the fields keep their
			// designed contents and no message is shown.
			strsql="select * from  [Melvovex_StarCRM_help] where  Melvovex_StarCRM_Id='"+(id+"").Replace("'","''")+"'";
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
			}
			catch(Exception ex)
			{
				msg.Text=ex.Message;
			}
		}

		/// <summary>
		/// The parameters shadow the page's fields of the same names, so inside this method those
		/// names refer to the passed strings.
		/// </summary>
		private void AddData(string Melvovex_StarCRM_title,string Melvovex_StarCRM_sname, string Melvovex_StarCRM_Info)
		{
			ADOHelper ad=new ADOHelper();

			string strsql="insert into Melvovex_StarCRM_help ";
			strsql+="(Melvovex_StarCRM_title,Melvovex_StarCRM_sname,Melvovex_StarCRM_Info) VALUES ";
			// Each value is turned from null to empty and has its quotes doubled before going into
			// its literal. No value is given for the Id column.
			strsql+="('"+(Melvovex_StarCRM_title+"").Replace("'","''")+"','"+(Melvovex_StarCRM_sname+"").Replace("'","''")+"','"+(Melvovex_StarCRM_Info+"").Replace("'","''")+"')";
			ad.ExecuteUpdate(strsql);
			ad.DisposeD();
			msg.Text="已成功添加记录";
		}

		private void EditData()
		{
			ADOHelper ad=new ADOHelper();
			string strsql="";
			// The row to update is read again from the query string on this postback, so the page
			// URL must still carry the id.
			strsql="update Melvovex_StarCRM_help set Melvovex_StarCRM_title='"+(Melvovex_StarCRM_title.Text+"").Replace("'","''")+"',Melvovex_StarCRM_sname='"+(Melvovex_StarCRM_sname.Text+"").Replace("'","''")+"',Melvovex_StarCRM_Info='"+(Melvovex_StarCRM_Info.Text+"").Replace("'","''")+"' where Melvovex_StarCRM_Id='"+(Request.QueryString["id"]+"").Replace("'","''")+"'";
			ad.ExecuteUpdate(strsql);
			ad.DisposeD();
			msg.Text="已成功修改记录";
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			EditData();
		}
	}
}
