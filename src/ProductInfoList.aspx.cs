/*
 * Shows a paged, searchable product list. Page_Init reads the catalog and keyword from the query
 * string and sizes the pager from InfoCount. It then sets the record count, binds the current page
 * into DataList1 and writes the totals into the pager's info text. It runs on every Load and again
 * from pager_PageChanged, so a page change binds twice, the second time with the new index.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Caching;
using ToolHelper;
using PelroDor.Business;
using System.Web.Security;
using Wuqi.Webdiyer;

namespace PelroDor.UI
{
    public class ProductInfoList : BasePage
    {
        protected AspNetPager pager;
        protected Business.Products N = new Business.Products();
        protected Business.ProductCatalog PC = new Business.ProductCatalog();
        private string _ColCount = "4";
        /// <summary>
        /// The default catalog 0 is replaced in Page_Init by a non-empty PCatalogID or PCatalogID2
        /// query value.
        /// </summary>
        private string _CatalogID = "0";
        private string _PageLinkUrl = "/ProductDetail.aspx";
        private string _InfoCount = "16";
        private string _ImgWidth = "150";
        private string _ImgHeight = "150";
        private string _TitleSize = "0";
        protected System.Web.UI.WebControls.DataList DataList1;
        private void Page_Load(object sender, System.EventArgs e)
        {

            // 在此处放置用户代码以初始化页面
            Page_Init();
        }

        public string ImgWidth
        {

            get
            {
                return _ImgWidth;

            }
            set
            {
                _ImgWidth = value;

            }
        }
        public string ImgHeight
        {

            get
            {
                return _ImgHeight;

            }
            set
            {
                _ImgHeight = value;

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
        public string TitleSize
        {
            set
            {
                _TitleSize = value;
            }
            get
            {
                return _TitleSize;
            }
        }
        public string InfoCount
        {
            set
            {
                _InfoCount = value;
            }
            get
            {
                return _InfoCount;
            }
        }
        public string CatalogID
        {
            set
            {
                _CatalogID = value;
            }
            get
            {
                return _CatalogID;
            }
        }
        /// <summary>
        /// A TitleSize above 0 cuts the title through Text.CutString; the default "0" returns it
        /// unchanged.
        /// </summary>
        public string GetTitle(string Title)
        {
            if (Convert.ToInt32(_TitleSize) > 0)
            {
                Text T = new Text();
                return T.CutString(Title, Convert.ToInt32(_TitleSize));
            }
            else
            {
                return Title;
            }
        }
        /// <summary>
        /// Only an exact empty string becomes the placeholder image path.
        /// </summary>
        public string pic(string p)
        {
            if (p == "") return "/images/noimage.gif";
            else return p;
        }
        
        public string Cut(string p,string l)
        {
            Text T = new Text();
            return T.CutString(p, Convert.ToInt32(l)).Replace("<br />"," ");
        }
        public void Page_Init()
        {
            // PCatalogID2 is checked second, so it wins when both are non-empty; either value must
            // be numeric for the Convert calls below.
            if (Request.QueryString["PCatalogID"] != null && Request.QueryString["PCatalogID"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID"].ToString();
            if (Request.QueryString["PCatalogID2"] != null && Request.QueryString["PCatalogID2"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID2"].ToString();


            string keyword ="";
            // The keyword is passed on as given, including an empty value.
            if (Request.QueryString["keyword"] != null) keyword = Request.QueryString["keyword"].ToString();           
            // PageSize is set before the count and the page fetch; the pager derives its page
            // count from both, e.g. 35 records at 16 per page make 3 pages.
            pager.PageSize = Convert.ToInt32(_InfoCount);
            // The count and the page query get the same keyword and catalog arguments.
            pager.RecordCount = N.GetProductInfoCountUIA(keyword, Convert.ToInt32(_CatalogID));
            DataList1.Dispose();
            DataList1.DataSource = N.GetProductListUIA(keyword, Convert.ToInt32(_CatalogID), pager.CurrentPageIndex, pager.PageSize);
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
            DataList1.DataBind();
            // The info text is rebuilt on each call: the first line assigns and the next two
            // append the current page and page count.
            pager.CustomInfoText = "记录总数：<font color=\"blue\"><b>" + pager.RecordCount.ToString() + "</b></font>";
            pager.CustomInfoText += " 当前第 <font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font> 页";
            pager.CustomInfoText += " 总页数：<font color=\"blue\"><b>" + pager.PageCount.ToString() + "</b></font>";

        }
        private void pager_PageChanged(object src, PageChangedEventArgs e)
        {
            // The new index must be stored before Page_Init so the rebind fetches the requested
            // page.
            pager.CurrentPageIndex = e.NewPageIndex;
            Page_Init();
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
            this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.pager_PageChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }
    }
}
