/*
 * Lets the user set two page sizes, a large one and a small one. Each drop-down copies its
 * selected text into the matching text box, and Button2 fills in default values. Button1 validates
 * both boxes, writes them to the user's employee row, and only then stores them in
 * Session["PageSizeB"] and Session["PageSizeS"], which grid pages such as Pluslist read. Results
 * and errors appear in Msg, and validation errors in DGValidate.
 */
namespace WebStarCRM.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Collections;
	using WebHelp;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		PageSize 的摘要说明。
	/// </summary>
	public class PageSize : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.DataGrid DGValidate;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList DropDownList2;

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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.DropDownList2.SelectedIndexChanged += new System.EventHandler(this.DropDownList2_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the text box changes; nothing is saved until Button1 is pressed.
			TextBox1.Text=DropDownList1.SelectedItem.Text;
		}

		private void DropDownList2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TextBox2.Text=DropDownList2.SelectedItem.Text;
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			if (!ValidateCustom()) return;

			// Convert.ToInt32 runs only after ValidateCustom has returned true. The session keeps
			// the original text, so Pluslist converts it again when binding.
			if (!this.EditPageSize( Convert.ToInt32(TextBox1.Text), Convert.ToInt32(TextBox2.Text))) return;
			// The session is updated only after the database write succeeded, so a failed write
			// leaves the previous sizes in effect.
			this.Session["PageSizeB"]=TextBox1.Text;
			this.Session["PageSizeS"]=TextBox2.Text;

			// This replaces the message that EditPageSize set on success.
			Msg.Text="设置成功！";
		}


		private bool ValidateCustom()
		{
			ArrayList vList = new ArrayList(); //验证列表
			vList.Add(new ValidateInfo("大页分页数" , TextBox1.Text , CheckType.MaxLength ));
			vList.Add(new ValidateInfo("小页分页数" , TextBox2.Text , CheckType.MaxLength ));

			vList.Add(new ValidateInfo("大页分页数" , TextBox1.Text, CheckType.IntegerType ));
			vList.Add(new ValidateInfo("小页分页数" , TextBox2.Text, CheckType.IntegerType ));

			// Any row in the returned table counts as a failure; the rows are shown in DGValidate
			// and nothing is saved.
			DataTable ErrList = Validator.ValidateList(vList);
			if(ErrList.Rows.Count>0) 
			{
				DGValidate.DataSource = ErrList.DefaultView;
				DGValidate.DataBind();
				DGValidate.Visible=true;
				return false;
			}
			else
			{
				DGValidate.Visible=false;
				return true;
			}

		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			// This only fills the boxes; Button1 must still be pressed to save them.
			TextBox1.Text="18";
			TextBox2.Text="6";
		}

		private bool EditPageSize(int PageSizeB,int PageSizeS)
		{
			string strSql;
			// Both sizes are ints, so they go into the SQL unquoted. The row to update is chosen
			// by Session["EmployeeCode"].
			strSql="UPDATE [Wsdn_StarCRM_Employee]  set PageSizeB=" + PageSizeB + ",PageSizeS=" + 
				PageSizeS + " where Wsdn_StarCRM_Id=" + Session["EmployeeCode"];
			
			WebHelp.ADOHelper myDB  = new WebHelp.ADOHelper();
			try
			{
				myDB.ExecuteUpdate(strSql);
				Msg.Text="已成功修改记录";
				return true;
			}
			catch(Exception ee)
			{
				// On failure, the SQL text is appended to the error message, and returning false
				// stops Button1_Click before the session changes.
				Msg.Text=ee.Message+strSql;
				return false;
			}
		}

	}
}
