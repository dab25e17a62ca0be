/*
 * Checks the catalog and product pages against the rows seeded from data.sql: the catalog tree and
 * child-catalog filtering, the pager postback, the newest-product lists on the home page, keyword
 * search, and member prices. Each test drives its own Browser against the one shared site, and the
 * member test also logs in through the fixture.
 */
using Xunit;

namespace PelroDor.Tests;

[Collection("site")]
public class ProductTests(SiteFixture site)
{
    [Fact]
    public void ProductsPageOpensCatalogTreeAndListsChildCatalogProducts()
    {
        var browser = new Browser(site);
        string html = browser.Get("/products.aspx?pcatalogid=1");
        // The tree link carries both catalog IDs with a raw ampersand, while the section header
        // below uses an upper-case A tag; Contains is case-sensitive, so each string matches only
        // the markup that page emits.
        Assert.Contains("·<a href=\"/products.aspx?pcatalogid=1&pcatalogid2=2\">衬衫</a>", html);
        Assert.Contains("<h2>男装</h2>", html);
        Assert.Contains("<A href=\"/products.aspx?pcatalogid=1&pcatalogid2=2\">衬衫</A>", html);
        Assert.Contains("格子衬衫", html);
        Assert.Contains("男装夹克", html);
        Assert.DoesNotContain("连衣裙", html);
        html = browser.Get("/products.aspx?pcatalogid=1&pcatalogid2=2");
        Assert.Contains("<h2>衬衫</h2>", html);
        Assert.Contains("格子衬衫", html);
        Assert.DoesNotContain("男装夹克", html);
    }

    [Fact]
    public void ProductsPagePagerMovesToSecondPage()
    {
        var browser = new Browser(site);
        string html = browser.Get("/products.aspx?pcatalogid=3");
        // Seventeen rows in this catalog fill more than one page.
        Assert.Contains("记录总数：<font color=\"blue\"><b>17</b></font>", html);
        Assert.Contains(">连衣裙2</a>", html);
        // The closing ">" and "</a>" bounds keep 连衣裙1 from matching 连衣裙10 to 连衣裙17.
        Assert.DoesNotContain(">连衣裙1</a>", html);
        // An empty button posts no button field; names starting with "__" go through unchanged, so
        // the pager postback is raised by the full event target with page 2 as the argument.
        html = browser.Post("", ("__EVENTTARGET", "ProductInfoList1$pager"), ("__EVENTARGUMENT", "2"));
        Assert.Contains("当前第 <font color=\"red\"><b>2</b></font> 页", html);
        Assert.Contains(">连衣裙1</a>", html);
        Assert.DoesNotContain(">连衣裙2</a>", html);
    }

    [Fact]
    public void HomeListsShowNewestProductsAndLinkToDetail()
    {
        // ID and name come back from sqlite3 as one "id|name" line, which is split here.
        string newest = site.Sql("SELECT ID || '|' || ProductName FROM Products ORDER BY ID DESC LIMIT 1");
        string id = newest.Split('|')[0], name = newest.Split('|')[1];
        string html = new Browser(site).Get("/");
        Assert.Contains("<a href=\"/ProductDetail.aspx?PID=" + id + "\"><img src=\"/images/noimage.gif\" width=\"120\" height=\"120\" alt=\"\" /><br />" + name + "</a>", html);
        Assert.Contains("<span><a href=\"/ProductDetail.aspx?PID=" + id + "\" target=\"_blank\">" + name + "</a></span>", html);
        // Anonymous visitors get a login link in place of the member price.
        Assert.Contains("订货价：<a href='login.aspx'>请登陆后查询</a>", html);
    }

    [Fact]
    public void ProductListShowsSubCatalogsAndFiltersByCatalogAndKeyword()
    {
        var browser = new Browser(site);
        string html = browser.Get("/productlist.aspx?CatalogID=1&PCatalogID=2");
        // This page HTML-encodes the ampersand in its links, unlike products.aspx.
        Assert.Contains("<a href=\"/productlist.aspx?CatalogID=1&amp;PCatalogID=2\">衬衫</a>", html);
        Assert.Contains("格子衬衫", html);
        Assert.DoesNotContain("男装夹克", html);
        Assert.Contains("当前第 <font color=\"red\"><b>1</b></font> 页", html);
        html = browser.Get("/productlist.aspx?keyword=" + Uri.EscapeDataString("衬衫"));
        Assert.Contains("定价衬衫", html);
        Assert.DoesNotContain("连衣裙", html);
        Assert.DoesNotContain("男装夹克", html);
    }

    [Fact]
    public void MemberPricesFollowFixedPriceAndDiscountChain()
    {
        // Without a session, the member page answers with a timeout alert.
        Assert.Contains("alert('登录超时，请重新登陆!')", new Browser(site).Get("/member/products.aspx"));
        // member 80%, catalog 衬衫 50%, group 代理商 90%
        var browser = site.Member("price1", "3", "80");
        string html = browser.Get("/member/products.aspx?PCatalogID=2");
        // 200 × 0.8 × 0.5 × 0.9 = 72.00; the out-of-stock product gives 100 × 0.36 = 36.00.
        Assert.Contains("零售价：200.00 订货价：72.00 <a href=\"/member/Buy.aspx?PID=1\"", html);
        Assert.Contains("零售价：300.00 订货价：120.00 <a href=\"/member/Buy.aspx?PID=2\"", html);
        Assert.Contains("零售价：100.00 订货价：36.00 暂时缺货", html);
        // fixed price 55.5 at 80%
        Assert.Contains("零售价：80.00 订货价：44.40 <a href=\"/member/Buy.aspx?PID=103\"", browser.Get("/member/products.aspx?PCatalogID=4"));
        // The same logged-in browser sees its member price on the public list and the home page
        // too.
        Assert.Contains("零售价：80.00 订货价：￥44.40 ", browser.Get("/productlist.aspx?PCatalogID=4"));
        Assert.Contains("零售价：80.00 订货价：￥44.40 ", browser.Get("/"));
    }
}
