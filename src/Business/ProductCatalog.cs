/*
 * Reads product catalogs, either one catalog's name by ID or the children of a parent, where a
 * parent of 0 lists the top level.
 */
using System;
using System.Data;

namespace PelroDor.Business
{
	/// <summary>
	/// 产品类别
	/// </summary>
	public class ProductCatalog
	{
		public string GetCatalogName(int id)
		{
			// A missing catalog gives null, which Convert.ToString turns into an empty string.
			return Convert.ToString(DbHelper.GetScalar("SELECT CatalogName FROM ProductCatalog WHERE CatalogId=@p0", id));
		}

		/// <summary>
		/// 下级类别，0 为顶级
		/// </summary>
		public DataTable GetCatalogTable(int parentId)
		{
			return DbHelper.GetTable("SELECT * FROM ProductCatalog WHERE CatalogParentId=@p0 ORDER BY CatalogId", parentId);
		}

		public DataTable GetCatalogTable(int parentId, int depth)
		{
			// Returns the same rows as the one-argument overload.
			return GetCatalogTable(parentId);
		}
	}
}
