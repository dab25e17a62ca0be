/*
 * Checks site-wide behaviour: the host check on incoming requests and the search box redirect.
 */
using Xunit;

namespace PelroDor.Tests;

[Collection("site")]
public class SiteTests(SiteFixture site)
{
    [Fact]
    public void LicenceCheckAdmitsLoopbackAndSendsOtherHostsToInfo()
    {
        var browser = new Browser(site);
        Assert.Contains("<title>PelroDor-经销商订货系统</title>", browser.Get("/"));
        // Any Host other than the loopback address is redirected to /info.html.
        browser.Get("/", "shop.example");
        Assert.Equal(302, (int)browser.Response.StatusCode);
        Assert.Equal("/info.html", browser.Location);
    }

    [Fact]
    public void SearchBarRedirectsToProductListWithEncodedKeyword()
    {
        var browser = new Browser(site);
        browser.Get("/");
        browser.Post("go", ("keyword", "衬衫"));
        Assert.Equal(302, (int)browser.Response.StatusCode);
        // The keyword is sent as lower-case percent-encoded UTF-8.
        Assert.Equal("/productlist.aspx?keyword=%e8%a1%ac%e8%a1%ab", browser.Location);
    }
}
