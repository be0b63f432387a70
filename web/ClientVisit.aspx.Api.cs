/*
 * Runs a client-visit entry page. Requests without non-empty Token and User cookies are sent to
 * the login page. On first load, JSON from HttpGet fills a customer repeater, a document-series
 * dropdown and a sales-executive dropdown. Typing a customer fills the code, name and currency
 * boxes, using a SQL lookup when a name is typed. On save, the form and the User cookie's C_ID and
 * Name subkeys build a record that goes to HttpPost.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;

public partial class web_ClientVisit : System.Web.UI.Page
{
    private static string apiUrl = ConfigurationManager.AppSettings["X-APIURL"];
    private static string apiKey = ConfigurationManager.AppSettings["X-API-KEY"];
    /// <summary>
    /// One connection per page instance; txtCustomer_TextChanged opens it and closes it again in a
    /// finally block.
    /// </summary>
    SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["con"].ConnectionString);

    protected void Page_Load(object sender, EventArgs e)
    {
        if ( Request.Cookies["Token"] == null || Request.Cookies["User"] == null || Request.Cookies["Token"].Value == "" || Request.Cookies["User"].Value == "" )
        {
            Response.Redirect("login.aspx");
        }

        // Lists are bound only on the first request, so postbacks keep the user's selections
        // instead of rebinding and resetting them.
        if( !this.IsPostBack )
        {
            string cmd = "customers";
            string customerResult = HttpGet( cmd );
            rptrCustCodeName.DataSource = JsonConvert.DeserializeObject<List<CustCodeName>>( customerResult );
            rptrCustCodeName.DataBind();

            string srslist = HttpGet( "getseriesdataobj/DocType/ClientVisit/AvailableForUser/" + Request.Cookies["User"].Value );
            foreach ( DataSeriesObj.Series ser in JsonConvert.DeserializeObject<DataSeriesObj.Series[]>(srslist) )
            {
                // Example: Prefix "CV", DocID 7, NumberDigit 4 gives text "CV-0007" and value
                // "ID|CV|7"; btnSave_Click reads only the part before the first '|'.
                ddlSeries.Items.Add(new ListItem() { Text = $"{ser.Prefix}-{ser.DocID.ToString().PadLeft(ser.NumberDigit, '0')}", Value = $"{ser.ID}|{ser.Prefix}|{ser.DocID}" });
            }

            
            JArray salesExecs = (JArray)JsonConvert.DeserializeObject( HttpGet( "SalesExecutive" ) );
            foreach( JObject item in salesExecs )
            {
                ddlSalesExecutive.Items.Add( new ListItem() { Text = item.Value<string>("SalesEmployCode"), Value = item.Value<string>("SalesEmployCode") } );
            }
        }
    }

    /// <summary>
    /// Rewrites text in a fixed order: single quotes become double quotes, then three-space runs,
    /// '~', '+' and " ," are removed, then angle brackets are HTML-escaped; for example "a ,b+c"
    /// becomes "ab ,c" after the '+' step and "abc" after the " ," step.
    /// </summary>
    static string Replfun(string txt)
    {

        if (txt.Contains("\'"))
            txt = txt.Replace("\'", "\"");

        if (txt.Contains("   "))
            txt = txt.Replace("   ", "");

        if (txt.Contains("~"))
            txt = txt.Replace("~", "");

        if (txt.Contains("+"))
            txt = txt.Replace("+", "");
        
        if (txt.Contains(" ,"))
            txt = txt.Replace(" ,", "");

        if (txt.Contains(">"))
            txt = txt.Replace(">", "&gt;");

        if (txt.Contains("<"))
            txt = txt.Replace("<", "&lt;");

        return txt;
    }

    protected void txtCustomer_TextChanged(object sender, EventArgs e)
    {
        HttpCookie usr = Request.Cookies["User"];
        string custcode = txtCustomer.Text;

        // Text without any digit is treated as a customer name and resolved to a code within the
        // user's company; text containing a digit is used as the code as is. If no row matches,
        // the typed text is passed on unchanged.
        if( !custcode.Any(char.IsDigit) )
            {
            SqlCommand sqlCommand = new SqlCommand( "Select CustomerCode From dbo.tblCustomerMaster where CustomerName=@CustomerName and CompanyID=@CompanyID", con );
            sqlCommand.Parameters.AddWithValue("@CustomerName", custcode);
            sqlCommand.Parameters.AddWithValue("@CompanyID", usr.Values["C_ID"]);
            con.Open();
            try
            {
                var result = sqlCommand.ExecuteScalar();
                if (result!=null)
                    custcode = result.ToString();
            }
            finally
            {
                con.Close();
                sqlCommand.Dispose();
            }
        }
        string cmd = $"customer/{custcode}";
        string customerResult = HttpGet( cmd );
        // The response is read dynamically, so the three properties below are looked up by name
        // when the code runs.
        dynamic custdata = JsonConvert.DeserializeObject<dynamic>( customerResult );
        txtCustomerCode.Text = custdata.CustomerCode;
        txtCustomerName.Text = custdata.CustomerName;
        txtCurrency.Text = custdata.DefaultCurrency;
    }
    protected void btnSave_Click( object sender, EventArgs e )
    {
        HttpCookie usr = Request.Cookies["User"];
        DataTalbelioApi.RootClientVisit data = new DataTalbelioApi.RootClientVisit();

        data.CompanyID = usr.Values["C_ID"];
        data.DocSeriesID = ddlSeries.SelectedValue.Split('|')[0];
        data.DocNo = txtDocNo.Text;
        // The entered date is joined with the current server time and UTC offset (HH:mm:ss then
        // zzz, e.g. "+05:30") to form a timestamp string.
        data.VisitDate = $"{txtVisitDate.Text}T{DateTime.Now:HH:mm:sszzz}";
        data.CustomerCode = txtCustomerCode.Text;
        data.CustomerName = txtCustomerName.Text;
        // UnitID is always sent blank and ExchangeRate always as "1".
        data.UnitID = "";
        data.VisitType = ddlVisitType.SelectedValue;
        data.ContactPerson = txtContactPerson.Text;
        data.SalesExecutive = ddlSalesExecutive.SelectedValue;
        data.Reference = txtReference.Text.Trim();
        data.PurposeOfVisit = ddlPurposeOfVisit.SelectedValue.Trim();
        data.PointsDiscussed = txtPointsDiscussed.Text.Trim();
        data.Remarks = txtRemarks.Text.Trim();
        data.FollowupNote = txtFollowupNote.Text.Trim();
        data.ConclusionAndResultingAction = txtConclusionAndResultingAction.Text.Trim();
        data.CurrencyCode = txtCurrency.Text;
        data.ExchangeRate = "1";
        data.EntryBy = usr.Values["Name"];

        var res = HttpPost( data, $"ClientVisit" );

        // A response beginning with "{" counts as saved; any other text leaves the user on the
        // page with an alert.
        if( res.StartsWith( "{" ) )
        {
            /* Success */

            Session["msgtype"] = "Success";

            // Session values are set before Response.Redirect, which ends the current response.
            Session["msg"] = "Client Visit Saved.";

            Response.Redirect( "ClientVisitList.aspx" );
        }
        else
        {
            ClientScript.RegisterStartupScript( GetType(), "script", "alert(\"Client Visit not saved.\")", true );
        }
    }

    public class p
    {
        public string token { get; set; }
    }

    string StrSerbySeries( string IDArea, DateTime salesDate, bool isNew=false )
    {
        // A null area falls back to "1".
        string ID_Area = IDArea != null ? IDArea : "1";

        string par = $"area/{ID_Area}/DocType/ClientVisit";

        // A new series posts a token and the date as yyyy-MM-dd; otherwise the existing series
        // data is fetched. Either way the raw response string is returned.
        if( isNew )
        {
            dynamic obj = new
            {
                token = GetTokenFromCookie(),
                date = salesDate.ToString("yyyy-MM-dd")
            };

            string SerByseries = HttpPost( obj, $"newseriesdobj/{par}" );
            return SerByseries;
        }
        else
        {
            string SerByseries = HttpGet( $"getseriesdataobj/{par}" );
            return SerByseries;
        }
    }
}
