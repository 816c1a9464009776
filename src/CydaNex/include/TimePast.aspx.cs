/*
 * Works out how far the date in the StrTime query string is from the server's current time.
 * Page_Load chooses the future or the past calculation, and each one parses the string again and
 * formats whole days, hours and minutes. The resulting text goes through
 * SharpColor.Highlighter.Highlight into Literal1.
 */
namespace CydaNex.include
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public class TimePast : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Literal Literal1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            string td = Request.QueryString["StrTime"];
            // If StrTime is missing, the ToString call throws; if it can't be parsed,
            // DateTime.Parse throws.
            DateTime t = DateTime.Parse(Request.QueryString["StrTime"].ToString());
            if (t > DateTime.Now)
                td = CalcTimeLeft(td);
            else
                td = CalcTimePast(td);
            Literal1.Text = SharpColor.Highlighter.Highlight(td);
        }

        public string CalcTimeLeft(string dDate)
        {
            DateTime Date1 = DateTime.Parse(dDate);
            // Now is read again here, so a time that passes after the check in Page_Load gives the
            // ended message.
            if (System.DateTime.Now < Date1)
            {
                TimeSpan d0 = Date1.Subtract(System.DateTime.Now);
                return (System.String.Format("距今还有：{0}天 {1}小时 {2}分钟", d0.Days, d0.Hours, d0.Minutes));
            }
            else
                return ("已结束！");
        }
        public string CalcTimePast(string dDate)
        {
            DateTime Date1 = DateTime.Parse(dDate);
            if (System.DateTime.Now> Date1)
            {
                // Date1 is earlier, so d0 is negative and each part is negated: 2 days 3 hours 10
                // minutes ago gives -2, -3, -10, shown as 2, 3, 10. Seconds are dropped.
                TimeSpan d0 = Date1.Subtract(System.DateTime.Now);
                return (System.String.Format("至今已有：{0}天 {1}小时 {2}分钟", -d0.Days, -d0.Hours, -d0.Minutes));
            }
            else
                return ("未开始！");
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
