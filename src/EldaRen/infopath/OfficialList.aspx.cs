/*
 * Lists non-deleted official-document records in a paged grid, filtered by the employee's Otype
 * permission, a processing stage and an optional keyword. Button1 to Button3 choose the stage and
 * store it in the Li label, so paging, page jumps, searching and deletion all rebind with the same
 * filter. Tbpagelist rebuilds the page-number dropdown from the grid's PageCount after each fresh
 * bind. Deletion is soft and only sets DeleteFlag to 'Y'.
 */
using System; 
using System.Web.UI; 
using System.Data.OleDb;
namespace EldaRen.infopath{

	public class OfficialList: System.Web.UI.Page{
	protected System.Web.UI.WebControls.Button Button1;
	protected System.Web.UI.WebControls.Button Button2;
	protected System.Web.UI.WebControls.Button Button3;
	protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList Tbpage;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Button Btpage;
		protected System.Web.UI.WebControls.Label Lgrid;
		protected System.Web.UI.WebControls.Button btPrint;
		protected System.Web.UI.WebControls.Button BtnDelete;
		protected System.Web.UI.WebControls.TextBox Txtsearch;
		protected System.Web.UI.WebControls.Label Li;
		protected System.Web.UI.WebControls.Button Button4;
#region 页面加载
		private void Page_Load(object sender, System.EventArgs e){
			// Only the exact value "False" blocks access; Response.End stops the page after the
			// alert script is written.
			if(Employee.Employee.getstring("listoa",Convert.ToInt32(Session["EmployeeCode"]))=="False"){
				string script ="<Script language=javascript>";
	script+=" alert('很抱歉，您没有访问这个页面的权限。');";
	script+="</script>";
	Response.Write(script);
	Response.End();};
			if (!IsPostBack){
			// Delete needs right1 to equal "5", and Session["right1"] must be set.
			if(Session["right1"].ToString()!="5") BtnDelete.Enabled =false;
			BtnDelete.Attributes["OnClick"]="{return confirm('确定要将选择项放进回收站？');}";
			btPrint.Attributes["OnClick"] ="{return print();}";
			DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"]);
			// The first view shows stage "1", records no one has handled yet.
			BindDbGrid("1");
			Tbpagelist();
			DataGrid1.Columns[7].Visible=false;BtnDelete.Visible=false;
			for (int i=0;i<DataGrid1.Items.Count;i++)
			{
				System.Web.UI.WebControls.CheckBox cb=(System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
				System.Web.UI.WebControls.TextBox mtb=(System.Web.UI.WebControls.TextBox)DataGrid1.Items[i].FindControl("TextBox1");
			}
			 
			}
		}
		#endregion
#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e){InitializeComponent();base.OnInit(e);
		}

		private void InitializeComponent(){
		this.Button1.Click += new System.EventHandler(this.Button1_Click);
		this.Button2.Click += new System.EventHandler(this.Button2_Click);
		this.Button3.Click += new System.EventHandler(this.Button3_Click);
		this.Button4.Click += new System.EventHandler(this.Button4_Click);
		this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
		this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
		this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
		this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
		this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 分页设置
		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e){
			DataGrid1.CurrentPageIndex=e.NewPageIndex;
			BindDbGrid(Li.Text);
		}
		#endregion

		#region 绑定
		private void BindDbGrid(string kind)
		{
		string mySql="select * from StarCRM_Offic where DeleteFlag='N' ";
		// This restriction matches records whose Otype contains the whole permission string, which
		// is the reverse of OfficialEdit's check that the permission string contains the Otype.
		if(Employee.Employee.getstring("Otype",Convert.ToInt32(Session["EmployeeCode"]))=="*")
		{}else
		mySql=mySql+" and Otype like '%"+Employee.Employee.getstring("Otype",Convert.ToInt32(Session["EmployeeCode"]))+"%'";

		// Stages follow which handler columns are filled. "1" means none of the four is set; "2"
		// means audit, transfer or approval is set but there is no archiver; "3" means a non-empty
		// archiver. Any other kind adds no stage filter. Example: Audier set and Saver empty gives
		// stage 2.
		if(kind=="1")mySql=mySql+"and (Audier IS null) and (Traner IS null) and (Apprer IS null) and (Saver IS null) ";
		if(kind=="2")mySql=mySql+"and  ((Audier IS not null) or (Traner IS not null) or (Apprer IS not null)) and (Saver IS null or saver='') ";
		if(kind=="3")mySql=mySql+"and (Saver IS not null and saver!='') ";
		System.Data.DataSet myDs;WebHelp.ADOHelper ado;
		if (Txtsearch.Text!="")
		{string kw=Txtsearch.Text.Replace("'","''");
		mySql=mySql+" and (  Title like '%"+kw+"%' or Reason like '%"+kw+"%' "+" or Otype like '%"+kw+"%' or Code like '%"+kw+"%' "+" or Oclass like '%"+kw+"%' or Senddep like '%"+kw+"%' "+" or Sender like '%"+kw+"%' or info1 like '%"+kw+"%' "+" or info2 like '%"+kw+"%' or info3 like '%"+kw+"%' "+" or info4 like '%"+kw+"%'  ) ";}
		mySql=mySql+" order by Id desc";
		myDs=new System.Data.DataSet();
		ado=new WebHelp.ADOHelper();
		myDs=ado.ExecuteGet(mySql);
		ado.DisposeD();
		DataGrid1.PageSize=Convert.ToInt32(Session["PageSizeB"].ToString());
		DataGrid1.DataSource=myDs.Tables[0].DefaultView;
		DataGrid1.DataBind();
		// The count is the total number of matching rows, not the rows on the current page.
		Lgrid.Text="共有"+myDs.Tables[0].Rows.Count+"条记录; 当前设置"+DataGrid1.PageSize+"条记录/每页";
		}
		#endregion
		
		#region 删除
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			for (int i=0;i<DataGrid1.Items.Count;i++) 
			{
				System.Web.UI.WebControls.CheckBox cb=(System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
				System.Web.UI.WebControls.TextBox mtb=(System.Web.UI.WebControls.TextBox)DataGrid1.Items[i].FindControl("TextBox1");
				// Each row's record id is read from the CssClass of its TextBox1, not from its
				// Text.
				if(cb.Checked) DoDelete(Convert.ToInt32(mtb.CssClass),"Y");
			}
			BindDbGrid(Li.Text);
		}
		private void DoDelete(int id,string YorN)
		{
			WebHelp.ADOHelper ado=new WebHelp.ADOHelper();
			string mySql="update StarCRM_Offic set DeleteFlag='"+YorN+"' where Id="+id+"";
			ado.ExecuteUpdate(mySql);
			ado.DisposeD();
		}	   
		#endregion
		
		#region 查询
		private void Button4_Click(object sender, System.EventArgs e) {
		DataGrid1.CurrentPageIndex=0;
		BindDbGrid(Li.Text);
		Tbpagelist();
		}
		#endregion

		#region 页数列表
		private void Tbpagelist(){
			Tbpage.Items.Clear();
			// PageCount is only known after DataBind. For example, PageCount 3 gives items "1",
			// "2", "3", and 0 leaves the list empty.
			for(int i=1;i<DataGrid1.PageCount+1;i++)
			Tbpage.Items.Add(i.ToString());
		}

		private void Btpage_Click(object sender, System.EventArgs e){
			// The chosen page number minus one is the zero-based index, so "3" becomes 2.
			DataGrid1.CurrentPageIndex=Convert.ToInt32(Tbpage.SelectedItem.Text)-1;
			BindDbGrid(Li.Text);
		}
		#endregion
		#region 待处理
		private void Button1_Click(object sender, System.EventArgs e)
		{
		DataGrid1.CurrentPageIndex=0;
		BindDbGrid("1");
		Tbpagelist();
		// Li.Text keeps the stage so later paging, searching and deletion use it.
		Label1.Text="待处理公文";Li.Text="1";
		}
		#endregion
		#region 处理中公文
		private void Button2_Click(object sender, System.EventArgs e)
		{
		DataGrid1.CurrentPageIndex=0;
		BindDbGrid("2");
		Tbpagelist();
		Label1.Text="处理中公文";Li.Text="2";
		}
		#endregion
		#region 已归档公文
		private void Button3_Click(object sender, System.EventArgs e)
		{
		DataGrid1.CurrentPageIndex=0;
		BindDbGrid("3");
		Tbpagelist();
		Label1.Text="已归档公文";Li.Text="3";
		}
		#endregion

		private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only the onmouseout line is conditional, so onmouseover is added to every item, the
			// header included. The restored colour is the row's own inline background, empty if it
			// has none.
			if (e.Item.ItemType!=System.Web.UI.WebControls.ListItemType.Header)
				e.Item.Attributes.Add("onmouseout","this.style.backgroundColor=\""+e.Item.Style["BACKGROUND-COLOR"]+"\"");
			e.Item.Attributes.Add("onmouseover","this.style.backgroundColor=\"#EFF3F7\"");
		}

	  }
}
