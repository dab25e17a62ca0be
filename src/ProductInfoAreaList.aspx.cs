/*
 * Lists the products of one configured catalog in a grid, with no paging. The host sets
 * PCatalogID, InfoCount and ColCount. Page_Init runs on every Load and binds the first page of
 * InfoCount rows into DataList1 with ColCount columns. GetTitle, pic and Cut format a title, an
 * image path and a text excerpt.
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
    public class ProductInfoAreaList : BasePage
    {

        protected Panel Panel1;
        protected Business.Products N = new Business.Products();
        protected Business.ProductCatalog PC = new Business.ProductCatalog();
        protected Label Label1;
        protected System.Web.UI.WebControls.DataList DataList1;

        /// <summary>
        /// 0 turns off title cutting in GetTitle; these settings are stored as strings and parsed
        /// when used, so each must be numeric.
        /// </summary>
        private string _TitleSize = "0";
        private string _ColCount = "4";
        private string _PCatalogID = "0";
        private string _PageLinkUrl = "/ProductDetail.aspx";
        private string _InfoCount = "12";
        private string _ImgWidth = "120";
        private string _ImgHeight = "120";
        private string _ShowType = "0";
        public string showtype="";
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
        public string ShowType
        {
            set
            {
                _ShowType = value;
            }
            get
            {
                return _ShowType;
            }
        }
        public string PCatalogID
        {
            set
            {
                _PCatalogID = value;
            }
            get
            {
                return _PCatalogID;
            }
        }
        /// <summary>
        /// A TitleSize above 0 passes the title to Text.CutString with that length; 0 or a negative
        /// value returns it unchanged.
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
        public string pic(string p)
        {
            // Only an exact empty string is replaced by the placeholder image; null is returned as
            // null.
            if (p == "") return "/images/noimage.gif";
            else return p;
        }
        
        /// <summary>
        /// l is parsed as the length for Text.CutString, and the "&lt;br /&gt;" replacement runs on
        /// the already cut text.
        /// </summary>
        public string Cut(string p,string l)
        {
            Text T = new Text();
            return T.CutString(p, Convert.ToInt32(l)).Replace("<br />"," ");
        }
        public void Page_Init()
        {

              // The keyword is fixed as empty here, so only the catalog filters the list.
              string keyword ="";           
            // Always asks for page 1 with InfoCount as the page size, 12 by default.
            DataList1.DataSource = N.GetProductListUIA(keyword, Convert.ToInt32(_PCatalogID),1, Convert.ToInt32(_InfoCount));
            // Rebinding happens on every Load, postbacks included; with ColCount 4 the items are
            // laid out four across.
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
            DataList1.DataBind();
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
