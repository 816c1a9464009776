/*
 * Shows one record from Wsdn_StarCRM_Action in a form of text boxes, check boxes and drop-down
 * lists. On the first request, ReadData takes the id from the query string, reads the matching row
 * through WebHelp.ADOHelper and copies each column into its control. Postbacks skip this step, so
 * the posted control values stay in place. The three image buttons each send the text of one time
 * box to TimePast.aspx. Any error while loading is shown in Msg instead of being raised.
 */
namespace EldaRen.Include
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Noteone 的摘要说明。
	/// </summary>
	public class Noteone : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Id;
		protected System.Web.UI.WebControls.Label LabelCF;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Clientid;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Linkmanid;
		protected System.Web.UI.WebControls.DataGrid DGValidate;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Title;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Name;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_CoName;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Time;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Type;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Way;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Rate;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_FromTime;
		protected System.Web.UI.WebControls.ImageButton Imagebutton2;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_ToTime;
		protected System.Web.UI.WebControls.ImageButton Imagebutton3;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Prior;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Client;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Linkman;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Project;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Department;
		protected System.Web.UI.WebControls.CheckBox IsNotify;
		protected System.Web.UI.WebControls.CheckBox DeleteFlag;
		protected System.Web.UI.WebControls.CheckBox Melvovex_StarCRM_IsPublic;
		protected System.Web.UI.WebControls.DropDownList BeforeDay;
		protected System.Web.UI.WebControls.DropDownList BeforeHour;
		protected System.Web.UI.WebControls.DropDownList BeforeMinute;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button Button5;
		/// <summary>
		/// A FreeTextBox editor that holds the Wsdn_StarCRM_Info column through its Text property.
		/// </summary>
		protected FreeTextBoxControls.FreeTextBox Melvovex_StarCRM_Info;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Button BtSubmit;
		protected System.Web.UI.WebControls.Button Btcopy;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button BtPrint;//打印
		protected System.Web.UI.WebControls.DropDownList PrintList;//打印
		protected System.Web.UI.WebControls.Label Msg;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Loading only on the first request keeps user edits, and the check box and drop-down
			// states that view state restores, on each postback.
			if (!IsPostBack)
			{
				ReadData();
			}

		}

		private void ReadData()
		{
			string strSQL="";
			string ID=Request.QueryString["id"];
			int idValue;
			// A missing or non-numeric id leaves idValue at 0, so the query looks for Id 0 instead
			// of failing. Because the value is an int, no text from the query string reaches the
			// SQL as-is.
			int.TryParse(ID, out idValue);
				strSQL="select * from  [Wsdn_StarCRM_Action] where " 
					+ " Wsdn_StarCRM_Id=" + idValue;

			try 
			{  //Filter exceptions.

				WebHelp.ADOHelper adoh;
				System.Data.OleDb.OleDbDataReader objR;
				adoh = new WebHelp.ADOHelper();
				objR = adoh.ExecuteRead(strSQL);

				// Each row read overwrites the same controls, so if several rows came back the
				// last one is what shows. With no row, the controls keep their markup values.
				while (objR.Read())
				{//显示记录
					Melvovex_StarCRM_Id.Text = objR["Wsdn_StarCRM_Id"].ToString();


					Melvovex_StarCRM_Name.Text = objR["Wsdn_StarCRM_Name"].ToString();
					Melvovex_StarCRM_Title.Text=objR["Wsdn_StarCRM_Title"].ToString();
					Melvovex_StarCRM_Time.Text = objR["Wsdn_StarCRM_Time"].ToString();
					Melvovex_StarCRM_CoName.Text=objR["Wsdn_StarCRM_CoName"].ToString();

					Melvovex_StarCRM_Type.Text = objR["Wsdn_StarCRM_Type"].ToString();
					Melvovex_StarCRM_Way.Text=objR["Wsdn_StarCRM_Way"].ToString();
					Melvovex_StarCRM_Rate.Text=objR["Wsdn_StarCRM_Rate"].ToString();

					Melvovex_StarCRM_FromTime.Text = objR["Wsdn_StarCRM_FromTime"].ToString();
					Melvovex_StarCRM_Prior.Text=objR["Wsdn_StarCRM_Prior"].ToString();
					Melvovex_StarCRM_ToTime.Text=objR["Wsdn_StarCRM_ToTime"].ToString();

					Melvovex_StarCRM_Client.Text = objR["Wsdn_StarCRM_Client"].ToString();
					// The client and linkman id boxes are filled from the add_x and add_y columns,
					// not from columns named like the boxes.
					Melvovex_StarCRM_Clientid.Text=objR["add_x"].ToString();
					Melvovex_StarCRM_Linkman.Text=objR["Wsdn_StarCRM_Linkman"].ToString();
					Melvovex_StarCRM_Linkmanid.Text=objR["add_y"].ToString();
					Melvovex_StarCRM_Project.Text=objR["Wsdn_StarCRM_Project"].ToString();

					Melvovex_StarCRM_Department.Text=objR["Wsdn_StarCRM_Department"].ToString();
					Melvovex_StarCRM_Info.Text=objR["Wsdn_StarCRM_Info"].ToString();
					// FindByValue returns null when the stored value is not one of the list's
					// items. The resulting NullReferenceException is caught below: fields set
					// before this point stay filled and the rest are left untouched.
					BeforeDay.Items.FindByValue(objR["BeforeDay"].ToString()).Selected=true;
					BeforeHour.Items.FindByValue(objR["BeforeHour"].ToString()).Selected=true;
					BeforeMinute.Items.FindByValue(objR["BeforeMinute"].ToString()).Selected=true;

					// Only the exact string "Y" checks a box; "N", an empty value or a DBNull
					// (which converts to an empty string) all leave it unchecked.
					if("Y" == objR["DeleteFlag"].ToString())
						DeleteFlag.Checked = true;
					else
						DeleteFlag.Checked = false;

					if("Y" == objR["Wsdn_StarCRM_IsPublic"].ToString())
						Melvovex_StarCRM_IsPublic.Checked = true;
					else
						Melvovex_StarCRM_IsPublic.Checked = false;
	
					if("Y" == objR["IsNotify"].ToString())
						IsNotify.Checked = true;
					else
						IsNotify.Checked = false;

					// The reminder drop-downs can be used only when notification is on, and the
					// check box caption changes to match the chosen mode.
					if(IsNotify.Checked == true)
					{
						IsNotify.Text = "开始时间前提醒";

						BeforeDay.Enabled = true;
						BeforeHour .Enabled = true;
						BeforeMinute .Enabled = true;
					}
					else
					{
						IsNotify.Text ="不定时提醒" ;
						BeforeDay.Enabled = false;
						BeforeHour .Enabled = false;
						BeforeMinute .Enabled = false;
					}
											
				}
				objR.Close();
				adoh.DisposeD();
			}
			catch(Exception ex)
			{
				// The exception text is the only sign of failure; the page still renders with
				// whatever had been loaded.
				Msg.Text=ex.Message;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Imagebutton2.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton2_Click);
			this.Imagebutton3.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton3_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		

		}
		#endregion

	

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// The current text of the box, as posted back, is appended unchanged as the StrTime
			// query value; an empty box sends an empty StrTime.
			Response.Redirect("../include/TimePast.aspx?StrTime="+Melvovex_StarCRM_Time.Text);
		}

		private void Imagebutton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Melvovex_StarCRM_FromTime.Text);
		}

		private void Imagebutton3_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Melvovex_StarCRM_ToTime.Text);
		}

	}
}
