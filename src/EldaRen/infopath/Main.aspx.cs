/*
 * Looks up check records for one employee. The first load fills the year and month boxes with the
 * current date. The button binds two grids, each from its own query on StarCRM_Check; the two
 * queries differ only in the ctype value and can be narrowed to a year and month. Each grid has
 * its own row-count label.
 */
namespace EldaRen.infopath
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    using System.Data.OleDb; 

	public class CheckCards : System.Web.UI.Page
	{

		/// <summary>
		/// Holds the year filter. When it is empty, both the year and the month conditions are left
		/// out of the queries.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox Melvovex_StarCRM_Employee;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Lgrid1;
        protected System.Web.UI.WebControls.Label Lgrid2;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.DataGrid DataGrid2;
        protected System.Web.UI.WebControls.TextBox TextBox3;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Runs only on the first load, so a year or month the user typed survives the postback
            // that runs the search.
            if (!IsPostBack)
            {
                TextBox2.Text = DateTime.Now.Year.ToString();
                TextBox3.Text = DateTime.Now.Month.ToString();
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // With an empty employee name neither grid is rebound, so both keep what they showed
            // before.
            if (Melvovex_StarCRM_Employee.Text != "")
            {
                BindDbGrid1();
                BindDbGrid2();
            }
        }

        private void BindDbGrid1()
        {
            string strsql;
            // Single quotes in the name are doubled so the value stays inside its SQL string
            // literal.
            strsql = "select * from StarCRM_Check where ctype='上班' and  name = '" + Melvovex_StarCRM_Employee.Text.Replace("'", "''") + "'";
            if (TextBox2.Text != "")
            {
                // Year and month are compared as quoted strings with the datepart results. If
                // TextBox3 is empty, the month is compared with an empty string.
                strsql += " and  datepart(year,checktime)= '" + TextBox2.Text.Replace("'", "''") + "' and datepart(month,checktime)= '" + TextBox3.Text.Replace("'", "''") + "' ";
            }
            strsql += " order by Id ";

            DataSet _Grid = new DataSet();

            /////////////////////通用(新)////////////////////////
            WebHelp.ADOHelper AD = new WebHelp.ADOHelper();
            _Grid = AD.ExecuteGet(strsql);
            // The DataSet is already filled, so the helper is released before binding.
            AD.DisposeD();
            /////////////////////////////////

            DataGrid1.DataSource = _Grid.Tables[0].DefaultView;
            DataGrid1.DataBind();
            Lgrid1.Text = "共有" + _Grid.Tables[0].Rows.Count.ToString() + "条记录";
        }

        private void BindDbGrid2()
        {
            string strsql;
            // Same query shape as BindDbGrid1 apart from the ctype literal, so a filter change has
            // to be made in both methods.
            strsql = "select * from StarCRM_Check where ctype='下班' and  name = '" + Melvovex_StarCRM_Employee.Text.Replace("'", "''") + "'";
            if (TextBox2.Text != "")
            {
                strsql += " and  datepart(year,checktime)= '" + TextBox2.Text.Replace("'", "''") + "' and datepart(month,checktime)= '" + TextBox3.Text.Replace("'", "''") + "' ";
            }
            strsql += " order by Id ";

            DataSet _Grid = new DataSet();

            /////////////////////通用(新)////////////////////////
            WebHelp.ADOHelper AD = new WebHelp.ADOHelper();
            _Grid = AD.ExecuteGet(strsql);
            AD.DisposeD();
            /////////////////////////////////

            DataGrid2.DataSource = _Grid.Tables[0].DefaultView;
            DataGrid2.DataBind();
            Lgrid2.Text = "共有" + _Grid.Tables[0].Rows.Count.ToString() + "条记录";
        }
	}
}
