/*
 * Registers a new member. The first load fills Dis with percentages from 100 down to 1 and
 * UserType with the groups from Business.UserGroup. On submit, the page's validators must pass,
 * and then every field goes to Business.User.AddUserInfo, whose result code picks the message
 * shown.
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
	public class UserRegister : BasePage
	{
		protected ToolHelper.MessageBox MB=new ToolHelper.MessageBox();
		protected Business.User U = new Business.User();
		/// <summary>
		/// Kept for the URL property; this class does not read it.
		/// </summary>
		public string _URL="/";
		protected System.Web.UI.WebControls.RadioButtonList Sex;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.TextBox PassWord;
		protected System.Web.UI.WebControls.TextBox PassWord2;
		protected System.Web.UI.WebControls.TextBox Email;
		protected System.Web.UI.WebControls.TextBox RealName;
		protected System.Web.UI.WebControls.TextBox Tel;
		protected System.Web.UI.WebControls.TextBox Mobile;
		protected System.Web.UI.WebControls.TextBox Address;
		protected System.Web.UI.WebControls.TextBox Zip;
		protected System.Web.UI.WebControls.TextBox QQ;
		protected System.Web.UI.WebControls.TextBox MSN;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.TextBox Moblie;
		protected System.Web.UI.WebControls.DropDownList Dis;
		protected System.Web.UI.WebControls.TextBox Mark;
		protected System.Web.UI.WebControls.DropDownList UserType;
		
		
		public string URL
		{
			get{return  _URL;}
			set{_URL=value;}
		}
		/// <summary>
		/// Lists are filled only on the first request, so postbacks keep the user's choices.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (this.Page.IsPostBack)
				return;
			// Adds 100 items, from "100%" with value "100" down to "1%" with value "1".
			for (int i = 100; i > 0; i--)
				Dis.Items.Add(new ListItem(i+"%", i.ToString()));
			Dis.DataBind();


			// Group names are shown and group ids are submitted.
			UserType.DataSource =new Business.UserGroup().GetUserGroupList();
			UserType.DataTextField = "GroupName";
			UserType.DataValueField = "ID";
			UserType.DataBind();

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
		
		/// <summary>
		/// Page.IsValid reflects the server-side run of the page's validators; failed input stops
		/// here.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			
			if (!Page.IsValid)
				return;
			// Sex and Dis values are parsed with Convert.ToInt32, so an empty selection throws;
			// choosing "85%" passes 85.
			int ch=U.AddUserInfo(UserName.Text.ToString(),PassWord.Text.ToString(),Email.Text.ToString(),RealName.Text.ToString(),Convert.ToInt32(Sex.SelectedValue),Tel.Text.ToString(),Mobile.Text.ToString(),Address.Text.ToString(),Zip.Text.ToString(),QQ.Text.ToString(),MSN.Text.ToString(),Mark.Text.ToString(),Convert.ToInt32(Dis.SelectedValue),UserType.SelectedValue.ToString() );
			// 1 means registered, 2 means the name already exists, and any other value is a
			// general failure.
			if (ch==1)
				MB.submit_box_No("注册成功！");
			else if (ch ==2)
				MB.submit_box_No("注册失败，用户名已存在！");
			else
				MB.submit_box_No("注册失败，请重新填写！");
		}
	}
}
