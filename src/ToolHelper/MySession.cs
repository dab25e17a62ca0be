/*
 * Returns the current request's session value for a key, or null if the key is absent.
 */
using System;
using System.Web;

namespace ToolHelper
{
	/// <summary>
	/// Session 读取
	/// </summary>
	public class MySession
	{
		public static object GetSession(string name)
		{
			return HttpContext.Current.Session[name];
		}
	}
}
