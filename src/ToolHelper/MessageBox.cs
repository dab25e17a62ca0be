/*
 * Writes a script tag into the response that shows an alert and, in the second overload, then
 * moves the browser to a URL.
 */
using System;
using System.Web;

namespace ToolHelper
{
	/// <summary>
	/// 页面提示框
	/// </summary>
	public class MessageBox
	{
		public void submit_box_No(string msg)
		{
			HttpContext.Current.Response.Write("<script>alert('" + msg + "');</script>");
		}

		/// <summary>
		/// 提示后转到 url
		/// </summary>
		public void submit_box_No(string msg, string url)
		{
			HttpContext.Current.Response.Write("<script>alert('" + msg + "');window.location='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
		}
	}
}
