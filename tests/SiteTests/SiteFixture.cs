/*
 * Gives the tests a running site and a client for it: xunit builds one SiteFixture for the whole
 * site collection, and each test drives pages through Browser objects. Browser reads forms with
 * regular expressions, so it relies on the attribute order and quoting these pages emit, such as
 * name coming first in a select tag.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

// Starts the SQL Server stand-in, fastcgi-mono-server4 and nginx with deploy/start on free ports of 127.0.0.1,
// and stops them with deploy/stop when the tests are done. The site and the stand-in must be built first (README).
public sealed class SiteFixture : IDisposable
{
    public readonly string BaseUrl;
    readonly string root;

    public SiteFixture()
    {
        root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Site.csproj"))) root = Path.GetDirectoryName(root);
        // Binding port 0 lets the system pick a free port, and FreePort releases it again so
        // deploy/start can bind it.
        int site = FreePort(), fastcgi = FreePort(), tds = FreePort();
        Run("deploy/start", $"SITE_PORT={site}", $"FASTCGI_PORT={fastcgi}", $"TDS_PORT={tds}");
        BaseUrl = $"http://127.0.0.1:{site}/";
    }

    public void Dispose() => Run("deploy/stop");

    void Run(string script, params string[] env)
    {
        var psi = new ProcessStartInfo("bash", script) { WorkingDirectory = root };
        foreach (var e in env) psi.Environment[e.Split('=')[0]] = e.Split('=')[1];
        using var p = Process.Start(psi);
        p.WaitForExit();
        // A failing script throws, so a failed start fails the fixture and with it every test in
        // the collection.
        if (p.ExitCode != 0) throw new InvalidOperationException(script + " failed");
    }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }

// A browser: keeps cookies, follows redirects, and posts a page's form back with its hidden fields.
public sealed class Browser
{
    /// <summary>
    /// The name prefix WebForms gives controls in the page's content placeholder; posted field
    /// names and event targets need it.
    /// </summary>
    public const string Prefix = "ctl00$ContentPlaceHolder2$";
    readonly HttpClient http;
    public readonly CookieContainer Cookies = new CookieContainer();
    public string Url, Html;

    public Browser(string baseUrl)
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromMinutes(2) };
    }

    public Browser Get(string url) => Load(http.GetAsync(url).Result);

    public Browser Post(Dictionary<string, string> values, string eventTarget = "")
    {
        var form = Fields();
        // Naming a control here imitates its automatic postback, such as a changed text box; an
        // empty value means an ordinary submit of the button given in values.
        form["__EVENTTARGET"] = eventTarget;
        foreach (var kv in values) form[kv.Key] = kv.Value;
        // Posts to the page last loaded, so a Post must follow a Get or another Post.
        return Load(http.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
    }

    // The values a browser would send: enabled text and hidden inputs and the selected options.
    Dictionary<string, string> Fields()
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input [^>]*>"))
        {
            string name = Attr(m.Value, "name");
            if (name != null && !m.Value.Contains("disabled") && !m.Value.Contains("type=\"submit\"")) form[name] = Attr(m.Value, "value") ?? "";
        }
        foreach (Match m in Regex.Matches(Html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            form[m.Groups[1].Value] = Attr(Regex.Match(m.Value, "<option selected=\"selected\"[^>]*>").Value, "value") ?? "";
        return form;
    }

    /// <summary>
    /// Matches an input whose id ends with the given text, so short ids find prefixed control ids;
    /// the result is null when nothing matches.
    /// </summary>
    public string Value(string id) => Attr(Regex.Match(Html, "<input [^>]*id=\"[^\"]*" + id + "\"[^>]*>").Value, "value");

    /// <summary>
    /// Gives the text of the first alert("...") in the page, or an empty string when there is none.
    /// </summary>
    public string Alert => Regex.Match(Html, "alert\\(\"([^\"]*)").Groups[1].Value;

    static string Attr(string tag, string name)
    {
        var m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    Browser Load(HttpResponseMessage response)
    {
        Html = response.Content.ReadAsStringAsync().Result;
        Url = response.RequestMessage.RequestUri.ToString();
        Assert.True(response.IsSuccessStatusCode, Url + "\n" + Html);
        return this;
    }

    // Adds a row to the Screen table through the admin pages.
    public static void AddScreen(SiteFixture site, Dictionary<string, string> fields)
    {
        fields["btnSubmit"] = "Submit";
        new Browser(site.BaseUrl).Get("ScreenMaster.aspx?admincode=screenadmin").Get("ScreenDetail.aspx").Post(fields);
    }

    public static Browser LoggedIn(SiteFixture site)
    {
        var b = new Browser(site.BaseUrl).Get("web/Login.aspx");
        return b.Post(new() { ["txtUserName"] = "admin", ["txtPassword"] = "admin123", ["btnLogin"] = "Login" });
    }
}
