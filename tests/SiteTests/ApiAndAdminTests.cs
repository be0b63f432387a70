/*
 * Checks MobileAPI.aspx, the ScreenMaster and ScreenDetail admin pages, tryjson.aspx and the root
 * page over HTTP against the site that SiteFixture starts. Api sends the admin credentials in the
 * query string and parses the body as JSON, and Code reads its responsecode; checks that need the
 * exact body use Browser directly. Nothing here removes the screens and documents a test adds, so
 * they stay on the shared site.
 */
using System.Text.Json;
using Xunit;

[Collection("site")]
public class ApiAndAdminTests
{
    readonly SiteFixture site;
    public ApiAndAdminTests(SiteFixture site) { this.site = site; }

    JsonElement Api(string query)
    {
        // A fresh Browser for each call, so no cookies carry from one request to the next.
        var b = new Browser(site.BaseUrl).Get("MobileAPI.aspx?usercode=admin&password=admin123&" + query);
        return JsonDocument.Parse(b.Html).RootElement;
    }

    static string Code(JsonElement e) => e.GetProperty("responsecode").GetString();

    [Fact]
    public void MobileLoginAnswersOneForTheUserAndZeroForAWrongPassword()
    {
        Assert.Equal("1", Code(Api("method=mlogin")));
        var b = new Browser(site.BaseUrl).Get("MobileAPI.aspx?method=mlogin&usercode=admin&password=admin12");
        Assert.Equal("{\"responsecode\":\"0\"}", b.Html);
    }

    [Fact]
    public void MobileApiAnswersMissingParametersUnknownMethodsAndFailures()
    {
        // Expected codes: 3 for a missing parameter such as the password or key, or for an unknown
        // screen code; 2 for an unknown method; 4 for a failing entry.
        Assert.Equal("{\"responsecode\":\"3\"}", new Browser(site.BaseUrl).Get("MobileAPI.aspx?method=mlogin&usercode=admin").Html);
        Assert.Equal("2", Code(Api("method=sendmail")));
        Assert.Equal("3", Code(Api("method=getscreen&screencode=s1")));
        Assert.Equal("3", Code(Api("method=getscreen&screencode=nosuch&key=")));
        Assert.Equal("4", Code(Api("method=salesinquiryentry&SIHeader=SI&SIItemList=x")));
    }

    [Fact]
    public void GetScreenGivesListRowsAsJsonAndGridsAsHtml()
    {
        var menu = Api("method=getscreen&screencode=s1&key=");
        Assert.Equal("2", menu.GetProperty("screen")[0].GetProperty("ItemDesign").GetString());
        Assert.Contains(menu.GetProperty("data").EnumerateArray(), r => r.GetProperty("ref").GetString() == "q_sih_e");
        var grid = Api("method=getscreen&screencode=s10&key=");
        Assert.Contains("<td>PVC Valve</td>", grid.GetProperty("html").GetString());
        // The screen's query joins a backslash path, a tab and an HTML tag; the grid must pass the
        // backslash and tab through and encode the angle brackets.
        Browser.AddScreen(site, new() { ["txtScreenCode"] = "s_notes", ["txtDataQuery"] = "SELECT 'C:\\docs' || char(9) || char(60) || 'b>' AS Note", ["txtItemDesign"] = "3" });
        Assert.Contains("<td>C:\\docs\t&lt;b&gt;</td>", Api("method=getscreen&screencode=s_notes&key=").GetProperty("html").GetString());
    }

    [Fact]
    public void GetScreen2And3GiveEveryResultSet()
    {
        var two = Api("method=getscreen2&screencode=q_sqh_e&key=SQ-1");
        Assert.Equal("Sales Quotation SQ-1", two.GetProperty("screen")[0].GetProperty("Title").GetString());
        // getscreen2 returns every result set of the screen's query under data, indexed as
        // data[set][row]; q_sqh_e gives five sets, even with an empty key.
        Assert.Equal(5, two.GetProperty("data").GetArrayLength());
        Assert.Equal(500.0, two.GetProperty("data")[0][0].GetProperty("BasicValue").GetDouble());
        var three = Api("method=getscreen3&screencode=q_sqh_e&key=SQ-1");
        Assert.Equal("31/03/2027", three.GetProperty("Table1")[0].GetProperty("FinToDt").GetString());
        Assert.Equal("IT001", three.GetProperty("Table4")[0].GetProperty("ItemCode").GetString());
        Assert.Equal(5, Api("method=getscreen2&screencode=q_sqh_e&key=").GetProperty("data").GetArrayLength());
    }

    /// <summary>
    /// The header and item strings hold '#' and spaces, which must be escaped; an unescaped '#'
    /// would end the query and start a URL fragment.
    /// </summary>
    static string Entry(string header, string items) =>
        "method=salesinquiryentry&SIHeader=" + Uri.EscapeDataString(header) + "&SIItemList=" + Uri.EscapeDataString(items);

    [Fact]
    public void SalesInquiryEntrySavesHeaderAndItemsInOneTransaction()
    {
        // Header fields are joined by ##--##, with empty ones kept as empty slots; items are
        // joined by ##--##, and each item's fields by #-#. Success is code 5 with the new docno,
        // whose getscreen2 sets hold the header in set 0 and the items, in order, in set 5.
        var saved = Api(Entry("SI##--####--##11/12/2026##--##Mr. Api##--##E02##--##ref##--##Phone##--##note##--##Open##--##C002##--##USD",
            "IT001#-#5#-#NOS#-#Regret#-#a##--##IT003#-#7#-#NOS#-##-#b"));
        Assert.Equal("5", Code(saved));
        var rows = Api("method=getscreen2&screencode=q_sih_e&key=SI-" + saved.GetProperty("docno").GetString()).GetProperty("data");
        Assert.Equal("Mr. Api", rows[0][0].GetProperty("ContactPerson").GetString());
        Assert.Equal(new[] { "IT001", "IT003" }, rows[5].EnumerateArray().Select(r => r.GetProperty("ItemCode").GetString()));
    }

    [Fact]
    public void SalesInquiryEntryRollsBackAFailingItem()
    {
        // The second item carries only two fields, and this makes the entry fail with code 4; the
        // header's note must then be missing from the s8 list, showing the header was not kept
        // either.
        var failed = Api(Entry("SI##--####--##11/12/2026##--##Mr. Rollback##--##E02##--####--####--##Rolled back##--##Open##--##C002##--##USD", "IT001#-#5#-#NOS#-#Regret#-#a##--##IT003#-#7"));
        Assert.Equal("4", Code(failed));
        Assert.DoesNotContain("Rolled back", new Browser(site.BaseUrl).Get("MobileAPI.aspx?usercode=admin&password=admin123&method=getscreen&screencode=s8&key=").Html);
    }

    [Fact]
    public void ScreenMasterListsScreensOnlyWithTheAdminCode()
    {
        Assert.EndsWith("/Index.aspx", new Browser(site.BaseUrl).Get("ScreenMaster.aspx?admincode=guess").Url);
        var b = new Browser(site.BaseUrl).Get("ScreenMaster.aspx?admincode=screenadmin");
        Assert.Contains("q_sih_insert", b.Html);
        Assert.Contains("ScreenDetail.aspx?ID=1\"", b.Html);
    }

    [Fact]
    public void ScreenDetailEditsAndInsertsScreens()
    {
        // Visiting ScreenMaster with the admin code first lets the same Browser into ScreenDetail;
        // ScreenDetailWithoutTheAdminCodeGoesToIndex shows a fresh Browser being sent to Index.
        var b = new Browser(site.BaseUrl).Get("ScreenMaster.aspx?admincode=screenadmin").Get("ScreenDetail.aspx?ID=5");
        Assert.Equal("s10", b.Value("txtScreenCode"));
        // Only the title is given; Post fills the other fields from the loaded form, so the screen
        // code stays s10.
        b.Post(new() { ["txtTitle"] = "Item Catalogue", ["btnSubmit"] = "Submit" });
        Assert.EndsWith("/ScreenMaster.aspx", b.Url);
        Assert.Contains("Item Catalogue", b.Html);
        // ScreenDetail without an ID gives a blank form whose submit inserts a new screen, which
        // the API serves at once.
        b.Get("ScreenDetail.aspx");
        b.Post(new() { ["txtScreenCode"] = "s_exec", ["txtTitle"] = "Executives", ["txtDataQuery"] = "SELECT name AS d1, code AS d2 FROM SalesExecutive", ["txtItemDesign"] = "2", ["btnSubmit"] = "Submit" });
        Assert.Contains("Executives", b.Html);
        Assert.Contains("Sara Ali", new Browser(site.BaseUrl).Get("MobileAPI.aspx?usercode=admin&password=admin123&method=getscreen&screencode=s_exec&key=").Html);
    }

    [Fact]
    public void ScreenDetailWithoutTheAdminCodeGoesToIndex()
    {
        Assert.EndsWith("/Index.aspx", new Browser(site.BaseUrl).Get("ScreenDetail.aspx?ID=1").Url);
    }

    [Fact]
    public void TryJsonListsTheScreenTable()
    {
        var b = new Browser(site.BaseUrl).Get("tryjson.aspx");
        Assert.Contains("\"ScreenCode\":\"q_cv_1\"", b.Html);
    }

    [Fact]
    public void RootIndexIsTheApiHome()
    {
        Assert.Contains("API HOME", new Browser(site.BaseUrl).Get("").Html);
    }
}
