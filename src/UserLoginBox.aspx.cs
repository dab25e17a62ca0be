/*
 * A compact login box. Both Button1 and ImageButton1 validate that username and password are
 * present, call Business.User.UserLoginCheck, and turn its result code into a message or, on
 * success, call UserLogined and redirect through an alert script. Unlike the full login page it
 * has no verification code and no redirect for visitors already logged in.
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
	public class UserLoginBox : BasePage
	{

		protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
		protected Business.User U = new Business.User();
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.TextBox PWD1;
		protected System.Web.UI.WebControls.ImageButton ImageButton1;
		/// <summary>
		/// Relative destination written into the success script.
		/// </summary>
		public string _URL="member";
		protected System.Web.UI.WebControls.Label Label1;
		
		
		public string URL
		{
			get{return  _URL;}
			set{_URL=value;}
		}
		/// <summary>
		/// Empty, so the box shows even to visitors who are already logged in.
		/// </summary>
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
				this.ImageButton1.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
				this.Load += new System.EventHandler(this.Page_Load);
			}
		#endregion

		/// <summary>
		/// Delegates to btn, which holds the same logic as ImageButton1_Click.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			btn();
		}
		#region//面包屑登陆按钮
		/// <summary>
		/// Result codes: 1 success, 2 not approved, 3 locked, anything else an unknown account or
		/// wrong password.
		/// </summary>
		private void btn()
		{
			if (UserName.Text.ToString()=="")
			{Label1.Text="账户不能为空，请重新填写！";}
			else if (PWD1.Text.ToString()=="")
			{Label1.Text="密码不能为空，请重新填写！";}
			else
			{
				// Reached only when both fields are non-empty.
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

		/// <summary>
		/// Repeats btn inline; the two must be changed together to stay consistent.
		/// </summary>
		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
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
	}
}
