/*
 * Shows a paged product list with member prices and order links. Page_Load runs Page_Init only for
 * a session user or when IsDebug is "1". Otherwise it writes a timeout alert that redirects to the
 * site root and ends the response. Page_Init picks the catalog and keyword from the query string,
 * binds one page into DataList1 and fills the pager text; pager_PageChanged stores the new index
 * and runs it again. The public helpers format a row's date, title, image, stock state and price,
 * and UL applies the same discount rules as the product detail page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Caching;
using ToolHelper;
using PelroDor.Business;
using System.Web.Security;
using Wuqi.Webdiyer;

namespace PelroDor.UI
{
    public class SaleProductInfoList : BasePage
    {
        protected Business.Products N = new Business.Products();
        protected Business.ProductCatalog PC = new Business.ProductCatalog();
        private string _TitleSize = "0";
        private string _ColCount = "1";
        private string _CatalogID = "0";
        private string _PageLinkUrl = "/ProductDetail.aspx";
        private string _InfoCount = "10";
        private string _TitleImg = "·";
        private string _DateStyle = "0";
        private string _ImgWidth = "140";
        private string _ImgHeight = "100";
        /// <summary>
        /// "1" shows the list without a session and makes UL use the catalog-only price.
        /// </summary>
        private string _IsDebug = "0";
        protected AspNetPager pager;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DataList DataList1;
        private void Page_Load(object sender, System.EventArgs e)
        {

            // 在此处放置用户代码以初始化页面
            if (Session["UserID"] != null || IsDebug == "1")
                Page_Init();
            else
            {
                HttpContext.Current.Response.Write("<script>alert('登录超时，请重新登陆!')</script>" + "<meta http-equiv=\"refresh\" content=\"0;URL=/\" />");
                // Response.End stops the request here, so the rest of the page lifecycle does not
                // run.
                HttpContext.Current.Response.End();
           
            }
        }

        public string IsDebug
        {

            get
            {
                return _IsDebug;

            }
            set
            {
                _IsDebug = value;
            }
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
        /// DateStr is parsed first, so an unparsable value throws even for style "0", which returns
        /// an empty string; styles "1" to "4" choose a format, and any other value falls back to
        /// yyyy-MM-dd.
        /// </summary>
        public string GetDate(string DateStr)
        {
            DateTime dt = Convert.ToDateTime(DateStr);
            switch (_DateStyle)
            {
                case "0":
                    return "";
                case "1":
                    return dt.ToString("yyyy-MM-dd");
                case "2":
                    return dt.ToString("yy-MM-dd");
                case "3":
                    return dt.ToString("MM-dd");
                case "4":
                    return dt.ToString("yyyy-MM-dd HH:mm:ss");
                default:
                    return dt.ToString("yyyy-MM-dd");
            }
        }
        public string pic(string p)
        {
            // Only an exact empty string becomes the placeholder image path.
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
            // be numeric.
            if (Request.QueryString["PCatalogID"]!=null && Request.QueryString["PCatalogID"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID"].ToString();
             if (Request.QueryString["PCatalogID2"] != null && Request.QueryString["PCatalogID2"].ToString() != "")
                _CatalogID = Request.QueryString["PCatalogID2"].ToString();


            string keyword ="";
            if (Request.QueryString["keyword"] != null) keyword = Request.QueryString["keyword"].ToString();
            
            // With the default of 10 rows per page, 25 records make 3 pages.
            pager.PageSize = Convert.ToInt32(_InfoCount);
            // An empty keyword lists the chosen catalog; a keyword search passes catalog 0 and
            // ignores the catalog from the query string.
            if (keyword == "")
            {

                pager.RecordCount = N.GetProductInfoCountUIB(keyword, Convert.ToInt32(_CatalogID));
                DataList1.DataSource = N.GetProductListUIB(keyword, Convert.ToInt32(_CatalogID), pager.CurrentPageIndex, pager.PageSize);
            }
            else
            {
                pager.RecordCount = N.GetProductInfoCountUIB(keyword,0);
                DataList1.DataSource = N.GetProductListUIB(keyword, 0, pager.CurrentPageIndex, pager.PageSize);

                       }
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
            DataList1.DataBind();
            // The info text is rebuilt on each call from the record count, the current index and
            // the page count.
            pager.CustomInfoText = "记录总数：<font color=\"blue\"><b>" + pager.RecordCount.ToString() + "</b></font>";
            pager.CustomInfoText += " 当前第 <font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font> 页";
            pager.CustomInfoText += " 总页数：<font color=\"blue\"><b>" + pager.PageCount.ToString() + "</b></font>";

        }
        /// <summary>
        /// Looks up the product row again on each call; stock of 0 or less returns the out-of-stock
        /// text, otherwise a link to PageLinkUrl with the row's id as PID that opens in the target
        /// named products.
        /// </summary>
        public string showbuy(string id)
        {
            DataTable dt = N.GetProductInfo(Convert.ToInt32(id));
            if (Convert.ToInt32(dt.Rows[0]["StockNumber"]) <= 0)
                return "暂时缺货";
            else
                return "<a href=\"" + this.PageLinkUrl + "?PID=" + dt.Rows[0]["id"].ToString() + "\" target=\"products\"><strong>我要订货</strong></a>";
        }
        private void pager_PageChanged(object src, PageChangedEventArgs e)
        {
            // The new index must be stored before Page_Init so the rebind fetches the requested
            // page.
            pager.CurrentPageIndex = e.NewPageIndex;
            Page_Init();
        }

        /// <summary>
        /// Parses the text as a double and formats it with "n": "1234.5" becomes 1,234.50 under an
        /// English-style culture.
        /// </summary>
        public string GetAllP(string p)
        {
            return Convert.ToDouble(p).ToString("n");
        }

        /// <summary>
        /// 根据ID得到产品最新价格
        /// </summary>
        public string UL(string productPrice, string id)
        {
            
            // The productPrice argument is used only in the non-fixed branch; a positive
            // ProductRegiePrice ignores it and applies only Session["dis"].
            DataTable dt = N.GetProductInfo(Convert.ToInt32(id));
            if (Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) > 0)//是否设置固定价格
            {
                int dis = Convert.ToInt32(Session["dis"]);//折扣               
                double TxtPrice = (Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) * dis) / 100;//折扣价格
                return TxtPrice.ToString("n");
            }
            else//否则从用户折扣获取
            {
                // Stays 100 when the user or group lookup fails, including in debug mode with no
                // session user, because Session["UserID"].ToString() then throws inside the try.
                int zhekou = 100;
                try
                {
                    zhekou = new UserGroup().GetUserGroupDis(Convert.ToInt32(new User().GetUserInfo(Session["UserID"].ToString()).Rows[0]["GroupID"]));
                }
                catch { }
                //商品类别的折扣
               
                int catalogDIS = N.GetCatalogDis(Convert.ToInt16(dt.Rows[0]["Catalogid"]));
                int dis = Convert.ToInt32(Session["dis"]);//公司折扣

                // Debug pricing applies only the catalog discount: 200 with catalogDIS 80 gives
                // 160.00.
                if (this.IsDebug == "1")
                {
                    double TxtPrice = (Convert.ToDouble(productPrice) * catalogDIS / 100);
                    return TxtPrice.ToString("n");
                }
                else
                {
                    // Normal pricing chains the company, catalog and group percentages: 200 at dis
                    // 90, catalogDIS 80 and zhekou 95 gives 136.80.
                    double TxtPrice = (Convert.ToDouble(productPrice) * dis / 100) * catalogDIS  / 100 * zhekou / 100;
                    return TxtPrice.ToString("n");
                }
               
            }

        }
        /// <summary>
        /// Formats the text the same way as GetAllP, with two decimals and group separators.
        /// </summary>
        public string GH(string g)
        {
            return Convert.ToDouble(g).ToString("n");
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
