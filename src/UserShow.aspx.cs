/*
 * Shows one member's profile as read-only labels, looking the member up by the UserID query-string
 * value. Page_Load fills the labels only on the first request, through PageInit. PageInit first
 * checks that a member session or a MasterID session is present, and otherwise passes the URL
 * property to MessageBox as the destination. Each field is read from the first row of the lookup
 * result and falls back to a placeholder when it is an empty string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelroDor.Business;
using ToolHelper;
namespace PelroDor.UI
{
    public class UserShow : BasePage
    {
        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();

        protected Business.User U = new Business.User();
        /// <summary>
        /// Destination handed to the not-logged-in message box; it defaults to the login page and
        /// can be changed through URL before PageInit runs.
        /// </summary>
        public string _URL = "login.aspx";


        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label UserName;
        protected System.Web.UI.WebControls.Label Email;
        protected System.Web.UI.WebControls.Label Sex;

        protected System.Web.UI.WebControls.Label Tel;
        protected System.Web.UI.WebControls.Label Mobile;
        protected System.Web.UI.WebControls.Label QQ;
        protected System.Web.UI.WebControls.Label MSN;
        protected System.Web.UI.WebControls.Label RealName;
        protected System.Web.UI.WebControls.Label Address;
        protected System.Web.UI.WebControls.Label Zip;
        protected System.Web.UI.WebControls.Label RegTime;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // On postbacks the labels are not refilled, so the database lookup happens only on the
            // page's first request.
            if (!Page.IsPostBack)
                PageInit();  //页面数据初始化
        }

        public string URL
        {
            get
            {
                return _URL;
            }
            set
            {
                _URL = value;
            }
        }

        private void PageInit()
        {
            // Because && binds tighter than ||, this reads as (non-empty UserID in Session) or
            // (MasterID session present), so a MasterID session alone is enough to view a profile.
            if (Session["UserID"] != null && Session["UserID"].ToString() != "" || ToolHelper.MySession.GetSession("MasterID") != null)
            {
                // The heading shows the raw query value HTML-encoded, while the lookup below
                // URL-decodes the same UserID parameter first.
                UserName.Text = Server.HtmlEncode(Request.QueryString["UserID"]);
                DataTable dt = U.GetUserInfo(System.Web.HttpContext.Current.Server.UrlDecode(Request.QueryString["UserID"]));
                // With no matching row a plain message is written to the response and every other
                // label keeps its markup default.
                if (dt.Rows.Count == 0) { Response.Write("没找到此会员信息！"); return; }

                if (dt.Rows[0]["Email"].ToString() != "") Email.Text = dt.Rows[0]["Email"].ToString();
                else Email.Text = "[未填写]";
                // Only the exact string "0" shows 男士; any other value, including an empty column,
                // shows 女士.
                if (dt.Rows[0]["Sex"].ToString() == "0") Sex.Text = "男士";
                else Sex.Text = "女士";
                if (dt.Rows[0]["Address"].ToString() != "") Address.Text = dt.Rows[0]["Address"].ToString();
                else Address.Text = "[未填写]";
                if (dt.Rows[0]["Zip"].ToString() != "") Zip.Text = dt.Rows[0]["Zip"].ToString();
                else Zip.Text = "[未填写]";
                // Registration time falls back to "--" instead of the [未填写] placeholder used by
                // the other fields.
                if (dt.Rows[0]["RegTime"].ToString() != "") RegTime.Text = dt.Rows[0]["RegTime"].ToString();
                else RegTime.Text = "--";
                if (dt.Rows[0]["Tel"].ToString() != "") Tel.Text = dt.Rows[0]["Tel"].ToString();
                else Tel.Text = "[未填写]";
                if (dt.Rows[0]["Mobile"].ToString() != "") Mobile.Text = dt.Rows[0]["Mobile"].ToString();
                else Mobile.Text = "[未填写]";
                if (dt.Rows[0]["QQ"].ToString() != "") QQ.Text = dt.Rows[0]["QQ"].ToString();
                else QQ.Text = "[未填写]";
                if (dt.Rows[0]["MSN"].ToString() != "") MSN.Text = dt.Rows[0]["MSN"].ToString();
                else MSN.Text = "[未填写]";
                if (dt.Rows[0]["RealName"].ToString() != "") RealName.Text = dt.Rows[0]["RealName"].ToString();
                else RealName.Text = "[未填写]";

            }
            else
            {
                MB.submit_box_No("您未登录，请先登录！", URL);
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
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
