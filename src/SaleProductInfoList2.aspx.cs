/*
 * Shows a paged product list in a DataList, with an AspNetPager choosing which page is fetched. On
 * every load, Page_Init takes the catalog id and the keyword from the query string. It then asks
 * Business.Products for the matching record count and for the current page of rows, binds them,
 * and writes a totals summary into the pager. The public string properties are settings read by
 * Page_Init and the helpers. GetTitle, GetDate, pic, Cut, showbuy, UL, GetAllP and GH turn raw row
 * values into display text, and showbuy and UL look the product up again and depend on the Session
 * login state.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ToolHelper;
using Wuqi.Webdiyer;
namespace PelroDor.UI
{	
	public class SaleProductInfoList2 : BasePage
	{

		/// <summary>
		/// Supplies PageSize and CurrentPageIndex to the product queries and receives RecordCount
		/// back; its PageChanged event rebinds the list.
		/// </summary>
		protected Wuqi.Webdiyer.AspNetPager pager;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DataList DataList1;

		/// <summary>
		/// Shared by Page_Init, showbuy and UL for all product lookups.
		/// </summary>
		protected Business.Products N=new Business.Products() ;
		protected Business.ProductCatalog PC=new Business.ProductCatalog();
		/// <summary>
		/// Zero or less leaves titles uncut in GetTitle; a positive value is the cut length.
		/// </summary>
		private string _TitleSize="0";
		/// <summary>
		/// Becomes DataList1.RepeatColumns in Page_Init.
		/// </summary>
		private string _ColCount="1";
		/// <summary>
		/// Defaults to 0 and is overwritten by PCatalogID or PCatalogID2 from the query string.
		/// </summary>
		private string _CatalogID="0";
		private string _PageLinkUrl="/ProductDetail.aspx";
		/// <summary>
		/// Page size, parsed with Convert.ToInt32, so it must hold digits.
		/// </summary>
		private string _InfoCount="10";
		private string _TitleImg="·";
		/// <summary>
		/// Chooses the GetDate format; no property sets it, so within this class it stays "0" and
		/// GetDate returns an empty string.
		/// </summary>
		private string _DateStyle="0";
		private string _ImgWidth="140";
		private string _ImgHeight="100";
		
		/// <summary>
		/// "1" makes showbuy and UL behave as if a user were logged in, and makes UL skip the
		/// session and group discounts.
		/// </summary>
		private string _IsDebug="0";

		/// <summary>
		/// Runs on postbacks too; on a page change it binds once with the old index, and
		/// pager_PageChanged then binds again with the new one.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{Page_Init();            }
		
		public string IsDebug
		{
			get{return  _IsDebug;}
			set{_IsDebug=value;}
		}

		public string ImgWidth
		{
			get{return  _ImgWidth;}
			set{_ImgWidth=value;}
		}
		public string ImgHeight
		{
			get{return  _ImgHeight;}
			set{_ImgHeight=value;}
		}
		public string PageLinkUrl
		{
			get{return  _PageLinkUrl;}
			set{_PageLinkUrl=value;}
		}

		public string ColCount
		{
			get{return  _ColCount;}
			set{_ColCount=value;}
		}
		public string TitleSize
		{
			get{return  _TitleSize;}
			set{_TitleSize=value;}
		}
		public string InfoCount
		{
			get{return  _InfoCount;}
			set{_InfoCount=value;}
		}
		public string CatalogID
		{
			get{return  _CatalogID;}
			set{_CatalogID=value;}
		}
		public string TitleImg
		{
			get{return  _TitleImg;}
			set{_TitleImg=value;}
		}

		public string GetTitle(string Title)
		{
			if (Convert.ToInt32(_TitleSize)>0)
				return new Text().CutString(Title,Convert.ToInt32(_TitleSize));
			else 
				return Title;
		}
		/// <summary>
		/// The string is parsed before the switch, so unparseable input throws even for style "0";
		/// any unlisted style falls back to the four-digit-year form.
		/// </summary>
		public string GetDate(string  DateStr)
		{
			DateTime dt=Convert.ToDateTime(DateStr);
			//&DateStyle,0,无,1,xxxx-xx-xx,2,xx-xx-xx,3,xx-xx,4,xxxx-xx-xx xx:xx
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
					return dt.ToString("yyyy-MM-dd HH:MM:mm");
				default:
					return dt.ToString("yyyy-MM-dd");
			}


		}

		/// <summary>
		/// Only the empty string gets the placeholder image; null is returned unchanged.
		/// </summary>
		public string pic(string p)
		{
			if(p=="")return "/images/noimage.gif";
			else return p;
		}
		/// <summary>
		/// The length arrives as a string and is parsed; "&lt;br /&gt;" tags are turned into spaces
		/// after the cut, so the result can differ from the cut length.
		/// </summary>
		public string Cut(string p,string l)
		{
			return new Text().CutString(p,Convert.ToInt32(l)).Replace("<br />"," ");
		}
		/// <summary>
		/// PCatalogID2 is checked second, so it wins when both parameters are present and
		/// non-empty.
		/// </summary>
		public void Page_Init()
		{

			if( Request.QueryString["PCatalogID"]!=null && Request.QueryString["PCatalogID"].ToString()!="")
				_CatalogID=Request.QueryString["PCatalogID"].ToString();
			if( Request.QueryString["PCatalogID2"]!=null && Request.QueryString["PCatalogID2"].ToString()!="")
				_CatalogID=Request.QueryString["PCatalogID2"].ToString();
			string keyword="";

			if( Request.QueryString["keyword"]!=null)
				keyword=Request.QueryString["keyword"].ToString();
			// Must precede the queries, which read pager.PageSize.
			pager.PageSize=Convert.ToInt32(_InfoCount);
			// With no keyword the list is filtered by catalog; a keyword search passes catalog 0
			// instead of _CatalogID.
			if(keyword=="")
			{
				// RecordCount is set before the summary text below reads PageCount.
				pager.RecordCount=N.GetProductInfoCountUIB(keyword,Convert.ToInt32(_CatalogID));
				DataList1.DataSource=N.GetProductListUIB(keyword,Convert.ToInt32(_CatalogID),pager.CurrentPageIndex,pager.PageSize);
			}
			else
			{
				pager.RecordCount=N.GetProductInfoCountUIB(keyword,0);
				DataList1.DataSource=N.GetProductListUIB(keyword,0,pager.CurrentPageIndex,pager.PageSize);
			}
			// Set before DataBind so the layout uses the configured column count.
			DataList1.RepeatColumns=Convert.ToInt32(_ColCount);
			DataList1.DataBind();

			pager.CustomInfoText="记录总数：<font color=\"blue\"><b>"+pager.RecordCount.ToString()+"</b></font>";
			pager.CustomInfoText+=" 当前第 <font color=\"red\"><b>"+pager.CurrentPageIndex.ToString()+"</b></font> 页";
			pager.CustomInfoText+=" 总页数：<font color=\"blue\"><b>"+pager.PageCount.ToString()+"</b></font>";
		}


		/// <summary>
		/// Returns an order link, an out-of-stock text or an empty string; it re-reads the product
		/// and uses Rows[0], so an id with no row throws. Stock of zero or less gives the
		/// out-of-stock text, and otherwise it links to PageLinkUrl with PID set to the row's id.
		/// </summary>
		public string showbuy(string id)
		{
			if (Session["UserID"]!=null ||IsDebug=="1" )
			{
				DataTable  dt=N.GetProductInfo(Convert.ToInt32(id));
				if (Convert.ToInt32(dt.Rows[0]["StockNumber"] ) <=0 )
				{
					return "暂时缺货";
				}
				else
				{
					return "<a href=\""+PageLinkUrl+"?PID="+dt.Rows[0]["id"]+"\" target=\"products\"><strong>我要订货</strong></a>";
				}
			}
			else
				return "" ;
		}
		/// <summary>
		/// The new index is stored before Page_Init so the query fetches the chosen page.
		/// </summary>
		private void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// 设置控件的CurrentPageIndex属性为用户选择的页数
			pager.CurrentPageIndex = e.NewPageIndex;

			// 重新绑定数据源
			Page_Init() ;
		}

		/// <summary>
		/// The "n" format uses the current culture's group separator and two decimals.
		/// </summary>
		public string GetAllP(string p)
		{
			return Convert.ToDouble(p).ToString("n");
		}
		/// <summary>
		/// Returns a price for a logged-in or debug visitor, otherwise a login link. A positive
		/// ProductRegiePrice is scaled only by the session percentage, while other products combine
		/// the session, catalog and user-group percentages.
		/// </summary>
		public string UL(string productPrice,string id)
		{

			if (Session["UserID"]!=null  ||IsDebug=="1" )
			{
				DataTable  dt=N.GetProductInfo(Convert.ToInt32(id));
				if (Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) >0)
				{
					// Session["dis"] is a percentage; when it is absent, Convert.ToInt32 gives 0,
					// and so does the price.
					int dis= Convert.ToInt32(Session["dis"]) ;
					double TxtPrice=Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) * dis/100;

					return "￥"+TxtPrice.ToString("n");
				}
				else
				{
					//根据用户类型查询用户折扣
					int userG=100;
					// Any failure in the group lookup, including no logged-in user in debug mode,
					// leaves userG at 100, which means no group discount.
					try
					{
						userG=new Business.UserGroup().GetUserGroupDis(Convert.ToInt32(new Business.User() .GetUserInfo(Session["UserID"].ToString()).Rows[0]["GroupID"])) ;
					}
					catch{}
            
					//分类统一折扣率
					int catalogDIS= N.GetCatalogDis( Convert.ToInt16(dt.Rows[0]["Catalogid"])) ;
					int dis= Convert.ToInt32(Session["dis"]) ;
					// Debug mode applies only the catalog percentage.
					if (IsDebug=="1")
					{
						double TxtPrice=Convert.ToDouble(productPrice)*catalogDIS/100;
						return "￥"+TxtPrice.ToString("n");
					}
					else
					{
						// The first factor is a double, so no integer division happens; for
						// example 200 * 90/100 * 80/100 * 100/100 gives 144 and returns ￥144.00.
						double TxtPrice=Convert.ToDouble(productPrice)*dis/100*catalogDIS/100 * userG/100;
						return "￥"+TxtPrice.ToString("n");
					}
				}
			}
			else
				return "<a href='login.aspx'>请登陆后查询</a>";
		}
		/// <summary>
		/// Same formatting as GetAllP.
		/// </summary>
		public string GH(string g)
		{
			return Convert.ToDouble(g).ToString("n");
		}

			#region Web 窗体设计器生成的代码
			/// <summary>
			/// Handlers are wired before base.OnInit so Load and PageChanged are attached before
			/// they can fire.
			/// </summary>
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
				this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(pager_PageChanged);
				this.Load += new System.EventHandler(this.Page_Load);
			}
		#endregion
		
	}
}
