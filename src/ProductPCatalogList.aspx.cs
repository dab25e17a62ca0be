/*
 * Shows the catalog table for the CatalogID in the query string as a repeated list. Page_Init runs
 * on every Load. Without a non-empty CatalogID it binds an empty DataTable, so the list renders no
 * items.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

using System.Web.Caching;
using ToolHelper;
using PelroDor.Business;
using System.Web.Security;
namespace PelroDor.UI
{
    public class ProductPCatalogList : BasePage
    {
        protected Business.ProductCatalog CC = new Business.ProductCatalog();
        /// <summary>
        /// The default 0 sets no column limit on the DataList; the value must parse as an integer.
        /// </summary>
        private string _ColCount = "0";
        private string _PageLinkUrl = "/Productlist.aspx";
        private string _PCatalogID = "0";
        private string _TitleImg = "·";
        private string _PL = "1";
        protected System.Web.UI.WebControls.DataList DataList1;
        private void Page_Load(object sender, System.EventArgs e)
        {

            // 在此处放置用户代码以初始化页面
            Page_Init();
        }

        public string PL
        {
            get
            {
                return _PL;
            }
            set
            {
                _PL = value;
            }
        }
        public string ColCount
        {

            get
            {
                return _ColCount;

            }
            set
            {
                _ColCount = value;

            }
        }


        public string TitleImg
        {
            get
            {
                return _TitleImg;
            }
            set
            {
                _TitleImg = value;
            }
        }
        public string PageLinkUrl
        {
            get
            {
                return _PageLinkUrl;
            }
            set
            {
                _PageLinkUrl = value;
            }
        }
        public string PCatalogID
        {
            get
            {
                return _PCatalogID;
            }
            set
            {
                _PCatalogID = value;
            }
        }
        public void Page_Init()
        {
            DataTable dt = new DataTable();
            // When present, CatalogID must be numeric or Convert.ToInt32 throws.
            if (Request.QueryString["CatalogID"]!=null && Request.QueryString["CatalogID"].ToString() != "")
                dt=CC.GetCatalogTable(Convert.ToInt32(Request.QueryString["CatalogID"]));
      
          
           DataList1.DataSource = dt;
            DataList1.DataBind();
            // Setting RepeatColumns after DataBind still takes effect, because the DataList
            // applies it when it renders.
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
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
            this.Load += new System.EventHandler(this.Page_Load);

        }

    }
}
