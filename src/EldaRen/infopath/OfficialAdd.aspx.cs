/*
 * Shows the StarCRM_Offic record with the highest id for editing, together with its attached files
 * and notes. ReadData fills the text boxes first, and the file and note grids then filter on the
 * id it placed in the id box, so that order matters. Saving, uploading and adding notes all act on
 * that same id. Button3 and Button4 share the save and upload handlers with BtSubmit1 and BtFile.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;
namespace EldaRen.infopath
{
	public class OfficialAdd : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button BtSubmit1;
		protected System.Web.UI.WebControls.Button BtFile;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.DataGrid DataGridFile;
		protected System.Web.UI.WebControls.DataGrid DataGridNote;
		protected System.Web.UI.WebControls.Button BtNote;
		protected System.Web.UI.WebControls.TextBox Textbox11;
		protected System.Web.UI.WebControls.Label Label38;
		protected System.Web.UI.WebControls.TextBox id;
		protected System.Web.UI.WebControls.TextBox Title;
		protected System.Web.UI.WebControls.TextBox Reason;
		protected System.Web.UI.WebControls.TextBox Otype;
		protected System.Web.UI.WebControls.TextBox SendDate;
		protected System.Web.UI.WebControls.TextBox Senddep;
		protected System.Web.UI.WebControls.TextBox Sender;
		protected System.Web.UI.WebControls.TextBox Code;
		protected System.Web.UI.WebControls.TextBox Slevel;
		protected System.Web.UI.WebControls.TextBox Shares;
		protected System.Web.UI.WebControls.TextBox Pages;
		protected FreeTextBoxControls.FreeTextBox Info1;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Button Button3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The save and upload buttons start disabled and are enabled only when the addoa
			// lookup for the session's EmployeeCode returns exactly "True".
			if(!IsPostBack)
			{
				BtSubmit1.Enabled=false;
				Button3.Enabled=false;
				BtFile.Enabled=false;
				Button4.Enabled=false;
				if(Employee.Employee.getstring("addoa",Convert.ToInt32(Session["EmployeeCode"]))=="True")
				{
					BtSubmit1.Enabled=true;
					Button3.Enabled=true;
					BtFile.Enabled=true;
					Button4.Enabled=true;
				}
				ReadData();
				BindDbGridFile();
				BindDbGridNote();
			}
		}

		private static string SqlText(string text)
		{
			return text==null ? "" : text.Replace("'","''");
		}

		#region BindDbFile
		/// <summary>
		/// Loads the row with the highest id. With no rows the boxes stay empty, and any error's
		/// message is shown in Msg rather than thrown.
		/// </summary>
		private void ReadData()
		{
			string sql="";
			sql="select top 1 * from  StarCRM_Offic order by id desc";

			try
			{
				ADOHelper da=new ADOHelper();
				OleDbDataReader dr=da.ExecuteRead(sql);				

				if(dr.Read())
				{
					this.id.Text=dr["id"].ToString();
					this.Title.Text=dr["Title"].ToString();
					this.Reason.Text=dr["Reason"].ToString();
					this.Otype.Text=dr["Otype"].ToString();
					this.SendDate.Text=dr["SendDate"].ToString();
					this.Code.Text=dr["Code"].ToString();
					this.Shares.Text=dr["Shares"].ToString();
					this.Slevel.Text=dr["Slevel"].ToString();
					this.Pages.Text=dr["Pages"].ToString();
					this.Senddep.Text=dr["Senddep"].ToString();
					this.Sender.Text=dr["Sender"].ToString();
					this.Info1.Text=dr["Info1"].ToString();
				}
				da.DisposeD();
				dr.Close();
			}
			catch (Exception ex)
			{
				this.Msg.Text=ex.Message;
			}
		}

		#endregion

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
			this.BtSubmit1.Click += new System.EventHandler(this.BtSubmit1_Click);
			this.BtFile.Click += new System.EventHandler(this.BtFile_Click);
			this.Button3.Click += new System.EventHandler(this.BtSubmit1_Click);
			this.Button4.Click += new System.EventHandler(this.BtFile_Click);
			this.BtNote.Click += new System.EventHandler(this.BtNote_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// id.Text must hold an integer, or Convert.ToInt32 throws; it is empty when no record was
		/// loaded.
		/// </summary>
		private void BtSubmit1_Click(object sender, System.EventArgs e)
		{
			EditData(Convert.ToInt32(id.Text),Title.Text,Reason.Text,Otype.Text,Code.Text,Slevel.Text,Shares.Text,Pages.Text,Info1.Text);
		}

		/// <summary>
		/// Updates only the editable fields, so SendDate, Senddep and Sender keep the values set
		/// when the record was added. Text values go through SqlText, while the numeric id is
		/// inserted as is.
		/// </summary>
		private void EditData(int id,string Title,string Reason,string Otype,string Code,string Slevel,string Shares,string Pages,string Info1)
		{
			ADOHelper da= new ADOHelper();
			string Mysql1="update StarCRM_Offic set Title='"+SqlText(Title)+"',Reason='"+SqlText(Reason)+"',Otype='"+SqlText(Otype)+"',Code='"+SqlText(Code)+"',Slevel='"+SqlText(Slevel)+"',Shares='"+SqlText(Shares)+"',Pages='"+SqlText(Pages)+"',Info1='"+SqlText(Info1)+"' where id="+id+"";
			da.ExecuteUpdate(Mysql1);
			da.DisposeD();
			Msg.Text="已成功修改记录";
		}

		private void BtFile_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("../include/fileup.aspx?thisid="+id.Text+"&url="+Request.Url.AbsoluteUri+"&filetype=公文&Status=公文");
		}


		/// <summary>
		/// Lists non-deleted attachments of type '公文' whose object id equals the shown record id,
		/// newest first. Session PageSizeS must hold an integer string.
		/// </summary>
		private void BindDbGridFile()
		{
			string sql;
			sql="select * from Wsdn_StarCRM_Url where DeleteFlag='N' and Wsdn_StarCRM_Type='公文' and Wsdn_StarCRM_ObjectId='"+SqlText(id.Text)+"'";
			sql+=" order by Wsdn_StarCRM_Time desc";
			System.Data.DataSet ds = new DataSet();
			ADOHelper da = new ADOHelper();
			ds = da.ExecuteGet(sql);
			da.DisposeD();
			DataGridFile.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridFile.DataSource = ds.Tables[0].DefaultView;
			DataGridFile.DataBind();
		}


		/// <summary>
		/// Uses the same filter and ordering as the file grid, applied to the notes table.
		/// </summary>
		private void BindDbGridNote()
		{
			string sql;
			sql="select * from Wsdn_StarCRM_Note where DeleteFlag='N' and Wsdn_StarCRM_Type='公文' and Wsdn_StarCRM_ObjectId='"+SqlText(id.Text)+"'";
			sql+=" order by Wsdn_StarCRM_Time desc";
			System.Data.DataSet ds = new DataSet();
			ADOHelper da = new ADOHelper();
			ds = da.ExecuteGet(sql);
			da.DisposeD();
			DataGridNote.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridNote.DataSource = ds.Tables[0].DefaultView;
			DataGridNote.DataBind();
		}

		private void BtNote_Click(object sender, System.EventArgs e)
		{
			ADOHelper da= new ADOHelper();
			// The note is stored against the current record id with the session's name and
			// department. The server's current time is written as text in the current culture's
			// format, and the status is '备忘'.
			string Mysql1="insert into Wsdn_StarCRM_Note(Wsdn_StarCRM_Name,Wsdn_StarCRM_Type,Wsdn_StarCRM_ObjectId,Wsdn_StarCRM_Employee,Wsdn_StarCRM_Department,Wsdn_StarCRM_Time,Wsdn_StarCRM_Status,DeleteFlag) values ('"+SqlText(Textbox11.Text)+"','公文','"+SqlText(id.Text)+"','"+SqlText(Convert.ToString(Session["Name"]))+"','"+SqlText(Convert.ToString(Session["Department"]))+"','"+DateTime.Now.ToString()+"','备忘','N')";
			da.ExecuteUpdate(Mysql1);
			da.DisposeD();
			Msg.Text="已成功发表备忘！";
			// The rebind shows the new note at the top, since the grid is ordered newest first.
			BindDbGridNote();
		}
		
		
	}
}
