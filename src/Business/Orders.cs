/*
 * Keeps a per-user shopping cart and turns it into an order. A product code can appear only once
 * per user in the cart. Stock is lowered separately by UpdateStockNumber. AddOrders copies the
 * cart into Orders and OrderDetail and then empties the cart.
 */
using System;
using System.Data;

namespace PelroDor.Business
{
	/// <summary>
	/// 购物车与订单
	/// </summary>
	public class Orders
	{
		/// <summary>
		/// 加入购物车：1 成功，3 购物车中已有该产品，0 失败
		/// </summary>
		public int Add_Cart(string userId, string productId, int num, double price, string pic, string mart, string pid, int chimashu)
		{
			// If this user already has this product code in the cart, nothing is inserted and 3 is
			// returned.
			if (Convert.ToInt32(DbHelper.GetScalar("SELECT COUNT(*) FROM Cart WHERE UserID=@p0 AND ProductID=@p1", userId, productId)) > 0)
				return 3;
			// The insert affects one row on success, which maps to 1; any other count maps to 0.
			return DbHelper.Execute("INSERT INTO Cart (UserID, ProductID, Num, ProductPrice, ProductPic, mart, PID, chimashu) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", userId, productId, num, price, pic, mart, pid, chimashu) == 1 ? 1 : 0;
		}

		/// <summary>
		/// 扣减库存
		/// </summary>
		public void UpdateStockNumber(string pid, int num)
		{
			// Subtracts num from the product's StockNumber. For example, 10 in stock with num 3
			// leaves 7. Rows are matched by numeric ID, not by product code.
			DbHelper.Execute("UPDATE Products SET StockNumber=StockNumber-@p1 WHERE ID=@p0", pid, num);
		}

		public DataTable GetCartList(string userId)
		{
			return DbHelper.GetTable("SELECT ID, ProductID, ProductPrice, Num, chimashu, ProductPic, mart, PID FROM Cart WHERE UserID=@p0 ORDER BY ID", userId);
		}

		public DataTable GetCartInfo(string cartId)
		{
			return DbHelper.GetTable("SELECT * FROM Cart WHERE ID=@p0", cartId);
		}

		public void UpdateCart(string cartId, int num)
		{
			DbHelper.Execute("UPDATE Cart SET Num=@p1 WHERE ID=@p0", cartId, num);
		}

		/// <summary>
		/// 删除购物车信息，ids 以逗号分隔
		/// </summary>
		public int DelCart(string ids)
		{
			// Makes one placeholder per id. For example, "5,7" gives IN (@p0,@p1) bound to "5" and
			// "7", so the ids never become part of the SQL text.
			string[] id = ids.Split(',');
			string[] names = new string[id.Length];
			for (int i = 0; i < id.Length; i++)
				names[i] = "@p" + i;
			return DbHelper.Execute("DELETE FROM Cart WHERE ID IN (" + string.Join(",", names) + ")", id);
		}

		public double GetCartSum(string userId)
		{
			// IFNULL turns the empty-cart sum into 0, so the conversion never sees null.
			return Convert.ToDouble(DbHelper.GetScalar("SELECT IFNULL(SUM(ProductPrice*Num), 0) FROM Cart WHERE UserID=@p0", userId));
		}

		/// <summary>
		/// 将购物车转为订单并清空购物车：1 成功，0 购物车为空
		/// </summary>
		public int AddOrders(string userId)
		{
			// An empty cart returns 0 before anything is written.
			if (Convert.ToInt32(DbHelper.GetScalar("SELECT COUNT(*) FROM Cart WHERE UserID=@p0", userId)) == 0)
				return 0;
			// Runs three statements in one command, all sharing @p0. The order row goes in first
			// so that MAX(ID) for this user finds it when the detail rows are copied. The cart is
			// deleted last; deleting it earlier would leave the sum and the details empty.
			DbHelper.Execute("INSERT INTO Orders (UserID, OrderSum) SELECT @p0, SUM(ProductPrice*Num) FROM Cart WHERE UserID=@p0;"
				+ "INSERT INTO OrderDetail (OrderID, ProductID, ProductPrice, Num, chimashu, ProductPic, mart, PID) SELECT (SELECT MAX(ID) FROM Orders WHERE UserID=@p0), ProductID, ProductPrice, Num, chimashu, ProductPic, mart, PID FROM Cart WHERE UserID=@p0;"
				+ "DELETE FROM Cart WHERE UserID=@p0", userId);
			return 1;
		}
	}
}
