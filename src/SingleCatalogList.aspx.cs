/*
 * Lists the single pages of one group in a DataList on every load. It fetches the rows through
 * Business.SinglePage.GetSingleList, using the group id in GID, and sets the column count from
 * ColCount.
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
	public class SingleCatalogList : BasePage
	{
		protected Business.SinglePage SP=new Business.SinglePage() ;
		protected System.Web.UI.WebControls.DataList DataList1;
		/// <summary>
		/// Default "0" is the DataList default for RepeatColumns.
		/// </summary>
		private string _ColCount="0";
		private string _PageLinkUrl="/join.aspx";
		/// <summary>
		/// Parsed with Convert.ToInt32, so it must hold digits.
		/// </summary>
		private string _GID="0";
		private string _TitleImg="·";

		private void Page_Load(object sender, System.EventArgs e)
		{Page_Init();}
		public string ColCount
		{
			get{return  _ColCount;}
			set{_ColCount=value;}
		}
		public string TitleImg
		{
			get{return  _TitleImg;}
			set{_TitleImg=value;}
		}
		public string PageLinkUrl
		{
			get{return  _PageLinkUrl;}
			set{_PageLinkUrl=value;}
		}
		public string GID
		{
			get{return  _GID;}
			set{_GID=value;}
		}
		/// <summary>
		/// Runs on every request; RepeatColumns is assigned after DataBind.
		/// </summary>
		public void Page_Init()
		{
			DataTable dt=SP.GetSingleList(Convert.ToInt32(GID));
			DataList1.DataSource=dt;
			DataList1.DataBind();
			DataList1.RepeatColumns=Convert.ToInt32(_ColCount);			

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
