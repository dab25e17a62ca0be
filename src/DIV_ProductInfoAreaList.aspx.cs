/*
 * Renders a product list block as hand-built HTML into the list Literal on every request,
 * including postbacks. Page_Init queries Div_GetProductListUIA with the catalog id and item count
 * properties. Each row becomes an li holding the image, a link to PageLinkUrl with the row id as
 * PID, the name, and content cut to BodySize. The string properties are converted with
 * Convert.ToInt32 when used, so a non-numeric setting throws at render time. GetTitle, pic and Cut
 * are formatting helpers callable from markup.
 */
using System;

namespace PelroDor.UI
{
	/// <summary>
	/// DIV_ProductInfoAreaList 的摘要说明。
	/// </summary>
	public class DIV_ProductInfoAreaList : BasePage
	{
        protected Business.Products N = new Business.Products();
        protected Business.ProductCatalog PC = new Business.ProductCatalog();

        /// <summary>
        /// Set by the hosting markup through the matching public property. Each holds a number as a
        /// string.
        /// </summary>
        private string _TitleSize = "0";//标题长度
        private string _BodySize = "50";//内容长度

        private string _ColCount = "4";//栏目列数
        private string _PCatalogID = "0";//栏目ID
        private string _PageLinkUrl = "/ProductDetail.aspx";//详细页链接
        private string _InfoCount = "12";//信息条数

        private string _ImgWidth = "120";//图片宽度
        private string _ImgHeight = "120";//图片高度

        private string _ShowType = "0";//展示风格

        public string showtype = "";

        protected System.Web.UI.WebControls.Literal list;

        private void Page_Load(object sender, System.EventArgs e)
		{
            Page_Init();
		}

        //图片宽度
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
		
		
		//图片高度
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
		
		//详细页链接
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
		
		//栏目列数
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
		
		//标题长度
		public string TitleSize
		{
			get
			{
				return _TitleSize;
			}
			set
			{
				_TitleSize = value;
			}
		}
		
		//内容长度
		public string BodySize
		{
			get
			{
				return _BodySize;
			}
			set
			{
				_BodySize = value;
			}
		}
		
		//信息显示条数
		public string InfoCount
		{
			get
			{
				return _InfoCount;
			}
			set
			{
				_InfoCount = value;
			}
		}
		
		//显示类型
		public string ShowType
		{
			get
			{
				return _ShowType;
			}
			set
			{
				_ShowType = value;
			}
		}
		
		//产品类别ID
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
		
		public string GetTitle(string Title)
        {
            // A TitleSize of 0 or less, the default, returns the full title uncut.
            if (Convert.ToInt32(_TitleSize)>0)
                return (new ToolHelper.Text()).CutString(Title, Convert.ToInt32(_TitleSize));
            else
                return Title;
        }

        public string pic(string p)
        {
            // An empty path falls back to the no-image placeholder. Any other value is returned
            // unchanged.
            if (p == "")
                return "/images/noimage.gif";
            else
                return p;
        }

        public string Cut(string p, string l)
        {
            // Line breaks are flattened to spaces after cutting, so the snippet stays on one line.
            return (new ToolHelper.Text()).CutString(p, Convert.ToInt32(l)).Replace("<br />", " ");
        }        
		
		public void Page_Init()
		{
            // _InfoCount caps how many rows are requested, 12 by default. _PCatalogID defaults to
            // 0.
            System.Data.DataTable dt = N.Div_GetProductListUIA("",Convert.ToInt32( _PCatalogID),1,Convert.ToInt32( _InfoCount));

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("<ul>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Image size comes from ImgWidth and ImgHeight. The link opens in a new window and
                // passes the row's id column as PID.
                sb.Append("<li><img src=\"" + dt.Rows[i]["PicPath"].ToString() + "\" width=\"" + _ImgWidth + "\"  height=\"" + _ImgHeight + "\" alt=\"\" class=\"left\" /><span><a href=\""+_PageLinkUrl + "?PID=" + dt.Rows[i]["id"].ToString() + "\" target=\"_blank\">" + dt.Rows[i]["ProductName"].ToString() + "</a></span><p>" + (new ToolHelper.Text()).CutString(dt.Rows[i]["ProductContent"].ToString(), Convert.ToInt32(_BodySize)) + "</p></li>");
              
            }
            sb.Append("</ul>");
            list.Text = sb.ToString();
		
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
