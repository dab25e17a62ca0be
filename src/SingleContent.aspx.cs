/*
 * Shows the content of one single page in a Label. The id comes from the SID query parameter, or
 * from the SID property when that parameter is missing. If loading that page fails for any reason,
 * the content of the id returned by GetTopSingleID is shown instead.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ToolHelper;
namespace PelroDor.UI
{	
	public class SingleContent : BasePage
	{
		protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();

		protected System.Web.UI.WebControls.Label Content;
		protected System.Web.UI.WebControls.Button Button1;
		/// <summary>
		/// Public backing field for SID; used only when the query string has no SID.
		/// </summary>
		public string _ID="0";

		
		private void Page_Load(object sender, System.EventArgs e)
		{Page_Init();}
		public string SID
		{
			get{return  _ID;}
			set{_ID=value;}
		}
		public void Page_Init()
		{
			// The query string wins over the property value.
			string ID;
			if (Request.QueryString["SID"] != null)
				ID = Request.QueryString["SID"].ToString();
			else
				ID=_ID;  			
			// A non-numeric id, a missing row or a data error all fall through to the catch block.
			try
			{
				Business.SinglePage SP = new Business.SinglePage();
				DataTable dt =SP.GetSingleInfo(Convert.ToInt32(ID));
				// The stored content is written to Label.Text without encoding, so any HTML in it
				// renders as markup.
				Content.Text = dt.Rows[0]["SingleContent"].ToString();
			}
			catch
			{
				Business.SinglePage SP = new Business.SinglePage();
				// This fallback has no guard of its own, so a failure here propagates out of the
				// page.
				DataTable dt =SP.GetSingleInfo(SP.GetTopSingleID());
				Content.Text = dt.Rows[0]["SingleContent"].ToString();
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
