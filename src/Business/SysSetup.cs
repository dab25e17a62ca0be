/*
 * Reads one site setting's value by name, returning an empty string when no setting has that name.
 */
using System;

namespace PelroDor.Business
{
	/// <summary>
	/// 网站设置
	/// </summary>
	public class SysSetup
	{
		public string GetSysSetup(string name)
		{
			return Convert.ToString(DbHelper.GetScalar("SELECT SetupValue FROM SysSetup WHERE SetupName=@p0", name));
		}
	}
}
