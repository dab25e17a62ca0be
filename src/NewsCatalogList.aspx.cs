/*
 * Lists news catalogs in a DataList on every request. Page_Init loads the catalogs for NCatalogID
 * and binds them, then sets the column count from ColCount. GetTitle bolds the entry whose id
 * matches the NCatalogID query value, marking the catalog being viewed.
 */
using System;

namespace PelroDor.UI
{
	/// <summary>
	/// NewsCatalogList 的摘要说明。
	/// </summary>
	public class NewsCatalogList : BasePage
	{
        protected Business.NewsCatalog NC = new Business.NewsCatalog();

        private string _ColCount = "0";//栏目列数
        private string _PageLinkUrl = "/newslist.aspx";//详细页链接
        private string _CatalogID = "0";//栏目ID
        private string _TitleImg = "·";//标题图片

        protected System.Web.UI.WebControls.DataList DataList1;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
            Page_Init();
		}
		
		//图标路径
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
		
		//新闻类别ID
		public string NCatalogID
		{
			get
			{
				return _CatalogID;
			}
			set
			{
				_CatalogID = value;
			}
		}

		
		public void Page_Init()
		{

            // NCatalogID must be numeric; the default "0" is used when the host markup does not
            // set it.
            System.Data.DataTable dt = NC.GetCatalogTable(Convert.ToInt32(NCatalogID));
            DataList1.DataSource = dt;
            DataList1.DataBind();
            // RepeatColumns only affects rendering, so setting it after DataBind still applies.
            // The default 0 sets no column limit.
            DataList1.RepeatColumns = Convert.ToInt32(_ColCount);
		
		}

        public  string GetTitle(string title,string id)
        {
            // This is an exact string comparison, so "05" does not match id "5".
            if (Request.QueryString["NCatalogID"]!=null && Request.QueryString["NCatalogID"].ToString()==id )
                return "<b>" + title + "</b>";
            else
                return title;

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
