/*
 * Shows one news item and counts the view. Page_Init takes the id from the ID query value, or from
 * the SID property when there is none. It fills any label present in the markup, then increments
 * the stored read count. Any exception along the way, such as a non-numeric id or no matching row,
 * shows a parameter-error message box.
 */
using System;

namespace PelroDor.UI
{
	/// <summary>
	/// NewsDetail 的摘要说明。
	/// </summary>
	public class NewsDetail : BasePage
	{
        protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
        public string _ID="0";

        protected System.Web.UI.WebControls.Label ReadCount;
        protected System.Web.UI.WebControls.Label NewsTitle;
        protected System.Web.UI.WebControls.Label NewsSource;
        protected System.Web.UI.WebControls.Label NewsContent;
        protected System.Web.UI.WebControls.Label CreateTime;
        protected System.Web.UI.WebControls.Label news_pic;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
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
            string id;
            if(Request.QueryString["ID"]!=null)
                id=Request.QueryString["ID"].ToString();
            else
                id=_ID;
            try
            {
                Business.News N = new Business.News();

                System.Data.DataTable dt = N.GetNewsInfo(Convert.ToInt32(id));

                // Each label is null-checked, so markup may omit any of them.
                if(NewsTitle!=null)
                    NewsTitle.Text = dt.Rows[0]["NewsTitle"].ToString();
                if (NewsSource != null)
                    NewsSource.Text = dt.Rows[0]["NewsSource"].ToString();
                if (NewsContent != null)
                    NewsContent.Text = dt.Rows[0]["NewsContent"].ToString();
                if (CreateTime != null)
                    CreateTime.Text = Convert.ToDateTime(dt.Rows[0]["CreateTime"]).ToString("yyyy-MM-dd");
                if (ReadCount != null)
                    ReadCount.Text = dt.Rows[0]["ReadCount"].ToString();

                if(news_pic!=null)
                if (dt.Rows[0]["PicPath"].ToString() != "")
                    news_pic.Text = "<img src=\"" + dt.Rows[0]["PicPath"].ToString() + "\">";

                // The increment runs after ReadCount was displayed, so the shown count excludes
                // this view.
                N.UpdateNewsReadCount(Convert.ToInt32(id));


            }
            catch
            {
                MB.submit_box_No("参数错误！");
            }
		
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
