/*
 * Declares the server controls of a form: user name, two password boxes, email, question and
 * answer, image code, a checkbox and a button. It also wires Page_Load to the Load event during
 * initialization; no control is read or filled by the code here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PelroDor.Business;
using ToolHelper;

namespace PelroDor.UI
{
	public class UserView : BasePage
	{
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.TextBox PWD1;
		protected System.Web.UI.WebControls.TextBox PWD2;
		protected System.Web.UI.WebControls.TextBox Email;
		protected System.Web.UI.WebControls.TextBox Question;
		protected System.Web.UI.WebControls.TextBox Answer;
		protected System.Web.UI.WebControls.TextBox ImgCode;
		protected System.Web.UI.WebControls.CheckBox Apply;
		protected System.Web.UI.WebControls.Button Button1;

        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();
        protected Business.User U = new Business.User();

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit so the Load handler is attached before the
		/// Load event is raised.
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{

		}
	}
}
