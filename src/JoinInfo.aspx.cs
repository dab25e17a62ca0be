/*
 * Collects a multi-field join-up inquiry and stores it through Business.JoinInfo.AddJoinInfo.
 * Page_Load does nothing, so all work happens in Button1_Click on submit. The result code decides
 * whether the browser gets a success alert and a reload, or a failure alert.
 */
using System;

namespace PelroDor.UI
{
	/// <summary>
	/// JoinInfo 的摘要说明。
	/// </summary>
	public class JoinInfo : BasePage
	{
        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();
        protected System.Web.UI.WebControls.TextBox realname;
        protected System.Web.UI.WebControls.TextBox tel2;
        protected System.Web.UI.WebControls.TextBox mobile;
        protected System.Web.UI.WebControls.TextBox address;
        protected System.Web.UI.WebControls.TextBox txt;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected System.Web.UI.WebControls.DropDownList city;
        protected System.Web.UI.WebControls.TextBox tel1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.TextBox email;
        protected System.Web.UI.WebControls.TextBox zip;
        protected System.Web.UI.WebControls.RadioButtonList businesstype;
        protected System.Web.UI.WebControls.RadioButtonList opentime;
        protected System.Web.UI.WebControls.RadioButtonList liaojie;
        protected System.Web.UI.WebControls.RadioButtonList kanfa;
        protected System.Web.UI.WebControls.Button Button1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{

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
            Business.JoinInfo JI = new Business.JoinInfo();
            // Each of the four radio lists must have a numeric value selected. With no selection
            // SelectedValue is "", and Convert.ToInt32 throws before the insert.
            int r = JI.AddJoinInfo(realname.Text.ToString(),tel1.Text.ToString(),tel2.Text.ToString(),email.Text.ToString(),mobile.Text.ToString(),address.Text.ToString(),zip.Text.ToString(),Convert.ToInt32(businesstype.SelectedValue.ToString()),Convert.ToInt32(opentime.SelectedValue.ToString()),Convert.ToInt32(liaojie.SelectedValue.ToString()),Convert.ToInt32(kanfa.SelectedValue.ToString()),txt.Text.ToString(),city.SelectedValue.ToString());
            // On success the page is reloaded by GET at its own URL, which clears the form.
            // JavaScriptStringEncode keeps quotes in the URL from breaking the script's string
            // literal.
            if(r==1)
               Response.Write("<script>alert('提交成功！我们会尽快处理！');window.location='" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Request.Url.ToString()) + "'</script>");
            else
                Response.Write("<script>alert('提交失败，请重新提交..')</script>");


        }
    }
}
