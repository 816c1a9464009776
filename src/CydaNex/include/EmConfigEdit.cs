/*
 * Adds or edits one row of the Wsdn_StarCRM_Config table from an ASP.NET page, and the "mode"
 * query value decides which. On first load BindList fills the type drop-down. In edit mode
 * ReadData then copies the row named by the "id" query value into the text boxes. Both save
 * buttons stay off unless the session rights allow them. On postback each save button runs
 * ValidateCustom first, then AddData builds an INSERT string or EditData builds an UPDATE string,
 * with text quoted through SqlText. The Id text box carries the row key from ReadData to EditData
 * across the postback.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebHelp;

namespace CydaNex.include {
	/// <summary>
	///		EmConfigEdit 的摘要说明。
	/// </summary>
	public class EmConfigEdit : System.Web.UI.Page {
		protected System.Web.UI.WebControls.Button	Button1;
		/// <summary>
		/// ReadData fills this box, and BtSubmit_Click parses it back to an int, so the update
		/// targets the row that was loaded.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox	Melvovex_StarCRM_Id;
		protected System.Web.UI.WebControls.Label		Label1;
		protected System.Web.UI.WebControls.Label		Label2;
		protected System.Web.UI.WebControls.Label		Label3;
		protected System.Web.UI.WebControls.Label		Label6;
		protected System.Web.UI.WebControls.CheckBox	DeleteFlag;
		protected System.Web.UI.WebControls.Panel		Panel1;
		protected System.Web.UI.WebControls.Button	BtSubmit;
		protected System.Web.UI.WebControls.Button	Btcopy;
		protected System.Web.UI.WebControls.Button	Button2;
		protected System.Web.UI.WebControls.Label		Msg;
		protected System.Web.UI.WebControls.TextBox	Melvovex_StarCRM_Name;
		protected System.Web.UI.WebControls.TextBox	Melvovex_StarCRM_Num;
		protected System.Web.UI.WebControls.TextBox	Melvovex_StarCRM_info;
		/// <summary>
		/// Each item's text is the type name and its value is the type id, so the id is what gets
		/// saved in the Ctype column.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList Melvovex_StarCRM_Ctype;
		protected System.Web.UI.WebControls.DataGrid	DGValidate;

		#region MASTER
		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack) {
				if (Request.QueryString["mode"]=="add") {
					this.BtSubmit.Text="添加配置内容";
					BindList();
					// In add mode the "type" query value picks the first entry shown, matched
					// against item values, which are the type ids.
					this.Melvovex_StarCRM_Ctype.Items.FindByValue(Request.QueryString["type"]).Selected=true;
				} else {
					// A missing id gives null, which differs from "", so this branch runs then as
					// well. ReadData selects among the items BindList has just added, so BindList
					// goes first.
					if(Request.QueryString["id"]!="") {
						BindList();
						ReadData();
					}
					this.BtSubmit.Text="修改配置内容";
				}
				
				// Both save buttons start disabled and are enabled only when Stringhelp.IsIn
				// reports "5" within Session["right1"].
				this.Btcopy.Enabled=false;
				this.BtSubmit.Enabled=false;
				if (WebHelp.Stringhelp.IsIn(this.Session["right1"].ToString(),"5")){
					this.BtSubmit.Enabled=true;
					this.Btcopy.Enabled=true;
				}
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e) {
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器 
		///		修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {    
			this.BtSubmit.Click += new System.EventHandler(this.BtSubmit_Click);
			this.Btcopy.Click += new System.EventHandler(this.Btcopy_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		#endregion

		#region 连接数据
		private void BtSubmit_Click(object sender, System.EventArgs e) {
			if (!ValidateCustom()) return;
			if (Request.QueryString["mode"] == "add")
			{
				// Empty Num text becomes 0, otherwise it is parsed, so "12.5" gives 12.5. The
				// check box is stored as "Y" or "N".
				AddData(Melvovex_StarCRM_Name.Text,Melvovex_StarCRM_Ctype.SelectedValue,Melvovex_StarCRM_Num.Text==""?0:Convert.ToDouble(Melvovex_StarCRM_Num.Text),Melvovex_StarCRM_info.Text,DeleteFlag.Checked?"Y":"N");
			}
			else
			{
				EditData(Convert.ToInt32(Melvovex_StarCRM_Id.Text),Melvovex_StarCRM_Name.Text,Melvovex_StarCRM_Ctype.SelectedValue,Melvovex_StarCRM_Num.Text==""?0:Convert.ToDouble(Melvovex_StarCRM_Num.Text),Melvovex_StarCRM_info.Text,DeleteFlag.Checked?"Y":"N");
			}
		}

		/// <summary>
		/// This button always inserts, even in edit mode, so it saves the shown values as a new row
		/// and leaves the loaded row as it was.
		/// </summary>
		private void Btcopy_Click(object sender, System.EventArgs e) {
			if (!ValidateCustom()) return;
			AddData(Melvovex_StarCRM_Name.Text, Melvovex_StarCRM_Ctype.SelectedValue, Melvovex_StarCRM_Num.Text==""?0:Convert.ToDouble(Melvovex_StarCRM_Num.Text), Melvovex_StarCRM_info.Text, DeleteFlag.Checked?"Y":"N");
		}

		private void Button2_Click(object sender, System.EventArgs e) {
			// Returns to the list page and passes the same "type" value on.
			Response.Redirect("EsystemConfig.aspx?type="+Request.QueryString["type"]+"");
		}

		private void ReadData() {
			string   StrSelect="";
			string Melvovex_StarCRM_Id=Request.QueryString["id"];

			try {
				// Convert.ToInt32 parses the id before it is joined into the query, so only a
				// number reaches the SQL text. Non-numeric text throws, and the catch reports it
				// in Msg.
				StrSelect="select * from  [Wsdn_StarCRM_Config] where  Wsdn_StarCRM_Id="+Convert.ToInt32(Melvovex_StarCRM_Id);
				ADOHelper CnnDB=new ADOHelper();
				OleDbDataReader myReader=CnnDB.ExecuteRead(StrSelect);
				// Each row read overwrites the controls, so the last row wins. With no row the
				// boxes stay empty.
				while (myReader.Read()) {
					this.Melvovex_StarCRM_Id.Text=myReader["Wsdn_StarCRM_Id"].ToString();
					this.Melvovex_StarCRM_Name.Text=myReader["Wsdn_StarCRM_Name"].ToString();
					this.Melvovex_StarCRM_Num.Text=myReader["Wsdn_StarCRM_Num"].ToString();
					this.Melvovex_StarCRM_info.Text=myReader["Wsdn_StarCRM_info"].ToString();
					// The stored Ctype is trimmed before matching, since it must equal an item
					// value exactly.
					this.Melvovex_StarCRM_Ctype.Items.FindByValue(myReader["Wsdn_StarCRM_Ctype"].ToString().Trim()).Selected=true;
					// Only an exact "Y" ticks the box. Any other value, including an empty one
					// from DBNull, clears it.
					if("Y"==myReader["DeleteFlag"].ToString()) {
						DeleteFlag.Checked =true;
					}
					else {
						DeleteFlag.Checked =false;
					}
				}
				CnnDB.DisposeD();
				myReader.Close();
			} catch (Exception e1) {
				Msg.Text = e1.Message;
			}
		}

		private void BindList() {
			string   StrSelect="Select * from Wsdn_StarCRM_ConfigType order by Wsdn_StarCRM_Ctype";
			try {
				ADOHelper CnnDB=new ADOHelper();
				OleDbDataReader myReader=CnnDB.ExecuteRead(StrSelect);
				while (myReader.Read()) {
					// Items are appended to whatever the list already holds, and Page_Load calls
					// this only on first load.
					Melvovex_StarCRM_Ctype.Items.Add(new ListItem(myReader["Wsdn_StarCRM_Ctype"].ToString(),myReader["Wsdn_StarCRM_id"].ToString()));
				}
				CnnDB.DisposeD();
				myReader.Close();
			} catch (Exception e5) {
				Msg.Text = e5.Message;
			}
		}

		private void AddData(string Melvovex_StarCRM_Name,string Melvovex_StarCRM_Ctype,double Melvovex_StarCRM_Num,string Melvovex_StarCRM_Info,string DeleteFlag) {
			ADOHelper CnnDB=new ADOHelper();
			string   StrSql;
			// Num is a double joined without quotes, while each text value goes through SqlText
			// and sits inside single quotes.
			StrSql="insert into Wsdn_StarCRM_Config(Wsdn_StarCRM_Name,Wsdn_StarCRM_Ctype,Wsdn_StarCRM_Num,Wsdn_StarCRM_Info,DeleteFlag) values ('"+SqlText(Melvovex_StarCRM_Name)+"','"+SqlText(Melvovex_StarCRM_Ctype)+"',"+Melvovex_StarCRM_Num+",'"+SqlText(Melvovex_StarCRM_Info)+"','"+SqlText(DeleteFlag)+"')";
			CnnDB.ExecuteUpdate(StrSql);
			CnnDB.DisposeD();
			Msg.Text="已成功添加记录";
		}

		private void EditData(int Melvovex_StarCRM_Id,string Melvovex_StarCRM_Name,string Melvovex_StarCRM_Ctype,double Melvovex_StarCRM_Num,string Melvovex_StarCRM_Info,string DeleteFlag) {
			ADOHelper CnnDB=new ADOHelper();
			string   StrSql;
			// Sets the same five columns as AddData, limited to the row whose Id was parsed from
			// the Id box.
			StrSql="update Wsdn_StarCRM_Config set Wsdn_StarCRM_Name='"+SqlText(Melvovex_StarCRM_Name)+"',Wsdn_StarCRM_Ctype='"+SqlText(Melvovex_StarCRM_Ctype)+"',Wsdn_StarCRM_Num="+Melvovex_StarCRM_Num+",Wsdn_StarCRM_Info='"+SqlText(Melvovex_StarCRM_Info)+"',DeleteFlag='"+SqlText(DeleteFlag)+"' where Wsdn_StarCRM_Id="+Melvovex_StarCRM_Id+"";

			CnnDB.ExecuteUpdate(StrSql);
			Msg.Text="已成功修改记录";
			CnnDB.DisposeD();
		}

		/// <summary>
		/// Doubles each single quote so the value fits inside a quoted SQL literal, so it's becomes
		/// it''s. Null is returned unchanged.
		/// </summary>
		private static string SqlText(string value) {
			return value==null?value:value.Replace("'","''");
		}
		#endregion

		#region 检查数据内容
		/// <summary>
		/// Name must be non-empty and Num must pass the Money check. Any rows
		/// Validator.ValidateList returns are bound to DGValidate, and false stops the caller
		/// before any SQL is built.
		/// </summary>
		private bool ValidateCustom() {
			System.Collections.ArrayList ValList=new System.Collections.ArrayList();
			ValList.Add(new ValidateInfo("内容",Melvovex_StarCRM_Name.Text,CheckType.NULLChk));
			ValList.Add(new ValidateInfo("数值表示",Melvovex_StarCRM_Num.Text,CheckType.Money));
			
			System.Data.DataTable dt=WebHelp.Validator.ValidateList(ValList);
			if (dt.Rows.Count>0) {
				DGValidate.DataSource = dt.DefaultView;
				DGValidate.DataBind();
				DGValidate.Visible =true;
				return false;
			}
			else
				DGValidate.Visible =false;
			return true;
		}
		#endregion
	}
}
