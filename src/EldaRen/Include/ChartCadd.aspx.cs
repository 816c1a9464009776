/*
 * Adds a row to the chart-item table for sessions whose right1 value is "5". First load fills
 * DropDownList1 with a "----"/0 entry plus every top-level item (fid 0) as a parent choice.
 * CheckBox1 forces fid to 0 and disables the parent list and tname. Saving runs the custom check
 * and then the page validators, inserts the row, stores result details in session and redirects.
 */
namespace EldaRen.Include
{
	using System;    using System.Text;
	using System.Collections;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public partial class ChartCADD : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["right1"].ToString()!="5")HttpContext.Current.Response.End();
			if (!IsPostBack)
			{
				DropDownList1.Items.Clear();
				DropDownList1.Items.Add(new ListItem("----","0"));
				showlist();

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
			this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		//上传
		private void Button1_Click(object sender, System.EventArgs e)
		{
			int fid= Convert.ToInt32(DropDownList1.SelectedValue);
			// A checked box makes the new item top-level, the same fid 0 that showlist uses to
			// list parents.
			if(CheckBox1.Checked)fid=0;
			// Short-circuit order: if the custom check fails, Page.IsValid is never read.
			if(!ValidateCustom() || !Page.IsValid) return;

				// Convert.ToInt32 throws on a non-integer odr, so the validators must have passed
				// before this line.
				Addp(name.Text,tname.Text, Convert.ToInt32(odr.Text),fvalue.Text,fid,flabel.Text,ula.SelectedValue);//添加函数
				Session["posttype"]="a";
				Session["postnew"]="ChartC.aspx";
				Session["postlist"]="ChartC.aspx";
				// The session values are set before Redirect because Redirect ends the request.
				this.Page.Response.Redirect("../include/Isok.aspx");
			
			
			
		}

		//回退
		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("ChartC.aspx");
		}
		
		private bool ValidateCustom() 
		{
			ArrayList validates = new ArrayList();
			validates.Add( new WebHelp.ValidateInfo("菜单项名", name.Text, WebHelp.CheckType.NonNullString) );

			// Any returned row is a failed check, shown in DGValidate; an empty table hides the
			// grid and passes.
			DataTable errtable = WebHelp.Validator.ValidateList(validates);
			if ( errtable.Rows.Count>0 )
			{
				DGValidate.DataSource=errtable.DefaultView;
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
		private void showlist()
		{
			string strSQL = "Select * from StarCRM_TreeItemChart where fid=0 order by id";
			try
			{
				WebHelp.ADOHelper MyHelp=new WebHelp.ADOHelper();
				System.Data.OleDb.OleDbDataReader IDR=MyHelp.ExecuteRead(strSQL);
				while(IDR.Read())
				{
					DropDownList1.Items.Add(new ListItem(IDR["Name"].ToString(),IDR["Id"].ToString()));
				}
				// Selects the "----" entry. If the query throws, the catch puts the message in Msg
				// and the list keeps only that entry.
				DropDownList1.Items[0].Selected=true;
				MyHelp.DisposeD();
				IDR.Close();
			}
			catch( System.Exception ex )
			{
				Msg.Text=ex.Message;
			}
		}

		private void Addp(string name,string tname,int odr,string fvalue,int fid,string flabel,string ula)
		{
			WebHelp.ADOHelper myado=new WebHelp.ADOHelper();
			string strInsert;
			// Text values have quotes doubled and integers go in unquoted. A null ula adds nothing
			// between its quotes, so it is stored as an empty string.
			strInsert="insert into StarCRM_TreeItemChart"
				+" (name,tname,odr,fvalue,fid,flabel,ula) VALUES ('"
				+ name.Replace("'","''") +"'"
				+",'"+ tname.Replace("'","''") +"'"
				+","+ odr +""
				+",'"+ fvalue.Replace("'","''") +"'"
				+","+ fid +""
				+",'"+ flabel.Replace("'","''") +"'"
			+",'"+ (ula==null ? ula : ula.Replace("'","''")) +"'"
			+") ";
			myado.ExecuteUpdate(strInsert);
			myado.DisposeD();
			Msg.Text="已成功添加记录，刷新(按F5)可看到效果。";
		}

		private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(CheckBox1.Checked)
			{
				DropDownList1.Enabled=false;
				tname.Enabled=false;
			}
			else
			{
				DropDownList1.Enabled=true;
				tname.Enabled=true;
			}
		}

		

		}//end class
		}//end namespace
