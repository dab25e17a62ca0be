/*
 * Reads a whole text file from a site virtual path, mapped to disk and decoded with the encoding
 * given by name.
 */
using System;
using System.IO;
using System.Text;
using System.Web.Hosting;

namespace PelroDor.Business
{
	/// <summary>
	/// 网站文件操作类
	/// </summary>
	public class FileControl
	{
		/// <summary>
		/// 读取网站虚拟路径下文件的内容
		/// </summary>
		public string FileRead(string path, string encoding)
		{
			return File.ReadAllText(HostingEnvironment.MapPath(path), Encoding.GetEncoding(encoding));
		}
	}
}
