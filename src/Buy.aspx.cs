/*
 * Product ordering form for a logged-in member. On the first GET, Page_Init reads the product
 * identified by the PID query value and fills labels with name, id, minimum quantity, stock and a
 * discounted price; InitPrice then hides one price row by user group. These label values and the
 * stock kept in ViewState survive postbacks. Button1_Click checks the entered quantity against
 * them, adds the item to the cart through Orders.Add_Cart, and lowers stock when the add succeeds.
 * Without a UserID in session, Page_Init writes a login-timeout script and ends the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PelroDor.UI
{
	/// <summary>
	/// Buy 的摘要说明。
	/// </summary>
	public class Buy : BasePage
	{
        protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();

        public string _URL = "member_product.aspx";
        protected Business.Products N = new Business.Products();
        public int chimashu = 1;

        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }


        /// <summary>
        /// The stock is saved in ViewState at first load. Postback checks therefore compare against
        /// stock as read then, not a fresh database value.
        /// </summary>
        private string StockNumber
        {
            get
            {
                object o = ViewState["StockNumber"];
                if (o != null)
                    return o.ToString();
                else
                    return "0";

            }
            set
            {
                ViewState["StockNumber"] = value;
            }
        }


        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.TextBox Num;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label ProductPic;
        protected System.Web.UI.WebControls.TextBox mart;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.HtmlControls.HtmlTableRow Regie;
        protected System.Web.UI.HtmlControls.HtmlTableRow Agent;
        protected System.Web.UI.WebControls.Label stock;
        protected System.Web.UI.WebControls.Label buymarket;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Page_Init();

                InitPrice();
            }
        }

        public void Page_Init()
        {
            if (Session["UserID"] != null)
            {

                Business.Products P = new PelroDor.Business.Products();

                // Each field comes from a new GetProductInfo call on the same PID. A missing or
                // non-numeric PID that finds no row throws at Rows[0].
                string productName = P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductName"].ToString();
                string productId = P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductID"].ToString();
                string productPrice = P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductPrice"].ToString();
                Label9.Text = P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductMinNum"].ToString();
 
                stock.Text = P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["StockNumber"].ToString();

                double SalePrice = Convert.ToDouble(P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductPrice"]);
                buymarket.Text = P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["buymarket"].ToString();
                Label4.Text = SalePrice.ToString("n");
                // The quantity box starts at the minimum order quantity shown in Label9.
                Num.Text = Label9.Text.ToString();  

                DataTable dt = N.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"]));

                //会员组折扣
                int userG = new PelroDor.Business.UserGroup().GetUserGroupDis(Convert.ToInt32(new PelroDor.Business.User().GetUserInfo(Session["UserID"].ToString()).Rows[0]["GroupID"]));
                StockNumber = stock.Text;

                //获取厂家折扣
                int dis = Convert.ToInt32(Session["dis"]);



                //折扣更改
                int catalogDIS = P.GetCatalogDis(Convert.ToInt32(P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["CatalogID"].ToString()));

                // The three percentages are applied in sequence. For example, price 200 with dis
                // 80, catalogDIS 90 and userG 95 gives 200 × 0.8 × 0.9 × 0.95 = 136.8.
                double SalePrice1 = Convert.ToDouble(productPrice) * dis / 100d * catalogDIS / 100d * userG / 100d;

                // A positive ProductRegiePrice takes precedence. Only the factory discount is
                // applied to it, so 150 with dis 80 gives 120. Catalog and group discounts are
                // skipped.
                if (Convert.ToDouble(P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductRegiePrice"]) > 0)
                {
                    double rp = Convert.ToDouble(dt.Rows[0]["ProductRegiePrice"]) * dis / 100;
                    Label5.Text = rp.ToString("n");
                }
                else
                {
                    // Label5 holds the unit price that GetPrice later passes to Add_Cart.
                    Label5.Text = SalePrice1.ToString("n");
                }


                Label1.Text = productId;



                Label2.Text = productName;
                
                ProductPic.Text = P.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["ProductPic"].ToString();
                
            }
            else
            {
                Response.Write("<script>alert('登录超时，请重新登陆!')</script><meta http-equiv=\"refresh\" content=\"0;URL=/\" />");
                Response.End();
            }
        }

        //获取起订量 
        private string InitMinNum()
        {
            // Maps user group "2" to the ProductMinNum column and "3" to ProductMinNumAgent. Any
            // other group gives an empty string.
            string ug = new Business.User().GetUserGroupStatic().ToString();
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

        #region 初始化价格信息
        private void InitPrice()
        {
            //获取当前登录用户的组
            string ug = new Business.User().GetUserGroupStatic().ToString();
            //判断组是否为经销商，零售商，代理商。参数即为经销商，零售商，代理商的
            switch (ug)
            {
                // Group "2" hides the Agent price row, group "3" hides the Regie row, and any
                // other group sees both.
                case "2":
                    //判断为零售商则隐藏代理商价格
                    Agent.Visible = false;
                    break;
                case "3":
                    //判断为代理商则隐藏经销商价格
                    Regie.Visible = false;
                    break;
                default:
                    //全部都不成立的话都不隐藏
                    break;
            }
        }
        #endregion



        private string GetPrice()
        {
            // Reads the price back from the label. This works on postback because Label5 was
            // filled at first load and kept in ViewState.
            return Label5.Text;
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Page_Init's logged-out branch writes a timeout alert and ends the response, so the
            // return is reached only if the session check races.
            if (Session["UserID"] == null) { Page_Init(); return; }  //登录超时：提示登录
            try
            {
                // A non-numeric quantity throws and gets the same minimum-quantity message through
                // the catch below.
                if (Convert.ToInt32(Num.Text) < Convert.ToInt32(Label9.Text))
                {
                    MB.submit_box_No("添加失败，订购数量应大于起定量..");
                    return;
                }
            }
            catch
            {
                MB.submit_box_No("添加失败，订购数量应大于起定量..");
                return;
            }


            try
            {
                // Stock is checked after the minimum. A quantity of 0 with a minimum of 1 fails
                // the first check before reaching this one.
                if (Convert.ToInt32(Num.Text) > Convert.ToInt32(StockNumber))
                {
                    MB.submit_box_No("添加失败，当前剩余库存量为" + StockNumber + "..");
                    return;
                }
            }
            catch
            {
                MB.submit_box_No("添加失败，当前剩余库存量为" + StockNumber + "..");
                return;
            }

            PelroDor.Business.Orders Orders = new PelroDor.Business.Orders();
            PelroDor.Business.Products product = new PelroDor.Business.Products();
            // The session user id is URL-decoded before use. The product's chimashu value is read
            // again and narrowed to Int16.
            int result = Orders.Add_Cart(System.Web.HttpUtility.UrlDecode(Session["UserID"].ToString()), Label1.Text.ToString(), Convert.ToInt32(Num.Text), Convert.ToDouble(GetPrice()), ProductPic.Text.ToString(), mart.Text.ToString(), Request.QueryString["PID"], Convert.ToInt16(product.GetProductInfo(Convert.ToInt32(Request.QueryString["PID"])).Rows[0]["chimashu"]));
            // Result 1 is success and triggers the stock decrement. Result 3 means a same-kind
            // item of another style is already in the cart. Any other value is a generic failure.
            if (result == 1)
            {
                Orders.UpdateStockNumber(Request.QueryString["PID"], Convert.ToInt32(Num.Text));
                MB.submit_box_No("已成功将此信息添加到购物车中！");
            }
            else if (result == 3)
                MB.submit_box_No("此产品为同类不同款式商品，请直接在购物车里修改该商品的订单量");
            else
                MB.submit_box_No("添加失败，请重新提交..");
        }
    }
}
