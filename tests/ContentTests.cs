/*
 * Checks public content pages and the two application forms against the site's data through
 * Browser, and reads stored rows back with site.Sql. The tests cover catalog links, the news read
 * counter, single-page fallback, which fields each form requires and what it stores, and the alert
 * script that returns to a URL containing an apostrophe.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace PelroDor.Tests;

/// <summary>
/// All test classes in the "site" collection share one SiteFixture and do not run in parallel with
/// each other.
/// </summary>
[Collection("site")]
public class ContentTests(SiteFixture site)
{
    [Fact]
    public void NewsCatalogsLinkAndBoldTheCurrentOne()
    {
        // Catalog 2 is the current one, so it becomes the page title and heading and its link is
        // wrapped in bold.
        string html = new Browser(site).Get("/newslist.aspx?NCatalogID=2");
        Assert.Contains("<title>行业资讯</title>", html);
        Assert.Contains("<h2>行业资讯</h2>", html);
        Assert.Contains("<a href=\"/newslist.aspx?NCatalogID=1\">公司新闻</a>", html);
        Assert.Contains("<a href=\"/newslist.aspx?NCatalogID=2\"><b>行业资讯</b></a>", html);
        // The home page lists catalog links too, without bold.
        Assert.Contains("<a href=\"/newslist.aspx?NCatalogID=1\">公司新闻</a>", new Browser(site).Get("/"));
    }

    [Fact]
    public void NewsDetailShowsNewsAndCountsEachVisit()
    {
        var browser = new Browser(site);
        string html = browser.Get("/newsdetail.aspx?ID=1");
        foreach (string shown in new[] { "<title>春季订货会召开</title>", ">本站<", ">订货会在上海举行<", ">2026-03-01<", "<img src=\"/images/noimage.gif\">" })
            Assert.Contains(shown, html);
        // Reads the count shown on the first visit. The second visit must show exactly one more,
        // because each visit counts once.
        int count = int.Parse(Regex.Match(html, "ReadCount\">(\\d+)<").Groups[1].Value);
        Assert.Contains("ReadCount\">" + (count + 1) + "<", browser.Get("/newsdetail.aspx?ID=1"));
    }

    [Fact]
    public void SinglePagesShowChosenPageOrTheFirst()
    {
        var browser = new Browser(site);
        // SID picks the page to show, and the other pages appear as links.
        string html = browser.Get("/join.aspx?SID=2");
        Assert.Contains("<title>加盟流程</title>", html);
        Assert.Contains("<a href=\"/join.aspx?SID=1\">加盟须知</a>", html);
        Assert.Contains(">流程内容<", html);
        // With no SID, or an SID such as 99 that has no page, the first page's content is shown.
        Assert.Contains(">须知内容<", browser.Get("/join.aspx"));
        Assert.Contains(">须知内容<", browser.Get("/join.aspx?SID=99"));
    }

    [Fact]
    public void JoinInfoStoresApplication()
    {
        var browser = new Browser(site);
        // The apostrophe in the query string checks that the return URL is script-encoded.
        browser.Get("/joininfo.aspx?from=o'neil");
        Assert.Contains("提交成功！我们会尽快处理！');window.location='" + site.BaseUrl + "/joininfo.aspx?from=o\\u0027neil'</script>", browser.Post("Button1", ("realname", "张三"), ("tel1", "010"), ("tel2", "8888"), ("mobile", "139"),
            ("email", "z@s.cn"), ("address", "长安街1号"), ("zip", "100000"), ("city", "上海"), ("opentime", "2"), ("kanfa", "3"), ("txt", "想加盟")));
        // businesstype and liaojie are not posted, yet the test expects 1 for both. Columns come
        // back joined by |.
        Assert.Equal("010|8888|z@s.cn|139|长安街1号|100000|1|2|1|3|想加盟|上海", site.Sql("SELECT tel1, tel2, email, mobile, address, zip, businesstype, opentime, liaojie, kanfa, txt, city FROM JoinInfo WHERE realname='张三';"));
    }

    [Fact]
    public void JoinInfo2ListsMissingFieldsThenStores()
    {
        var browser = new Browser(site);
        browser.Get("/joininfo2.aspx");
        // An empty post must list every missing-field message in one alert, each followed by \n.
        Assert.Contains("alert('请填写留言!\\n请输入您的大名!\\n请输入固定电话或qq号!\\n请输入您的联系地址!\\n');", browser.Post("Button1"));
        // With name, address and message given but tel2 empty, only the phone message remains.
        Assert.Contains("alert('请输入固定电话或qq号!\\n');", browser.Post("Button1", ("realname", "李四"), ("tel2", ""), ("address", "人民路2号"), ("txt", "咨询")));
        browser.Get("/joininfo2.aspx?from=o'neil");
        Assert.Contains("提交成功！我们会尽快处理！');window.location='" + site.BaseUrl + "/joininfo2.aspx?from=o\\u0027neil'</script>", browser.Post("Button1", ("realname", "李四"), ("tel2", "6666"), ("address", "人民路2号"), ("txt", "咨询"), ("city", "广州")));
        // Unset text fields are expected as "-" and unset number fields as 0.
        Assert.Equal("-|6666|-|人民路2号|-|0|0|咨询|广州", site.Sql("SELECT tel1, tel2, email, address, zip, businesstype, kanfa, txt, city FROM JoinInfo WHERE realname='李四';"));
    }

    [Fact]
    public void ProjectStartsAtTodayAndStoresTheChosenDate()
    {
        var browser = new Browser(site);
        // Reads the date box's value from the form; it must equal today's date on the first visit.
        string today = Regex.Match(browser.Get("/project.aspx?from=o'neil"), "value=\"([^\"]*)\" name=\"ProjectAdd1\\$workdate\"").Groups[1].Value;
        Assert.Equal(DateTime.Today, DateTime.Parse(today, CultureInfo.InvariantCulture));
        Assert.Contains("提交成功！我们会尽快处理！');window.location='" + site.BaseUrl + "/project.aspx?from=o\\u0027neil'</script>", browser.Post("Button1", ("realname", "王五"), ("sex", "女"), ("tel", "137"), ("workdate", "2027-01-15"),
            ("worktype", "店中店"), ("workarea", "80"), ("workproduct", "男装"), ("address", "解放路3号"), ("zip", "510000")));
        // The chosen date is stored as posted, alongside the other fields in column order.
        Assert.Equal("女|137|2027-01-15|店中店|80|男装|510000|解放路3号", site.Sql("SELECT sex, tel, workdate, worktype, workarea, workproduct, zip, address FROM Projects WHERE realname='王五';"));
    }
}
