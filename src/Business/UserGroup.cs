/*
 * Reads member groups: a group's discount percent, its name, or the full list of IDs and names in
 * ID order.
 */
using System;
using System.Data;

namespace PelroDor.Business
{
	/// <summary>
	/// 会员组
	/// </summary>
	public class UserGroup
	{
		/// <summary>
		/// 组折扣（百分比）
		/// </summary>
		public int GetUserGroupDis(int id)
		{
			// An unknown group or a NULL Dis gives null.
			object o = DbHelper.GetScalar("SELECT Dis FROM UserGroup WHERE ID=@p0", id);
			// Falls back to 100, meaning full price.
			return o == null ? 100 : Convert.ToInt32(o);
		}

		public string GetUserGroupName(int id)
		{
			return Convert.ToString(DbHelper.GetScalar("SELECT GroupName FROM UserGroup WHERE ID=@p0", id));
		}

		public DataTable GetUserGroupList()
		{
			return DbHelper.GetTable("SELECT ID, GroupName FROM UserGroup ORDER BY ID");
		}
	}
}
