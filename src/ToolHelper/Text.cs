using System;

namespace ToolHelper
{
	/// <summary>
	/// 文本处理
	/// </summary>
	public class Text
	{
		/// <summary>
		/// 截取前 len 个字符
		/// </summary>
		public string CutString(string s, int len)
		{
			return s.Length > len ? s.Substring(0, len) : s;
		}
	}
}
