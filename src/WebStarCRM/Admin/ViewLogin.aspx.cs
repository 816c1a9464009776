/*
 * Admin page that lists up to 150 login log rows, highest id first, with a keyword search and
 * paging. BindDbGrid builds the query again and rebinds the grid on every search or page change.
 * Tbpagelist refills the page-number dropdown from the page count of the last bind.
 */
namespace WebStarCRM.Admin
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public class ViewLogin : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.Button Btsearch;
        protected System.Web.UI.WebControls.Button Btpage;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.DropDownList Tbpage;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Lgrid;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Convert.ToString turns a missing session value into an empty string. So users
            // without this right, including those with no value set, get an ended response, on
            // postbacks too.
            if (Convert.ToString(Session["right1"]) == "5")
            {
                if (!IsPostBack)
                {
                    BindDbGrid();
                    Tbpagelist();

                }
            }
            else
                Response.End();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindDbGrid()
        {
            string strsql;
            strsql = "select top 150 * from Melvovex_StarCRM_LogLogin ";
            if (TextBox1.Text != "")
            {
                string keyword = TextBox1.Text.Replace("'", "''");
                // One keyword is matched as a substring of name, time or IP, and any one of them
                // may match. TOP 150 applies after this filter, so a search also returns at most
                // 150 rows.
                strsql += " where Melvovex_StarCRM_Name like '%" + keyword + "%' or Melvovex_StarCRM_Time like '%" + keyword + "%' or Melvovex_StarCRM_Ip like '%" + keyword + "%'  ";
            }
            strsql += " order by Melvovex_StarCRM_Id desc";
            System.Data.DataSet _Grid = new DataSet();
            WebHelp.ADOHelper AD = new WebHelp.ADOHelper();
            _Grid = AD.ExecuteGet(strsql);
            // If Session["PageSizeB"] is missing, the ToString call throws here.
            DataGrid1.PageSize = Convert.ToInt32(Session["PageSizeB"].ToString());
            DataGrid1.DataSource = _Grid.Tables[0].DefaultView;
            DataGrid1.DataBind();
            Lgrid.Text = "共有" + _Grid.Tables[0].Rows.Count.ToString() + "条记录; 当前设置" + DataGrid1.PageSize.ToString() + "条记录/每页";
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
            this.Btsearch.Click += new System.EventHandler(this.Btsearch_Click);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.Btpage.Click += new System.EventHandler(this.Btpage_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            // A DataGrid does not keep its data source across postbacks, so the new page index
            // only shows after rebinding.
            BindDbGrid();
        }

        private void Btsearch_Click(object sender, System.EventArgs e)
        {
            // Goes back to the first page, since the new result may have fewer pages than the
            // current index. The dropdown is rebuilt after binding because DataBind sets
            // PageCount.
            DataGrid1.CurrentPageIndex = 0;
            BindDbGrid();
            Tbpagelist();
        }

        private void Btpage_Click(object sender, System.EventArgs e)
        {
            // The dropdown shows page numbers starting at 1, so choosing 3 sets index 2.
            DataGrid1.CurrentPageIndex = Convert.ToInt32(Tbpage.SelectedItem.Text) - 1;
            BindDbGrid();
        }
        private void Tbpagelist()
        {
            Tbpage.Items.Clear();
            for (int i = 1; i < DataGrid1.PageCount + 1; i++)
                Tbpage.Items.Add(i.ToString());
        }

    }
}
