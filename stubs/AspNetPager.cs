// Stand-in for the third-party pager control Wuqi.Webdiyer.AspNetPager, which no package registry here serves.
// Only the members that the controls call: it renders CustomInfoText and a link a page that posts back
// and raises PageChanged; CurrentPageIndex (from 1) is kept in view state.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
	public class PageChangedEventArgs : EventArgs
	{
		private int _NewPageIndex;

		public PageChangedEventArgs(int newPageIndex)
		{
			_NewPageIndex = newPageIndex;
		}

		public int NewPageIndex
		{
			get { return _NewPageIndex; }
		}
	}

	public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

	public class AspNetPager : WebControl, IPostBackEventHandler
	{
		public event PageChangedEventHandler PageChanged;
		public int PageSize = 10;
		public int RecordCount;
		public string CustomInfoText = "";

		public int CurrentPageIndex
		{
			get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
			set { ViewState["CurrentPageIndex"] = value; }
		}

		public int PageCount
		{
			get { return (RecordCount + PageSize - 1) / PageSize; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.ClientScript.GetPostBackEventReference(this, "");
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<div>" + CustomInfoText);
			for (int i = 1; i <= PageCount; i++)
			{
				if (i == CurrentPageIndex)
					writer.Write(" <b>" + i + "</b>");
				else
					writer.Write(" <a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a>");
			}
			writer.Write("</div>");
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			if (PageChanged != null)
				PageChanged(this, new PageChangedEventArgs(Convert.ToInt32(eventArgument)));
		}
	}
}
