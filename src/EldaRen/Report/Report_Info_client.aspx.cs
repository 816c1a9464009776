/*
 * Shows one Info_client record for printing. The label caption comes from StarCRM_Tabname, and the
 * record whose 自动编号 equals the id query-string value fills the Id and c1 boxes. Both reads run
 * only on the first request, and any error's message is shown in Msg.
 */
namespace EldaRen.Report
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		Report_Info_client 的摘要说明。
    /// </summary>
    public class Report_Info_client : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.TextBox c1;
        protected System.Web.UI.WebControls.Label l1;
        protected System.Web.UI.WebControls.TextBox Id;
        protected System.Web.UI.WebControls.Button BtPrint;
        protected System.Web.UI.WebControls.Label Msg;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // On click, the browser runs the client-side print() and returns its result, so a
            // false return cancels the postback to BtPrint_Click.
            BtPrint.Attributes["OnClick"] = "{return print();}";
            if (!IsPostBack)
            {
                try
                {
                    WebHelp.ADOHelper db = new WebHelp.ADOHelper();
                    System.Data.OleDb.OleDbDataReader myreader = db.ExecuteRead("select c1 from StarCRM_Tabname where tname='Info_client'");
                    if (myreader.Read()) l1.Text = myreader["c1"].ToString();
                    db.DisposeD();
                    myreader.Close();

                    // The record is read through a separate OleDb connection with a positional ?
                    // parameter, so the query-string id is passed as a value rather than placed
                    // into the SQL text.
                    System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("select 自动编号,c1 from Info_client where 自动编号=?", connection);
                    cmd.Parameters.Add("@id", System.Data.OleDb.OleDbType.VarChar, 50).Value = Request.QueryString["id"];
                    connection.Open();
                    myreader = cmd.ExecuteReader();
                    // If no row matches, both boxes keep their markup values and no message is
                    // shown.
                    if (myreader.Read())
                    {
                        Id.Text = myreader["自动编号"].ToString();
                        c1.Text = myreader["c1"].ToString();
                    }
                    myreader.Close();
                    connection.Close();
                }
                catch (Exception ex)
                {
                    Msg.Text = ex.Message;
                }
            }
        }

        private void BtPrint_Click(object sender, System.EventArgs e)
        {
            // Hiding the button on the postback keeps it off the page rendered afterwards.
            BtPrint.Visible = false;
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
            this.BtPrint.Click += new System.EventHandler(this.BtPrint_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
    }
}
