/*
 * Turns the search box into a redirect: go_Click sends the visitor to URL with the typed text as
 * the keyword query value, which the product list pages read back from Request.QueryString.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

using System.Web.Caching;
using ToolHelper;
using PelroDor.Business;
using System.Web.Security;
namespace PelroDor.UI
{
    public class ProductSearchBar : BasePage
    {
        private string _URL = "productlist.aspx";
        protected System.Web.UI.WebControls.TextBox keyword;
        protected System.Web.UI.WebControls.Button go;

        private void Page_Load(object sender, System.EventArgs e)
        {

            // 在此处放置用户代码以初始化页面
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

        protected override void OnInit(EventArgs e)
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
            this.go.Click += new System.EventHandler(this.go_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        private void go_Click(object sender, System.EventArgs e)
        {
            // UrlEncode stops spaces, ampersands and similar characters from breaking the query;
            // for example "a&b" becomes a%26b.
            Response.Redirect(_URL + "?keyword=" + HttpUtility.UrlEncode(keyword.Text.ToString()));
        }
    }
}
