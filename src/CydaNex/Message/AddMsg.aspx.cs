using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using WebHelp;
namespace CydaNex.Message
{
	public class AddMsg : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Info;
		protected System.Web.UI.WebControls.Label Wsdn_StarCRM_From;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Title;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Email;
		protected System.Web.UI.WebControls.DropDownList Wsdn_StarCRM_Type;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.DataGrid DGValidate;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Employee;
		protected System.Web.UI.WebControls.Label Msg1;
		protected System.Web.UI.WebControls.CheckBox Checkbox2;
		protected System.Web.UI.WebControls.Label LM1;
		protected System.Web.UI.WebControls.TextBox TM1;
		protected System.Web.UI.WebControls.Label LM2;
		protected System.Web.UI.WebControls.TextBox TM2;
		protected System.Web.UI.WebControls.CheckBox CheckBox3;
		protected System.Web.UI.WebControls.Label Label5;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				if(Request.QueryString["type"]=="Re")
				{
					Button2.Text="回复消息";
					Wsdn_StarCRM_Employee.Text=Request.QueryString["from"];
					Wsdn_StarCRM_Title.Text="Re: "+Request.QueryString["title"];
					Wsdn_StarCRM_From.Text=Session["Name"].ToString();
                } 
				else
				{
					Button2.Text="写新消息";
					Wsdn_StarCRM_From.Text=Session["Name"].ToString();
					Wsdn_StarCRM_Employee.Text=Request.QueryString["to"];
					if(Request.QueryString["to"]!=string.Empty)Button3.Visible=false;
				}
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
			this.Checkbox2.CheckedChanged += new System.EventHandler(this.Checkbox2_CheckedChanged);
			this.CheckBox3.CheckedChanged += new System.EventHandler(this.CheckBox3_CheckedChanged);
			this.Button2.Click+=new EventHandler(Button2_Click);
			this.Button3.Click += new EventHandler(Button3_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			//验证用户数据

			if(!ValidateCustom())
				return;

			if(this.Checkbox2.Checked)
			{
				if(TM1.Text.Length!=8)
				{
					Msg.Text="请输入8位的密码,必须是数字或字母";
					return;
				}
				this.PostMsg(Wsdn_StarCRM_From.Text,Wsdn_StarCRM_Employee.Text,Wsdn_StarCRM_Title.Text,System.DateTime.Now.ToString(),"N",Wsdn_StarCRM_Type.SelectedItem.Text,"act",Wsdn_StarCRM_Email.Text,EncryptString(Wsdn_StarCRM_Info.Text,TM1.Text,TM2.Text));
			}
			else
				this.PostMsg(Wsdn_StarCRM_From.Text,Wsdn_StarCRM_Employee.Text,Wsdn_StarCRM_Title.Text,System.DateTime.Now.ToString(),"N",Wsdn_StarCRM_Type.SelectedItem.Text,"act",Wsdn_StarCRM_Email.Text,Wsdn_StarCRM_Info.Text);

			if(Wsdn_StarCRM_Email.Text!="")
			{
				string FROM;
				string Subject;
				string Body;
				FROM="messenger@mailhost.example";
				Subject=Wsdn_StarCRM_Title.Text;
				Body=Wsdn_StarCRM_Info.Text;
				jmail.Message m=new jmail.MessageClass();
				m.Silent=true;
				m.Logging=true;
				m.Charset="GB2312";
				m.MailServerUserName="messenger@mailhost.example";
				m.MailServerPassWord="MAIL_PASSWORD_PLACEHOLDER";
				m.From=FROM;
				m.Subject=Subject;
				m.Body=Body + "<br>本邮件由http://www.mailhost.example提供发送服务，邮件内容与我们无关。欢迎您使用北辰科技的产品。";
				//发送邮件
				try
				{
					m.AddRecipient(Wsdn_StarCRM_Email.Text,"","");
					m.Send("mail.mailhost.example",false);
				}
				finally
				{
					m.Close();
				}
			}

		}

		private void PostMsg(string Wsdn_StarCRM_From,string Wsdn_StarCRM_Employee,string Wsdn_StarCRM_Title,string Wsdn_StarCRM_Time,string Wsdn_StarCRM_IsChecked,string Wsdn_StarCRM_Type,string Wsdn_StarCRM_Status,string Wsdn_StarCRM_Email,string Wsdn_StarCRM_Info)
		{
			string strsql;
			strsql="INSERT INTO Wsdn_StarCRM_Message (Wsdn_StarCRM_From,Wsdn_StarCRM_To,Wsdn_StarCRM_Title,Wsdn_StarCRM_Time,Wsdn_StarCRM_IsChecked,Wsdn_StarCRM_Type,Wsdn_StarCRM_Status,Wsdn_StarCRM_Email,Wsdn_StarCRM_Info)"
				+"\tVALUES ('"+SqlText(Wsdn_StarCRM_From)+"','"+SqlText(Wsdn_StarCRM_Employee)+"','"+SqlText(Wsdn_StarCRM_Title)+"','"+SqlText(Wsdn_StarCRM_Time)+"','"+SqlText(Wsdn_StarCRM_IsChecked)+"','"+SqlText(Wsdn_StarCRM_Type)+"','"+SqlText(Wsdn_StarCRM_Status)+"','"+SqlText(Wsdn_StarCRM_Email)+"','"+SqlText(Wsdn_StarCRM_Info)+"') ";
			//执行命令

			WebHelp.ADOHelper ado=new ADOHelper();
			ado.ExecuteUpdate(strsql);
			Msg.Text="内部信息发送成功！";
		}

		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
		}
		
		private void Button3_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("Info.aspx");
		}

		private bool ValidateCustom()
		{
			System.Collections.ArrayList list=new System.Collections.ArrayList();
			list.Add(new WebHelp.ValidateInfo("发送对象",Wsdn_StarCRM_Employee.Text,CheckType.notnull));
			list.Add(new WebHelp.ValidateInfo("标题",Wsdn_StarCRM_Title.Text,CheckType.notnull));
			DataTable dt=WebHelp.Validator.ValidateList(list);
			if(dt.Rows.Count>0)
			{
				this.DGValidate.DataSource=dt.DefaultView;
				this.DGValidate.DataBind();
				this.DGValidate.Visible=true;
				return false;
			}
			else
			{
				this.DGValidate.Visible=false;
				return true;
			}
		}

		private void Checkbox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Checkbox2.Checked)
			{
				LM1.Visible=true;
				TM1.Visible=true;
				TM1.Text="A1B2C3D4";
				CheckBox3.Visible=true;
			}

		}

		private string EncryptString(string Value,string key,string key1)
		{
			System.Security.Cryptography.DESCryptoServiceProvider algorithm =new System.Security.Cryptography.DESCryptoServiceProvider();
			System.Security.Cryptography.ICryptoTransform encryptor=algorithm.CreateEncryptor(System.Text.Encoding.UTF8.GetBytes(key),System.Text.Encoding.UTF8.GetBytes(key1));
			byte [] inputbuffer=System.Text.Encoding.UTF8.GetBytes(Value);
			System.IO.MemoryStream ms=new System.IO.MemoryStream();
			System.Security.Cryptography.CryptoStream cs=new System.Security.Cryptography.CryptoStream(ms,encryptor,System.Security.Cryptography.CryptoStreamMode.Write);
			cs.Write(inputbuffer,0,inputbuffer.Length);
			cs.FlushFinalBlock();
			cs.Close();
			return Convert.ToBase64String(ms.ToArray());

		}

		private void CheckBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CheckBox3.Checked)
			{
				LM2.Visible=true;
				TM2.Visible=true;
			}

		}

	}
}
