/*
 * Lists the image records of Wsdn_StarCRM_Image that are not marked deleted, filtered by six
 * search boxes and paged in DataGrid1. Every handler that changes the filters, page or selection
 * calls BindDbSetGrid with the current box values, which rebuilds the query and rebinds the grid.
 * Most handlers then call Tbpagelist so the page dropdown matches the new page count. Permissions
 * read through Employee.Employee.getstring decide which columns and buttons appear on first load.
 * Deleting only sets DeleteFlag on the rows of the current page, and the c26 category list feeds
 * the class filter.
 */
namespace WebStarCRM.Office
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebHelp;


    public class PicUpload : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Name;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Uploader;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Time;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Department;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Prior1;
        protected System.Web.UI.WebControls.Button BtSearch;
        protected System.Web.UI.WebControls.Button Btmore;
        protected System.Web.UI.WebControls.Button BtDel;
        protected System.Web.UI.WebControls.Button Btupload;
        protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Class;
        protected System.Web.UI.WebControls.Label Lgrid;
        protected System.Web.UI.WebControls.Button Btpage;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.DropDownList Tbpage;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.ListBox c26;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Columns 0 and 7 and the upload and delete buttons start hidden or disabled. The
                // upload permission turns all of them on, while the download permission shows only
                // column 0; a missing EmployeeCode converts to 0.
                this.DataGrid1.Columns[0].Visible = false;
                this.DataGrid1.Columns[7].Visible = false;

                this.Btupload.Enabled = false;
                this.BtDel.Enabled = false;
                if (Employee.Employee.getstring("upload", Convert.ToInt32(Session["EmployeeCode"])) == "True")
                {

                    DataGrid1.Columns[0].Visible = true;
                    DataGrid1.Columns[7].Visible = true;

                    this.Btupload.Enabled = true;
                    this.BtDel.Enabled = true;

                }

                if (Employee.Employee.getstring("download", Convert.ToInt32(Session["EmployeeCode"])) == "True")
                {
                    DataGrid1.Columns[0].Visible = true;
                }

                //添加确认对话框
                this.BtDel.Attributes["OnClick"] = "{return confirm('确定要将选择项放进回收站？');}";
                // The page size comes from the session, and BindDbSetGrid sets it again on every
                // bind.
                this.DataGrid1.PageSize = Convert.ToInt32(Session["PageSizeS"]);

                // All filter boxes are empty on the first request, so this binds every undeleted
                // row, newest first.
                BindDbSetGrid(this.Melvovex_StarCRM_Name.Text, this.Melvovex_StarCRM_Uploader.Text, this.Melvovex_StarCRM_Class.Text, this.Melvovex_StarCRM_Time.Text, this.Melvovex_StarCRM_Prior1.Text, this.Melvovex_StarCRM_Department.Text);

                // Must follow the bind, because PageCount is only known once the grid has its
                // data.
                Tbpagelist();
                // Rows whose TextBox1 AccessKey is "Y" start with ChkDelete ticked. This runs only
                // on the first request, not after paging or searching.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    System.Web.UI.WebControls.CheckBox cktest = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
                    System.Web.UI.WebControls.TextBox Ntest = (System.Web.UI.WebControls.TextBox)DataGrid1.Items[i].FindControl("TextBox1");
                    if (Ntest.AccessKey == "Y")
                    {
                        cktest.Checked = true;
                    }

                }

                // The category list is filled once; on postbacks its items come back from view
                // state.
                Listc26();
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
            this.BtSearch.Click += new System.EventHandler(this.BtSearch_Click);
            this.Btmore.Click += new System.EventHandler(this.Btmore_Click);
            this.Btupload.Click += new System.EventHandler(this.Btupload_Click);
            this.BtDel.Click += new System.EventHandler(this.BtDel_Click);
            this.c26.SelectedIndexChanged += new System.EventHandler(this.c26_SelectedIndexChanged);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// SQL文本转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so filter text stays inside its quoted LIKE pattern, e.g. 50's
            // becomes %50''s%; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 绑定数据库返回dr
        /// </summary>
        private System.Data.OleDb.OleDbDataReader BindDbGrid(string Melvovex_StarCRM_Name, string Melvovex_StarCRM_Uploader, string Melvovex_StarCRM_Class, string Melvovex_StarCRM_Time, string Melvovex_StarCRM_Prior, string Melvovex_StarCRM_Department)
        {
            string sqlstr = "select * from Wsdn_StarCRM_Image where DeleteFlag='N'";
            if (Melvovex_StarCRM_Name != "" && Melvovex_StarCRM_Name != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Name like '%" + SqlText(Melvovex_StarCRM_Name) + "%'";
            if (Melvovex_StarCRM_Uploader != "" && Melvovex_StarCRM_Uploader != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Uploader like '%" + SqlText(Melvovex_StarCRM_Uploader) + "%'";
            if (Melvovex_StarCRM_Class != "" && Melvovex_StarCRM_Class != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Class like '%" + SqlText(Melvovex_StarCRM_Class) + "%'";
            if (Melvovex_StarCRM_Time != "" && Melvovex_StarCRM_Time != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Time like '%" + SqlText(Melvovex_StarCRM_Time) + "%'";
            if (Melvovex_StarCRM_Prior != "" && Melvovex_StarCRM_Prior != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Prior like '%" + SqlText(Melvovex_StarCRM_Prior) + "%'";
            if (Melvovex_StarCRM_Department != "" && Melvovex_StarCRM_Department != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Department like '%" + SqlText(Melvovex_StarCRM_Department) + "%'";
            sqlstr += " order by Wsdn_StarCRM_Id desc";

            ADOHelper helper = new ADOHelper();
            helper.DisposeD();
            return helper.ExecuteRead(sqlstr);
        }

        /// <summary>
        /// 绑定数据库返回DataView
        /// </summary>
        private void BindDbSetGrid(string Melvovex_StarCRM_Name, string Melvovex_StarCRM_Uploader, string Melvovex_StarCRM_Class, string Melvovex_StarCRM_Time, string Melvovex_StarCRM_Prior, string Melvovex_StarCRM_Department)
        {
            // Each non-empty filter adds an AND ... LIKE '%value%' clause, so filters combine and
            // each matches anywhere in its column. For example, name "cat" with uploader "li"
            // keeps only rows matching both.
            string sqlstr = "select * from Wsdn_StarCRM_Image where DeleteFlag='N'";
            if (Melvovex_StarCRM_Name != "" && Melvovex_StarCRM_Name != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Name like '%" + SqlText(Melvovex_StarCRM_Name) + "%'";
            if (Melvovex_StarCRM_Uploader != "" && Melvovex_StarCRM_Uploader != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Uploader like '%" + SqlText(Melvovex_StarCRM_Uploader) + "%'";
            if (Melvovex_StarCRM_Class != "" && Melvovex_StarCRM_Class != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Class like '%" + SqlText(Melvovex_StarCRM_Class) + "%'";
            if (Melvovex_StarCRM_Time != "" && Melvovex_StarCRM_Time != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Time like '%" + SqlText(Melvovex_StarCRM_Time) + "%'";
            if (Melvovex_StarCRM_Prior != "" && Melvovex_StarCRM_Prior != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Prior like '%" + SqlText(Melvovex_StarCRM_Prior) + "%'";
            if (Melvovex_StarCRM_Department != "" && Melvovex_StarCRM_Department != null)
                sqlstr = sqlstr + " AND Wsdn_StarCRM_Department like '%" + SqlText(Melvovex_StarCRM_Department) + "%'";
            sqlstr += " order by Wsdn_StarCRM_Id desc";
            DataSet ds = new DataSet();
            ADOHelper helper = new ADOHelper();
            ds = helper.ExecuteGet(sqlstr);
            helper.DisposeD();
            // The page size is reread from the session on every bind. The caller must already have
            // set CurrentPageIndex, because DataBind pages with it.
            this.DataGrid1.PageSize = Convert.ToInt32(Session["PageSizeS"].ToString());
            this.DataGrid1.DataSource = ds.Tables[0].DefaultView;
            this.DataGrid1.DataBind();
            // Lgrid reports the total number of matching rows, not the rows on the current page.
            Lgrid.Text = "共有" + ds.Tables[0].Rows.Count.ToString() + "条记录; 当前设置" + this.DataGrid1.PageSize.ToString() + "条记录/每页";
        }

        //翻页设置--DataGrid1
        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // The new index must be set before rebinding. The page dropdown is not rebuilt,
            // because only the page has changed.
            this.DataGrid1.CurrentPageIndex = e.NewPageIndex;
            // The Prior1 box supplies the priority filter here and in every other rebind.
            BindDbSetGrid(this.Melvovex_StarCRM_Name.Text, this.Melvovex_StarCRM_Uploader.Text, this.Melvovex_StarCRM_Class.Text, this.Melvovex_StarCRM_Time.Text, this.Melvovex_StarCRM_Prior1.Text, this.Melvovex_StarCRM_Department.Text);
        }

        //删除
        private void DoDelete(int id, string YorN)
        {

            ADOHelper helper = new ADOHelper();
            string sqlstr;
            // YorN is written as the flag: "Y" drops the row from this page's queries, and "N"
            // keeps it listed.
            sqlstr = "update Wsdn_StarCRM_Image set DeleteFlag='" + YorN + "' where Wsdn_StarCRM_Id=" + id + "";
            helper.ExecuteUpdate(sqlstr);
            helper.DisposeD();
        }

        //条件查询
        private void BtSearch_Click(object sender, System.EventArgs e)
        {
            // A new search starts from the first page, since the old index may exceed the new page
            // count.
            this.DataGrid1.CurrentPageIndex = 0;

            BindDbSetGrid(this.Melvovex_StarCRM_Name.Text, this.Melvovex_StarCRM_Uploader.Text, this.Melvovex_StarCRM_Class.Text, this.Melvovex_StarCRM_Time.Text, this.Melvovex_StarCRM_Prior1.Text, this.Melvovex_StarCRM_Department.Text);
            Tbpagelist();
        }

        //扩展查询
        private void Btmore_Click(object sender, System.EventArgs e)
        {

            // Only toggles the extra filter panel and the button caption; the grid is not rebound.
            if (this.Panel2.Visible == true)
            {
                this.Panel2.Visible = false;
                Btmore.Text = "更多条件↓";
            }
            else
            {
                this.Panel2.Visible = true;
                Btmore.Text = "隐藏条件↓";
            }

        }

        //上传
        private void Btupload_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("Pic.aspx");
        }

        //删除
        private void BtDel_Click(object sender, System.EventArgs e)
        {
            int deleted = 0;
            // Walks only the rows of the current page, reading each row's id from TextBox1's
            // CssClass.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {

                //通过索引找到CheckBox(控件的全路径)
                System.Web.UI.WebControls.CheckBox cktest = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
                System.Web.UI.WebControls.TextBox Ntest = (System.Web.UI.WebControls.TextBox)DataGrid1.Items[i].FindControl("TextBox1");


                // Checked rows get "Y" and are counted, and every unchecked row is written back as
                // "N". Each row shown therefore causes one update.
                if (cktest.Checked == true)
                {
                    DoDelete(Convert.ToInt32(Ntest.CssClass), "Y");
                    deleted++;
                }
                else
                {
                    DoDelete(Convert.ToInt32(Ntest.CssClass), "N");
                }
            }
            // If every row on a later page was deleted, the grid steps back one page instead of
            // binding a page that no longer exists. For example, on index 2 with three rows all
            // checked, it rebinds at index 1.
            if (deleted == DataGrid1.Items.Count && DataGrid1.CurrentPageIndex > 0) DataGrid1.CurrentPageIndex--;
            BindDbSetGrid(this.Melvovex_StarCRM_Name.Text, this.Melvovex_StarCRM_Uploader.Text, this.Melvovex_StarCRM_Class.Text, this.Melvovex_StarCRM_Time.Text, this.Melvovex_StarCRM_Prior1.Text, this.Melvovex_StarCRM_Department.Text);
            // Deleting can lower the page count, so the dropdown is rebuilt.
            Tbpagelist();
        }


        //跳转页面
        private void Btpage_Click(object sender, System.EventArgs e)
        {
            // The dropdown text is the 1-based page number, so "3" selects index 2.
            this.DataGrid1.CurrentPageIndex = Convert.ToInt32(this.Tbpage.SelectedItem.Text) - 1;

            BindDbSetGrid(this.Melvovex_StarCRM_Name.Text, this.Melvovex_StarCRM_Uploader.Text, this.Melvovex_StarCRM_Class.Text, this.Melvovex_StarCRM_Time.Text, this.Melvovex_StarCRM_Prior1.Text, this.Melvovex_StarCRM_Department.Text);
        }


        //页数设置
        private void Tbpagelist()
        {
            // Rebuilds the choices from scratch with one entry per page, 1 to PageCount; e.g. 23
            // rows at 10 per page gives 1, 2 and 3.
            this.Tbpage.Items.Clear();
            for (int i = 1; i < DataGrid1.PageCount + 1; i++)
            {
                this.Tbpage.Items.Add(i.ToString());
            }
        }

        private void c26_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The chosen category is copied into the class box so later searches and paging keep
            // it; the placeholder's empty value clears the class filter.
            this.Melvovex_StarCRM_Class.Text = this.c26.SelectedValue;
            this.DataGrid1.CurrentPageIndex = 0;
            BindDbSetGrid(this.Melvovex_StarCRM_Name.Text, this.Melvovex_StarCRM_Uploader.Text, this.Melvovex_StarCRM_Class.Text, this.Melvovex_StarCRM_Time.Text, this.Melvovex_StarCRM_Prior1.Text, this.Melvovex_StarCRM_Department.Text);
            Tbpagelist();
        }
        /// <summary>
        /// Fills c26 from the document-category configuration rows, with a "----" entry first.
        /// </summary>
        private void Listc26()
        {
            string sqlstr = "SELECT c.Wsdn_StarCRM_Name FROM Wsdn_StarCRM_ConfigType t INNER JOIN Wsdn_StarCRM_Config c ON t.Wsdn_StarCRM_Id = c.Wsdn_StarCRM_Ctype WHERE (t.Wsdn_StarCRM_Ctype = '文档分类') and c.deleteflag='N'";
            ADOHelper helper = new ADOHelper();
            System.Data.OleDb.OleDbDataReader sr = null;

            try
            {
                sr = helper.ExecuteRead(sqlstr);
                this.c26.Items.Add(new System.Web.UI.WebControls.ListItem("----", ""));
                while (sr.Read())
                {
                    this.c26.Items.Add(new System.Web.UI.WebControls.ListItem(sr["Wsdn_StarCRM_Name"].ToString(), sr["Wsdn_StarCRM_Name"].ToString()));
                }

            }
            finally
            {
                helper.DisposeD();
                sr.Close();
            }
        }
    }
}
