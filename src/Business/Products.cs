/*
 * Queries products by numeric ID or by product code, reads catalog discounts, counts visits, and
 * builds a searchable, paged list. Count and list share the ListWhere filter, so a page count
 * computed from one always matches the rows of the other. The UIB and Div_ variants pass straight
 * through to the UIA methods.
 */
using System;
using System.Data;

namespace PelroDor.Business
{
	/// <summary>
	/// 产品
	/// </summary>
	public class Products
	{
		//名称包含关键字；类别为 0 时不限，否则为该类别或其下级类别
		private const string ListWhere = " FROM Products WHERE ProductName LIKE @p0 AND (@p1=0 OR CatalogID=@p1 OR CatalogID IN (SELECT CatalogId FROM ProductCatalog WHERE CatalogParentId=@p1))";

		/// <summary>
		/// Looks up by the numeric ID column, whereas the string overload matches the ProductID
		/// code.
		/// </summary>
		public DataTable GetProductInfo(int id)
		{
			return DbHelper.GetTable("SELECT * FROM Products WHERE ID=@p0", id);
		}

		/// <summary>
		/// 按产品编号查询
		/// </summary>
		public DataTable GetProductInfo(string productId)
		{
			return DbHelper.GetTable("SELECT * FROM Products WHERE ProductID=@p0", productId);
		}

		public string GetProductName(string productId)
		{
			return Convert.ToString(DbHelper.GetScalar("SELECT ProductName FROM Products WHERE ProductID=@p0", productId));
		}

		/// <summary>
		/// 类别折扣（百分比）
		/// </summary>
		public int GetCatalogDis(int catalogId)
		{
			// A missing catalog or a NULL Dis comes back as null.
			object o = DbHelper.GetScalar("SELECT Dis FROM ProductCatalog WHERE CatalogId=@p0", catalogId);
			// A missing discount becomes 100, meaning full price.
			return o == null ? 100 : Convert.ToInt32(o);
		}

		public void UpdateProductReadCount(int id)
		{
			DbHelper.Execute("UPDATE Products SET ReadCount=ReadCount+1 WHERE ID=@p0", id);
		}

		public int GetProductInfoCountUIA(string keyword, int catalogId)
		{
			// The keyword is wrapped in %, so "皮" matches any name that contains it and an empty
			// keyword matches all names. catalogId fills @p1, which the filter reads three times.
			return Convert.ToInt32(DbHelper.GetScalar("SELECT COUNT(*)" + ListWhere, "%" + keyword + "%", catalogId));
		}

		/// <summary>
		/// 分页列表，最新的在前，pageIndex 从 1 开始
		/// </summary>
		public DataTable GetProductListUIA(string keyword, int catalogId, int pageIndex, int pageSize)
		{
			// pageIndex counts from 1. For example, page 3 with size 10 gives LIMIT 10 OFFSET 20,
			// and page 1 gives offset 0.
			return DbHelper.GetTable("SELECT *" + ListWhere + " ORDER BY ID DESC LIMIT @p2 OFFSET @p3", "%" + keyword + "%", catalogId, pageSize, (pageIndex - 1) * pageSize);
		}

		/// <summary>
		/// Returns the same page as GetProductListUIA.
		/// </summary>
		public DataTable Div_GetProductListUIA(string keyword, int catalogId, int pageIndex, int pageSize)
		{
			return GetProductListUIA(keyword, catalogId, pageIndex, pageSize);
		}

		/// <summary>
		/// Counts with the same filter as GetProductInfoCountUIA.
		/// </summary>
		public int GetProductInfoCountUIB(string keyword, int catalogId)
		{
			return GetProductInfoCountUIA(keyword, catalogId);
		}

		public DataTable GetProductListUIB(string keyword, int catalogId, int pageIndex, int pageSize)
		{
			return GetProductListUIA(keyword, catalogId, pageIndex, pageSize);
		}
	}
}
