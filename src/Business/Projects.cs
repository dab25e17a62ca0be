/*
 * Stores one project application as a new Projects row. The ten arguments bind in order to @p0
 * through @p9, matching the column list, and the affected row count is returned.
 */
using System;

namespace PelroDor.Business
{
	/// <summary>
	/// 项目申请
	/// </summary>
	public class Projects
	{
		public int AddProjects(string realname, string sex, string tel, string workdate, string worktype, string workarea, string workproduct, string zip, string address, string remarks)
		{
			return DbHelper.Execute("INSERT INTO Projects (realname, sex, tel, workdate, worktype, workarea, workproduct, zip, address, remarks) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", realname, sex, tel, workdate, worktype, workarea, workproduct, zip, address, remarks);
		}
	}
}
