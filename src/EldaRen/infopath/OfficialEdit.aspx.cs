/*
 * Shows one official-document record, chosen by the "id" query-string value, for viewing and
 * stage-by-stage editing. On the first request it fills the three dropdowns from configuration
 * tables, loads the record into the form, and binds the attachment and note grids. It then enables
 * buttons and opinion editors only where the signed-in employee's permission strings cover the
 * record's Otype or Senddep. Each stage button (audit, transfer, approve, archive) writes the
 * session user's department and name plus one opinion field back to StarCRM_Offic, while the
 * submit button rewrites the whole record. SQL is built by concatenation: text goes through
 * SqlText and ids are converted to int.
 */
using System; 
using System.Web.UI; 
using System.Data.OleDb;
 
namespace EldaRen.infopath{
	public class OfficialEdit: System.Web.UI.Page{
	protected System.Web.UI.WebControls.Button BtSubmit1;
	protected System.Web.UI.WebControls.Button BtFile;
	protected System.Web.UI.WebControls.Label Msg;
	protected System.Web.UI.WebControls.TextBox id;
	protected System.Web.UI.WebControls.TextBox Title;
	protected System.Web.UI.WebControls.TextBox Reason;
	protected System.Web.UI.WebControls.TextBox Otype;
	protected System.Web.UI.WebControls.TextBox SendDate;
	protected System.Web.UI.WebControls.TextBox Senddep;
	protected System.Web.UI.WebControls.TextBox Sender;
	protected System.Web.UI.WebControls.TextBox Code;
	protected System.Web.UI.WebControls.TextBox Shares;
	protected System.Web.UI.WebControls.TextBox Pages;
	protected FreeTextBoxControls.FreeTextBox Info1;
	protected System.Web.UI.WebControls.Button Button3;
	protected System.Web.UI.WebControls.Button Button4;
	protected System.Web.UI.WebControls.Label Label38;
	protected System.Web.UI.WebControls.TextBox Textbox11;
	protected System.Web.UI.WebControls.Button BtNote;
	protected System.Web.UI.WebControls.DataGrid DataGridNote;
	protected System.Web.UI.WebControls.DataGrid DataGridFile;
	protected System.Web.UI.WebControls.TextBox Audidep;
	protected System.Web.UI.WebControls.TextBox Audier;
	protected FreeTextBoxControls.FreeTextBox Info2;
	protected System.Web.UI.WebControls.TextBox Trandep;
	protected System.Web.UI.WebControls.TextBox Traner;
	protected FreeTextBoxControls.FreeTextBox Info3;
	protected System.Web.UI.WebControls.TextBox Apprdep;
	protected System.Web.UI.WebControls.TextBox Apprer;
	protected FreeTextBoxControls.FreeTextBox Info4;
	protected System.Web.UI.WebControls.TextBox Savedep;
	protected System.Web.UI.WebControls.TextBox Saver;
	protected FreeTextBoxControls.FreeTextBox Info5;
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.WebControls.Button Button2;
	protected System.Web.UI.WebControls.Button BAudi;
	protected System.Web.UI.WebControls.Button BTran;
	protected System.Web.UI.WebControls.Button BAppr;
	protected System.Web.UI.WebControls.Button Bsave;
	protected System.Web.UI.WebControls.DropDownList Slevel;
	protected System.Web.UI.WebControls.DropDownList Limitdate;
	protected System.Web.UI.WebControls.DropDownList Oclass;
	protected System.Web.UI.WebControls.Label Label6;

		private void Page_Load(object sender, System.EventArgs e){
			// The dropdowns must be filled before ReadData, which selects their items by value.
			// ReadData must run before BindDbGridFile, which filters by the id text box that
			// ReadData sets. All of this runs only on the first request, so the loaded values and
			// the enabled flags below rely on view state across postbacks.
			if (!IsPostBack){Listc26();Listc27();Listc28();ReadData();BindDbGridFile();BindDbGridNote();
			// Everything starts disabled or read-only, so the permission checks below can only
			// switch things on.
			BtFile.Enabled=false;Button4.Enabled=false;BtSubmit1.Enabled=false;Button3.Enabled=false;
			BAudi.Enabled=false;BTran.Enabled=false;BAppr.Enabled=false;Bsave.Enabled=false;
			// Each check below reads one permission string for Session["EmployeeCode"] (a missing
			// session value converts to 0). It passes when that string contains the record's value
			// or is exactly "*". Since && binds tighter than ||, the non-empty test applies only
			// to the containment branch. That test matters because IndexOf("") returns 0, so an
			// empty value would otherwise match any permission string. Example: permission "A,B"
			// with Otype "B" enables editing, while Otype "C" does not.
			Info5.ReadOnly=true;Info4.ReadOnly=true;Info3.ReadOnly=true;Info2.ReadOnly=true;
			//查阅赋权
		if(Employee.Employee.getstring("Otype",Convert.ToInt32(Session["EmployeeCode"])).IndexOf(Otype.Text)>=0&&Otype.Text!=""||Employee.Employee.getstring("Otype",Convert.ToInt32(Session["EmployeeCode"]))=="*")
		{BtSubmit1.Enabled=true;Button3.Enabled=true;Info2.ReadOnly=false;}
		// Audit, transfer, approval and archiving are granted by department, so these four checks
		// compare against the sending department Senddep rather than Otype. Audit unlocks the same
		// Info2 editor as the Otype grant.
		if(Employee.Employee.getstring("Audidep",Convert.ToInt32(Session["EmployeeCode"])).IndexOf(Senddep.Text)>=0&&Senddep.Text!=""||Employee.Employee.getstring("Audidep",Convert.ToInt32(Session["EmployeeCode"]))=="*")
		{BAudi.Enabled=true;Info2.ReadOnly=false;}
		if(Employee.Employee.getstring("Trandep",Convert.ToInt32(Session["EmployeeCode"])).IndexOf(Senddep.Text)>=0&&Senddep.Text!=""||Employee.Employee.getstring("Trandep",Convert.ToInt32(Session["EmployeeCode"]))=="*")
		{BTran.Enabled=true;Info3.ReadOnly=false;}
		if(Employee.Employee.getstring("Apprdep",Convert.ToInt32(Session["EmployeeCode"])).IndexOf(Senddep.Text)>=0&&Senddep.Text!=""||Employee.Employee.getstring("Apprdep",Convert.ToInt32(Session["EmployeeCode"]))=="*")
		{BAppr.Enabled=true;Info4.ReadOnly=false;}
		if(Employee.Employee.getstring("Savedep",Convert.ToInt32(Session["EmployeeCode"])).IndexOf(Senddep.Text)>=0&&Senddep.Text!=""||Employee.Employee.getstring("Savedep",Convert.ToInt32(Session["EmployeeCode"]))=="*")
		{Bsave.Enabled=true;Info5.ReadOnly=false;}
		// Upload rights need the exact string "True"; any other value leaves both attachment
		// buttons disabled.
		if(Employee.Employee.getstring("upload",Convert.ToInt32(Session["EmployeeCode"]))=="True")
		{BtFile.Enabled=true;Button4.Enabled=true;}
		}
		}

		#region 赋值下拉菜单
//密级
private void Listc26()
{
string sql="SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '公文_密级') and c.deleteflag='N'";
			try
			{
				WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
				OleDbDataReader dr1=ado.ExecuteRead(sql);
				// The placeholder goes in first. When ReadData finds no item matching the stored
				// value, it sets SelectedIndex to -1, which leaves this first item showing, and a
				// later submit stores "-".
				Slevel.Items.Add(new System.Web.UI.WebControls.ListItem("----","-"));
				while (dr1.Read())
				{
					// Each config name serves as both text and value, so StarCRM_Offic stores the
					// display name itself, and ReadData can only reselect values that still appear
					// in this list.
					Slevel.Items.Add(new System.Web.UI.WebControls.ListItem(dr1["Wsdn_StarCRM_Name"].ToString(),dr1["Wsdn_StarCRM_Name"].ToString()));
				}
				ado.DisposeD();
				dr1.Close();
			}
			catch(Exception E)
			{
				// On a failed query the error text goes to Msg, and the list keeps whatever items
				// were added before the failure.
				Msg.Text=E.Message;
			}
}
//归档日期
private void Listc27()
{
// Same pattern as Listc26, filling Limitdate from its own config type.
string sql="SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '公文_保存期限') and c.deleteflag='N'";
			try
			{
				WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
				OleDbDataReader dr1=ado.ExecuteRead(sql);
				Limitdate.Items.Add(new System.Web.UI.WebControls.ListItem("----","-"));
				while (dr1.Read())
				{
					Limitdate.Items.Add(new System.Web.UI.WebControls.ListItem(dr1["Wsdn_StarCRM_Name"].ToString(),dr1["Wsdn_StarCRM_Name"].ToString()));
				}
				ado.DisposeD();
				dr1.Close();
			}
			catch(Exception E)
			{
				Msg.Text=E.Message;
			}
}
//归档类目
private void Listc28()
{
// Same pattern as Listc26, filling Oclass from its own config type.
string sql="SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '公文_归档类目') and c.deleteflag='N'";
			try
			{
				WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
				OleDbDataReader dr1=ado.ExecuteRead(sql);
				Oclass.Items.Add(new System.Web.UI.WebControls.ListItem("----","-"));
				while (dr1.Read())
				{
					Oclass.Items.Add(new System.Web.UI.WebControls.ListItem(dr1["Wsdn_StarCRM_Name"].ToString(),dr1["Wsdn_StarCRM_Name"].ToString()));
				}
				ado.DisposeD();
				dr1.Close();
			}
			catch(Exception E)
			{
				Msg.Text=E.Message;
			}
}

		#endregion
#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e){InitializeComponent();base.OnInit(e);
		}

		/// <summary>
		/// Button3, Button4 and Button2 reuse the handlers of BtSubmit1, BtFile and Button1, so
		/// each pair behaves identically.
		/// </summary>
		private void InitializeComponent(){
   this.BtSubmit1.Click += new System.EventHandler(this.BtSubmit1_Click);
   this.BtFile.Click += new System.EventHandler(this.BtFile_Click);
   this.Button1.Click += new System.EventHandler(this.Button1_Click);
   this.BAudi.Click += new System.EventHandler(this.BAudi_Click);
   this.BTran.Click += new System.EventHandler(this.BTran_Click);
   this.BAppr.Click += new System.EventHandler(this.BAppr_Click);
   this.Bsave.Click += new System.EventHandler(this.Bsave_Click);
   this.Button3.Click += new System.EventHandler(this.BtSubmit1_Click);
   this.Button4.Click += new System.EventHandler(this.BtFile_Click);
   this.Button2.Click += new System.EventHandler(this.Button1_Click);
   this.BtNote.Click += new System.EventHandler(this.BtNote_Click);
   this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 提交修改
		private void BtSubmit1_Click(object sender, System.EventArgs e)
		{
			
			// The record key comes from the query string rather than the id text box. A missing
			// value converts to 0, and a non-numeric one throws FormatException with no try block
			// around it. All arguments are strings in EditData's positional order, so a swap would
			// not be caught by the compiler.
			EditData(Convert.ToInt32(Request.QueryString["id"]),Title.Text,Reason.Text,Otype.Text,Code.Text,Slevel.SelectedValue,Shares.Text,Pages.Text,Audidep.Text,Audier.Text,Trandep.Text,Traner.Text,Apprdep.Text,Apprer.Text,Savedep.Text,Saver.Text,Limitdate.SelectedValue,Oclass.SelectedValue,Info1.Text,Info2.Text,Info3.Text,Info4.Text,Info5.Text);
		}
		#endregion 
 
		#region 读取记录
		private void ReadData(){
			string mySql="";WebHelp.ADOHelper ado=null;OleDbDataReader dr1=null;
			try{
				// Converting the query value to int before concatenating means only a number
				// reaches the WHERE clause.
				mySql="select * from  StarCRM_Offic where id="+Convert.ToInt32(Request.QueryString["id"]);
				ado=new WebHelp.ADOHelper();
				dr1=ado.ExecuteRead(mySql);
				// If no row matches, every control keeps its empty default; if several rows
				// matched, the last one read would win.
				while(dr1.Read()){
					Title.Text=dr1["Title"].ToString();
					Reason.Text=dr1["Reason"].ToString();
					Otype.Text=dr1["Otype"].ToString();
					SendDate.Text=dr1["SendDate"].ToString();
					Code.Text=dr1["Code"].ToString();
					Shares.Text=dr1["Shares"].ToString();
					Pages.Text=dr1["Pages"].ToString();
					Senddep.Text=dr1["Senddep"].ToString();
					Sender.Text=dr1["Sender"].ToString();
					Info1.Text=dr1["Info1"].ToString();
					Info2.Text=dr1["Info2"].ToString();
					Info3.Text=dr1["Info3"].ToString();
					Info4.Text=dr1["Info4"].ToString();
					Info5.Text=dr1["Info5"].ToString();
					Audidep.Text=dr1["Audidep"].ToString();
					Audier.Text=dr1["Audier"].ToString();
					Trandep.Text=dr1["Trandep"].ToString();
					Traner.Text=dr1["Traner"].ToString();
					Apprdep.Text=dr1["Apprdep"].ToString();
					Apprer.Text=dr1["Apprer"].ToString();
					Savedep.Text=dr1["Savedep"].ToString();
					Saver.Text=dr1["Saver"].ToString();
					// FindByValue returns null for a value not in the list, and IndexOf(null)
					// gives -1, which clears the selection.
					Slevel.SelectedIndex=Slevel.Items.IndexOf(Slevel.Items.FindByValue(dr1["Slevel"].ToString()));
					Limitdate.SelectedIndex=Limitdate.Items.IndexOf(Limitdate.Items.FindByValue(dr1["Limitdate"].ToString()));
					Oclass.SelectedIndex=Oclass.Items.IndexOf(Oclass.Items.FindByValue(dr1["Oclass"].ToString()));
					// The id text box gets the database id, which BindDbGridFile later uses as the
					// attachment key.
					id.Text=dr1["id"].ToString();
				}
			}
			catch(Exception E){
				Msg.Text = E.Message;
			}
			finally{
				// Runs on success and failure alike, closing the reader before disposing the
				// helper.
				if(dr1!=null)dr1.Close();if(ado!=null)ado.DisposeD();
			}
		}
		#endregion

		#region 保存记录
		/// <summary>
		/// Rewrites every editable column in a single UPDATE, including all five opinion fields,
		/// while leaving SendDate, Senddep and Sender untouched. With no try block, a database
		/// error propagates and the success message is never set.
		/// </summary>
		private void EditData(int id,string Title,string Reason,string Otype,string Code,string Slevel,string Shares,string Pages,string Audidep,string Audier,string Trandep,string Traner,string Apprdep,string Apprer,string Savedep,string Saver,string Limitdate,string Oclass,string Info1,string Info2,string Info3,string Info4,string Info5){
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			string mySql="update StarCRM_Offic set Title='"+SqlText(Title)+"',Reason='"+SqlText(Reason)+"',Otype='"+SqlText(Otype)+"',Code='"+SqlText(Code)+"',Slevel='"+SqlText(Slevel)+"',Shares='"+SqlText(Shares)+"',Pages='"+SqlText(Pages)+"',Audidep='"+SqlText(Audidep)+"',Audier='"+SqlText(Audier)+"',Trandep='"+SqlText(Trandep)+"',Traner='"+SqlText(Traner)+"',Apprdep='"+SqlText(Apprdep)+"',Apprer='"+SqlText(Apprer)+"',Savedep='"+SqlText(Savedep)+"',Saver='"+SqlText(Saver)+"',Limitdate='"+SqlText(Limitdate)+"',Oclass='"+SqlText(Oclass)+"',Info1='"+SqlText(Info1)+"',Info2='"+SqlText(Info2)+"',Info3='"+SqlText(Info3)+"',Info4='"+SqlText(Info4)+"',Info5='"+SqlText(Info5)+"' where id="+id+"";
			ado.ExecuteUpdate(mySql);
			ado.DisposeD();
			Msg.Text="已成功保存记录";
		}

		/// <summary>
		/// Doubles single quotes so the value fits inside a quoted SQL literal (O'Neil becomes
		/// O''Neil), and turns null into an empty string.
		/// </summary>
		private static string SqlText(string s)
		{
			return s==null?"":s.Replace("'","''");
		}
		#endregion
 
		#region 附件上传
		private void BtFile_Click(object sender, System.EventArgs e){
			// Passes the record id, this page's full absolute URL (so the upload page can return
			// here) and the document type to the shared upload page.
			Response.Redirect("../include/fileup.aspx?thisid="+Request.QueryString["id"]+"&url="+Request.Url.AbsoluteUri+"&filetype=公文&Status=公文");
		}
		#endregion
		
		#region 备忘发表
			private void BtNote_Click(object sender, System.EventArgs e)
		{
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			// The note is keyed by type plus the query-string id stored as text. It is stamped
			// with the session name and department and the server's current time in its default
			// string format. DeleteFlag 'N' makes it visible to BindDbGridNote.
			string mysql="insert into Wsdn_StarCRM_Note(Wsdn_StarCRM_Name,Wsdn_StarCRM_Type,Wsdn_StarCRM_ObjectId,Wsdn_StarCRM_Employee,Wsdn_StarCRM_Department,Wsdn_StarCRM_Time,Wsdn_StarCRM_Status,DeleteFlag) values ('"+SqlText(Textbox11.Text)+"','公文','"+SqlText(Request.QueryString["id"])+"','"+SqlText(Convert.ToString(Session["Name"]))+"','"+SqlText(Convert.ToString(Session["Department"]))+"','"+System.DateTime.Now.ToString()+"','备忘','N')";
			ado.ExecuteUpdate(mysql);ado.DisposeD();
			Msg.Text = "已成功发表备忘！";
			// Rebinding shows the new note without reloading the page.
			BindDbGridNote();
		}
		#endregion
		#region 绑定附件列表
			private void BindDbGridFile()
		{
			// Attachments are keyed by id.Text, which ReadData sets, while notes use the query
			// string; both hold the same record id once ReadData has run.
			string mySql="select * from Wsdn_StarCRM_Url where DeleteFlag='N' and Wsdn_StarCRM_Type='公文' and Wsdn_StarCRM_ObjectId='"+SqlText(id.Text)+"'";
			mySql=mySql+ " order by Wsdn_StarCRM_Time desc";
			System.Data.DataSet myDs=new System.Data.DataSet();
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			myDs=ado.ExecuteGet(mySql);
			ado.DisposeD();
			// Session["PageSizeS"] must be set, or ToString throws NullReferenceException.
			DataGridFile.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridFile.DataSource=myDs.Tables[0].DefaultView;
			DataGridFile.DataBind();
		}
		#endregion
		#region 绑定备忘列表
			private void BindDbGridNote()
		{
			string mySql="select * from Wsdn_StarCRM_Note where DeleteFlag='N' and Wsdn_StarCRM_Type='公文' and Wsdn_StarCRM_ObjectId='"+SqlText(Request.QueryString["id"])+"'";
			mySql=mySql+ " order by Wsdn_StarCRM_Time desc";
			System.Data.DataSet myDs=new System.Data.DataSet();
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			myDs=ado.ExecuteGet(mySql);
			ado.DisposeD();
			DataGridNote.PageSize=Convert.ToInt32(Session["PageSizeS"].ToString());
			DataGridNote.DataSource=myDs.Tables[0].DefaultView;
			DataGridNote.DataBind();
		}
		#endregion
		private void Button1_Click(object sender, System.EventArgs e){
			Response.Redirect("OfficialList.aspx");
		}
		#region 审核
		/// <summary>
		/// Stamps the audit stage with the session user's department and name plus the Info2
		/// opinion, then mirrors the stamp into the text boxes so the page matches without
		/// rereading. Session["Department"] and Session["Name"] must exist, or ToString throws.
		/// </summary>
		private void BAudi_Click(object sender, System.EventArgs e)
		{
		WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			string mySql="update StarCRM_Offic set Audidep='"+SqlText(Session["Department"].ToString())+"',Audier='"+SqlText(Session["Name"].ToString())+"',Info2='"+SqlText(Info2.Text)+"' where id="+Convert.ToInt32(Request.QueryString["id"])+"";
			ado.ExecuteUpdate(mySql);
			ado.DisposeD();
			Audidep.Text=Session["Department"].ToString();Audier.Text=Session["Name"].ToString();
			Msg.Text="已成功审核记录";
		}
		#endregion

		#region 转办
		/// <summary>
		/// Same stamping as BAudi_Click, for the transfer stage and Info3.
		/// </summary>
		private void BTran_Click(object sender, System.EventArgs e)
		{
		WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			string mySql="update StarCRM_Offic set Trandep='"+SqlText(Session["Department"].ToString())+"',Traner='"+SqlText(Session["Name"].ToString())+"',Info3='"+SqlText(Info3.Text)+"' where id="+Convert.ToInt32(Request.QueryString["id"])+"";
			ado.ExecuteUpdate(mySql);
			ado.DisposeD();
			Trandep.Text=Session["Department"].ToString();Traner.Text=Session["Name"].ToString();
			Msg.Text="已成功转办记录";
		}
		#endregion

		#region 审批
		/// <summary>
		/// Same stamping as BAudi_Click, for the approval stage and Info4.
		/// </summary>
		private void BAppr_Click(object sender, System.EventArgs e)
		{
		WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			string mySql="update StarCRM_Offic set Apprdep='"+SqlText(Session["Department"].ToString())+"',Apprer='"+SqlText(Session["Name"].ToString())+"',Info4='"+SqlText(Info4.Text)+"' where id="+Convert.ToInt32(Request.QueryString["id"])+"";
			ado.ExecuteUpdate(mySql);
			ado.DisposeD();
			Apprdep.Text=Session["Department"].ToString();Apprer.Text=Session["Name"].ToString();
			Msg.Text="已成功审批记录";
		}
		#endregion

		#region 存档
		/// <summary>
		/// Archiving also saves the Limitdate and Oclass selections with Info5. A non-empty Saver
		/// is what OfficialList counts as archived.
		/// </summary>
		private void Bsave_Click(object sender, System.EventArgs e)
		{
		WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			string mySql="update StarCRM_Offic set Savedep='"+SqlText(Session["Department"].ToString())+"',Saver='"+SqlText(Session["Name"].ToString())+"',Limitdate='"+SqlText(Limitdate.SelectedValue)+"',Oclass='"+SqlText(Oclass.SelectedValue)+"',Info5='"+SqlText(Info5.Text)+"' where id="+Convert.ToInt32(Request.QueryString["id"])+"";
			ado.ExecuteUpdate(mySql);
			ado.DisposeD();
			Savedep.Text=Session["Department"].ToString();Saver.Text=Session["Name"].ToString();
			Msg.Text="已成功存档";
		}
		#endregion

		private void Oclass_TextChanged(object sender, System.EventArgs e)
		{

		}
	  }
}
