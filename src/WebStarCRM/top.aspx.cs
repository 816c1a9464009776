/*
 * Top frame page. It greets the signed-in user by Session["Name"] and shows the admin links only
 * when Session["right1"] is "5". On the first load it writes a script that opens a NoteOne.aspx
 * popup when MsgOK finds an action whose reminder falls due in the current minute. MsgOK does one
 * database lookup and returns the matching id or 0.
 */
namespace WebStarCRM
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public class top : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.HyperLink Hyperlink9;
        protected System.Web.UI.WebControls.HyperLink Hyperlink2;
        protected System.Web.UI.WebControls.HyperLink Hyperlink6;
        protected System.Web.UI.WebControls.HyperLink Hyperlinksys;
        protected System.Web.UI.WebControls.HyperLink Hyperlink4;
        protected System.Web.UI.WebControls.HyperLink Hyperlink10;
        protected System.Web.UI.WebControls.HyperLink Hyperlink11;
        protected System.Web.UI.WebControls.HyperLink Hyperlink12;
        protected System.Web.UI.WebControls.HyperLink Hyperlink13;
        protected System.Web.UI.WebControls.HyperLink Hyperlink5;
        protected System.Web.UI.WebControls.HyperLink Hyperlink7;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.WebControls.Label Label1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // These two are hidden on every request. Hyperlink9 is shown again below for right "5"
            // on the first load, but nothing here makes Hyperlinksys visible.
            Hyperlinksys.Visible = false;
            Hyperlink9.Visible = false;
            if (!IsPostBack)
            {
                // Session["Name"] and Session["right1"] must both be set, or ToString throws here.
                Label1.Text = "欢迎您！"+Session["Name"].ToString();
                if (Session["right1"].ToString() == "5")
                {
                    HyperLink1.Visible = true;
                    Hyperlink2.Visible = true;
                    Hyperlink4.Visible = true;
                    Hyperlink5.Visible = true;
                    Hyperlink6.Visible = true;
                    Hyperlink7.Visible = true;
                    Hyperlink9.Visible = true;
                    Hyperlink10.Visible = true;
                    Hyperlink11.Visible = true;
                    Hyperlink12.Visible = true;
                    Hyperlink13.Visible = true;
                }
                else
                {
                    HyperLink1.Visible = false;
                    Hyperlink2.Visible = false;
                    Hyperlink4.Visible = false;
                    Hyperlink5.Visible = false;
                    Hyperlink6.Visible = false;
                    Hyperlink7.Visible = false;
                    Hyperlink9.Visible = false;
                    Hyperlink10.Visible = false;
                    Hyperlink11.Visible = false;
                    Hyperlink12.Visible = false;
                    Hyperlink13.Visible = false;
                }
                // MsgOK runs its query twice: once for this test and once for the URL. The second
                // result is the id placed in the popup link.
                if (MsgOK() > 0)
                {
                    string str = "<Script language=javascript>";
                    str = str + " window.open('NoteOne.aspx?id=" + MsgOK() + "','_blank','left=150,top=50,width=750,height=650,scrollbars=1,toolbar=1,resizable=1');";
                    str += "</script>";
                    this.Response.Write(str);

                }
            }
        }

        private int MsgOK()
        {
            string strsql = "select * from Wsdn_StarCRM_Action where Wsdn_StarCRM_Name='" + Session["Name"].ToString().Replace("'", "''") + "' ";
            // Matches rows where the minute distance from now to Wsdn_StarCRM_FromTime equals the
            // reminder lead in minutes. For example, BeforeDay 0, BeforeHour 1 and BeforeMinute 30
            // give 90, so the row matches while FromTime is 90 minute boundaries ahead.
            strsql += " and  DATEDIFF(mi,GETDATE(),Wsdn_StarCRM_FromTime)=BeforeDay*1440+BeforeHour*60+BeforeMinute";
            WebHelp.ADOHelper AD = new WebHelp.ADOHelper();
            System.Data.OleDb.OleDbDataReader ADR = AD.ExecuteRead(strsql);
            int id = 0;
            // Only the first row is read. With no match, id stays 0, which Page_Load treats as no
            // reminder.
            if (ADR.Read())
                id = Convert.ToInt32(ADR["Wsdn_StarCRM_Id"].ToString());
            ADR.Close();
            AD.DisposeD();
            return (id);
                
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
