/*
 * Covers registration, login from the home box and from the login page, profile edits, guest
 * redirects and logout, and the UserView form's field names. Logins on the login page need the
 * picture code. ReadCode recovers that code from VCode.aspx's PNG by inflating and unfiltering the
 * pixel rows and sampling the centre of each bar, so the test can post the code kept in the same
 * session.
 */
using System.IO.Compression;
using System.Text;
using Xunit;

namespace PelroDor.Tests;

/// <summary>
/// Shares the single SiteFixture with the other site tests.
/// </summary>
[Collection("site")]
public class MemberTests(SiteFixture site)
{
    [Fact]
    public void RegisterStoresMemberWithGroupAndDiscountAndRefusesTakenName()
    {
        var browser = new Browser(site);
        browser.Get("/register.aspx");
        // The group comes from UserType, and the insert always sets IsPass 1 and IsLock 0.
        Assert.Contains("注册成功！", browser.Post("Button1", ("UserName", "reg1"), ("PassWord", "pw"), ("PassWord2", "pw"), ("Sex", "1"), ("Dis", "90"), ("UserType", "3")));
        Assert.Equal("1|90|3|1|0", site.Sql("SELECT Sex, Dis, GroupID, IsPass, IsLock FROM Users WHERE UserName='reg1';"));
        browser.Get("/register.aspx");
        // A second registration with the same name must be refused.
        Assert.Contains("注册失败，用户名已存在！", browser.Post("Button1", ("UserName", "reg1"), ("PassWord", "pw"), ("PassWord2", "pw")));
    }

    [Fact]
    public void LoginBoxLogsInWithEitherButton()
    {
        // site.Member creates the account; its default password is pw, as the posts below use.
        site.Member("box1");
        // Each button runs in a fresh browser, so the second login does not reuse the first one's
        // session.
        foreach (string button in new[] { "Button1", "ImageButton1" })
        {
            var browser = new Browser(site);
            browser.Get("/");
            Assert.Contains("登录成功！", browser.Post(button, ("UserName", "box1"), ("PWD1", "pw")));
            // The member page must show the logged-in name, which proves the session was set.
            Assert.Contains(">box1</span>", browser.Get("/member/Default.aspx"));
        }
    }

    [Fact]
    public void LoginCheckRefusesEmptyNameWrongPasswordPendingAndLocked()
    {
        site.Member("box2");
        var browser = new Browser(site);
        browser.Get("/");
        // An empty name is rejected on the page before any login check.
        Assert.Contains("账户不能为空，请重新填写！", browser.Post("Button1", ("UserName", ""), ("PWD1", "pw")));
        Assert.Contains("没有该帐号或密码错误！", browser.Post("Button1", ("UserName", "box2"), ("PWD1", "bad")));
        // The account pending must be unapproved and locked must be locked, matching return codes
        // 2 and 3 of UserLoginCheck.
        Assert.Contains("帐号未通过审核！", browser.Post("Button1", ("UserName", "pending"), ("PWD1", "pw")));
        Assert.Contains("帐号已被管理员锁定！", browser.Post("Button1", ("UserName", "locked"), ("PWD1", "pw")));
    }

    [Fact]
    public void LoginPageChecksPictureCodeAndSendsMembersOn()
    {
        site.Member("page1");
        var browser = new Browser(site);
        Assert.Contains("<img src=\"/VCode.aspx\"", browser.Get("/login.aspx"));
        // The same browser fetches the image, so the code it decodes is the one kept in its
        // session.
        string code = ReadCode(browser.Bytes("/VCode.aspx"));
        // Posts a value sure to differ from the real code: 1111 if the code is 0000, otherwise
        // 0000.
        Assert.Contains("验证码错误！", browser.Post("Button1", ("UserName", "page1"), ("PWD1", "pw"), ("vcode", code == "0000" ? "1111" : "0000")));
        Assert.Contains("登录成功！", browser.Post("Button1", ("UserName", "page1"), ("PWD1", "pw"), ("vcode", code)));
        browser.Get("/login.aspx");
        // A logged-in member opening the login page is redirected to /member.
        Assert.Equal("/member", browser.Location);
    }

    [Fact]
    public void LoginPageImageButtonLogsInWithoutCode()
    {
        site.Member("page2");
        var browser = new Browser(site);
        browser.Get("/login.aspx");
        // ImageButton2 logs in without any vcode field being posted.
        Assert.Contains("登录成功！", browser.Post("ImageButton2", ("UserName", "page2"), ("PWD1", "pw")));
    }

    [Fact]
    public void ProfileSavesFieldsAndNewPassword()
    {
        var browser = site.Member("mod1", "3");
        // Group 3 is expected to display as 代理商.
        Assert.Contains("代理商", browser.Get("/member/Default.aspx"));
        // Posts a new password together with profile fields; the old password stops working below.
        Assert.Contains("操作成功！", browser.Post("Button1", ("PWD1", "new"), ("PWD2", "new"), ("Tel", "010-123"), ("Sex", "1")));
        Assert.Contains(">010-123</span>", browser.Get("/member/UserShow.aspx?UserID=mod1"));
        Assert.Contains(">女士</span>", browser.Html);
        // The member name from the query is HTML-encoded on output, so a<1 appears as a&lt;1.
        Assert.Contains(">a&lt;1</span>", browser.Get("/member/UserShow.aspx?UserID=a<1"));
        Assert.Contains("没找到此会员信息！", browser.Get("/member/UserShow.aspx"));
        browser.Get("/member/Default.aspx");
        // A new Browser copies the page but not the session, so posting the form must hit the
        // not-logged-in alert.
        Assert.Contains("alert('您未登录，请先登录！')", new Browser(site) { Html = browser.Html, Response = browser.Response }.Post("Button1"));
        var again = new Browser(site);
        again.Get("/");
        // After the change, the old password must fail and the new one must succeed.
        Assert.Contains("没有该帐号或密码错误！", again.Post("Button1", ("UserName", "mod1"), ("PWD1", "pw")));
        Assert.Contains("登录成功！", again.Post("Button1", ("UserName", "mod1"), ("PWD1", "new")));
    }

    [Fact]
    public void GuestIsSentAwayFromMemberPages()
    {
        var browser = new Browser(site);
        // Member pages send guests away with an alert and a redirect.
        Assert.Contains("alert('您未登录，请先登录！');window.location='logout.aspx'", browser.Get("/member/Default.aspx"));
        Assert.Contains("window.location='/login.aspx'", browser.Html);
        Assert.Contains("alert('您未登录，请先登录！');window.location='/login.aspx'", browser.Get("/member/UserShow.aspx?UserID=pending"));
    }

    [Fact]
    public void LogoutEndsSessionAndGoesHome()
    {
        // Logout must redirect home and end the session, so the member page afterwards treats the
        // browser as a guest.
        var browser = site.Member("out1");
        browser.Get("/member/logout.aspx");
        Assert.Equal("/", browser.Location);
        Assert.Contains("您未登录，请先登录！", browser.Get("/member/UserShow.aspx?UserID=out1"));
    }

    [Fact]
    public void UserViewFormRenders()
    {
        string html = new Browser(site).Get("/member/UserView.aspx");
        // Each field must render with the UserView1$ name prefix of its user control.
        foreach (string id in new[] { "UserName", "PWD1", "PWD2", "Email", "Question", "Answer", "ImgCode", "Apply", "Button1" })
            Assert.Contains("name=\"UserView1$" + id + "\"", html);
    }

    /// <summary>Reads the four digits of the picture code, drawn as seven-segment bars by VCode.aspx.cs.</summary>
    static string ReadCode(byte[] png)
    {
        // The PNG IHDR data starts after the 8-byte signature and the 8-byte chunk header, so
        // width is at byte 16 and height at byte 20. Byte 25 is the colour type: 6 means RGBA at 4
        // bytes per pixel, anything else is read as 3-byte RGB. For example, a 70-pixel RGBA row
        // has a stride of 280 bytes.
        int width = BigEndian(png, 16), height = BigEndian(png, 20), bpp = png[25] == 6 ? 4 : 3, stride = width * bpp;
        var idat = new MemoryStream();
        // Each chunk is 4 length bytes, 4 type bytes, its data and a 4-byte CRC, so the next chunk
        // starts length + 12 bytes on. All IDAT chunks are joined because the image data may be
        // split across several.
        for (int pos = 8; pos < png.Length; pos += BigEndian(png, pos) + 12)
            if (Encoding.ASCII.GetString(png, pos + 4, 4) == "IDAT") idat.Write(png, pos + 8, BigEndian(png, pos));
        idat.Position = 0;
        var raw = new MemoryStream();
        // IDAT data is a zlib stream, header included, which ZLibStream reads directly.
        new ZLibStream(idat, CompressionMode.Decompress).CopyTo(raw);
        byte[] data = raw.ToArray();
        var pixels = new byte[height, stride];
        // Each row in the inflated data starts with one filter-type byte, so row y begins at y ×
        // (stride + 1) and its pixel bytes follow.
        for (int y = 0; y < height; y++)
            for (int x = 0; x < stride; x++)
            {
                // a, b and c are the already decoded bytes one pixel to the left, directly above,
                // and above-left. Each is 0 when it would fall outside the image.
                int a = x >= bpp ? pixels[y, x - bpp] : 0, b = y > 0 ? pixels[y - 1, x] : 0, c = x >= bpp && y > 0 ? pixels[y - 1, x - bpp] : 0;
                int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
                // Filter types 1 to 4 are Sub, Up, Average and Paeth, and type 0 adds nothing.
                // Paeth picks whichever of a, b or c is closest to a + b − c, preferring a and
                // then b on ties.
                int predictor = data[y * (stride + 1)] switch { 1 => a, 2 => b, 3 => (a + b) / 2, 4 => pa <= pb && pa <= pc ? a : pb <= pc ? b : c, _ => 0 };
                // The byte cast wraps the sum modulo 256, as PNG filtering expects. For example,
                // 250 + 10 gives 4.
                pixels[y, x] = (byte)(data[y * (stride + 1) + 1 + x] + predictor);
            }
        // These must keep the same geometry and masks as VCode.aspx.cs, or the sampled points miss
        // the bars.
        int[,] segments = { { 2, 0, 8, 2 }, { 10, 2, 2, 7 }, { 10, 11, 2, 7 }, { 2, 18, 8, 2 }, { 0, 11, 2, 7 }, { 0, 2, 2, 7 }, { 2, 9, 8, 2 } };
        string[] digits = { "1111110", "0110000", "1101101", "1111001", "0110011", "1011011", "1011111", "1110000", "1111111", "1111011" };
        string code = "";
        for (int i = 0; i < 4; i++)
        {
            string mask = "";
            for (int s = 0; s < 7; s++)
                mask += pixels[3 + segments[s, 1] + segments[s, 3] / 2, (4 + i * 16 + segments[s, 0] + segments[s, 2] / 2) * bpp] < 128 ? '1' : '0';
            // IndexOf turns the seven-character mask back into its digit; a mask that matches no
            // digit adds -1.
            code += Array.IndexOf(digits, mask);
        }
        return code;
    }

    /// <summary>
    /// Reads four bytes as an int with the most significant byte first, as PNG stores lengths and
    /// sizes.
    /// </summary>
    static int BigEndian(byte[] b, int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
}
