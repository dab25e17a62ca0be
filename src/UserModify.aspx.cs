/*
 * Lets a logged-in member view and edit their profile. On the first GET, PageInit reads the
 * URL-decoded Session UserID, loads the row through Business.User.GetUserInfo and fills the form.
 * With no session it shows a prompt that leads to URL. Button1 optionally changes the password,
 * then saves every profile field through UpdateUserInfo and reports success or failure.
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
	public class UserModify : BasePage
	{

		protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
		protected Business.User U = new Business.User();
		protected System.Web.UI.WebControls.Button Button1;
		/// <summary>
		/// Target of the not-logged-in prompt.
		/// </summary>
		public string _URL="logout.aspx";
		protected System.Web.UI.WebControls.Label UserName;
		protected System.Web.UI.WebControls.TextBox PWD1;
		protected System.Web.UI.WebControls.TextBox PWD2;
		protected System.Web.UI.WebControls.TextBox Email;
		protected System.Web.UI.WebControls.RadioButtonList Sex;
		protected System.Web.UI.WebControls.TextBox Tel;
		protected System.Web.UI.WebControls.TextBox Mobile;
		protected System.Web.UI.WebControls.TextBox QQ;
		protected System.Web.UI.WebControls.TextBox MSN;
		protected System.Web.UI.WebControls.TextBox RealName;
		protected System.Web.UI.WebControls.TextBox Address;
		protected System.Web.UI.WebControls.TextBox Zip;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.RadioButtonList Mark;
		
		/// <summary>
		/// Filling only on the first request keeps the user's edits on postback.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (! this.Page.IsPostBack)
				PageInit();
		}
		
		
		public string URL
		{
			get{return  _URL;}
			set{_URL=value;}
		}
		
		/// <summary>
		/// The session value is URL-decoded before use as the account key; an empty or missing
		/// value leads to the login prompt.
		/// </summary>
		private void PageInit()
		{
			if (Session["UserID"]!=null  &&Session["UserID"].ToString()!= "")
			{
				UserName.Text=HttpUtility.UrlDecode(Session["UserID"].ToString()) ;
				DataTable dt = U.GetUserInfo(HttpUtility.UrlDecode(Session["UserID"].ToString()));
				if (dt.Rows.Count > 0)
				{
					Email.Text =dt.Rows[0]["Email"].ToString();
					// Assigning a value that is not in the list throws, so an unknown stored sex
					// falls back to "0".
					try
					{Sex.SelectedValue =dt.Rows[0]["Sex"].ToString();}
					catch
					{Sex.SelectedValue="0";}
					// Shows the group name, not its id; GroupID must fit Convert.ToInt16.
					Label1.Text =new Business.UserGroup().GetUserGroupName( Convert.ToInt16(dt.Rows[0]["GroupID"])) ;
					Tel.Text =dt.Rows[0]["Tel"].ToString();
					Mobile.Text =dt.Rows[0]["Mobile"].ToString();
					QQ.Text =dt.Rows[0]["QQ"].ToString();
					MSN.Text =dt.Rows[0]["MSN"].ToString();
					RealName.Text =dt.Rows[0]["RealName"].ToString();
					Address.Text =dt.Rows[0]["Address"].ToString();
					Zip.Text =dt.Rows[0]["Zip"].ToString();
					// An unmatched Mark value leaves the current selection as it is.
					try
					{Mark.SelectedValue =dt.Rows[0]["Mark"].ToString();}
					catch{}
				}
				else 
					Response.Write("没找到此会员信息！");
			}
			else
				MB.submit_box_No("您未登录，请先登录！",_URL);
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
			// An expired session reuses PageInit to show the login prompt and stops before any
			// update.
			if (Session["UserID"]==null) { PageInit(); return; }  //登录超时：提示登录
			// An empty password box leaves the password unchanged.
			if (PWD1.Text!="")
				U.ChangePWD(HttpUtility.UrlDecode(Session["UserID"].ToString()),PWD1.Text.ToString());
			// Returns 1 on success; the group argument comes from GetUserGroupStatic, not from the
			// member's row.
			int ch=U.UpdateUserInfo(Email.Text.ToString(),RealName.Text.ToString(),Tel.Text.ToString(),Mobile.Text.ToString(),QQ.Text.ToString(),MSN.Text.ToString(),Sex.SelectedValue.ToString() ,Address.Text.ToString(),Zip.Text.ToString(),Mark.SelectedValue.ToString()  ,HttpUtility.UrlDecode(Session["UserID"].ToString()) ,new Business.User() .GetUserGroupStatic().ToString());
			if (ch==1)
			{
				// Called with the displayed name after a successful save.
				U.UserLogined(UserName.Text.ToString());
				MB.submit_box_No("操作成功！");
			}
			else
			{MB.submit_box_No("操作失败！");}
		}
	}
}
