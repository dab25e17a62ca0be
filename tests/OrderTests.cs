/*
 * Covers product detail, the member Buy page and the cart, through to order submission. Each test
 * checks the prices shown, the limits on quantity, the refusal of a repeat product and of an
 * expired session, and how stock and cart rows change in the database.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace PelroDor.Tests;

[Collection("site")]
public class OrderTests(SiteFixture site)
{
    /// <summary>
    /// Reads a product's current stock straight from the database, so each test compares changes
    /// relative to it.
    /// </summary>
    int Stock(int id) => int.Parse(site.Sql("SELECT StockNumber FROM Products WHERE ID=" + id + ";"));

    [Fact]
    public void DetailShowsProductToGuestWithoutBuyButtonAndCountsVisit()
    {
        // Reads the counter first, so the check holds no matter what earlier tests did to it.
        string before = site.Sql("SELECT ReadCount FROM Products WHERE ID=101;");
        string html = new Browser(site).Get("/ProductDetail.aspx?PID=101");
        foreach (string shown in new[] { "真皮腰带", ">110cm<", ">B-01<", ">头层牛皮<", ">50<", ">黑色<", ">牛皮<", "<img id=\"ProductDetail21_Product_pic\" src=\"/images/noimage.gif\"", "<a href=\"/login.aspx\">请先登录！</a>" })
            Assert.Contains(shown, html);
        // A guest sees a login link instead of the buy button.
        Assert.DoesNotContain("ImageButton1", html);
        Assert.Equal(int.Parse(before) + 1, int.Parse(site.Sql("SELECT ReadCount FROM Products WHERE ID=101;")));
    }

    [Fact]
    public void DetailAddsToCartRefusingZeroOverStockAndRepeat()
    {
        var browser = site.Member("detail1", "2", "80");
        int stock = Stock(101);
        // This member has discount 80, so product 101, listed at 50.00 in the cart test, shows as
        // 50 × 80% = 40.00.
        Assert.Contains(">￥40.00<", browser.Get("/ProductDetail.aspx?PID=101"));
        Assert.Contains(">" + stock + "<", browser.Html);
        // A quantity of 0 is refused.
        Assert.Contains("添加失败，请重新提交..", browser.Post("ImageButton1", ("Num", "0")));
        // One more than the current stock is refused, and the message names that stock.
        Assert.Contains("添加失败，当前剩余库存量为" + stock + "..", browser.Post("ImageButton1", ("Num", (stock + 1).ToString())));
        Assert.Contains("已成功将此信息添加到购物车中！", browser.Post("ImageButton1", ("Num", "3"), ("mart", "加急")));
        // The same product a second time hits Add_Cart's return value 3 and asks for the amount to
        // be changed in the cart.
        Assert.Contains("此产品为同类不同款式商品，请直接在购物车里修改该商品的订单量", browser.Post("ImageButton1", ("Num", "2")));
        Assert.Equal("B-01|40.0|3|加急|101", site.Sql("SELECT ProductID, ProductPrice, Num, mart, PID FROM Cart WHERE UserID='detail1';"));
        // Only the successful add of 3 lowered the stock.
        Assert.Equal(stock - 3, Stock(101));
        // Copies the page without the session, so the post behaves as a guest's and shows the
        // login link.
        var expired = new Browser(site) { Html = browser.Html, Response = browser.Response };
        Assert.Contains("<a href=\"/login.aspx\">请先登录！</a>", expired.Post("ImageButton1", ("Num", "1")));
        Assert.Contains(">￥44.40<", browser.Get("/ProductDetail.aspx?PID=103"));
    }

    [Fact]
    public void BuyPageAddsAtMemberPriceFromMinimumWithinStock()
    {
        Assert.Contains("登录超时，请重新登陆!", new Browser(site).Get("/member/Buy.aspx?PID=102"));
        var browser = site.Member("agent1", "3", "80");
        string html = browser.Get("/member/Buy.aspx?PID=102");
        // Product 102 lists at 60, as 240 / 4 in the cart test shows, so a discount of 80 gives
        // 48.00.
        Assert.Contains(">48.00<", html);
        // The quantity box starts at 3, and the test below shows 3 is also the minimum accepted.
        Assert.Contains("value=\"3\" name=\"Buy1$Num\"", html);
        // Group 3 must see the Agent panel and not the Regie panel.
        Assert.DoesNotContain("Buy1_Regie", html);
        Assert.Contains("Buy1_Agent", html);
        int stock = Stock(102);
        // 2 is below the minimum of 3 and is refused.
        Assert.Contains("添加失败，订购数量应大于起定量..", browser.Post("Button1", ("Num", "2")));
        Assert.Contains("添加失败，当前剩余库存量为" + stock + "..", browser.Post("Button1", ("Num", (stock + 1).ToString())));
        Assert.Contains("已成功将此信息添加到购物车中！", browser.Post("Button1", ("Num", "4")));
        Assert.Contains("此产品为同类不同款式商品", browser.Post("Button1", ("Num", "4")));
        // The row keeps the discounted price, the posted quantity, and 2 and 方巾 in chimashu and
        // ProductPic.
        Assert.Equal("B-02|48.0|4|2|方巾", site.Sql("SELECT ProductID, ProductPrice, Num, chimashu, ProductPic FROM Cart WHERE UserID='agent1';"));
        Assert.Equal(stock - 4, Stock(102));
        Assert.Contains("登录超时，请重新登陆!", new Browser(site) { Html = browser.Html, Response = browser.Response }.Post("Button1", ("Num", "4")));
        Assert.Contains(">44.40<", browser.Get("/member/Buy.aspx?PID=103"));
    }

    [Fact]
    public void CartEditsDeletesSumsAndSubmitsOrder()
    {
        // A guest opening the cart gets the login alert.
        Assert.Contains("您未登录，请先登录！", new Browser(site).Get("/member/Cart.aspx"));
        var browser = site.Member("cart1");
        browser.Get("/ProductDetail.aspx?PID=101");
        browser.Post("ImageButton1", ("Num", "3"));
        // A member with default settings sees the Regie panel rather than the Agent panel.
        Assert.DoesNotContain("Buy1_Agent", browser.Get("/member/Buy.aspx?PID=102"));
        Assert.Contains("Buy1_Regie", browser.Html);
        browser.Post("Button1", ("Num", "4"));
        string html = browser.Get("/member/Cart.aspx");
        // Row one is product 101: 3 × 50.00 = 150.00.
        Assert.Contains("<td>真皮腰带</td><td>配饰</td><td>50.00元</td><td>50.00</td><td>3</td><td>150.00</td><td>150</td>", html);
        // The cart total is 150 + 4 × 60 = 390.00.
        Assert.Contains("<td><b>390.00元</b></td><td>&nbsp;</td><td><b>790.00元</b></td>", html);

        // Finds the postback target of the first row's edit link, then posts it to get that row's
        // update link.
        string edit = Regex.Match(html, "__doPostBack\\(&#39;(Cart1\\$DataGrid2\\$ctl01\\$ctl00)").Groups[1].Value;
        string update = Regex.Match(browser.Post("", ("__EVENTTARGET", edit)), "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">更新").Groups[1].Value;
        // Updating to 1 is below the minimum and is refused.
        Assert.Contains("添加失败，订购数量应大于起定两..", browser.Post("", ("__EVENTTARGET", update), ("Cart1$DataGrid2$ctl01$ctl00", "1")));
        browser.Get("/member/Cart.aspx");
        browser.Post("", ("__EVENTTARGET", edit));
        // With 5 of product 101, the total becomes 5 × 50 + 240 = 490.00.
        Assert.Contains("<b>490.00元</b>", browser.Post("", ("__EVENTTARGET", update), ("Cart1$DataGrid2$ctl01$ctl00", "5")));

        // Deleting with no box ticked shows an alert.
        Assert.Contains("alert('请选择要删除的信息！')", browser.Post("Button1"));
        // Ticking the second row's box and deleting removes 丝巾, leaving 5 × 50 = 250.00.
        html = browser.Post("Button1", ("Cart1$DataGrid2$ctl02$cbInfo", "on"));
        Assert.DoesNotContain("丝巾", html);
        Assert.Contains("<b>250.00元</b>", html);

        // Submitting the order without a session gets the login alert.
        Assert.Contains("您未登录，请先登录！", new Browser(site) { Html = browser.Html, Response = browser.Response }.Post("Button2"));
        Assert.Contains("您的订单已提交成功！我们会尽快处理", browser.Post("Button2"));
        // The order keeps the cart's sum, and its only detail row is the remaining product and
        // quantity.
        Assert.Equal("250.0|B-01|5", site.Sql("SELECT OrderSum, ProductID, Num FROM Orders JOIN OrderDetail ON OrderID = Orders.ID WHERE UserID='cart1';"));
        // Submitting the order empties this member's cart.
        Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Cart WHERE UserID='cart1';"));
    }
}
