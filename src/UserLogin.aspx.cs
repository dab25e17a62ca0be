/*
 * Handles member login with a verification code. A visitor already holding a non-empty Session
 * UserID is redirected to URL on load. Button1 checks username, code, password and the code stored
 * in Session["VCode"], and ImageButton2 checks only username and password. Both pass the
 * credentials to Business.User.UserLoginCheck and map its result codes to messages, calling
 * UserLogined and redirecting through client script on success.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ToolHelper;

namespace PelroDor.UI
{	
	public class UserLogin : BasePage
	{

		protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
		protected Business.User U = new Business.User();

		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		/// <summary>
		/// Relative destination after login or when already logged in.
		/// </summary>
		public string _URL="member";
		protected System.Web.UI.WebControls.ImageButton ImageButton2;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox PWD1;
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox vcode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		
		
		public string URL
		{
			get{return  _URL;}
			set{_URL=value;}
		}
		/// <summary>
		/// Runs on every request, so a logged-in visitor never sees the form.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["UserID"]!=null  && Session["UserID"].ToString()!= "")
				Response.Redirect(_URL);		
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
				this.ImageButton2.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton2_Click);
				this.Load += new System.EventHandler(this.Page_Load);
			}
		#endregion

		/// <summary>
		/// Checks run in order: empty username, empty code, empty password, then code mismatch, and
		/// only then are the credentials checked.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if (UserName.Text.ToString()=="")
			{Label1.Text="账户不能为空，请重新填写！";}
			else
			{
				// An empty code returns without setting any message.
				if (vcode.Text.ToString() == "")
					return ;
				else if (PWD1.Text.ToString()=="")
				{Label1.Text="密码不能为空，请重新填写！";}
				else if (Session["VCode"] == null || vcode.Text.ToString()!=Session["VCode"].ToString())
				{
					// The comparison is exact and case-sensitive, and a missing Session["VCode"]
					// counts as a mismatch.
					Response.Write("<script>alert(' 验证码错误！')</script>");
				}
				else
				{
					// 1 means success, 2 not yet approved, 3 locked, and any other value an
					// unknown account or wrong password.
					int ch=U.UserLoginCheck(UserName.Text.ToString(),PWD1.Text.ToString());
					if (ch==1)
					{
						// Called before the script is written, so the session state is updated
						// before the browser navigates.
						U.UserLogined(UserName.Text.ToString());
						Response.Write("<script>alert('登录成功！');window.location='"+_URL+"'</script>");
					}
					else if (ch==2)
						Label1.Text="帐号未通过审核！";
						else if (ch==3)
						Label1.Text="帐号已被管理员锁定！";
						else
						Label1.Text="没有该帐号或密码错误！";
				}
			}
		}
		
		#region//面包屑登陆按钮
		/// <summary>
		/// Same flow as Button1_Click but without reading the verification code.
		/// </summary>
		private void ImageButton2_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			if (UserName.Text.ToString()=="")
			{Label1.Text="用户名不能为空，请重新填写！";}
			else if (PWD1.Text.ToString()=="")
			{Label1.Text="密码不能为空，请重新填写！";}
			else
			{
				int ch=U.UserLoginCheck(UserName.Text.ToString(),PWD1.Text.ToString());
				if (ch==1)
				{
					U.UserLogined(UserName.Text.ToString());
					Response.Write("<script>alert('登录成功！');window.location='"+_URL+"'</script>");
				}
				else if (ch==2)
					Label1.Text="帐号未通过审核！";
				else if (ch==3)
					Label1.Text="帐号已被管理员锁定！";
				else
					Label1.Text="没有该帐号或密码错误！";
			}
		}
		#endregion
	}
}
