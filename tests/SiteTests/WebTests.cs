/*
 * Drives the pages under web/ as a user of the running site: login and logout with their cookies,
 * MainList rendering each screen design, an approval, and the sales inquiry, sales quotation and
 * client visit forms. Forms are filled over several requests, each autopostback imitated by a Post
 * that names the control as event target, and entries are saved and then reopened or found in a
 * list. LoggedIn gives each test its own Browser and cookies, while the site and its data are
 * shared.
 */
using Xunit;
using static Browser;

[Collection("site")]
public class WebTests
{
    readonly SiteFixture site;
    public WebTests(SiteFixture site) { this.site = site; }

    [Fact]
    public void WebIndexGoesToLogin()
    {
        // Url is where the redirects end, so this shows web/ leading to the login page.
        var b = new Browser(site.BaseUrl).Get("web/");
        Assert.EndsWith("/web/Login.aspx", b.Url);
        Assert.Contains("txtPassword", b.Html);
    }

    [Fact]
    public void LoginLandsOnMenuAndItsCookiesSkipTheFormLater()
    {
        var b = LoggedIn(site);
        Assert.Contains("MainList.aspx?screencode=s1", b.Url);
        Assert.Contains("New Sales Inquiry", b.Html);
        // With the login cookies, Login.aspx goes straight to the menu; no cookie may hold the
        // password, and changing only the usercode cookie gets MainList sent back to Login.
        Assert.Contains("MainList.aspx?screencode=s1", b.Get("web/Login.aspx").Url);
        Assert.DoesNotContain(b.Cookies.GetCookies(new Uri(site.BaseUrl + "web/")), c => c.Value.Contains("admin123"));
        b.Cookies.Add(new Uri(site.BaseUrl), new System.Net.Cookie("usercode", "other"));
        Assert.EndsWith("/web/Login.aspx", b.Get("web/MainList.aspx?screencode=s1&key=").Url);
    }

    [Fact]
    public void WrongPasswordComesBackToLoginWithoutCookie()
    {
        var b = new Browser(site.BaseUrl).Get("web/Login.aspx");
        b.Post(new() { ["txtUserName"] = "admin", ["txtPassword"] = "wrong", ["btnLogin"] = "Login" });
        Assert.EndsWith("/web/Login.aspx", b.Url);
        Assert.DoesNotContain(b.Cookies.GetCookies(new Uri(site.BaseUrl + "web/")), c => c.Name == "usercode");
    }

    [Fact]
    public void LogoutReturnsToLoginAndLoggedInPagesThenGoToLogin()
    {
        var b = LoggedIn(site);
        Assert.EndsWith("/web/Login.aspx", b.Get("web/Logout.aspx").Url);
        Assert.EndsWith("/web/Login.aspx", b.Get("web/MainList.aspx?screencode=s1&key=").Url);
        Assert.EndsWith("/web/Login.aspx", b.Get("web/SalesQuotationHeaderAddEdit.aspx?screencode=q_sqh_e&key=").Url);
    }

    [Fact]
    public void MainListShowsEachDesignFromTheDatabase()
    {
        var b = LoggedIn(site);
        // MainList also answers without the .aspx extension. Screens s8, s9 and s10 each use a
        // different item design: the s8 list has a search box and links to inquiries such as SI-1,
        // and s10 is an HTML grid without a search box.
        b.Get("web/MainList?screencode=s8&key=");
        Assert.Contains("ss_ItemHeight_3", b.Html);
        Assert.Contains("Seeded inquiry", b.Html);
        Assert.Contains("screencode=q_sih_e&amp;key=SI-1", b.Html);
        Assert.Contains("txtSearch", b.Html);
        b.Get("web/MainList?screencode=s9&key=");
        Assert.Contains("ulDesign2", b.Html);
        Assert.Contains("CV-1 Acme Traders", b.Html);
        b.Get("web/MainList?screencode=s10&key=");
        Assert.Contains("<td>Copper Wire 4mm</td>", b.Html);
        Assert.DoesNotContain("txtSearch", b.Html);
        // A screen whose query fails must still answer with a success status, since Load asserts
        // that, and the page must mention the bad column.
        AddScreen(site, new() { ["txtScreenCode"] = "s_typo", ["txtDataQuery"] = "SELECT nosuch FROM Screen", ["txtItemDesign"] = "1" });
        Assert.Contains("nosuch", b.Get("web/MainList?screencode=s_typo&key=").Html);
    }

    [Fact]
    public void ApprovalScreenRunsItsQueryAndGoesBack()
    {
        var b = LoggedIn(site);
        // s11 lists SI-1 for approval; opening a_sih with that key runs its query and answers with
        // script that goes back two pages, after which SI-1 is gone from s11.
        Assert.Contains("key=SI-1", b.Get("web/MainList?screencode=s11&key=").Html.Replace("&amp;", "&"));
        var approved = b.Get("web/MainList.aspx?screencode=a_sih&key=SI-1").Html;
        Assert.Contains("window.history.go(-2)", approved);
        Assert.Contains("function setCookie(", approved);
        Assert.DoesNotContain("key=SI-1", b.Get("web/MainList?screencode=s11&key=").Html.Replace("&amp;", "&"));
    }

    [Fact]
    public void SalesInquiryWithTwoItemsIsSavedAndListed()
    {
        var b = LoggedIn(site).Get("web/MainList.aspx?screencode=q_sih_e&key=");
        Assert.Contains("SalesInquiryHeaderAddEdit.aspx", b.Url);
        Assert.Equal("Open", b.Value("txtDocumentStatus"));
        // Naming the customer box as event target imitates its autopostback, which looks up the
        // code in parentheses and fills the currency.
        b.Post(new() { [Prefix + "txtCustomer"] = "Blue Ocean LLC (C002)" }, Prefix + "txtCustomer");
        Assert.Equal("USD", b.Value("txtCurrency"));
        // Clicking the items button leaves for the item pages; the header values posted with it
        // are what the header shows when it is reloaded and saved later.
        b.Post(new() { [Prefix + "ddlSeries"] = "SI", [Prefix + "txtContactPerson"] = "Ms. Inquiry", [Prefix + "btnItems"] = "0 Items" });
        foreach (var item in new[] { "IT001 - Steel Pipe 2in", "IT002 - Copper Wire 4mm", "IT003 - PVC Valve" })
        {
            b.Get("web/SalesInquiryDetailAddEdit.aspx?screencode=q_sili_e&key=&type=newItem");
            b.Post(new() { [Prefix + "txtSalesItemCodeName"] = item }, Prefix + "txtSalesItemCodeName");
            b.Post(new() { [Prefix + "txtQuantity"] = "2", [Prefix + "btnSave"] = "Save" });
        }
        // Editing IT002 by its key and deleting it takes it off the list, so the header counts 2
        // Items and the saved document holds only IT001 and IT003.
        b.Get("web/SalesInquiryDetailAddEdit.aspx?screencode=q_sili_e&key=IT002&type=EditItem&ItemCode=IT002");
        Assert.Equal("IT002", b.Value("txtSalesItemCode"));
        b.Post(new() { [Prefix + "btnDelete"] = "Delete" });
        Assert.DoesNotContain("Copper Wire", b.Html);
        b.Get("web/SalesInquiryHeaderAddEdit.aspx?screencode=q_sih_e&key=");
        Assert.Equal("2 Items", b.Value("btnItems"));
        b.Post(new() { [Prefix + "btnSave"] = "Save" });
        // The new document number is read from the success message; an empty match means no save
        // happened.
        string docNo = System.Text.RegularExpressions.Regex.Match(b.Html, "DocNo: (\\d+) saved successfully").Groups[1].Value;
        Assert.NotEqual("", docNo);
        b.Get("web/MainList.aspx?screencode=q_sih_e&key=SI-" + docNo);
        Assert.Equal("Ms. Inquiry", b.Value("txtContactPerson"));
        b.Post(new() { [Prefix + "btnItems"] = "2 Items" });
        Assert.Contains("IT001", b.Html);
        Assert.Contains("IT003", b.Html);
        Assert.DoesNotContain("Copper Wire", b.Html);
    }

    [Fact]
    public void SalesInquiryWithoutItemsOrWithABadDateIsRefused()
    {
        var b = LoggedIn(site).Get("web/MainList.aspx?screencode=q_sih_e&key=");
        b.Post(new() { [Prefix + "ddlSeries"] = "SI", [Prefix + "btnSave"] = "Save" });
        Assert.Contains("0 (Zero) line items", b.Alert);
        b.Post(new() { [Prefix + "txtDocDate"] = "2026-12-11", [Prefix + "btnSave"] = "Save" });
        Assert.Contains("dd/MM/yyyy", b.Alert);
    }

    static Browser QuotationWithItems(SiteFixture site, params string[] items)
    {
        // Builds a quotation for customer C001 with a 5 percent discount, adds each item through
        // AddQuotationItem and returns the reloaded header page.
        var b = LoggedIn(site).Get("web/MainList.aspx?screencode=q_sqh_e&key=");
        b.Post(new() { [Prefix + "txtCustomer"] = "Acme Traders (C001)" }, Prefix + "txtCustomer");
        b.Post(new()
        {
            [Prefix + "ddlSeries"] = "SQ", [Prefix + "txtDocDate"] = "10/12/2026", [Prefix + "txtValidUptoDate"] = "31/12/2026",
            [Prefix + "txtDeliveryDate"] = "05/01/2027", [Prefix + "txtDiscountPer"] = "5", [Prefix + "txtSubject"] = "Quoted", [Prefix + "btnItems"] = "0 Items",
        });
        foreach (var item in items) AddQuotationItem(b, item);
        return b.Get("web/SalesQuotationHeaderAddEdit.aspx?screencode=q_sqh_e&key=");
    }

    [Fact]
    public void SalesQuotationWithTwoItemsIsSavedAndListed()
    {
        var b = QuotationWithItems(site, "IT002 - Copper Wire 4mm", "IT003 - PVC Valve");
        // Two items of value 100 each: txtBasicValue shows their plain sum, 200.00, with the 5
        // percent discount not taken off.
        Assert.Equal("200.00", b.Value("txtBasicValue"));
        b.Post(new() { [Prefix + "btnSave"] = "Save" });
        string docNo = System.Text.RegularExpressions.Regex.Match(b.Html, "DocNo: (\\d+) saved successfully").Groups[1].Value;
        Assert.NotEqual("", docNo);
        Assert.Contains("SQ-" + docNo, b.Get("web/MainList?screencode=s8_q&key=").Html);
        b.Get("web/MainList.aspx?screencode=q_sqh_e&key=SQ-" + docNo);
        Assert.Equal("10/12/2026", b.Value("txtDocDate"));
        Assert.Equal("05/01/2027", b.Value("txtDeliveryDate"));
        b.Post(new() { [Prefix + "btnItems"] = "2 Items" });
        Assert.Contains("IT002", b.Html);
        Assert.Contains("IT003", b.Html);
    }

    /// <summary>
    /// Each row breaks one rule: a discount over 100, a document date on either side of the allowed
    /// range (01/04/2027 is the day after the FinToDt that getscreen3 reports), or a valid-up-to
    /// date written with dashes.
    /// </summary>
    [Theory]
    [InlineData("txtDiscountPer", "101", "Enter between 0-100")]
    [InlineData("txtDocDate", "31/03/2026", "date is before")]
    [InlineData("txtDocDate", "01/04/2027", "date is after")]
    [InlineData("txtValidUptoDate", "31-12-2026", "dd/MM/yyyy")]
    public void SalesQuotationOutsideItsRulesIsRefused(string field, string value, string alert)
    {
        var b = QuotationWithItems(site, "IT001 - Steel Pipe 2in");
        b.Post(new() { [Prefix + field] = value, [Prefix + "btnSave"] = "Save" });
        Assert.Contains(alert, b.Alert);
    }

    static Browser AddQuotationItem(Browser b, string item)
    {
        b.Get("web/SalesQuotationDetailAddEdit.aspx?screencode=q_sqli_e&key=&type=newItem");
        b.Post(new() { [Prefix + "txtSalesItemCodeName"] = item }, Prefix + "txtSalesItemCodeName");
        // A quantity of 4 at a rate of 25 gives the posted item value of 100.
        return b.Post(new() { [Prefix + "txtQuantity"] = "4", [Prefix + "txtRate"] = "25", [Prefix + "txtItemValue"] = "100", [Prefix + "btnSave"] = "Save" });
    }

    [Fact]
    public void SalesQuotationWithoutADiscountIsSaved()
    {
        var b = QuotationWithItems(site, "IT003 - PVC Valve");
        b.Post(new() { [Prefix + "txtDiscountPer"] = "", [Prefix + "btnSave"] = "Save" });
        Assert.Matches("DocNo: \\d+ saved successfully", b.Html);
    }

    [Fact]
    public void SalesQuotationItemDeleteTakesOffItsStoredValue()
    {
        var b = QuotationWithItems(site, "IT002 - Copper Wire 4mm", "IT003 - PVC Valve");
        b.Get("web/SalesQuotationDetailAddEdit.aspx?screencode=q_sqli_e&key=IT002&type=EditItem&ItemCode=IT002");
        // The form's value is changed to 30 before deleting, yet the basic value falls from 200.00
        // to 100.00, so the delete takes off the stored 100, not the posted 30.
        b.Post(new() { [Prefix + "txtItemValue"] = "30", [Prefix + "btnDelete"] = "Delete" });
        Assert.Equal("100.00", b.Get("web/SalesQuotationHeaderAddEdit.aspx?screencode=q_sqh_e&key=").Value("txtBasicValue"));
        Assert.Contains("txtSalesItemCodeName", b.Get("web/SalesQuotationDetailAddEdit.aspx?screencode=q_sqli_e").Html);
    }

    [Fact]
    public void SalesQuotationRefusesADuplicateItemAndNoItems()
    {
        var b = QuotationWithItems(site, "IT001 - Steel Pipe 2in");
        Assert.Contains("Line item already exist", AddQuotationItem(b, "IT001 - Steel Pipe 2in").Alert);
        // A new LoggedIn browser starts without the earlier quotation's items, so saving now is
        // refused for having none.
        b = QuotationWithItems(site);
        b.Post(new() { [Prefix + "btnSave"] = "Save" });
        Assert.Contains("0 (Zero) line items", b.Alert);
    }

    [Fact]
    public void ClientVisitLoadsItsListsAndIsSaved()
    {
        var b = LoggedIn(site).Get("web/MainList.aspx?screencode=q_cv_1&key=");
        Assert.Contains("ClientVisit.aspx", b.Url);
        Assert.Contains("<option value=\"Payment\">", b.Html);
        b.Post(new() { [Prefix + "txtCustomer"] = "Blue Ocean LLC (C002)" }, Prefix + "txtCustomer");
        Assert.Equal("Blue Ocean LLC", b.Value("txtCustomerName"));
        b.Post(new() { [Prefix + "ddlSeries"] = "CV", [Prefix + "txtVisitDate"] = "12/12/2026", [Prefix + "ddlPurposeOfVisit"] = "Payment", [Prefix + "btnSave"] = "Save" });
        Assert.Matches("DocNo: \\d+ saved successfully", b.Html);
        // The saved visit appears in the s9 list as its date followed by its purpose.
        Assert.Contains("12/12/2026 Payment", b.Get("web/MainList?screencode=s9&key=").Html);
    }
}
