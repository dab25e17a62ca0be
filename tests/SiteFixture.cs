/*
 * Runs the site for the tests: one SiteFixture per test collection copies the web folder to a
 * fresh temporary directory, rebuilds the SQLite database there, starts run.sh on a free loopback
 * port and waits until the home page answers. Browser acts as a simple client on top of it,
 * keeping a cookie session and posting back the last page's form fields the way a browser would,
 * which ASP.NET postbacks need. Sql reaches the same database file directly, and Member chains
 * registration and login into a ready logged-in Browser.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace PelroDor.Tests;

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }

/// <summary>Copies web/ to a temporary folder, builds its database from schema.sql and data.sql, and runs run.sh on a free port.</summary>
public sealed class SiteFixture : IDisposable
{
    public readonly string BaseUrl;
    readonly string root, db;
    readonly Process server;

    public SiteFixture()
    {
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "run.sh"))) repo = Path.GetDirectoryName(repo);
        root = Path.Combine(Path.GetTempPath(), "pelrodor-" + Guid.NewGuid().ToString("N"));
        foreach (string dir in Directory.GetDirectories(Path.Combine(repo, "web"), "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(dir.Replace(Path.Combine(repo, "web"), root));
        // Database files are not copied, so the site always starts from the database built just
        // below.
        foreach (string file in Directory.GetFiles(Path.Combine(repo, "web"), "*", SearchOption.AllDirectories))
            if (!file.EndsWith(".db")) File.Copy(file, file.Replace(Path.Combine(repo, "web"), root));
        db = Path.Combine(root, "App_Data", "PelroDor.db");
        // Schema and test data are piped to sqlite3 in one run.
        Sql(File.ReadAllText(Path.Combine(root, "App_Data", "schema.sql")) + File.ReadAllText(Path.Combine(repo, "tests", "data.sql")));
        int port;
        do
        {
            // Binding port 0 lets the system choose a free port, which is released at once for the
            // server to take; ports above 65000 are drawn again.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
        } while (port > 65000);
        BaseUrl = "http://127.0.0.1:" + port;
        // run.sh receives the port and the copied site folder as its two arguments.
        server = Process.Start(new ProcessStartInfo("bash", new[] { Path.Combine(repo, "run.sh"), port.ToString(), root }) { RedirectStandardOutput = true });
        var client = new HttpClient();
        // Polls up to 120 times, 500 ms apart, so the site has about a minute to answer 200 on the
        // home page.
        for (int i = 0; i < 120; i++)
        {
            try
            {
                if (client.GetAsync(BaseUrl + "/").Result.StatusCode == HttpStatusCode.OK) return;
            }
            catch (AggregateException) { }
            Thread.Sleep(500);
        }
        throw new Exception("the site did not start");
    }

    /// <summary>Runs SQL on the site's database with sqlite3 and returns what it prints.</summary>
    public string Sql(string sql)
    {
        var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { db }) { RedirectStandardInput = true, RedirectStandardOutput = true });
        p.StandardInput.Write(sql);
        // Closing stdin ends sqlite3's input so it finishes and exits; output is read before
        // WaitForExit.
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        return output;
    }

    /// <summary>Registers a member through register.aspx and logs him in through the home page's login box.</summary>
    public Browser Member(string name, string group = "2", string dis = "100")
    {
        var browser = new Browser(this);
        browser.Get("/register.aspx");
        // The form is fetched first so Post can send back its hidden fields; group and discount go
        // straight into the UserType and Dis fields.
        Assert.Contains("注册成功！", browser.Post("Button1", ("UserName", name), ("PassWord", "pw"), ("PassWord2", "pw"), ("Dis", dis), ("UserType", group)));
        browser.Get("/");
        // The home page is loaded again so its login box is the form being posted.
        Assert.Contains("登录成功！", browser.Post("Button1", ("UserName", name), ("PWD1", "pw")));
        return browser;
    }

    public void Dispose()
    {
        // Kill(true) stops the whole process tree started by bash before the temporary folder is
        // deleted.
        server.Kill(true);
        server.WaitForExit();
        Directory.Delete(root, true);
    }
}

/// <summary>Posts forms back as a browser does, keeping the session cookie.</summary>
public sealed class Browser
{
    readonly HttpClient client;
    public HttpResponseMessage Response;
    public string Html = "";  // the last page, which Post posts back

    public Browser(SiteFixture site)
    {
        // Redirects are not followed so tests can read the 302 status and Location, and the cookie
        // container keeps the session between requests.
        client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(site.BaseUrl) };
    }

    /// <summary>
    /// Null when the last response has no Location header.
    /// </summary>
    public string Location => Response.Headers.Location?.OriginalString;

    public string Get(string path, string host = null)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, path);
        // Overriding the Host header lets a test request the site under another host name.
        if (host != null) request.Headers.Host = host;
        return Send(request);
    }

    /// <summary>Posts the last page back: its hidden inputs, filled fields and text areas, checked boxes and selected options,
    /// then the given fields (by their control ID) and the pressed button ("" when none).</summary>
    public string Post(string button, params (string name, string value)[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
            // Radio buttons and checkboxes count only when their tag contains "checked"; a
            // checkbox without a value sends "on".
            if (name != null && (type == "hidden" || type == "text" || type == "password"
                || ((type == "radio" || type == "checkbox") && input.Value.Contains("checked"))))
                form[name] = Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : "");
        }
        foreach (Match select in Regex.Matches(Html, "<select [^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            // A select posts its selected option, or its first option when none is marked.
            Match option = Regex.Match(select.Groups[1].Value, "<option [^>]*selected[^>]*>");
            if (!option.Success) option = Regex.Match(select.Groups[1].Value, "<option [^>]*>");
            if (option.Success) form[Attribute(select.Value, "name")] = Attribute(option.Value, "value");
        }
        foreach (Match area in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            form[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
        foreach (var (name, value) in fields)
            form[name.StartsWith("__") ? name : FullName(name)] = value;
        if (button != "")
        {
            string name = FullName(button);
            // An image button is sent as click coordinates; any other button sends its own value.
            if (Regex.IsMatch(Html, "<input type=\"image\" name=\"" + Regex.Escape(name) + "\""))
            {
                form[name + ".x"] = "1";
                form[name + ".y"] = "1";
            }
            else
                form[name] = Attribute(Regex.Match(Html, "<input [^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value, "value") ?? "";
        }
        // The first form's action is resolved against the last request URL.
        string action = WebUtility.HtmlDecode(Attribute(Regex.Match(Html, "<form [^>]*>").Value, "action"));
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Response.RequestMessage.RequestUri, action))
        {
            Content = new FormUrlEncodedContent(form)
        });
    }

    string FullName(string id)
    {
        // Finds the first field name on the page ending in "$" plus the ID, so "UserName" can
        // become a container-prefixed name like "X$UserName"; the ID itself is used when nothing
        // matches.
        Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
        return m.Success ? m.Groups[1].Value : id;
    }

    static string Attribute(string tag, string name)
    {
        // Only double-quoted attributes preceded by whitespace are found; the value is
        // HTML-decoded, and null means the attribute is absent.
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    /// <summary>
    /// Reads raw bytes without changing Response or Html.
    /// </summary>
    public byte[] Bytes(string path) => client.Send(new HttpRequestMessage(HttpMethod.Get, path)).Content.ReadAsByteArrayAsync().Result;

    string Send(HttpRequestMessage request)
    {
        Response = client.Send(request);
        // Every Get and Post records the response and page here, so Post and Location always work
        // from the latest request.
        return Html = Response.Content.ReadAsStringAsync().Result;
    }
}
