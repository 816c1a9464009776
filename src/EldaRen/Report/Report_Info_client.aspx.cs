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
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
    }
}
