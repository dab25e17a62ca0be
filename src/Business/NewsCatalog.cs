/*
 * Reads news catalogs, either the single catalog with a given CatalogID or the children of a
 * parent.
 */
using System;
using System.Data;

namespace PelroDor.Business
{
	/// <summary>
	/// 资讯类别
	/// </summary>
	public class NewsCatalog
	{
		public DataTable GetCatalogDT(int id)
		{
			return DbHelper.GetTable("SELECT * FROM NewsCatalog WHERE CatalogID=@p0", id);
		}

		/// <summary>
		/// 下级类别
		/// </summary>
		public DataTable GetCatalogTable(int parentId)
		{
			// Children are sorted by CatalogID, so they always list in creation order of their
			// IDs.
			return DbHelper.GetTable("SELECT * FROM NewsCatalog WHERE CatalogParentID=@p0 ORDER BY CatalogID", parentId);
		}
	}
}
