using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

namespace CydaNex.Message
{
	public class Info : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Wsdn_StarCRM_From;
		protected System.Web.UI.WebControls.Label Wsdn_StarCRM_To;
		protected System.Web.UI.WebControls.Label Wsdn_StarCRM_Time;
		protected System.Web.UI.WebControls.Label Wsdn_StarCRM_Email;
		protected System.Web.UI.WebControls.Label Wsdn_StarCRM_Title;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Info;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.DataGrid DataGridFile;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox TM1;
		protected System.Web.UI.WebControls.TextBox TM2;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Label LM2;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button BtFile;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面


			if(!IsPostBack)
			{
				
				this.ViewState["Wsdn_StarCRM_FromStr"]=this.Wsdn_StarCRM_From.Text;

				if(Session["Status"]==null & Session["direct"]==null)
				{
					Session["Status"]="act";
					Session["direct"]="to";
				}

				if(Request.QueryString["id"]==null | Request.QueryString["id"]=="")
					if( GetLast(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString())>0) 
						Wsdn_StarCRM_From.Text=GetLast(Session["Name"].ToString(),Session["Status"].ToString(),Session["direct"].ToString()).ToString();
					else
						Response.End();
				else
					Wsdn_StarCRM_From.Text=Request.QueryString["id"];

				int id=Convert.ToInt32(Wsdn_StarCRM_From.Text);
				ViewState["id"]=id.ToString();
				ReadData(id);
				BindDbGridFile();
			}
		}



		private void ReadData(int id)
		{
			//查询一个记录

			string strsql="select * from Wsdn_StarCRM_Message where Wsdn_StarCRM_Id="+id+"";
			string updatestr="";
			OleDbDataReader objresult=null;

			//执行命令
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			objresult=ado.ExecuteRead(strsql);

			//读取返回的数据

			if(objresult.Read())
			{
				Wsdn_StarCRM_From.Text=objresult["Wsdn_StarCRM_From"].ToString();
				Wsdn_StarCRM_To.Text=objresult["Wsdn_StarCRM_To"].ToString();
				Wsdn_StarCRM_Time.Text=objresult["Wsdn_StarCRM_Time"].ToString();
				Wsdn_StarCRM_Email.Text=objresult["Wsdn_StarCRM_Email"].ToString();
				Wsdn_StarCRM_Title.Text=objresult["Wsdn_StarCRM_Title"].ToString();
				Wsdn_StarCRM_Info.Text=objresult["Wsdn_StarCRM_Info"].ToString(); 

				if(objresult["Wsdn_StarCRM_IsChecked"].ToString() =="N" && Wsdn_StarCRM_To.Text==Session["Name"].ToString())
				{
					//更改消息为已读
					ado.DisposeD();
					WebHelp.ADOHelper updateAdo=new WebHelp.ADOHelper();
					updatestr="update Wsdn_StarCRM_Message set Wsdn_StarCRM_IsChecked='Y',Wsdn_StarCRM_Readtime='"+System.DateTime.Now.ToString()+"' where Wsdn_StarCRM_Id="+id+"";
					updateAdo.ExecuteUpdate(updatestr);
					updateAdo.DisposeD();
				}
				objresult.Close();
			}
		}

		public static int GetLast(string to,string Status,string direct)
		{
			string strsql="";
			if(direct=="to")
				strsql="select top 1 Wsdn_StarCRM_Id from Wsdn_StarCRM_Message where Wsdn_StarCRM_To='"+SqlText(to)+"'  and Wsdn_StarCRM_Status='"+SqlText(Status)+"' order by Wsdn_StarCRM_Id desc";
			else
				strsql="select top 1 Wsdn_StarCRM_Id from Wsdn_StarCRM_Message where Wsdn_StarCRM_From='"+SqlText(to)+"'  and Wsdn_StarCRM_Status='"+SqlText(Status)+"' order by Wsdn_StarCRM_Id desc";
			//执行命令

			OleDbDataReader objresult=null;
						WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
						objresult=ado.ExecuteRead(strsql);

			//读取返回的数据
			if(objresult.Read())
				return Convert.ToInt32(objresult["Wsdn_StarCRM_Id"].ToString() );
			else
				return 0;

		}

		private static string SqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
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
			this.Button5.Click+=new EventHandler(Button5_Click);
			this.Button4.Click +=new EventHandler(Button4_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.Click +=new EventHandler(Button3_Click);
			this.BtFile.Click +=new EventHandler(BtFile_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("addmsg.aspx?type=New");
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("addmsg.aspx?type=Re&from="+Wsdn_StarCRM_From.Text+"&title="+Wsdn_StarCRM_Title.Text+"");
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			DataTable dt=new DataTable();
			dt.Columns.Add(new DataColumn("描述",typeof(string)));
			dt.Columns.Add(new DataColumn("对应值",typeof(string)));
			DataRow dr;
			if(Wsdn_StarCRM_From.Text!="")
			{
				dr=dt.NewRow();
				dr[0]="发信人";
				dr[1]=Wsdn_StarCRM_From.Text;
				dt.Rows.Add(dr);
			}
			if(Wsdn_StarCRM_To.Text!="")
			{
				dr=dt.NewRow();
				dr[0]="收信人";
				dr[1]=Wsdn_StarCRM_To.Text;
				dt.Rows.Add(dr);
			}
			if(Wsdn_StarCRM_Time.Text!="")
			{
				dr=dt.NewRow();
				dr[0]="发送时间";
				dr[1]=Wsdn_StarCRM_Time.Text;
				dt.Rows.Add(dr);
			}
			if(Wsdn_StarCRM_Title.Text!="")
			{
				dr=dt.NewRow();
				dr[0]="消息标题";
				dr[1]=Wsdn_StarCRM_Title.Text;
				dt.Rows.Add(dr);
			}
			if(Wsdn_StarCRM_Email.Text!="")
			{
				dr=dt.NewRow();
				dr[0]="外部邮箱";
				dr[1]=Wsdn_StarCRM_Email.Text;
				dt.Rows.Add(dr);
			}
			if(Wsdn_StarCRM_Info.Text!="")
			{
				dr=dt.NewRow();
				dr[0]="内容";
				dr[1]=Wsdn_StarCRM_Info.Text;
				dt.Rows.Add(dr);
			}
			Session["PrintInfo"]=dt;
			Response.Redirect("../include/PrintInfo.aspx?title=在线消息");
			
		}

		private void BtFile_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("../include/fileup.aspx?thisid=" +ViewState["id"] +"&url=" + Request.Url.AbsoluteUri + "&filetype=消息&Status=相关文件");
		}



		private void BindDbGridFile()
		{
			string strsql="";
			strsql="select * from Wsdn_StarCRM_Url where DeleteFlag='N' and Wsdn_StarCRM_Type='消息' and Wsdn_StarCRM_ObjectId='"+SqlText(ViewState["id"].ToString())+"'";
			strsql=strsql+" order by Wsdn_StarCRM_Time desc";
			//执行命令
			DataSet ds=new DataSet();
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			ds=ado.ExecuteGet(strsql);
			ado.DisposeD();
			DataGridFile.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridFile.DataSource=ds.Tables[0].DefaultView;
			DataGridFile.DataBind();
		}

		private void Button4_Click(object sender, System.EventArgs e)
		{

			if(TM1.Text.Length!=8)Msg.Text="请输入8位的密码,必须是数字或字母"; else
			{
				try
				{
					Wsdn_StarCRM_Info.Text=DecryptString(Wsdn_StarCRM_Info.Text ,TM1.Text,TM2.Text);
				}
				catch(Exception ex)
				{
					Msg.Text=ex.Message;
				}
				
			}
		}

		private string DecryptString(string Value,string key,string key1)
		{
			System.Security.Cryptography.DESCryptoServiceProvider algorithm =new System.Security.Cryptography.DESCryptoServiceProvider();
			System.Security.Cryptography.ICryptoTransform decryptor=algorithm.CreateDecryptor(System.Text.Encoding.UTF8.GetBytes(key),System.Text.Encoding.UTF8.GetBytes(key1));
			byte [] inputbuffer=Convert.FromBase64String(Value);
			System.IO.MemoryStream ms=new System.IO.MemoryStream();
			System.Security.Cryptography.CryptoStream cs=new System.Security.Cryptography.CryptoStream(ms,decryptor,System.Security.Cryptography.CryptoStreamMode.Write);
			cs.Write(inputbuffer,0,inputbuffer.Length);
			cs.FlushFinalBlock();
			cs.Close();
			return System.Text.Encoding.UTF8.GetString(ms.ToArray());
		}

		private void Button5_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=!Panel1.Visible;
		}
	}
}
