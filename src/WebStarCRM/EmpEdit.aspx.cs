/*
 * Drives the employee detail page: on the first request it opens either as an empty add form or as
 * an edit form filled from one Wsdn_StarCRM_Employee row, and it saves that form back as an
 * insert, an update or a copy. The employee name textbox acts as the link key for the related rows
 * shown in DataGrid1, Datagrid2 and Datagrid3, while the numeric id links the file list in
 * DataGridFile. Every database call builds SQL text with values passed through SqlText, runs it
 * through a fresh ADOHelper and then calls DisposeD on it. Save handlers run ValidateCustom, then
 * (for insert and copy) the NotOnly name check, then the write, then put return targets in Session
 * and redirect to a shared result page. Print, file and date buttons hand values to other pages
 * through Session or the query string.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;

namespace WebStarCRM
{
	/// <summary>
	/// Holds no state of its own beyond the server controls below; values survive postbacks only
	/// through the controls' view state, so handlers read the form as last rendered rather than
	/// reloading the record.
	/// </summary>
	public class EmpEdit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Label LabelCF;
		/// <summary>
		/// Numeric key of the loaded record, filled by ReadData; BtEdit_Click and PwReset_Click run
		/// Convert.ToInt32 on it, so it is empty in add mode, where Istate disables the buttons
		/// that need it.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Id;
		protected System.Web.UI.WebControls.Label Label52;
		protected System.Web.UI.WebControls.DataGrid DGValidate;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Employee name used as the link key: the related grids filter on it and Addcode/Addcode1
		/// stamp it onto new rows, which is why Estate makes it read-only once a record is loaded.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Name;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.RadioButtonList Wsdn_StarCRM_Sex;
		protected System.Web.UI.WebControls.Label Label30;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_OldName;
		protected System.Web.UI.WebControls.Label Label31;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Ename;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Department;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Postion;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Tech;
		protected System.Web.UI.WebControls.Label Label25;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_JoinCompanyTime;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		protected System.Web.UI.WebControls.Label Label26;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_FirstWorkTime;
		protected System.Web.UI.WebControls.ImageButton Imagebutton2;
		protected System.Web.UI.WebControls.Label Label33;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Cphone;
		protected System.Web.UI.WebControls.Label Label34;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Email;
		protected System.Web.UI.WebControls.Label Label35;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Address;
		protected System.Web.UI.WebControls.Label Label36;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Postnum;
		protected System.Web.UI.WebControls.Label Label37;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_RegPlace;
		protected System.Web.UI.WebControls.Label Label38;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_NationPlace;
		protected System.Web.UI.WebControls.Label Label39;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Nation;
		protected System.Web.UI.WebControls.Label Label40;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Mobile;
		protected System.Web.UI.WebControls.Label Label41;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Fphone;
		protected System.Web.UI.WebControls.Label Label42;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Birthday;
		protected System.Web.UI.WebControls.ImageButton Imagebutton3;
		protected System.Web.UI.WebControls.Label Label49;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_BargainBeginTime;
		protected System.Web.UI.WebControls.ImageButton Imagebutton4;
		protected System.Web.UI.WebControls.Label Label50;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_BargainEndTime;
		protected System.Web.UI.WebControls.ImageButton Imagebutton5;
		protected System.Web.UI.WebControls.Label Label24;
		protected System.Web.UI.WebControls.CheckBox Wsdn_StarCRM_IsPublic;
		protected System.Web.UI.WebControls.CheckBox Wsdn_StarCRM_Ismerry;
		protected System.Web.UI.WebControls.CheckBox Wsdn_StarCRM_IsStay;
		/// <summary>
		/// Saved as "Y" when checked and "N" otherwise; ReadData checks it only when the stored
		/// value is exactly "Y".
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox DeleteFlag;
		protected System.Web.UI.WebControls.Label Label23;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_LeaveTime;
		protected System.Web.UI.WebControls.ImageButton Imagebutton7;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_School;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Speciality;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Degree;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Graduate;
		protected System.Web.UI.WebControls.ImageButton Imagebutton6;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_EduLanguage;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_EduLangLevel;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_EduComputer;
		protected System.Web.UI.WebControls.Label Label16;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_EduInfo;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Label Label27;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Politi;
		protected System.Web.UI.WebControls.Label Label29;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_OfficePlace;
		protected System.Web.UI.WebControls.Label Label32;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_GoodAt;
		protected System.Web.UI.WebControls.Label Label5;
		/// <summary>
		/// Add and edit store the selected value; ReadData reselects by that value with
		/// FindByValue.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList Wsdn_StarCRM_SalaryType;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList Wsdn_StarCRM_EngageType;
		protected System.Web.UI.WebControls.Label Label43;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_ICQ;
		protected System.Web.UI.WebControls.Label Label44;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_OICQ;
		protected System.Web.UI.WebControls.Label Label45;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_MSN;
		protected System.Web.UI.WebControls.Label Label46;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_LT;
		protected System.Web.UI.WebControls.Label Label17;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_MateName;
		protected System.Web.UI.WebControls.Label Label18;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_ContactName;
		protected System.Web.UI.WebControls.Label Label19;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_ContactPhone;
		protected System.Web.UI.WebControls.Label Label21;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_SocietyNO;
		protected System.Web.UI.WebControls.Label Label22;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_MedicaNO;
		protected System.Web.UI.WebControls.Label Label47;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Bank;
		protected System.Web.UI.WebControls.Label Label48;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_BankAccount;
		protected System.Web.UI.WebControls.Panel Panel4;
		protected System.Web.UI.WebControls.Button Button5;
		/// <summary>
		/// Rich text body; AddData and EditData replace its single quotes with spaces instead of
		/// doubling them, so quotes typed here do not survive a save.
		/// </summary>
		protected FreeTextBoxControls.FreeTextBox Wsdn_StarCRM_Info;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Button Btcopy;
		protected System.Web.UI.WebControls.Button PwReset;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button BtPrint;
		/// <summary>
		/// Index 0 sends the print table to PrintInfo.aspx; any other index sends it to
		/// PrintInfoWord.aspx.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList PrintList;
		/// <summary>
		/// When checked, BtPrint_Click adds the main profile fields to the print table.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox CheckBox2;
		/// <summary>
		/// When checked, BtPrint_Click adds the rich text body from Wsdn_StarCRM_Info to the print
		/// table.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.Button BtFile;
		protected System.Web.UI.WebControls.Label Label51;
		protected System.Web.UI.WebControls.Button BtEdit;
		protected System.Web.UI.WebControls.Button BtNew;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Salary;
		protected System.Web.UI.WebControls.TextBox Wsdn_StarCRM_Identity;
		protected System.Web.UI.WebControls.Label Label20;
		protected System.Web.UI.WebControls.Label Label54;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label Label28;
		protected System.Web.UI.WebControls.Label Label55;
		/// <summary>
		/// Saved by SelectedValue and reselected by value in ReadData, so its list values must
		/// match what is stored in column right1.
		/// </summary>
		protected System.Web.UI.WebControls.RadioButtonList right1;
		/// <summary>
		/// This and the following checkboxes are access switches; those that are saved are written
		/// as 1 or 0 and are read back as checked only when the column text is "True".
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox cal;
		protected System.Web.UI.WebControls.CheckBox chart;
		protected System.Web.UI.WebControls.CheckBox chartcfg;
		protected System.Web.UI.WebControls.CheckBox search;
		protected System.Web.UI.WebControls.CheckBox export;
		protected System.Web.UI.WebControls.CheckBox import;
		protected System.Web.UI.WebControls.CheckBox groupdel;
		protected System.Web.UI.WebControls.CheckBox listf;
		protected System.Web.UI.WebControls.CheckBox lookupf;
		protected System.Web.UI.WebControls.CheckBox pic;
		protected System.Web.UI.WebControls.CheckBox report;
		protected System.Web.UI.WebControls.CheckBox download;
		protected System.Web.UI.WebControls.CheckBox upload;
		/// <summary>
		/// Comma-joined list that DropDownList1_SelectedIndexChanged appends to; it is stored as
		/// plain text in column Tabname.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox Tabname;
		protected System.Web.UI.WebControls.CheckBox Notes;
		protected System.Web.UI.WebControls.CheckBox CheckBox3;
		protected System.Web.UI.WebControls.CheckBox Checkman;
		protected System.Web.UI.WebControls.Label Label56;
		/// <summary>
		/// Only EditData writes addoa and listoa; AddData has no parameters for them.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox addoa;
		protected System.Web.UI.WebControls.CheckBox listoa;
		/// <summary>
		/// Audidep, Trandep, Apprdep, Savedep and Otype are loaded by ReadData and written only by
		/// EditData.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox Audidep;
		protected System.Web.UI.WebControls.TextBox Trandep;
		protected System.Web.UI.WebControls.TextBox Apprdep;
		protected System.Web.UI.WebControls.TextBox Savedep;
		protected System.Web.UI.WebControls.TextBox Otype;
		/// <summary>
		/// Filled by showlist with a prompt item whose value is empty, an item valued "*", and then
		/// one item per StarCRM_RoleG row.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.Label Label57;
		protected System.Web.UI.WebControls.TextBox CheckTb;
		protected System.Web.UI.WebControls.TextBox PassTb;
		protected System.Web.UI.WebControls.Label Label58;
		/// <summary>
		/// TextBox3 and TextBox4 supply the two text values that Btlimit_Click inserts into
		/// StarCRM_limit.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.Label Label59;
		protected System.Web.UI.WebControls.TextBox TextBox4;
		/// <summary>
		/// Lists this employee's StarCRM_limit rows; its edit and delete handlers expect the id in
		/// cell 1 and editable text in cells 2 and 3.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid Datagrid2;
		protected System.Web.UI.WebControls.Button Btlimit;
		protected System.Web.UI.WebControls.Label Label60;
		/// <summary>
		/// Textbox1 and Textbox2 supply the two text values that BtLimitEdit_Click inserts into
		/// StarCRM_limitEdit.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox Textbox1;
		protected System.Web.UI.WebControls.Label Label61;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Web.UI.WebControls.Button BtLimitEdit;
		/// <summary>
		/// Same layout as Datagrid2, but it shows and edits rows of StarCRM_limitEdit.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid Datagrid3;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label53;
		protected System.Web.UI.WebControls.DataGrid DataGridFile;



		/// <summary>
		/// Runs its setup only on the first request, because on postbacks the filled controls come
		/// back from view state and reloading would overwrite the user's edits. Mode "add" gives a
		/// blank form; any other mode, or none at all, is treated as editing.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				if (Request.QueryString["mode"]=="add")
				{
					Istate();
				}
				else
				{
					// Estate comes first so the name becomes read-only, and ReadData must run
					// before the grid bindings because they filter on the name and id textboxes
					// that ReadData fills.
					Estate();
					ReadData();
					BindDbGridFile();
					BindDbGrid2();
					BindDbGrid3();
					Label53.Visible=false;
					BindDbGrid1();
				}
				// Runs in both modes, so the role-group picker is also available on a blank add
				// form.
				showlist();


			}
		}


		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
		/// O'Neil becomes O''Neil. Null comes back as null, which adds nothing when concatenated.
		/// </summary>
		private static string SqlText(string str)
		{
			return str==null?null:str.Replace("'","''");
		}


		/// <summary>
		/// Rebuilds the role-group dropdown from StarCRM_RoleG: the text is Gname and the value is
		/// Ginfo.
		/// </summary>
		private void showlist()
		{
			string SQLcmd = "SELECT * FROM StarCRM_RoleG ";
			ADOHelper myHelper = new ADOHelper();
			OleDbDataReader handle=null;
			try
			{
				handle = myHelper.ExecuteRead(SQLcmd);
				// Clearing first keeps the fixed items and the rows from piling up if this method
				// runs again.
				DropDownList1.Items.Clear();
				DropDownList1.Items.Add(new   ListItem("快速选择权限组",""));
				DropDownList1.Items.Add(new   ListItem("全部权限","*"));
				while (handle.Read())
				{
					DropDownList1.Items.Add(new   ListItem(handle["Gname"].ToString(),handle["Ginfo"].ToString()));
				}
			}
			finally
			{
				// The finally block always releases the helper and the reader, even when reading a
				// row throws.
				myHelper.DisposeD();
				handle.Close();
			}
		}
		/// <summary>
		/// Binds DataGrid1 to the Wsdn_StarCRM_Object rows that are not flagged deleted and whose
		/// Wsdn_StarCRM_Employee column equals the current name.
		/// </summary>
		private void BindDbGrid1()
		{

			string SQLcmd="select * from Wsdn_StarCRM_Object where DeleteFlag='N' and  Wsdn_StarCRM_Employee='"+SqlText(Wsdn_StarCRM_Name.Text)+"'";
			DataSet myDataSet=new DataSet();
			ADOHelper myAdoHelper=new ADOHelper();
			myDataSet=myAdoHelper.ExecuteGet(SQLcmd);
			myAdoHelper.DisposeD();
			// Session key PageSizeB must already be set; if it is missing, ToString on null throws
			// before the grid binds.
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"].ToString());
			DataGrid1.DataSource=myDataSet.Tables[0].DefaultView;
			DataGrid1.DataBind();
		}

		/// <summary>
		/// Sets up add mode: only BtNew stays enabled, because copy, password reset and file upload
		/// all need an id that a blank form does not have.
		/// </summary>
		private void Istate()
		{
			BtNew.Enabled=true;
			BtEdit.Enabled=false;
			Msg.Text="";
			PwReset.Enabled=false;
			Btcopy.Enabled=false;
			BtFile.Enabled=false;
			LabelCF.Visible=false;
		}


		/// <summary>
		/// Sets up edit mode: saving goes through BtEdit, and the name is locked because related
		/// rows are tied to it and it was checked for uniqueness only when it was inserted.
		/// </summary>
		private void Estate()
		{
			Wsdn_StarCRM_Name.ReadOnly=true;
			Btcopy.Enabled=true;
			PwReset.Enabled=true;
			BtNew.Enabled=false;
			BtEdit.Enabled=true;
			Msg.Text="";
		}




		/// <summary>
		/// Returns true when some employee row already has this exact name, so true means the name
		/// is taken. On a query error the message goes to Msg and the method returns false, and the
		/// callers then go on with the insert.
		/// </summary>
		private bool NotOnly(string str)
		{
			//用查询的方法来验证不能输入相同的值
			string myCmd="";
			myCmd="select Wsdn_StarCRM_Name from  [Wsdn_StarCRM_Employee] where  Wsdn_StarCRM_Name='" + SqlText(str) + "'";
			ADOHelper myHelper=new ADOHelper();
			OleDbDataReader dr=null;
			try
			{
				dr=myHelper.ExecuteRead(myCmd);			//返回游标类型
				//如过找到了数据,则转入输入不相同的值
				if(dr.Read())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception e)
			{
				Msg.Text = e.Message;
			}
			finally
			{
				myHelper.DisposeD();
				if(dr!=null) dr.Close();
			}
			return false;
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent must run before base.OnInit so that the Load handler and the control
		/// events are hooked up before the page raises them.
		/// </summary>
		protected override void OnInit(EventArgs e)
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
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.DGValidate.SelectedIndexChanged += new System.EventHandler(this.DGValidate_SelectedIndexChanged);
			this.right1.SelectedIndexChanged += new System.EventHandler(this.right1_SelectedIndexChanged);
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.groupdel.CheckedChanged += new System.EventHandler(this.CheckBox9_CheckedChanged);
			this.Btlimit.Click += new System.EventHandler(this.Btlimit_Click);
			this.Datagrid2.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.Datagrid2_PageIndexChanged);
			this.Datagrid2.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_CancelCommand);
			this.Datagrid2.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_EditCommand);
			this.Datagrid2.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_UpdateCommand);
			this.Datagrid2.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid2_DeleteCommand);
			this.BtLimitEdit.Click += new System.EventHandler(this.BtLimitEdit_Click);
			this.Datagrid3.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.Datagrid3_PageIndexChanged);
			this.Datagrid3.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid3_CancelCommand);
			this.Datagrid3.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid3_EditCommand);
			this.Datagrid3.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid3_UpdateCommand);
			this.Datagrid3.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Datagrid3_DeleteCommand);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Imagebutton6.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton6_Click);
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
			this.Imagebutton2.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton2_Click);
			this.Imagebutton3.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton3_Click);
			this.Imagebutton4.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton4_Click);
			this.Imagebutton5.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton5_Click);
			this.Imagebutton7.Click += new System.Web.UI.ImageClickEventHandler(this.Imagebutton7_Click);
			this.Button5.Click += new System.EventHandler(this.Button5_Click);
			this.BtNew.Click += new System.EventHandler(this.BtNew_Click);
			this.BtEdit.Click += new System.EventHandler(this.BtEdit_Click);
			this.Btcopy.Click += new System.EventHandler(this.Btcopy_Click);
			this.PwReset.Click += new System.EventHandler(this.PwReset_Click);
			this.BtFile.Click += new System.EventHandler(this.BtFile_Click);
			this.BtPrint.Click += new System.EventHandler(this.BtPrint_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Flips Panel2 on each click; view state keeps the current visibility between postbacks,
		/// so the toggle works without any field of its own.
		/// </summary>
		private void Button4_Click(object sender, System.EventArgs e)
		{
			Panel2.Visible =!Panel2.Visible;
		}

		private void Button6_Click(object sender, System.EventArgs e)
		{
			Panel4.Visible =!Panel4.Visible;
		}




		private void Button5_Click(object sender, System.EventArgs e)
		{
			Panel3.Visible =!Panel3.Visible;
		}

		private void Button3_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible =!Panel1.Visible;
		}


		/// <summary>
		/// Builds a two-column table of label and value, puts it in Session, and redirects to a
		/// print page that reads it from there.
		/// </summary>
		private void BtPrint_Click(object sender, System.EventArgs e)	//输出制定格式的excel
		{
			DataTable PrintInfo=new DataTable();
			PrintInfo.Columns.Add(new DataColumn("描述",typeof(string)));
			PrintInfo.Columns.Add(new DataColumn("对应值",typeof(string)));
			DataRow PrintInfoRow;

			// Text fields are added only when they are not empty, so the output has no blank rows;
			// the three list fields are always added.
			if(CheckBox2.Checked==true)
			{
				if(Wsdn_StarCRM_Id.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="编号";
					PrintInfoRow[1]=Wsdn_StarCRM_Id.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}

				if(Wsdn_StarCRM_Name.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="员工ID";
					PrintInfoRow[1]=Wsdn_StarCRM_Name.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				PrintInfoRow=PrintInfo.NewRow();
				PrintInfoRow[0]="性别";
				// SelectedItem is null when no radio item is selected, and this line would then
				// throw; the same holds for the two dropdowns below.
				PrintInfoRow[1]=Wsdn_StarCRM_Sex.SelectedItem.Text;
				PrintInfo.Rows.Add(PrintInfoRow);

				if(Wsdn_StarCRM_Department.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="所属部门";
					PrintInfoRow[1]=Wsdn_StarCRM_Department.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}

				PrintInfoRow=PrintInfo.NewRow();
				PrintInfoRow[0]="雇佣类型";
				PrintInfoRow[1]=Wsdn_StarCRM_EngageType.SelectedItem.Text;
				PrintInfo.Rows.Add(PrintInfoRow);

				PrintInfoRow=PrintInfo.NewRow();
				PrintInfoRow[0]="工资类型";
				PrintInfoRow[1]=Wsdn_StarCRM_SalaryType.SelectedItem.Text;
				PrintInfo.Rows.Add(PrintInfoRow);

				if(Wsdn_StarCRM_Salary.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="年薪";
					PrintInfoRow[1]=Wsdn_StarCRM_Salary.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}

				if(Wsdn_StarCRM_Postion.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="职位";
					PrintInfoRow[1]=Wsdn_StarCRM_Postion.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_JoinCompanyTime.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="加入公司日期";
					PrintInfoRow[1]=Wsdn_StarCRM_JoinCompanyTime.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_FirstWorkTime.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="参加工作时间";
					PrintInfoRow[1]=Wsdn_StarCRM_FirstWorkTime.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Politi.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="政治面貌";
					PrintInfoRow[1]=Wsdn_StarCRM_Politi.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_OfficePlace.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="办公室座位位置";
					PrintInfoRow[1]=Wsdn_StarCRM_OfficePlace.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_BargainBeginTime.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="人事合同开始日期";
					PrintInfoRow[1]=Wsdn_StarCRM_BargainBeginTime.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_BargainEndTime.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="人事合同到期时间";
					PrintInfoRow[1]=Wsdn_StarCRM_BargainEndTime.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_GoodAt.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="特长";
					PrintInfoRow[1]=Wsdn_StarCRM_GoodAt.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_LeaveTime.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="离职时间";
					PrintInfoRow[1]=Wsdn_StarCRM_LeaveTime.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_OldName.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="真实姓名";
					PrintInfoRow[1]=Wsdn_StarCRM_OldName.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Ename.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="英文名";
					PrintInfoRow[1]=Wsdn_StarCRM_Ename.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Cphone.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="工作电话";
					PrintInfoRow[1]=Wsdn_StarCRM_Cphone.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Email.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="电子邮件";
					PrintInfoRow[1]=Wsdn_StarCRM_Email.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Address.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="住址";
					PrintInfoRow[1]=Wsdn_StarCRM_Address.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Postnum.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="邮政编码";
					PrintInfoRow[1]=Wsdn_StarCRM_Postnum.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_RegPlace.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="户口";
					PrintInfoRow[1]=Wsdn_StarCRM_RegPlace.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_NationPlace.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="籍贯";
					PrintInfoRow[1]=Wsdn_StarCRM_NationPlace.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Nation.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="民族";
					PrintInfoRow[1]=Wsdn_StarCRM_Nation.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Mobile.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="手机号码";
					PrintInfoRow[1]=Wsdn_StarCRM_Mobile.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Fphone.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="家庭电话";
					PrintInfoRow[1]=Wsdn_StarCRM_Fphone.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Birthday.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="生日";
					PrintInfoRow[1]=Wsdn_StarCRM_Birthday.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_ICQ.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="ICQ";
					PrintInfoRow[1]=Wsdn_StarCRM_ICQ.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_OICQ.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="OICQ";
					PrintInfoRow[1]=Wsdn_StarCRM_OICQ.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_MSN.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="MSN";
					PrintInfoRow[1]=Wsdn_StarCRM_MSN.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_LT.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="小灵通";
					PrintInfoRow[1]=Wsdn_StarCRM_LT.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_School.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="毕业学校";
					PrintInfoRow[1]=Wsdn_StarCRM_School.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Speciality.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="所学专业";
					PrintInfoRow[1]=Wsdn_StarCRM_Speciality.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Degree.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="学位";
					PrintInfoRow[1]=Wsdn_StarCRM_Degree.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Graduate.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="毕业时间";
					PrintInfoRow[1]=Wsdn_StarCRM_Graduate.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_EduLanguage.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="外语语种";
					PrintInfoRow[1]=Wsdn_StarCRM_EduLanguage.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_EduLangLevel.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="外语水平";
					PrintInfoRow[1]=Wsdn_StarCRM_EduLangLevel.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_EduComputer.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="计算机水平";
					PrintInfoRow[1]=Wsdn_StarCRM_EduComputer.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_EduInfo.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="其他教育情况";
					PrintInfoRow[1]=Wsdn_StarCRM_EduInfo.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}

				
				if(Wsdn_StarCRM_Bank.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="开户银行";
					PrintInfoRow[1]=Wsdn_StarCRM_Bank.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_BankAccount.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="银行账号";
					PrintInfoRow[1]=Wsdn_StarCRM_BankAccount.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_MateName.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="配偶姓名";
					PrintInfoRow[1]=Wsdn_StarCRM_MateName.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_ContactName.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="紧急联系人姓名";
					PrintInfoRow[1]=Wsdn_StarCRM_ContactName.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_ContactPhone.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="紧急联系电话";
					PrintInfoRow[1]=Wsdn_StarCRM_ContactPhone.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_Identity.Text!="")

				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="身份证号码";
					PrintInfoRow[1]=Wsdn_StarCRM_Identity.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}

				if(Wsdn_StarCRM_SocietyNO.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="养老保险号";
					PrintInfoRow[1]=Wsdn_StarCRM_SocietyNO.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
				
				if(Wsdn_StarCRM_MedicaNO.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="医疗保险号";
					PrintInfoRow[1]=Wsdn_StarCRM_MedicaNO.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
			}


			// The rich text body is governed by a separate checkbox, so it can be printed alone or
			// together with the profile fields.
			if(CheckBox1.Checked==true)
			{
				if(Wsdn_StarCRM_Info.Text!="")
				{
					PrintInfoRow=PrintInfo.NewRow();
					PrintInfoRow[0]="其他详细资料";
					PrintInfoRow[1]=Wsdn_StarCRM_Info.Text;
					PrintInfo.Rows.Add(PrintInfoRow);
				}
			}

			// The print pages take their data from Session keys PrintInfo and title, so both must
			// be set before the redirect.
			Session["PrintInfo"]=PrintInfo;				//传递数据信息
			Session["title"]="员工资料";

			// Response.Redirect ends the current response, so nothing after the chosen branch
			// runs.
			if(PrintList.SelectedIndex==0)
			{
				Response.Redirect ("../include/PrintInfo.aspx");
			}
			else
			{
				Response.Redirect ("../include/PrintInfoWord.aspx");
			}

		}

		/// <summary>
		/// Fills every control from one employee row; the row is chosen by the query-string id when
		/// coming from the list, or by StrName when a copy is being opened.
		/// </summary>
		private void ReadData()
		{
			string myCmd="";
			//此处分两种方式进行查询,如果是从列表页面传入则由ID进行查询;如果是添加的时候进行拷贝由姓名进行查询
			//因为在添加的时候拷贝由于没有进行添加操作,ID值为空,无法进行查寻定位.

			string strId=Request.QueryString["id"];
			string strName=Request.QueryString["StrName"];
			// The id is used only when it parses as an int, and then it goes into the SQL as a
			// number without quotes.
			if(strId!=null)//从列表页面传来的值
			{
				int id;
				if(int.TryParse(strId,out id))
				{
					myCmd="select * from  [Wsdn_StarCRM_Employee] where  Wsdn_StarCRM_Id=" + id;
				}
			}
			// Runs after the id branch, so when both parameters are present the name query
			// replaces the id query. If neither one applies, myCmd stays the empty text it started
			// as, and that is what ExecuteRead receives; any exception ends in Msg.
			if(strName!=null)//新建的个体复制
			{
				myCmd="select * from  [Wsdn_StarCRM_Employee] where  Wsdn_StarCRM_Name='" + SqlText(strName) + "'";
			}
			try
			{
				ADOHelper myHelper=new ADOHelper();
				OleDbDataReader str=myHelper.ExecuteRead(myCmd);//返回游标类型
				// With several matching rows each one overwrites the controls and the last one
				// wins; with none, the controls keep their blank markup values.
				while(str.Read())
				{
					

					Wsdn_StarCRM_Id.Text               = str["Wsdn_StarCRM_Id"].ToString();
					Wsdn_StarCRM_Name.Text             = str["Wsdn_StarCRM_Name"].ToString();

					Wsdn_StarCRM_Salary.Text           = str["Wsdn_StarCRM_Salary"].ToString();
					Wsdn_StarCRM_Postion.Text          = str["Wsdn_StarCRM_Postion"].ToString();
					Wsdn_StarCRM_Tech.Text             = str["Wsdn_StarCRM_Tech"].ToString();
					Wsdn_StarCRM_JoinCompanyTime.Text  = str["Wsdn_StarCRM_JoinCompanyTime"].ToString();
					Wsdn_StarCRM_FirstWorkTime.Text    = str["Wsdn_StarCRM_FirstWorkTime"].ToString();
					Wsdn_StarCRM_Politi.Text           = str["Wsdn_StarCRM_Politi"].ToString();
					Wsdn_StarCRM_OfficePlace.Text      = str["Wsdn_StarCRM_OfficePlace"].ToString();
					Wsdn_StarCRM_BargainBeginTime.Text = str["Wsdn_StarCRM_BargainBeginTime"].ToString();
					Wsdn_StarCRM_BargainEndTime.Text   = str["Wsdn_StarCRM_BargainEndTime"].ToString();
					Wsdn_StarCRM_GoodAt.Text           = str["Wsdn_StarCRM_GoodAt"].ToString();
					Wsdn_StarCRM_LeaveTime.Text        = str["Wsdn_StarCRM_LeaveTime"].ToString();
					Wsdn_StarCRM_OldName.Text          = str["Wsdn_StarCRM_OldName"].ToString();
					Wsdn_StarCRM_Ename.Text            = str["Wsdn_StarCRM_Ename"].ToString();
					Wsdn_StarCRM_Cphone.Text           = str["Wsdn_StarCRM_Cphone"].ToString();
					Wsdn_StarCRM_Email.Text            = str["Wsdn_StarCRM_Email"].ToString();
					Wsdn_StarCRM_Address.Text          = str["Wsdn_StarCRM_Address"].ToString();
					Wsdn_StarCRM_Postnum.Text          = str["Wsdn_StarCRM_Postnum"].ToString();
					Wsdn_StarCRM_RegPlace.Text         = str["Wsdn_StarCRM_RegPlace"].ToString();
					Wsdn_StarCRM_NationPlace.Text      = str["Wsdn_StarCRM_NationPlace"].ToString();
					Wsdn_StarCRM_Nation.Text           = str["Wsdn_StarCRM_Nation"].ToString();
					Wsdn_StarCRM_Mobile.Text           = str["Wsdn_StarCRM_Mobile"].ToString();
					Wsdn_StarCRM_Fphone.Text           = str["Wsdn_StarCRM_Fphone"].ToString();
					Wsdn_StarCRM_Birthday.Text         = str["Wsdn_StarCRM_Birthday"].ToString();
					Wsdn_StarCRM_ICQ.Text              = str["Wsdn_StarCRM_ICQ"].ToString();
					Wsdn_StarCRM_OICQ.Text             = str["Wsdn_StarCRM_OICQ"].ToString();
					Wsdn_StarCRM_MSN.Text              = str["Wsdn_StarCRM_MSN"].ToString();
					Wsdn_StarCRM_LT.Text               = str["Wsdn_StarCRM_LT"].ToString();
					Wsdn_StarCRM_School.Text           = str["Wsdn_StarCRM_School"].ToString();
					Wsdn_StarCRM_Speciality.Text       = str["Wsdn_StarCRM_Speciality"].ToString();
					Wsdn_StarCRM_Degree.Text           = str["Wsdn_StarCRM_Degree"].ToString();
					Wsdn_StarCRM_Graduate.Text         = str["Wsdn_StarCRM_Graduate"].ToString();
					Wsdn_StarCRM_EduLanguage.Text      = str["Wsdn_StarCRM_EduLanguage"].ToString();
					Wsdn_StarCRM_EduLangLevel.Text     = str["Wsdn_StarCRM_EduLangLevel"].ToString();
					Wsdn_StarCRM_EduComputer.Text      = str["Wsdn_StarCRM_EduComputer"].ToString();
					Wsdn_StarCRM_EduInfo.Text          = str["Wsdn_StarCRM_EduInfo"].ToString();
					Wsdn_StarCRM_Bank.Text             = str["Wsdn_StarCRM_Bank"].ToString();
					Wsdn_StarCRM_BankAccount.Text      = str["Wsdn_StarCRM_BankAccount"].ToString();

                   
					Wsdn_StarCRM_MateName.Text         = str["Wsdn_StarCRM_MateName"].ToString();
					Wsdn_StarCRM_ContactName.Text      = str["Wsdn_StarCRM_ContactName"].ToString();
					Wsdn_StarCRM_ContactPhone.Text     = str["Wsdn_StarCRM_ContactPhone"].ToString();
					Wsdn_StarCRM_Identity.Text         = str["Wsdn_StarCRM_Identity"].ToString();
					Wsdn_StarCRM_SocietyNO.Text        = str["Wsdn_StarCRM_SocietyNO"].ToString();
					Wsdn_StarCRM_MedicaNO.Text         = str["Wsdn_StarCRM_MedicaNO"].ToString();
					Wsdn_StarCRM_Info.Text             = str["Wsdn_StarCRM_Info"].ToString();

					Tabname.Text            = str["Tabname"].ToString();
					CheckTb.Text            = str["CheckTb"].ToString();
					PassTb.Text             = str["PassTb"].ToString();
					

					// Yes/no flags are stored as "Y" or "N"; any other value, including null,
					// leaves the box unchecked.
					if("Y"== (str["DeleteFlag"].ToString()))
					{
						DeleteFlag.Checked=true;
					}
					else
					{
						DeleteFlag.Checked=false;
					}
					if("Y"== str["Wsdn_StarCRM_IsPublic"].ToString())
					{
						Wsdn_StarCRM_IsPublic.Checked=true;
					}
					else
					{
						Wsdn_StarCRM_IsPublic.Checked=false;
					}
					if("Y"== str["Wsdn_StarCRM_IsStay"].ToString())
					{
						Wsdn_StarCRM_IsStay.Checked=true;
					}
					else
					{
						Wsdn_StarCRM_IsStay.Checked=false;
					}
					if("Y"== str["Wsdn_StarCRM_Ismerry"].ToString())
					{
						Wsdn_StarCRM_Ismerry.Checked=true;
					}
					else
					{
						Wsdn_StarCRM_Ismerry.Checked=false;
					}
					
                                  



					// FindByValue returns null when the stored value is not in the list, which
					// throws here; the outer catch then shows the error, and the controls set
					// further down in this loop stay unfilled.
					Wsdn_StarCRM_Sex.Items.FindByValue(str["Wsdn_StarCRM_Sex"].ToString()).Selected=true;
					right1.Items.FindByValue(str["right1"].ToString()).Selected=true;
					
					// The permission columns are saved as 1 or 0, and a box is checked only when
					// the column's text form is exactly "True".
					if ("True"==str["upload"].ToString())
					{
						upload.Checked=true;
					}
					else
					{
						upload.Checked=false;
					}
					
					if ("True"==str["report"].ToString())
					{
						report.Checked=true;
					}
					else
					{
						report.Checked=false;
					}
					
                    if ("True"==str["chart"].ToString())
					{
						chart.Checked=true;
					}
					else
					{
						chart.Checked=false;
					}
					
					if ("True"==str["search"].ToString())
					{
						search.Checked=true;
					}
					else
					{
						search.Checked=false;
					}
					
                    if ("True"==str["export"].ToString())
					{
						export.Checked=true;
					}
					else
					{
						export.Checked=false;
					}
					
					if ("True"==str["pic"].ToString())
					{
						pic.Checked=true;
					}
					else
					{
						pic.Checked=false;
					}
					
					if ("True"==str["download"].ToString())
					{
						download.Checked=true;
					}
					else
					{
						download.Checked=false;
					}

					if ("True"==str["Notes"].ToString())
					{
						Notes.Checked=true;
					}
					else
					{
						Notes.Checked=false;
					}
					
					if ("True"==str["Checkman"].ToString())
					{
						Checkman.Checked=true;
					}
					else
					{
						Checkman.Checked=false;
					}

					if ("True"==str["addoa"].ToString())
					{
						addoa.Checked=true;
					}
					else
					{
						addoa.Checked=false;
					}
					
					if ("True"==str["listoa"].ToString())
					{
						listoa.Checked=true;
					}
					else
					{
						listoa.Checked=false;
					}

                    
					Audidep.Text=str["Audidep"].ToString();
					Trandep.Text=str["Trandep"].ToString();
					Apprdep.Text=str["Apprdep"].ToString();
					Savedep.Text=str["Savedep"].ToString();
					Otype.Text=str["Otype"].ToString();


					Wsdn_StarCRM_Department.Text       = str["Wsdn_StarCRM_Department"].ToString();
					// The same FindByValue rule applies: a stored engage or salary type missing
					// from the list throws and stops the fill here.
					Wsdn_StarCRM_EngageType.Items.FindByValue(str["Wsdn_StarCRM_EngageType"].ToString()).Selected=true;
					Wsdn_StarCRM_SalaryType.Items.FindByValue(str["Wsdn_StarCRM_SalaryType"].ToString()).Selected=true;
				}
				str.Close();
				myHelper.DisposeD();


			}
			catch (Exception e)
			{
				Msg.Text = e.Message;		//显示错误信息
			}	
		}



		/// <summary>
		/// Order matters: field validation, then the duplicate-name check, then the insert, then
		/// the Session targets, then the redirect. A failed check returns early with the page still
		/// showing the user's input.
		/// </summary>
		private void BtNew_Click(object sender, System.EventArgs e)		//增加
		{
			if(!ValidateCustom()) return;
			if(NotOnly(Wsdn_StarCRM_Name.Text))						//验证不能有相同的输入
			{
				Msg.Text = "您输入了相同的员工ID,请查认后输入不同的员工ID！";			//显示错误信息
				return;
			}
			// An empty salary becomes 0; otherwise Convert.ToInt32 parses it after
			// ValidateCustom's Int check, and the int is widened to the double parameter. Locked
			// is always passed as "N".
			AddData(Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Sex.SelectedItem.Text,right1.SelectedValue,Wsdn_StarCRM_Department.Text,Wsdn_StarCRM_EngageType.SelectedValue,Wsdn_StarCRM_SalaryType.SelectedValue,Wsdn_StarCRM_Salary.Text==""?0:Convert.ToInt32(Wsdn_StarCRM_Salary.Text),Wsdn_StarCRM_Postion.Text,Wsdn_StarCRM_Tech.Text,Wsdn_StarCRM_JoinCompanyTime.Text,Wsdn_StarCRM_FirstWorkTime.Text,Wsdn_StarCRM_Politi.Text,Wsdn_StarCRM_OfficePlace.Text,Wsdn_StarCRM_BargainBeginTime.Text,Wsdn_StarCRM_BargainEndTime.Text,Wsdn_StarCRM_GoodAt.Text,Wsdn_StarCRM_LeaveTime.Text,Wsdn_StarCRM_OldName.Text,Wsdn_StarCRM_Ename.Text,Wsdn_StarCRM_Cphone.Text,Wsdn_StarCRM_Email.Text,Wsdn_StarCRM_Address.Text,Wsdn_StarCRM_Postnum.Text,Wsdn_StarCRM_RegPlace.Text,Wsdn_StarCRM_NationPlace.Text,Wsdn_StarCRM_Nation.Text,Wsdn_StarCRM_Mobile.Text,Wsdn_StarCRM_Fphone.Text,Wsdn_StarCRM_Birthday.Text,Wsdn_StarCRM_ICQ.Text,Wsdn_StarCRM_OICQ.Text,Wsdn_StarCRM_MSN.Text,Wsdn_StarCRM_LT.Text,Wsdn_StarCRM_School.Text,Wsdn_StarCRM_Speciality.Text,Wsdn_StarCRM_Degree.Text,Wsdn_StarCRM_Graduate.Text,Wsdn_StarCRM_EduLanguage.Text,Wsdn_StarCRM_EduLangLevel.Text,Wsdn_StarCRM_EduComputer.Text,Wsdn_StarCRM_EduInfo.Text,Wsdn_StarCRM_Bank.Text,Wsdn_StarCRM_BankAccount.Text,Wsdn_StarCRM_Ismerry.Checked?"Y":"N",Wsdn_StarCRM_MateName.Text,Wsdn_StarCRM_ContactName.Text,Wsdn_StarCRM_ContactPhone.Text,Wsdn_StarCRM_Identity.Text,Wsdn_StarCRM_SocietyNO.Text,Wsdn_StarCRM_MedicaNO.Text,Wsdn_StarCRM_IsStay.Checked?"Y":"N",Wsdn_StarCRM_Info.Text,Tabname.Text,CheckTb.Text,PassTb.Text,Wsdn_StarCRM_IsPublic.Checked?"Y":"N",upload.Checked?1:0,report.Checked?1:0,chart.Checked?1:0,search.Checked?1:0,export.Checked?1:0,pic.Checked?1:0,download.Checked?1:0,Notes.Checked?1:0,Checkman.Checked?1:0,DeleteFlag.Checked?"Y":"N","N");
			// Isok.aspx is given the action code and two return targets, "a" for add here and "e"
			// and "c" in the edit and copy handlers.
			Session["posttype"]="a";
			Session["postnew"]="../human/EmpEdit.aspx?mode=add";//返回添加
			Session["postlist"]="../human/EmpList.aspx";			//返回列表
			this.Page.Response.Redirect("../include/Isok.aspx");
		}

		/// <summary>
		/// Inserts one employee row. The column list and the values must stay in the same order;
		/// there are 67 of each. Text values are quoted after SqlText, while salary and the
		/// permission ints are added without quotes, so "12000" ends up as 12000 in the SQL.
		/// </summary>
		private void AddData(string Wsdn_StarCRM_Name,string Wsdn_StarCRM_Sex,string right1,string Wsdn_StarCRM_Department,string Wsdn_StarCRM_EngageType,string Wsdn_StarCRM_SalaryType, double Wsdn_StarCRM_Salary,string Wsdn_StarCRM_Postion,string Wsdn_StarCRM_Tech,string Wsdn_StarCRM_JoinCompanyTime,string Wsdn_StarCRM_FirstWorkTime,string Wsdn_StarCRM_Politi,string Wsdn_StarCRM_OfficePlace,string Wsdn_StarCRM_BargainBeginTime,string Wsdn_StarCRM_BargainEndTime,string Wsdn_StarCRM_GoodAt,string Wsdn_StarCRM_LeaveTime,string Wsdn_StarCRM_OldName,string Wsdn_StarCRM_Ename,string Wsdn_StarCRM_Cphone,string Wsdn_StarCRM_Email,string Wsdn_StarCRM_Address,string Wsdn_StarCRM_Postnum,string Wsdn_StarCRM_RegPlace, string Wsdn_StarCRM_NationPlace,string Wsdn_StarCRM_Nation,string Wsdn_StarCRM_Mobile,string Wsdn_StarCRM_Fphone,string Wsdn_StarCRM_Birthday,string Wsdn_StarCRM_ICQ,string Wsdn_StarCRM_OICQ,string Wsdn_StarCRM_MSN,string Wsdn_StarCRM_LT,string Wsdn_StarCRM_School,string Wsdn_StarCRM_Speciality,string Wsdn_StarCRM_Degree,string Wsdn_StarCRM_Graduate,string Wsdn_StarCRM_EduLanguage,string Wsdn_StarCRM_EduLangLevel,string Wsdn_StarCRM_EduComputer,string Wsdn_StarCRM_EduInfo,string Wsdn_StarCRM_Bank,string Wsdn_StarCRM_BankAccount,string Wsdn_StarCRM_Ismerry,string Wsdn_StarCRM_MateName,string Wsdn_StarCRM_ContactName,string Wsdn_StarCRM_ContactPhone,string Wsdn_StarCRM_Identity,string Wsdn_StarCRM_SocietyNO,string Wsdn_StarCRM_MedicaNO,string Wsdn_StarCRM_IsStay,string Wsdn_StarCRM_Info,string Tabname,string CheckTb,string PassTb,string Wsdn_StarCRM_IsPublic, int upload, int report, int chart, int search, int export, int pic, int download, int Notes, int Checkman, string DeleteFlag, string Locked)
		{
			//添加记录
			ADOHelper myADOhelper = new ADOHelper();
			string strCmd = "insert into Wsdn_StarCRM_Employee(Wsdn_StarCRM_Name, Wsdn_StarCRM_Sex, right1, Wsdn_StarCRM_Department, Wsdn_StarCRM_EngageType, Wsdn_StarCRM_SalaryType,  Wsdn_StarCRM_Salary, Wsdn_StarCRM_Postion, Wsdn_StarCRM_Tech, Wsdn_StarCRM_JoinCompanyTime, Wsdn_StarCRM_FirstWorkTime, Wsdn_StarCRM_Politi, Wsdn_StarCRM_OfficePlace, Wsdn_StarCRM_BargainBeginTime, Wsdn_StarCRM_BargainEndTime, Wsdn_StarCRM_GoodAt, Wsdn_StarCRM_LeaveTime, Wsdn_StarCRM_OldName, Wsdn_StarCRM_Ename, Wsdn_StarCRM_Cphone, Wsdn_StarCRM_Email, Wsdn_StarCRM_Address, Wsdn_StarCRM_Postnum, Wsdn_StarCRM_RegPlace, Wsdn_StarCRM_NationPlace, Wsdn_StarCRM_Nation, Wsdn_StarCRM_Mobile, Wsdn_StarCRM_Fphone, Wsdn_StarCRM_Birthday, Wsdn_StarCRM_ICQ, Wsdn_StarCRM_OICQ, Wsdn_StarCRM_MSN, Wsdn_StarCRM_LT, Wsdn_StarCRM_School, Wsdn_StarCRM_Speciality, Wsdn_StarCRM_Degree, Wsdn_StarCRM_Graduate, Wsdn_StarCRM_EduLanguage, Wsdn_StarCRM_EduLangLevel, Wsdn_StarCRM_EduComputer, Wsdn_StarCRM_EduInfo, Wsdn_StarCRM_Bank, Wsdn_StarCRM_BankAccount, Wsdn_StarCRM_Ismerry, Wsdn_StarCRM_MateName, Wsdn_StarCRM_ContactName, Wsdn_StarCRM_ContactPhone, Wsdn_StarCRM_Identity, Wsdn_StarCRM_SocietyNO, Wsdn_StarCRM_MedicaNO, Wsdn_StarCRM_IsStay, Wsdn_StarCRM_Info, Tabname, CheckTb, PassTb, Wsdn_StarCRM_IsPublic, upload, report, chart, search, export, pic, download, Notes, Checkman, DeleteFlag, Locked) "
				+ "values ('" 	+ SqlText(Wsdn_StarCRM_Name) + "','"
				+ SqlText(Wsdn_StarCRM_Sex) + "','"
				+ SqlText(right1) + "','"

				+ SqlText(Wsdn_StarCRM_Department) + "','"
				+ SqlText(Wsdn_StarCRM_EngageType) + "','"
				+ SqlText(Wsdn_StarCRM_SalaryType) + "'," 

				+ Wsdn_StarCRM_Salary + ",'"
				+ SqlText(Wsdn_StarCRM_Postion) + "','"
				+ SqlText(Wsdn_StarCRM_Tech) + "','"
				+ SqlText(Wsdn_StarCRM_JoinCompanyTime) + "','"
				+ SqlText(Wsdn_StarCRM_FirstWorkTime) + "','"
				+ SqlText(Wsdn_StarCRM_Politi) + "','"
				+ SqlText(Wsdn_StarCRM_OfficePlace) + "','"
				+ SqlText(Wsdn_StarCRM_BargainBeginTime) + "','"
				+ SqlText(Wsdn_StarCRM_BargainEndTime) + "','"
				+ SqlText(Wsdn_StarCRM_GoodAt) + "','"
				+ SqlText(Wsdn_StarCRM_LeaveTime) + "','"
				+ SqlText(Wsdn_StarCRM_OldName) + "','"
				+ SqlText(Wsdn_StarCRM_Ename) + "','"
				+ SqlText(Wsdn_StarCRM_Cphone) + "','"
				+ SqlText(Wsdn_StarCRM_Email) + "','"
				+ SqlText(Wsdn_StarCRM_Address) + "','"
				+ SqlText(Wsdn_StarCRM_Postnum) + "','"
				+ SqlText(Wsdn_StarCRM_RegPlace) + "','"
				+ SqlText(Wsdn_StarCRM_NationPlace) + "','"
				+ SqlText(Wsdn_StarCRM_Nation) + "','"
				+ SqlText(Wsdn_StarCRM_Mobile) + "','"
				+ SqlText(Wsdn_StarCRM_Fphone) + "','"
				+ SqlText(Wsdn_StarCRM_Birthday) + "','"
				+ SqlText(Wsdn_StarCRM_ICQ) + "','"
				+ SqlText(Wsdn_StarCRM_OICQ) + "','"
				+ SqlText(Wsdn_StarCRM_MSN) + "','"
				+ SqlText(Wsdn_StarCRM_LT) + "','"
				+ SqlText(Wsdn_StarCRM_School) + "','"
				+ SqlText(Wsdn_StarCRM_Speciality) + "','"
				+ SqlText(Wsdn_StarCRM_Degree) + "','"
				+ SqlText(Wsdn_StarCRM_Graduate) + "','"
				+ SqlText(Wsdn_StarCRM_EduLanguage) + "','"
				+ SqlText(Wsdn_StarCRM_EduLangLevel) + "','"
				+ SqlText(Wsdn_StarCRM_EduComputer) + "','"
				+ SqlText(Wsdn_StarCRM_EduInfo) + "','"
				+ SqlText(Wsdn_StarCRM_Bank) + "','"
				+ SqlText(Wsdn_StarCRM_BankAccount) + "','"
				+ SqlText(Wsdn_StarCRM_Ismerry) + "','"
				+ SqlText(Wsdn_StarCRM_MateName) + "','"
				+ SqlText(Wsdn_StarCRM_ContactName) + "','"
				+ SqlText(Wsdn_StarCRM_ContactPhone) + "','"
				+ SqlText(Wsdn_StarCRM_Identity) + "','"
				+ SqlText(Wsdn_StarCRM_SocietyNO) + "','"
				+ SqlText(Wsdn_StarCRM_MedicaNO) + "','"
				+ SqlText(Wsdn_StarCRM_IsStay) + "','"
				+ Wsdn_StarCRM_Info.Replace("'"," ") + "','"
				+ SqlText(Tabname) + "','"
				+ SqlText(CheckTb) + "','"
				+ SqlText(PassTb) + "','"
				+ SqlText(Wsdn_StarCRM_IsPublic) + "'," 

				+ upload + ","+ report + ","+ chart + ","+ search + ","+ export + ","+ pic + ","+ download + ","+ Notes + ","+ Checkman + ",'" + SqlText(DeleteFlag) + "','" + SqlText(Locked) + "')";


			// Callers redirect right after this returns, so the Msg text set below is not what the
			// user ends up seeing.
			myADOhelper.ExecuteUpdate(strCmd);		//添加到数据库
			myADOhelper.DisposeD();


			Msg.Text = "已成功添加记录";			//显示成功信息
		}



		/// <summary>
		/// Overwrites every editable column of the row whose Wsdn_StarCRM_Id matches, including the
		/// name, and sets Locked to the value passed in, which callers always give as "N".
		/// </summary>
		private void EditData(int Wsdn_StarCRM_Id, string Wsdn_StarCRM_Name,string Wsdn_StarCRM_Sex,string right1,string Wsdn_StarCRM_Department,string Wsdn_StarCRM_EngageType,string Wsdn_StarCRM_SalaryType,double Wsdn_StarCRM_Salary,string Wsdn_StarCRM_Postion,string Wsdn_StarCRM_Tech,string Wsdn_StarCRM_JoinCompanyTime,string Wsdn_StarCRM_FirstWorkTime,string Wsdn_StarCRM_Politi,string Wsdn_StarCRM_OfficePlace,string Wsdn_StarCRM_BargainBeginTime,string Wsdn_StarCRM_BargainEndTime,string Wsdn_StarCRM_GoodAt,string Wsdn_StarCRM_LeaveTime,string Wsdn_StarCRM_OldName,string Wsdn_StarCRM_Ename,string Wsdn_StarCRM_Cphone,string Wsdn_StarCRM_Email,string Wsdn_StarCRM_Address,string Wsdn_StarCRM_Postnum,string Wsdn_StarCRM_RegPlace, string Wsdn_StarCRM_NationPlace,string Wsdn_StarCRM_Nation,string Wsdn_StarCRM_Mobile,string Wsdn_StarCRM_Fphone,string Wsdn_StarCRM_Birthday,string Wsdn_StarCRM_ICQ,string Wsdn_StarCRM_OICQ,string Wsdn_StarCRM_MSN,string Wsdn_StarCRM_LT,string Wsdn_StarCRM_School,string Wsdn_StarCRM_Speciality,string Wsdn_StarCRM_Degree,string Wsdn_StarCRM_Graduate,string Wsdn_StarCRM_EduLanguage,string Wsdn_StarCRM_EduLangLevel,string Wsdn_StarCRM_EduComputer,string Wsdn_StarCRM_EduInfo,string Wsdn_StarCRM_Bank,string Wsdn_StarCRM_BankAccount,string Wsdn_StarCRM_Ismerry,string Wsdn_StarCRM_MateName,string Wsdn_StarCRM_ContactName,string Wsdn_StarCRM_ContactPhone,string Wsdn_StarCRM_Identity,string Wsdn_StarCRM_SocietyNO,string Wsdn_StarCRM_MedicaNO,string Wsdn_StarCRM_IsStay,string Wsdn_StarCRM_Info,string Tabname,string CheckTb,string PassTb,string Wsdn_StarCRM_IsPublic, int upload, int report, int chart, int search, int export, int pic, int download, int Notes, int Checkman, int addoa, int listoa, string Audidep, string Trandep, string Apprdep, string Savedep, string Otype, string DeleteFlag, string Locked)
		{
			//修改记录
			ADOHelper myADOhelper = new ADOHelper();
			// Same quoting rules as AddData: salary, the permission ints and the id go in as
			// numbers, and everything else is single-quoted text.
			string strCmd = "update Wsdn_StarCRM_Employee set "
				+ " Wsdn_StarCRM_Name='" 		+ SqlText(Wsdn_StarCRM_Name)
				+ "', Wsdn_StarCRM_Sex='" 		+ SqlText(Wsdn_StarCRM_Sex)
				+ "', right1='" 		        + SqlText(right1)
				
				+ "', Wsdn_StarCRM_Department='"+ SqlText(Wsdn_StarCRM_Department)
				+ "', Wsdn_StarCRM_EngageType='"+ SqlText(Wsdn_StarCRM_EngageType)
				+ "', Wsdn_StarCRM_SalaryType='"+ SqlText(Wsdn_StarCRM_SalaryType)
				+ "', Wsdn_StarCRM_Salary=" 	+ Wsdn_StarCRM_Salary
				+ ", Wsdn_StarCRM_Postion='" 	+ SqlText(Wsdn_StarCRM_Postion)
				+ "', Wsdn_StarCRM_Tech='" 		+ SqlText(Wsdn_StarCRM_Tech)
				+ "', Wsdn_StarCRM_JoinCompanyTime='" + SqlText(Wsdn_StarCRM_JoinCompanyTime)
				+ "', Wsdn_StarCRM_FirstWorkTime='" + SqlText(Wsdn_StarCRM_FirstWorkTime)
				+ "', Wsdn_StarCRM_Politi='" 	+ SqlText(Wsdn_StarCRM_Politi)
				+ "', Wsdn_StarCRM_OfficePlace='" + SqlText(Wsdn_StarCRM_OfficePlace)
				+ "', Wsdn_StarCRM_BargainBeginTime='" + SqlText(Wsdn_StarCRM_BargainBeginTime)
				+ "', Wsdn_StarCRM_BargainEndTime='" + SqlText(Wsdn_StarCRM_BargainEndTime)
				+ "', Wsdn_StarCRM_GoodAt='" 	+ SqlText(Wsdn_StarCRM_GoodAt)
				+ "', Wsdn_StarCRM_LeaveTime='" + SqlText(Wsdn_StarCRM_LeaveTime)
				+ "', Wsdn_StarCRM_OldName='" 	+ SqlText(Wsdn_StarCRM_OldName)
				+ "', Wsdn_StarCRM_Ename='" 	+ SqlText(Wsdn_StarCRM_Ename)
				+ "', Wsdn_StarCRM_Cphone='" 	+ SqlText(Wsdn_StarCRM_Cphone)
				+ "', Wsdn_StarCRM_Email='" 	+ SqlText(Wsdn_StarCRM_Email)
				+ "', Wsdn_StarCRM_Address='" + SqlText(Wsdn_StarCRM_Address)
				+ "', Wsdn_StarCRM_Postnum='" 	+ SqlText(Wsdn_StarCRM_Postnum)
				+ "', Wsdn_StarCRM_RegPlace='" + SqlText(Wsdn_StarCRM_RegPlace)
				+ "', Wsdn_StarCRM_NationPlace='" 	+ SqlText(Wsdn_StarCRM_NationPlace)
				+ "', Wsdn_StarCRM_Nation='" 	+ SqlText(Wsdn_StarCRM_Nation)
				+ "', Wsdn_StarCRM_Mobile='" 	+ SqlText(Wsdn_StarCRM_Mobile)
				+ "', Wsdn_StarCRM_Fphone='" 	+ SqlText(Wsdn_StarCRM_Fphone)
				+ "', Wsdn_StarCRM_Birthday='" 	+ SqlText(Wsdn_StarCRM_Birthday)
				+ "', Wsdn_StarCRM_ICQ='" 	+ SqlText(Wsdn_StarCRM_ICQ)
				+ "', Wsdn_StarCRM_OICQ='" 	+ SqlText(Wsdn_StarCRM_OICQ)
				+ "', Wsdn_StarCRM_MSN='" 	+ SqlText(Wsdn_StarCRM_MSN)
				+ "', Wsdn_StarCRM_LT='" 	+ SqlText(Wsdn_StarCRM_LT)
				+ "', Wsdn_StarCRM_School='" + SqlText(Wsdn_StarCRM_School)
				+ "', Wsdn_StarCRM_Speciality='" + SqlText(Wsdn_StarCRM_Speciality)
				+ "', Wsdn_StarCRM_Degree='" 	+ SqlText(Wsdn_StarCRM_Degree)
				+ "', Wsdn_StarCRM_Graduate='" + SqlText(Wsdn_StarCRM_Graduate)
				+ "', Wsdn_StarCRM_EduLanguage='" 	+ SqlText(Wsdn_StarCRM_EduLanguage)
				+ "', Wsdn_StarCRM_EduLangLevel='" 	+ SqlText(Wsdn_StarCRM_EduLangLevel)
				+ "', Wsdn_StarCRM_EduComputer='" + SqlText(Wsdn_StarCRM_EduComputer)
				+ "', Wsdn_StarCRM_EduInfo='" 	+ SqlText(Wsdn_StarCRM_EduInfo)
				+ "', Wsdn_StarCRM_Bank='" 	+ SqlText(Wsdn_StarCRM_Bank)
				+ "', Wsdn_StarCRM_BankAccount='" + SqlText(Wsdn_StarCRM_BankAccount)
				+ "', Wsdn_StarCRM_Ismerry='" + SqlText(Wsdn_StarCRM_Ismerry)
				+ "', Wsdn_StarCRM_MateName='" 	+ SqlText(Wsdn_StarCRM_MateName)
				+ "', Wsdn_StarCRM_ContactName='" 	+ SqlText(Wsdn_StarCRM_ContactName)
				+ "', Wsdn_StarCRM_ContactPhone='" + SqlText(Wsdn_StarCRM_ContactPhone)
				+ "', Wsdn_StarCRM_Identity='" + SqlText(Wsdn_StarCRM_Identity)
				+ "', Wsdn_StarCRM_SocietyNO='" 	+ SqlText(Wsdn_StarCRM_SocietyNO)
				+ "', Wsdn_StarCRM_MedicaNO='" 	+ SqlText(Wsdn_StarCRM_MedicaNO)
				+ "', Wsdn_StarCRM_IsStay='" 	+ SqlText(Wsdn_StarCRM_IsStay)

				+ "', Tabname='" 		        + SqlText(Tabname)
				+ "', CheckTb='" 		        + SqlText(CheckTb)
				+ "', PassTb='" 		        + SqlText(PassTb)

				+ "', Wsdn_StarCRM_Info='" 	+ Wsdn_StarCRM_Info.Replace("'"," ")
				+ "', upload=" 				    + upload
				+ ", report="                   + report
				+ ", chart="                    + chart
				+ ", search="                   + search
				+ ", export="                   + export
				+ ", pic="                      + pic
				+ ", download="                 + download
				+ ", Notes="                    + Notes
				+ ", Checkman="                 + Checkman
				+ ", addoa="                 + addoa
				+ ", listoa="                 + listoa
				+ ", Audidep='"                 + SqlText(Audidep)
				+ "', Trandep='"                + SqlText(Trandep)
				+ "', Apprdep='"                + SqlText(Apprdep)
				+ "', Savedep='"                + SqlText(Savedep)
				+ "', Otype='"                  + SqlText(Otype)

				+ "', Wsdn_StarCRM_IsPublic='" + SqlText(Wsdn_StarCRM_IsPublic)
				+ "',DeleteFlag='" 				+ SqlText(DeleteFlag)
				+ "',Locked='" 				+ SqlText(Locked)
				+ "' where Wsdn_StarCRM_Id=" + Wsdn_StarCRM_Id + "";

			myADOhelper.ExecuteUpdate(strCmd);
			myADOhelper.DisposeD();
			Msg.Text = "已成功修改记录";			//显示成功信息
		}


		



		/// <summary>
		/// Checks that the name and department are filled and that salary passes Validator's Int
		/// check; any failures are listed in DGValidate and false is returned so the caller stops
		/// before saving.
		/// </summary>
		private bool ValidateCustom()
		{
			ArrayList vals = new ArrayList();
			vals.Add(new ValidateInfo("员工ID", Wsdn_StarCRM_Name.Text, CheckType.Required)); //字段判断,如果返回为真,错误信息转入错误捕捉
			vals.Add(new ValidateInfo("年薪", Wsdn_StarCRM_Salary.Text, CheckType.Int));
			vals.Add(new ValidateInfo("所属部门", Wsdn_StarCRM_Department.Text, CheckType.Required));

			DataTable errors = Validator.ValidateList(vals);	//返回错误纪录集合

			// A successful pass hides DGValidate again, so errors left from an earlier failed
			// attempt disappear.
			if (errors.Rows.Count > 0)				//如果有错误显示错误
			{
				DGValidate.DataSource = errors.DefaultView;
				DGValidate.DataBind();
				DGValidate.Visible = true;
				return false;
			}
			else
			{
				DGValidate.Visible = false;
				return true;
			}
			}


		/// <summary>
		/// No duplicate-name check is needed here because Estate locked the name, and the update
		/// targets the record by id. An empty id textbox would make Convert.ToInt32 throw.
		/// </summary>
		private void BtEdit_Click(object sender, System.EventArgs e)
		{

			if(!ValidateCustom()) return;			
			EditData(Convert.ToInt32(Wsdn_StarCRM_Id.Text),Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Sex.SelectedItem.Text,right1.SelectedValue,Wsdn_StarCRM_Department.Text,Wsdn_StarCRM_EngageType.SelectedValue,Wsdn_StarCRM_SalaryType.SelectedValue,Wsdn_StarCRM_Salary.Text==""?0:Convert.ToInt32(Wsdn_StarCRM_Salary.Text),Wsdn_StarCRM_Postion.Text,Wsdn_StarCRM_Tech.Text,Wsdn_StarCRM_JoinCompanyTime.Text,Wsdn_StarCRM_FirstWorkTime.Text,Wsdn_StarCRM_Politi.Text,Wsdn_StarCRM_OfficePlace.Text,Wsdn_StarCRM_BargainBeginTime.Text,Wsdn_StarCRM_BargainEndTime.Text,Wsdn_StarCRM_GoodAt.Text,Wsdn_StarCRM_LeaveTime.Text,Wsdn_StarCRM_OldName.Text,Wsdn_StarCRM_Ename.Text,Wsdn_StarCRM_Cphone.Text,Wsdn_StarCRM_Email.Text,Wsdn_StarCRM_Address.Text,Wsdn_StarCRM_Postnum.Text,Wsdn_StarCRM_RegPlace.Text,Wsdn_StarCRM_NationPlace.Text,Wsdn_StarCRM_Nation.Text,Wsdn_StarCRM_Mobile.Text,Wsdn_StarCRM_Fphone.Text,Wsdn_StarCRM_Birthday.Text,Wsdn_StarCRM_ICQ.Text,Wsdn_StarCRM_OICQ.Text,Wsdn_StarCRM_MSN.Text,Wsdn_StarCRM_LT.Text,Wsdn_StarCRM_School.Text,Wsdn_StarCRM_Speciality.Text,Wsdn_StarCRM_Degree.Text,Wsdn_StarCRM_Graduate.Text,Wsdn_StarCRM_EduLanguage.Text,Wsdn_StarCRM_EduLangLevel.Text,Wsdn_StarCRM_EduComputer.Text,Wsdn_StarCRM_EduInfo.Text,Wsdn_StarCRM_Bank.Text,Wsdn_StarCRM_BankAccount.Text,Wsdn_StarCRM_Ismerry.Checked?"Y":"N",Wsdn_StarCRM_MateName.Text,Wsdn_StarCRM_ContactName.Text,Wsdn_StarCRM_ContactPhone.Text,Wsdn_StarCRM_Identity.Text,Wsdn_StarCRM_SocietyNO.Text,Wsdn_StarCRM_MedicaNO.Text,Wsdn_StarCRM_IsStay.Checked?"Y":"N",Wsdn_StarCRM_Info.Text,Tabname.Text,CheckTb.Text,PassTb.Text,Wsdn_StarCRM_IsPublic.Checked?"Y":"N",upload.Checked?1:0,report.Checked?1:0,chart.Checked?1:0,search.Checked?1:0,export.Checked?1:0,pic.Checked?1:0,download.Checked?1:0,Notes.Checked?1:0,Checkman.Checked?1:0,addoa.Checked?1:0,listoa.Checked?1:0,Audidep.Text,Trandep.Text,Apprdep.Text,Savedep.Text,Otype.Text,DeleteFlag.Checked?"Y":"N","N");
			Session["posttype"]="e";
			Session["postnew"]="../human/EmpEdit.aspx?mode=add";//返回添加
			Session["postlist"]="../human/EmpList.aspx";			//返回列表
			this.Page.Response.Redirect("../include/Isok.aspx");
		}



		/// <summary>
		/// Inserts a new row built from the values now on the form. If the name is taken, the name
		/// box is unlocked and BtEdit disabled, so the user types a new name and presses copy again
		/// instead of overwriting the original through edit.
		/// </summary>
		private void Btcopy_Click(object sender, System.EventArgs e)
		{
			if(!ValidateCustom()) return;
			if(NotOnly(Wsdn_StarCRM_Name.Text))						//验证不能有相同的输入
			{
				Msg.Text = "您输入了相同的员工ID,请查认后输入不同的员工ID！";			//显示错误信息
				Wsdn_StarCRM_Name.ReadOnly=false;						//复制要输入新的员工ID,此时不能再保存修改
				BtEdit.Enabled=false;
				return;
			}
			AddData(Wsdn_StarCRM_Name.Text,Wsdn_StarCRM_Sex.SelectedItem.Text,right1.SelectedValue,Wsdn_StarCRM_Department.Text,Wsdn_StarCRM_EngageType.SelectedItem.Text,Wsdn_StarCRM_SalaryType.SelectedItem.Text,Wsdn_StarCRM_Salary.Text==""?0:Convert.ToInt32(Wsdn_StarCRM_Salary.Text),Wsdn_StarCRM_Postion.Text,Wsdn_StarCRM_Tech.Text,Wsdn_StarCRM_JoinCompanyTime.Text,Wsdn_StarCRM_FirstWorkTime.Text,Wsdn_StarCRM_Politi.Text,Wsdn_StarCRM_OfficePlace.Text,Wsdn_StarCRM_BargainBeginTime.Text,Wsdn_StarCRM_BargainEndTime.Text,Wsdn_StarCRM_GoodAt.Text,Wsdn_StarCRM_LeaveTime.Text,Wsdn_StarCRM_OldName.Text,Wsdn_StarCRM_Ename.Text,Wsdn_StarCRM_Cphone.Text,Wsdn_StarCRM_Email.Text,Wsdn_StarCRM_Address.Text,Wsdn_StarCRM_Postnum.Text,Wsdn_StarCRM_RegPlace.Text,Wsdn_StarCRM_NationPlace.Text,Wsdn_StarCRM_Nation.Text,Wsdn_StarCRM_Mobile.Text,Wsdn_StarCRM_Fphone.Text,Wsdn_StarCRM_Birthday.Text,Wsdn_StarCRM_ICQ.Text,Wsdn_StarCRM_OICQ.Text,Wsdn_StarCRM_MSN.Text,Wsdn_StarCRM_LT.Text,Wsdn_StarCRM_School.Text,Wsdn_StarCRM_Speciality.Text,Wsdn_StarCRM_Degree.Text,Wsdn_StarCRM_Graduate.Text,Wsdn_StarCRM_EduLanguage.Text,Wsdn_StarCRM_EduLangLevel.Text,Wsdn_StarCRM_EduComputer.Text,Wsdn_StarCRM_EduInfo.Text,Wsdn_StarCRM_Bank.Text,Wsdn_StarCRM_BankAccount.Text,Wsdn_StarCRM_Ismerry.Checked?"Y":"N",Wsdn_StarCRM_MateName.Text,Wsdn_StarCRM_ContactName.Text,Wsdn_StarCRM_ContactPhone.Text,Wsdn_StarCRM_Identity.Text,Wsdn_StarCRM_SocietyNO.Text,Wsdn_StarCRM_MedicaNO.Text,Wsdn_StarCRM_IsStay.Checked?"Y":"N",Wsdn_StarCRM_Info.Text,Tabname.Text,CheckTb.Text,PassTb.Text,Wsdn_StarCRM_IsPublic.Checked?"Y":"N",upload.Checked?1:0,report.Checked?1:0,chart.Checked?1:0,search.Checked?1:0,export.Checked?1:0,pic.Checked?1:0,download.Checked?1:0,Notes.Checked?1:0,Checkman.Checked?1:0,DeleteFlag.Checked?"Y":"N","N");
			Session["posttype"]="c";
			Session["postnew"]="../human/EmpEdit.aspx?mode=add";//返回添加
			Session["postlist"]="../human/EmpList.aspx";			//返回列表
			Response.Redirect("../include/Isok.aspx");
		}


		/// <summary>
		/// Resets the loaded employee's password; the id comes from the hidden numeric key, so this
		/// works only on a loaded record.
		/// </summary>
		private void PwReset_Click(object sender, System.EventArgs e)
		{
			ResetPw(Convert.ToInt32(Wsdn_StarCRM_Id.Text));
			

		}

				/// <summary>
				/// Sets the password column to the result of Employee.Employee.HashPassword on a
				/// fixed literal, and the success message tells the user that value.
				/// </summary>
				private void ResetPw(int id)
		{
			ADOHelper myADOhelper = new ADOHelper();
			string strCmd = "update Wsdn_StarCRM_Employee set password='" + Employee.Employee.HashPassword("1") + "' where Wsdn_StarCRM_Id=" + id + "";
			myADOhelper.ExecuteUpdate(strCmd);
			myADOhelper.DisposeD();

			Msg.Text = "已成功将该用户密码复位，该用户的密码为1";			//显示成功信息
		}




		/// <summary>
		/// Sends the record id, this page's full address as the return url, a fixed type and a
		/// fixed status to the upload page in the query string.
		/// </summary>
		private void BtFile_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("../include/fileup.aspx?thisid="+Wsdn_StarCRM_Id.Text + "&url="+Request.Url.AbsoluteUri+"&filetype=员工&Status=相关文件");
		}


		/// <summary>
		/// Lists uploaded files whose type is the employee type and whose object id equals this
		/// record's id, compared as text, newest first, with the page size from Session key
		/// PageSizeS.
		/// </summary>
		private void BindDbGridFile()
		{
			string SQLcmd="select * from Wsdn_StarCRM_Url where DeleteFlag='N' and Wsdn_StarCRM_Type='员工' and Wsdn_StarCRM_ObjectId='"+SqlText(Wsdn_StarCRM_Id.Text)+"'";
			SQLcmd+=" order by Wsdn_StarCRM_Time desc";
			DataSet myDataSet=new DataSet();
			ADOHelper myAdoHelper=new ADOHelper();
			myDataSet=myAdoHelper.ExecuteGet(SQLcmd);
			myAdoHelper.DisposeD();
			DataGridFile.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridFile.DataSource=myDataSet.Tables[0].DefaultView;
			DataGridFile.DataBind();
		}

		/// <summary>
		/// Hands the date text unchanged to TimePast.aspx; the other image buttons below do the
		/// same for their own date fields.
		/// </summary>
		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)			//计算时间长度
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Wsdn_StarCRM_JoinCompanyTime.Text);
		}

		private void Imagebutton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Wsdn_StarCRM_FirstWorkTime.Text);
		}

		private void Imagebutton3_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
           Response.Redirect("../include/TimePast.aspx?StrTime="+Wsdn_StarCRM_Birthday.Text);
		}

		private void Imagebutton4_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Wsdn_StarCRM_BargainBeginTime.Text);
		}

		private void Imagebutton5_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Wsdn_StarCRM_BargainEndTime.Text);
		}

		private void Imagebutton7_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Wsdn_StarCRM_LeaveTime.Text);
		}

		private void Imagebutton6_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("../include/TimePast.aspx?StrTime="+Wsdn_StarCRM_Graduate.Text);
		}

		private void CheckBox9_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void DGValidate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Adds the selected group's value to the list with a leading comma, so starting from empty
		/// and picking "*" gives ",*"; picking the prompt item adds a lone comma.
		/// </summary>
		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Tabname.Text=Tabname.Text+","+DropDownList1.SelectedValue;
		}

		/// <summary>
		/// Setting EditItemIndex to -1 leaves edit mode; the grid must be rebound for the change to
		/// take effect.
		/// </summary>
		private void Datagrid2_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			Datagrid2.EditItemIndex=-1;
			BindDbGrid2();
		}

		private void Datagrid2_DeleteCommand(object source, DataGridCommandEventArgs e)
		{

			ADOHelper myADOhelper = new ADOHelper();
			// The id is taken from the text of cell 1, so the grid's second column must display
			// the row id.
			string strCmd2 = "delete  from StarCRM_limit where id="+e.Item.Cells[1].Text;
			myADOhelper.ExecuteUpdate(strCmd2);

			myADOhelper.DisposeD();

			BindDbGrid2();
		}

		private void Datagrid2_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// Rebinding after setting the index is what switches that row into edit mode.
			Datagrid2.EditItemIndex=e.Item.ItemIndex;
			BindDbGrid2();
		}

		private void Datagrid2_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			Datagrid2.CurrentPageIndex=e.NewPageIndex;
			BindDbGrid2();
		}

		private void Datagrid2_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			// DataKeys needs the grid's key field to be an int id; in edit mode cells 2 and 3 each
			// hold a TextBox as their first control.
			int key=(int)Datagrid2.DataKeys[e.Item.ItemIndex];
			String Tname=((TextBox)(e.Item.Cells[2].Controls[0])).Text;
			string Tc=((TextBox)(e.Item.Cells[3].Controls[0])).Text;
			string employee=Wsdn_StarCRM_Name.Text;

			string SQLcmd;
			//修改
			SQLcmd="UPDATE StarCRM_limit SET Tname = '" +SqlText(Tname)+ "', ";
			// Also rewrites the row's employee column to the current name, keeping it tied to this
			// record.
			SQLcmd=SQLcmd + "employee ='" + SqlText(employee) + "',";
			SQLcmd=SQLcmd + "Tc ='" +SqlText(Tc)+ "'";
			SQLcmd=SQLcmd + "where id = " + key + "";
			ADOHelper myAdoHelper=new ADOHelper();
			myAdoHelper.ExecuteUpdate(SQLcmd);							//执行数据更新
			myAdoHelper.DisposeD();


			// Leaves edit mode and rebinds so the saved values show as plain text again.
			Datagrid2.EditItemIndex=-1;
			BindDbGrid2();
		}

		private void Btlimit_Click(object sender, System.EventArgs e)
		{
			// The new row is linked through the current name, so on a blank add form it gets
			// whatever the name box holds at that moment.
			Addcode(TextBox3.Text,TextBox4.Text);
			BindDbGrid2();
		}

		private void Addcode(string name,string info)
		{
			ADOHelper myADOhelper = new ADOHelper();
			string strCmd = "insert into StarCRM_limit  (tname,tc,employee) VALUES "
				+ "('" 	+ SqlText(name) + "','"
				+ SqlText(info) + "','"
				+ SqlText(Wsdn_StarCRM_Name.Text) + "') ";
			myADOhelper.ExecuteUpdate(strCmd);		//添加到数据库
			myADOhelper.DisposeD();


			Msg.Text = "已成功添加记录。";			//显示成功信息
		}

		private void BindDbGrid2()
		{

			// Only this employee's rows are listed, newest id first; the page size comes from
			// Session key PageSizeS.
			string SQLcmd="select * from StarCRM_limit where  employee='"+SqlText(Wsdn_StarCRM_Name.Text)+"' order by id  desc";
			DataSet myDataSet=new DataSet();
			ADOHelper myAdoHelper=new ADOHelper();
			myDataSet=myAdoHelper.ExecuteGet(SQLcmd);
			myAdoHelper.DisposeD();
			Datagrid2.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			Datagrid2.DataSource=myDataSet.Tables[0].DefaultView;
			Datagrid2.DataBind();
		}

		private void BtLimitEdit_Click(object sender, System.EventArgs e)
		{
			// Same flow as Btlimit_Click, but the row goes into StarCRM_limitEdit and Datagrid3 is
			// refreshed.
			Addcode1(Textbox1.Text,Textbox2.Text);
			BindDbGrid3();
		}


		private void Addcode1(string name,string info)
		{
			ADOHelper myADOhelper = new ADOHelper();
			string strCmd = "insert into StarCRM_limitEdit (tname,tc,employee) VALUES "
				+ "('" 	+ SqlText(name) + "','"
				+ SqlText(info) + "','"
				+ SqlText(Wsdn_StarCRM_Name.Text) + "') ";
			myADOhelper.ExecuteUpdate(strCmd);		//添加到数据库
			myADOhelper.DisposeD();

			Msg.Text = "已成功添加记录。";			//显示成功信息
		}

		private void BindDbGrid3()
		{

			string SQLcmd="select * from StarCRM_limitEdit where  employee='"+SqlText(Wsdn_StarCRM_Name.Text)+"' order by id  desc";
			DataSet myDataSet=new DataSet();
			ADOHelper myAdoHelper=new ADOHelper();
			myDataSet=myAdoHelper.ExecuteGet(SQLcmd);
			myAdoHelper.DisposeD();
			Datagrid3.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			Datagrid3.DataSource=myDataSet.Tables[0].DefaultView;
			Datagrid3.DataBind();
		}

		private void Datagrid3_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			Datagrid3.EditItemIndex=-1;
			BindDbGrid3();
		}

		private void Datagrid3_DeleteCommand(object source, DataGridCommandEventArgs e)
		{

			ADOHelper myADOhelper = new ADOHelper();
			// Same contract as Datagrid2: the id must be in cell 1 of Datagrid3.
			string strCmd2 = "delete  from StarCRM_limitEdit where id="+e.Item.Cells[1].Text;
			myADOhelper.ExecuteUpdate(strCmd2);

			myADOhelper.DisposeD();

			BindDbGrid3();
		}

		private void Datagrid3_EditCommand(object source, DataGridCommandEventArgs e)
		{
			Datagrid3.EditItemIndex=e.Item.ItemIndex;
			BindDbGrid3();
		}

		private void Datagrid3_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			Datagrid3.CurrentPageIndex=e.NewPageIndex;
			BindDbGrid3();
		}

		private void Datagrid3_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			// The key is cast to int, and the editors are read from cells 2 and 3, as in
			// Datagrid2_UpdateCommand.
			int key=(int)Datagrid3.DataKeys[e.Item.ItemIndex];
			String Tname=((TextBox)(e.Item.Cells[2].Controls[0])).Text;
			string Tc=((TextBox)(e.Item.Cells[3].Controls[0])).Text;
			string employee=Wsdn_StarCRM_Name.Text;

			string SQLcmd;
			//修改
			SQLcmd="UPDATE StarCRM_limitEdit SET Tname = '" +SqlText(Tname)+ "', ";
			SQLcmd=SQLcmd + "employee ='" + SqlText(employee) + "',";
			SQLcmd=SQLcmd + "Tc ='" +SqlText(Tc)+ "'";
			SQLcmd=SQLcmd + "where id = " + key + "";
			ADOHelper myAdoHelper=new ADOHelper();
			myAdoHelper.ExecuteUpdate(SQLcmd);							//执行数据更新
			myAdoHelper.DisposeD();


			Datagrid3.EditItemIndex=-1;
			BindDbGrid3();
		}

		private void right1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

	}
}
