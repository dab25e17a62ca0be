/*
 * Shows one product's details and lets a logged-in member add it to the cart. Page_Init runs on
 * every Load, postbacks included. It picks the product id, fills the labels from the product row,
 * and for members works out the order price into the price field and the stock count into view
 * state. ImageButton1_Click runs after Load. It checks the entered quantity against that stock
 * value and passes GetPrice() to the cart call, so Page_Init must have set both values earlier in
 * the same request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using ToolHelper;
using PelroDor.Business;

namespace PelroDor.UI
{
    public class ProductDetail2 : BasePage
    {
        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();
        protected Label ProductTitle;
        protected Label ProductSource;
        protected Label CatalogName;
        protected Label ProductContent;
        protected Label Case_pic;
        protected Label CaseContent;
        protected Label Title;
        protected Label yanse;
        protected Label chengfen;

        protected Label dinghuojia;
        protected Label lingshoujia;
        protected Label productid;
        protected ImageButton ImageButton1;

        protected TextBox Num;
        /// <summary>
        /// Product id used when the PID query value is absent; SID reads and writes it.
        /// </summary>
        public string _ID = "0";
        public string CID = "";
        public string ProductPrice = "0";
        public string ProductPrice2 = "0";
        protected Label Label9;
        public string pp = "0";
        protected Label stock;
        /// <summary>
        /// Stock count kept in view state so it travels with the postback; it reads "0" until
        /// Page_Init stores a value, which happens only for logged-in users.
        /// </summary>
        private string StockNumber
        {
            get
            {
                object o = ViewState["StockNumber"];
                if (o != null) return o.ToString();
                else return "0";
            }
            set
            {
                ViewState["StockNumber"] = value;
            }
        }
        protected TextBox mart;
        protected System.Web.UI.WebControls.Image Product_pic;
        protected Label info;
        protected Label guige;
        private void Page_Load(object sender, System.EventArgs e)
        {

            // 在此处放置用户代码以初始化页面
            Page_Init();
        }
        public string SID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        public void Page_Init()
        {
            string ID;
            // The PID query value takes precedence over SID; whichever is chosen must parse as an
            // integer or Convert.ToInt32 below throws.
            if (Request.QueryString["PID"] != null) ID = Request.QueryString["PID"].ToString();
            else ID = _ID;

            // Login state decides both whether the cart button is visible and whether the info
            // label links to the login page or to the cart.
            if (Session["UserID"] == null)
            {
                ImageButton1.Visible = false;
                info.Text = "<a href=\"/login.aspx\">请先登录！</a>";
            }
            else {
                ImageButton1.Visible = true;
                info.Text = "<a href=\"/member/Cart.aspx\">我的购物车</a>";
            }
            Products p = new Products();
            DataTable dt = p.GetProductInfo(Convert.ToInt32(ID));
            // Only the first row of the lookup is read, so an empty table makes Rows[0] throw.
            if (dt.Rows[0]["ProductName"] != null) ProductTitle.Text = dt.Rows[0]["ProductName"].ToString();
            if (dt.Rows[0]["ProductPic"] != null) guige.Text = dt.Rows[0]["ProductPic"].ToString();
            if (dt.Rows[0]["productid"] != null) productid.Text = dt.Rows[0]["productid"].ToString();

            if (dt.Rows[0]["ProductContent"] != null) ProductContent.Text = dt.Rows[0]["ProductContent"].ToString();

            if (dt.Rows[0]["ProductPrice"] != null) lingshoujia.Text = dt.Rows[0]["ProductPrice"].ToString();

            // yanse is filled only when the ProductPrice column is also non-null.
            if (dt.Rows[0]["ProductPrice"] != null && dt.Rows[0]["yanse"] != null) yanse.Text = dt.Rows[0]["yanse"].ToString();
            if (dt.Rows[0]["chengfen"] != null) chengfen.Text = dt.Rows[0]["chengfen"].ToString();


            // The image is switched on only for a non-empty PicPath; otherwise Product_pic keeps
            // its markup settings.
            if (dt.Rows[0]["PicPath"] != null && dt.Rows[0]["PicPath"].ToString() != "")
            {
                Product_pic.Visible = true;
                Product_pic.ImageUrl = dt.Rows[0]["PicPath"].ToString();

            }


            Label9.Text = dt.Rows[0]["ProductMinNum"].ToString();
           
            pp = dt.Rows[0]["ProductPic"].ToString();
            // The read count rises only on the first request, so add-to-cart postbacks are not
            // counted again.
            if (!Page.IsPostBack) p.UpdateProductReadCount(Convert.ToInt32(ID));
            // Members get a freshly read minimum quantity and stock count and one of two price
            // formulas; anonymous visitors get a login link in place of a price.
            if (Session["UserID"] != null)
            {

                Label9.Text = p.GetProductInfo(Convert.ToInt32(ID)).Rows[0]["ProductMinNum"].ToString();
                stock.Text = p.GetProductInfo(Convert.ToInt32(ID)).Rows[0]["StockNumber"].ToString();
                this.StockNumber = stock.Text;
                // A positive ProductRegiePrice bypasses the catalog and group discounts and
                // applies only Session["dis"]: 150 at dis 80 gives 150*80/100 = 120, shown with
                // two decimals.
                if (Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) > 0)//是否设置固定价格
                {
                    int dis = Convert.ToInt32(Session["dis"]);//折扣
                    double TxtPrice = (Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) * dis) / 100;
                    dinghuojia.Text = "￥" + TxtPrice.ToString("n");
                    price = TxtPrice.ToString();
                }
                else//否则从用户折扣获取
                {
                    // The group discount starts at 100 (no reduction); any exception while reading
                    // the user or group leaves it at 100 because the catch is empty.
                    int zhekou = 100;
                    try
                    {
                        zhekou = new UserGroup().GetUserGroupDis(Convert.ToInt32(new User().GetUserInfo(Session["UserID"].ToString()).Rows[0]["GroupID"]));
                    }
                    catch { }
                    //商品类别的折扣               
                    int catalogDIS = p.GetCatalogDis(Convert.ToInt16(dt.Rows[0]["Catalogid"]));
                    int dis = Convert.ToInt32(Session["dis"]);//公司折扣

                    // The three percentages multiply in floating point: price 200, dis 90,
                    // catalogDIS 80 and zhekou 95 give 180, then 144, then 136.8.
                    double TxtPrice = (Convert.ToDouble(dt.Rows[0]["ProductPrice"]) * dis / 100) * catalogDIS / 100 * zhekou / 100;
                    dinghuojia.Text = "￥" + TxtPrice.ToString("n");
                    price = TxtPrice.ToString();

                }
            }
            else dinghuojia.Text = "<a href='login.aspx'>请登陆后查询</a>";

        }
        /// <summary>
        /// Maps the static user group to a column name: "2" to ProductMinNum, "3" to
        /// ProductMinNumAgent, and any other value to an empty string.
        /// </summary>
        private string InitMinNum()
        {
            string ug = new User().GetUserGroupStatic().ToString();
            string r = "";
            switch (ug)
            {
                case "2":
                    r = "ProductMinNum";
                    break;
                case "3":
                    r = "ProductMinNumAgent";
                    break;
            }
            return r;
        }
        /// <summary>
        /// Order price as text; it stays "0" unless a logged-in branch of Page_Init sets it during
        /// the current request.
        /// </summary>
        string price = "0";
        private string GetPrice()
        {

            return price;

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
            this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        //生成订货单
        private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (Session["UserID"] == null) return;  //登录超时：Page_Init 已显示登录链接
			// A non-numeric quantity or stored stock makes Convert.ToInt32 throw and lands in the
			// catch, which reports the stock count.
			try
			{
				if(Convert.ToInt32(Num.Text)<=0)
				{
					MB.submit_box_No("添加失败，请重新提交..");
					return;
				}
				// The quantity may equal the stock saved in view state but not exceed it: stock 5
				// accepts 5 and rejects 6.
				if(Convert.ToInt32(Num.Text)>Convert.ToInt32(this.StockNumber))
				{
					MB.submit_box_No("添加失败，当前剩余库存量为"+this.StockNumber+"..");
					return;
				}
				 
			}
			catch
			{
				MB.submit_box_No("添加失败，当前剩余库存量为"+this.StockNumber+"..");
				return;	
			}
			

            Orders o = new Orders();
            Products p = new Products();

            // The session user id is URL-decoded first, and chimashu comes from a fresh lookup by
            // the PID query value and must fit in an Int16.
            int result = o.Add_Cart(HttpUtility.UrlDecode(Session["UserID"].ToString()), productid.Text.ToString(), Convert.ToInt32(Num.Text), Convert.ToDouble(GetPrice()), "", mart.Text.ToString(), Request.QueryString["PID"],Convert.ToInt16(p.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["chimashu"]));
            // Result 1 means the item was added, and only then is stock reduced by the ordered
            // quantity; result 3 shows a message tied to the current URL; any other result reports
            // failure.
            if (result == 1)
            {
                o.UpdateStockNumber(Request.QueryString["PID"], Convert.ToInt32(Num.Text));
                MB.submit_box_No("已成功将此信息添加到购物车中！");
            }
            else if (result == 3) MB.submit_box_No("此产品为同类不同款式商品，请直接在购物车里修改该商品的订单量", HttpContext.Current.Request.Url.ToString());
            else MB.submit_box_No("添加失败，请重新提交..");
        }



    }
}
