/*
 * Collects a project request form and stores it through Projects.AddProjects. Page_Load fills in
 * the work date only on the first request. Button1_Click, wired in InitializeComponent, submits
 * the ten field values and answers with a script alert.
 */
using System;
using System.Web.UI.WebControls;
using ToolHelper;
using PelroDor.Business;

namespace PelroDor.UI
{
    public class ProjectAdd : BasePage
    {
        protected ToolHelper.MessageBox MB = new ToolHelper.MessageBox();
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.TextBox realname;
        protected System.Web.UI.WebControls.TextBox tel;
        protected System.Web.UI.WebControls.DropDownList sex;
        protected System.Web.UI.WebControls.DropDownList worktype;
        protected System.Web.UI.WebControls.TextBox workarea;
        protected System.Web.UI.WebControls.TextBox workproduct;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected System.Web.UI.WebControls.TextBox address;
        protected System.Web.UI.WebControls.TextBox zip;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected System.Web.UI.WebControls.TextBox remarks;
        protected System.Web.UI.WebControls.Button Button3;
        protected MyCalendar.InputCalendar workdate;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        /// <summary>
        /// The date is filled only on the first request so that a date the visitor changed survives
        /// postbacks; ToShortDateString follows the server culture.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!Page.IsPostBack)
                this.workdate.Text = System.DateTime.Now.ToShortDateString().ToString();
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            Projects p = new Projects();
            // Every field is sent as plain text, the date included, in the order AddProjects takes
            // them.
            int flag = p.AddProjects(this.realname.Text.ToString(), this.sex.SelectedValue.ToString(), this.tel.Text.ToString(), this.workdate.Text.ToString(), this.worktype.SelectedValue.ToString(), this.workarea.Text.ToString(), this.workproduct.Text.ToString(), this.zip.Text.ToString(), this.address.Text.ToString(), this.remarks.Text.ToString());
            // A flag of 1 means success: the alert is followed by a reload of the same URL, which
            // JavaScriptStringEncode escapes for the quoted script string; any other flag only
            // shows an alert and leaves the form as posted.
            if (flag == 1)
                Response.Write("<script>alert('提交成功！我们会尽快处理！');window.location='" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpContext.Current.Request.Url.ToString()) + "'</script>");
            else
                Response.Write("<script>alert('提交失败，请重新提交..')</script>");
        }
    }
}
