/*
 * Shopping cart for the logged-in user. Page_Init loads the cart rows into DataGrid2 with a
 * computed pm column; the footer totals are filled during that bind by DataGrid2_ItemDataBound.
 * The grid handlers switch a row into edit mode, save a new quantity after a minimum-quantity
 * check, delete checked rows, or turn the cart into an order. Each of them rebinds through
 * Page_Init. The markup calls the public helpers to format prices and totals per row.
 */
using System;
using System.Web.UI.WebControls;

namespace PelroDor.UI
{
	/// <summary>
	/// cart 的摘要说明。
	/// </summary>
	public class cart : BasePage
	{
        protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
        protected Business.Orders O = new Business.Orders();
        protected Business.Products P = new Business.Products();

        public string _URL = "/";

        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }


        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.DataGrid DataGrid2;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!Page.IsPostBack)
                Page_Init();
		}

        public void Page_Init()
        {
            if (Session["UserID"] != null && Session["UserID"].ToString() != "")
            {
                System.Data.DataTable dt = O.GetCartList(Session["UserID"].ToString());
                dt.Columns.Add("pm");
                // DataColumn expression, computed by the DataTable per row. For example, price
                // 12.5 and num 4 give 50.
                dt.Columns["pm"].Expression = "ProductPrice * num";
                DataGrid2.DataSource = dt;
                DataGrid2.DataBind();
            }
            else
            {
                // Without a session user, the message box is shown together with URL, "/" by
                // default.
                MB.submit_box_No("您未登录，请先登录！", URL);
            }
        }

        public string GetType(string productId)
        {
            Business.ProductCatalog dp = new Business.ProductCatalog();
            try
            {
                // Any failure in the product or catalog lookup, such as a deleted product, returns
                // the deleted-category text.
                return dp.GetCatalogName(Convert.ToInt32(P.GetProductInfo(productId).Rows[0]["CatalogID"]));
            }
            catch
            {
                return "此类别已删除";
            }
        }

        public string GetSaleSum(string productId, string num,string chimashu)
        {
            try
            {
                // Uses the product's current price, not a stored cart price. Price 12.5, num 4 and
                // chimashu 6 give 300.00元.
                double sum = Convert.ToDouble(P.GetProductInfo(productId).Rows[0]["ProductPrice"]) * Convert.ToInt32(num) * Convert.ToInt32(chimashu);
                return sum.ToString("n2") + "元";
            }
            catch
            {
                return "--";
            }
        }

        public string GetSalePrice(string productId)
        {
            try
            {
                double price =Convert.ToDouble( P.GetProductInfo(productId).Rows[0]["ProductPrice"]);
                return price.ToString("n2") + "元";
            }
            catch
            {
                return "商品已被删除";
            }
        }

 
        /// <summary>
        /// 获取选择的信息的编号
        /// </summary>
        /// <returns></returns>
        private string GetDeleteInfoId()
        {
            System.Text.StringBuilder ids = new System.Text.StringBuilder();

            for (int i = 0; i < DataGrid2.Items.Count; i++)
            {
                // Only normal and alternating rows are scanned, so a row in edit mode is never
                // collected. The row index i also indexes DataKeys.
                if (DataGrid2.Items[i].ItemType == ListItemType.Item || DataGrid2.Items[i].ItemType == ListItemType.AlternatingItem)
                {
                    System.Web.UI.WebControls.CheckBox cb = (System.Web.UI.WebControls.CheckBox)DataGrid2.Items[i].FindControl("cbInfo");
                    if (cb.Checked)
                        ids.Append(DataGrid2.DataKeys[i].ToString().Trim() + ",");
                }
            }
            // The trailing comma is removed, so checked keys 12 and 15 give "12,15". No checked
            // rows give "".
            return ids.ToString().TrimEnd(new char[] { ',' });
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
            this.DataGrid2.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_CancelCommand);
            this.DataGrid2.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_EditCommand);
            this.DataGrid2.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid2_UpdateCommand);
            this.DataGrid2.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid2_ItemDataBound);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            string id = GetDeleteInfoId();
            if (id == "")
                Response.Write("<script language='javascript'>alert('请选择要删除的信息！');</script>");
            else
            {
                Business.Orders mo = new Business.Orders();
                mo.DelCart(id);
                Page_Init();
            }
        }

         private void Button2_Click(object sender, System.EventArgs e)
        {
            // With a session present, AddOrders turns that user's cart into an order. The grid is
            // rebound afterwards from the cart as it then stands.
            if (Session["UserID"] == null) { Page_Init(); return; }  //登录超时：提示登录
            int r = O.AddOrders(Session["UserID"].ToString());
            if (r == 1)
                MB.submit_box_No("您的订单已提交成功！我们会尽快处理");
            else
                MB.submit_box_No("订单提交失败，请重新提交..");

           Page_Init();

        }

        public string tdsum(string p, string num,string chimashu)
        {
            // Same product as GetSaleSum, but decimal arithmetic on a price passed in, formatted
            // with "n".
            return (Convert.ToDecimal(p) * Convert.ToInt32(num) * Convert.ToInt32(chimashu)).ToString("n");
        }

        public string GetProductName(string productid)
        {
            PelroDor.Business.Products p = new Business.Products();
            return p.GetProductName(productid.ToString());
        }

        #region 编辑单元
        ///<summary>
        ///DataGrid 编辑事件
        ///</summary>
        ///<param name="source"></param>
        ///<param name="e"></param>
        private void DataGrid2_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The grid shows edit controls only after a fresh DataBind, hence the rebind.
            DataGrid2.EditItemIndex = e.Item.ItemIndex;
            //更新DataGrid
            Page_Init();
        }

        ///<summary>
        ///DataGrid 取消编辑事件
        ///</summary>
        ///<param name="source"></param>
        ///<param name="e"></param>
        private void DataGrid2_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            DataGrid2.EditItemIndex = -1;
            Page_Init();
        }

        /// <summary>
        /// Same group mapping as in Buy: "2" gives ProductMinNum, "3" gives ProductMinNumAgent,
        /// otherwise "".
        /// </summary>
        private string InitMinNum()
        {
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


        ///<summary>
        ///Datagrid 更新事件
        ///</summary>
        ///<param name="source"></param>
        ///<param name="e"></param>
        private void DataGrid2_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
  
            try
            {
                // Column 6 holds the quantity TextBox in edit mode, and column 1's text is the
                // cart id. Changing the grid's column order breaks these indexes.
                string num = ((System.Web.UI.WebControls.TextBox)e.Item.Cells[6].Controls[0]).Text;
                string cid = e.Item.Cells[1].Text.ToString();
                string pid = O.GetCartInfo(cid).Rows[0]["ProductID"].ToString();
                // The minimum is always ProductMinNum, whatever the user's group.
                string pminnum = new Business.Products().GetProductInfo(pid).Rows[0]["ProductMinNum"].ToString();

                try
                {
                    if (Convert.ToInt32(num) < Convert.ToInt32(pminnum))
                    {
                        MB.submit_box_No("添加失败，订购数量应大于起定两..");
                        // This return skips resetting EditItemIndex, so a rejected row stays in
                        // edit mode.
                        return;
                    }
                }
                catch
                {
                    MB.submit_box_No("添加失败，订购数量应大于起定两..");
                    return;
                }
                // Any exception from the lookups or the update is swallowed. The row then simply
                // leaves edit mode with the old value.
                O.UpdateCart(cid, Convert.ToInt32(num));
            }
            catch
            {
            }
            DataGrid2.EditItemIndex = -1;
            Page_Init();
        }
        #endregion

        private void DataGrid2_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            //页脚行显示合计
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Footer binding happens only inside Page_Init's logged-in branch, so
                // Session["UserID"] is set here. Cell 8 shows the total computed by the Orders
                // layer.
                double total = O.GetCartSum(Session["UserID"].ToString());
                e.Item.Cells[8].Text = "<b>" + total.ToString("n2") + "元</b>";

                double total2 = 0;
                System.Data.DataTable dt1 = O.GetCartList(Session["UserID"].ToString());
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    try
                    {
                        // Cell 10 recomputes price × Num × chimashu from current product prices.
                        // Rows whose product can no longer be read are left out of the sum.
                        total2 += Convert.ToDouble(new Business.Products().GetProductInfo(dt1.Rows[j]["Productid"].ToString()).Rows[0]["ProductPrice"]) * Convert.ToDouble(dt1.Rows[j]["Num"]) * Convert.ToDouble(dt1.Rows[j]["chimashu"]);
                    }
                    catch
                    {
                    }
                }
                e.Item.Cells[10].Text = "<b>" + total2.ToString("n2") + "元</b>";
            }
        }
    }
}
