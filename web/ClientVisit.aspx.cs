/*
 * Loads one client visit record, with the lists that fill its dropdowns, from SQL text stored in
 * the Screen table, and saves a visit through another stored query. On first load, getScreenData
 * runs that SQL, binds the dropdowns and form fields from the result sets, and keeps the customer
 * list in session. Values kept in session under SalesInquiryModel are then laid over the form. On
 * save, the form fields are joined into one delimited string, which clientvisitentryinsert splits
 * back into SQL parameters and runs inside a transaction. Status codes are written into the
 * response as small JSON strings.
 */
using DrariFen.Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


public partial class web_ClientVisit : Web_LoggedInPage
{
    public string refScreen;

    /// <summary>
    /// Holds the Screen row for the requested screen code, with its Title column possibly replaced
    /// by the result of the title query.
    /// </summary>
    public DataTable dtScreen = new DataTable();
    
    /// <summary>
    /// Customer list from the second result set; it is also kept in session so
    /// txtCustomer_TextChanged can look up customers on postback without querying again.
    /// </summary>
    public DataTable dtCustomer = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything here runs only on the first request, so postbacks keep the values the user
        // has typed.
        if (!IsPostBack)
        {
            linkBackPress.HRef = "javascript:window.history.back();";

            if (Request.Params["screencode"] != null && Request.Params["key"] != null) 
            {
                getScreenData();
            }


            // This runs after getScreenData, so the dropdowns already hold their items when their
            // selected values are set. These session values overwrite the matching fields just
            // loaded from the database.
            if (Session["SalesInquiryModel"] != null)
            {
                Web_SalesInquiryModel webobj = (Web_SalesInquiryModel)Session["SalesInquiryModel"];
                txtCustomerCode.Text = webobj.CustomerCode;
                ddlSeries.SelectedValue = webobj.Series;
                txtDocNo.Text = webobj.DocNo;
                txtVisitDate.Text = webobj.DocDate;
                txtCurrency.Text = webobj.Currency;
                txtContactPerson.Text = webobj.ContactPerson;

                ddlSalesExecutive.SelectedValue = webobj.SalesExecutive;

                txtReference.Text = webobj.Reference;
                txtRemarks.Text = webobj.Remarks;
            }
        }
    }


    /// <summary>
    /// Runs the Screen row's TitleQuery and DataQuery with the request key. The DataQuery must
    /// return at least five result sets, in this order: the visit record, customers, series codes,
    /// sales executives and purposes of visit. If either request parameter is missing or the screen
    /// code does not match exactly one row, it only writes response code 3.
    /// </summary>
    public void getScreenData()
    {
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {

            string ScreenQuery = "SELECT * FROM Screen WHERE screencode = @screencode";

            List<SqlParameter> ScreenParam = new List<SqlParameter>() { 
                            new SqlParameter("@screencode", Request.Params["screencode"])
                            };

            dtScreen = DBHelper.ExecuteSqlDataTable(ScreenQuery, false, ScreenParam);
            if (dtScreen.Rows.Count == 1)
            {
                // An empty TitleQuery skips the title lookup and leaves the stored Title as it is.
                if (dtScreen.Rows[0]["TitleQuery"].ToString() != "")
                {
                    string TitleQuery = dtScreen.Rows[0]["TitleQuery"].ToString();

                    List<SqlParameter> ScreenParam1 = new List<SqlParameter>() { 
                            new SqlParameter("@key", Request.Params["key"])
                            };

                    DataTable dtTitle = DBHelper.ExecuteSqlDataTable(TitleQuery, false, ScreenParam1);

                    // The Title is replaced only when the query yields exactly one cell; any other
                    // shape keeps the stored title.
                    if (dtTitle.Rows.Count == 1 && dtTitle.Columns.Count == 1)
                    {
                        dtScreen.Rows[0]["Title"] = dtTitle.Rows[0][0].ToString();
                    }
                }

                DataSet ds = new DataSet();

                if (dtScreen.Rows[0]["DataQuery"].ToString() != "")
                {
                    String DataQuery = dtScreen.Rows[0]["DataQuery"].ToString();


                    List<SqlParameter> ScreenParam2 = new List<SqlParameter>() { 
                            new SqlParameter("@key", Request.Params["key"]),
                            new SqlParameter("@usercode", Request.Cookies["usercode"].Value)
                            };

                    SqlConnection Con = new SqlConnection(DBHelper.GetConStr());
                    SqlCommand cmd = new SqlCommand(DataQuery, Con);
                    cmd.Parameters.AddRange(ScreenParam2.ToArray());

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    Con.Open();
                    // The try/finally closes the connection even when Fill throws.
                    try
                    {
                        // Fill puts each result set returned by the query into its own table, in
                        // order, so ds.Tables[n] is the n-th SELECT of the DataQuery.
                        da.Fill(ds);
                    }
                    finally
                    {
                        Con.Close();
                    }

                    dtCustomer = ds.Tables[1];

                    string strcustnamecode = dtCustomer.Rows[0]["CustomerNameCode"].ToString();

                    rptrCustCodeName.DataSource = dtCustomer;
                    rptrCustCodeName.DataBind();

                    Session["DTCUSTOMER"] = dtCustomer;

                    DataTable Seriebind = ds.Tables[2];
                    // Keeps only the code column (duplicates included) so the series dropdown gets
                    // one value per row.
                    DataTable Serie = Seriebind.DefaultView.ToTable(false, "code");

                    // Adds a blank entry, and the sort on code puts it first, because the empty
                    // string sorts before other text. Binding a DataTable uses its DefaultView, so
                    // this sort decides the list order.
                    Serie.Rows.Add("");

                    Serie.DefaultView.Sort = "code";

                    ddlSeries.DataSource = Serie;
                    ddlSeries.DataValueField = "code";
                    ddlSeries.DataTextField = "code";
                    ddlSeries.DataBind();

                    DataTable SalesExecDT = ds.Tables[3];

                    // Keeps the full sales executive table in session, next to the customer list.
                    Session["DTSALESEXECUTIVE"] = SalesExecDT;

                    DataTable SalesExec = SalesExecDT.DefaultView.ToTable(false, "name", "code");

                    // Blank entry with empty name and code; sorting by name puts it at the top of
                    // the list.
                    SalesExec.Rows.Add("", "");

                    SalesExec.DefaultView.Sort = "name";

                    ddlSalesExecutive.DataSource = SalesExec;
                    ddlSalesExecutive.DataValueField = "code";
                    ddlSalesExecutive.DataTextField = "name";
                    ddlSalesExecutive.DataBind();
     
                    // Purpose of visit uses the name as both value and text, so the saved value is
                    // the displayed name.
                    DataTable PurpVisit = ds.Tables[4].DefaultView.ToTable(false, "name");

                    PurpVisit.Rows.Add("");

                    PurpVisit.DefaultView.Sort = "name";

                    ddlPurposeOfVisit.DataSource = PurpVisit;
                    ddlPurposeOfVisit.DataValueField = "name";
                    ddlPurposeOfVisit.DataTextField = "name";
                    ddlPurposeOfVisit.DataBind();

                    DataTable dtCustomerTable = ds.Tables[0];

                    // The form is filled from the visit record only when exactly one row comes
                    // back; otherwise the fields keep their current values.
                    if (dtCustomerTable.Rows.Count == 1)
                    {
                        txtCustomer.Text = dtCustomerTable.Rows[0]["CustomerNameCode"].ToString();
                        txtCustomerCode.Text = dtCustomerTable.Rows[0]["Customer"].ToString();
                        txtCustomerName.Text = dtCustomerTable.Rows[0]["Name"].ToString();
                        txtCurrency.Text = dtCustomerTable.Rows[0]["Currency"].ToString();
                        ddlSeries.SelectedValue = dtCustomerTable.Rows[0]["Doc"].ToString();
                        txtDocNo.Text = dtCustomerTable.Rows[0]["DocNo"].ToString();

                        String date = dtCustomerTable.Rows[0]["DocDt"].ToString();
                        // The stored date is parsed as dd/MM/yyyy and written back in the same
                        // pattern.
                        DateTime dateTime = CommonUtility.StringToDateTime(date, "dd/MM/yyyy").Value;
                        date = dateTime.ToString("dd/MM/yyyy");

                        // In a .NET format string, "/" stands for the culture's date separator, so
                        // a culture using "-" produces, for example, 05-03-2024. This step turns
                        // that into 05/03/2024.
                        if (date.Contains("-"))
                        {
                            date = date.Replace("-", "/");
                        }

                        txtVisitDate.Text = date;

                        txtUnit.Text = dtCustomerTable.Rows[0]["Unit"].ToString();

                        ddlVisitType.SelectedValue = dtCustomerTable.Rows[0]["DocType"].ToString();

                        txtContactPerson.Text = dtCustomerTable.Rows[0]["ContactPerson"].ToString();

                        ddlSalesExecutive.SelectedValue = dtCustomerTable.Rows[0]["SalesExecutive"].ToString();

                        txtReference.Text = dtCustomerTable.Rows[0]["Reference"].ToString();

                        ddlPurposeOfVisit.SelectedValue = dtCustomerTable.Rows[0]["PurpofVisit"].ToString();

                        txtPointsDiscussed.Text = dtCustomerTable.Rows[0]["PointDisc"].ToString();
                        txtRemarks.Text = dtCustomerTable.Rows[0]["Remark"].ToString();
                        txtFollowupNote.Text = dtCustomerTable.Rows[0]["FollowupNote"].ToString();
                        txtConclusionAndResultingAction.Text = dtCustomerTable.Rows[0]["Conclusion"].ToString();

                    }


                }

            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
            }
        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
        }
    }

    /// <summary>
    /// Validates the visit date, packs the form into one "##--##"-delimited string and saves it. On
    /// success it redirects to the main list; otherwise it shows an alert.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        DateTime? dateTime = CommonUtility.StringToDateTime(txtVisitDate.Text, "dd/MM/yyyy");
        // A date that does not parse as dd/MM/yyyy stops the save before any database work.
        if (dateTime == null)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"Enter the visit date as dd/MM/yyyy.\")", true);
            return;
        }
        string VisDate = dateTime.Value.ToString("dd/MM/yyyy");


        // Field positions after the split are: 0 series, 1 doc no, 2 date, 3 visit type, 4
        // customer code, 5 customer name, 6 currency, 7 contact, 8 executive code, 9 executive
        // name, 10 reference, 11 to 15 empty, 16 purpose, 17 conclusion, 18 points discussed, 19
        // follow-up note, 20 remarks, making 21 fields in all. clientvisitentryinsert reads these
        // exact indexes.
        string CVHeader = ddlSeries.SelectedValue + "##--##" + txtDocNo.Text + "##--##" + VisDate + "##--##" + ddlVisitType.SelectedValue + "##--##"
                                              + txtCustomerCode.Text + "##--##" + txtCustomerName.Text + "##--##" 
                                              + txtCurrency.Text + "##--##" + txtContactPerson.Text
                                              + "##--##" + ddlSalesExecutive.SelectedValue + "##--##"+ ddlSalesExecutive.SelectedItem.Text + "##--##" + txtReference.Text + "##--##" 
                                              + "##--##" + "##--##" + "##--##" + "##--##"
                                              + "##--##" + ddlPurposeOfVisit.SelectedValue + "##--##" + txtConclusionAndResultingAction.Text + "##--##"
                                              + txtPointsDiscussed.Text + "##--##" + txtFollowupNote.Text + "##--##" 
                                              + txtRemarks.Text;


        if (clientvisitentryinsert(CVHeader))
        {
            Response.Redirect("MainList?screencode=s1&key=");
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"The visit was not saved.\")", true);
        }

    }


    /// <summary>
    /// Splits the header back into fields and runs the cv_insert screen's DataQuery as an insert
    /// inside a transaction. It returns true only when the query yields one row with two columns.
    /// Response codes written: 3 for a missing screen, empty header or unexpected result shape, 4
    /// for an exception, 5 with the doc number on success.
    /// </summary>
    private bool clientvisitentryinsert(string CVHeader)
    {
        if (CVHeader != "")
        {
            // StringSplitOptions.None keeps empty fields, so positions 11 to 15 stay in place and
            // the later indexes line up.
            String[] CVHeader1 = CVHeader.Split(new String[] { "##--##" }, StringSplitOptions.None);
            int DocNo = 0;

            string ScreenQuery = "SELECT * FROM Screen WHERE screencode = @screencode";

            List<SqlParameter> ScreenParam = new List<SqlParameter>() { 
                    new SqlParameter("@screencode", "cv_insert")
                    };

            DataTable dt = DBHelper.ExecuteSqlDataTable(ScreenQuery, false, ScreenParam);
            if (dt.Rows.Count == 1)
            {
                if (dt.Rows[0]["DataQuery"].ToString() != "")
                {
                    String DataQuery = dt.Rows[0]["DataQuery"].ToString();

                    // Parameters with no form field (meeting place, hours, cost, participants,
                    // follow-up) are sent as fixed empty or "0" values, and the follow-up owner is
                    // the current user from the usercode cookie.
                    List<SqlParameter> ScreenParam1 = new List<SqlParameter>() { 
                        new SqlParameter("@Series", CVHeader1[0]),
                        new SqlParameter("@DocNo", CVHeader1[1]),
                        new SqlParameter("@DocDt", CVHeader1[2]),
                        new SqlParameter("@DocType", CVHeader1[3]),
                        new SqlParameter("@CustomerCode", CVHeader1[4]),
                        new SqlParameter("@CustomerName", CVHeader1[5]),
                        new SqlParameter("@Currency", CVHeader1[6]),
                        new SqlParameter("@ContactPerson", CVHeader1[7]),
                        new SqlParameter("@SalesExecutiveCode", CVHeader1[8]),
                        new SqlParameter("@SalesExecutiveName", CVHeader1[9]),
                        new SqlParameter("@Reference", CVHeader1[10]),         
                        new SqlParameter("@MeetPlace", ""),         
                        new SqlParameter("@HourSpend", "0"),         
                        new SqlParameter("@VisitCost", "0"),         
                        new SqlParameter("@PartOur", "0"),         
                        new SqlParameter("@PartCust", "0"),         
                        new SqlParameter("@PurpofVisit", CVHeader1[16]),         
                        new SqlParameter("@Conclusion", CVHeader1[17]),         
                        new SqlParameter("@PointDisc", CVHeader1[18]),         
                        new SqlParameter("@Remark", CVHeader1[20]),         
                        new SqlParameter("@Followup", ""),         
                        new SqlParameter("@FollowupBy", Request.Cookies["usercode"].Value),         
                        new SqlParameter("@FollowupNote", CVHeader1[19]),
                        new SqlParameter("@usercode", Request.Cookies["usercode"].Value)
                        };

                    SqlConnection Con = new SqlConnection(DBHelper.GetConStr());
                    SqlCommand cmd = new SqlCommand(DataQuery, Con);
                    cmd.Parameters.AddRange(ScreenParam1.ToArray());

                    DataTable SqlDataTable = new DataTable();

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    Con.Open();
                    SqlTransaction transaction = Con.BeginTransaction();
                    try
                    {
                        // The command must be enlisted in the transaction before Fill runs,
                        // because a command on a connection with an open transaction has to carry
                        // that transaction.
                        cmd.Transaction = transaction;
                        da.Fill(SqlDataTable);

                        // A successful insert must come back as exactly one row with two columns;
                        // anything else is rolled back.
                        if(SqlDataTable.Columns.Count == 2 && SqlDataTable.Rows.Count == 1)
                        {
                            // DocNo ends up holding the second column's value, since the next
                            // assignment overwrites this one.
                            DocNo = Convert.ToInt32(SqlDataTable.Rows[0][0]);
                            DocNo = Convert.ToInt32(SqlDataTable.Rows[0][1]);
                        }
                        else
                        {
                            // Rollback and close happen only while the connection is still open.
                            if (Con.State == ConnectionState.Open)
                            {
                                transaction.Rollback();
                                Con.Close();
                            }

                            Response.Write("{\"responsecode\":\"3\"}");
                            return false;
                        }
                        transaction.Commit();
                        Con.Close();
                    }
                    catch (Exception)
                    {
                        if (Con.State == ConnectionState.Open)
                        {
                            transaction.Rollback();
                            Con.Close();
                        }
                        Response.Write("{\"responsecode\":\"4\"}");
                        return false;
                    }
                    finally
                    {

                    }

                    // The success message is kept in session so a later request can read it.
                    Session["msg"] = "DocNo: " + DocNo + " saved successfully";
                    Response.Write("{\"responsecode\":\"5\",\"docno\":\"" + DocNo + "\"}");
                    return true;
                }
            }
            Response.Write("{\"responsecode\":\"3\"}");
            return false;
        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
            return false;
        }
    }

    /// <summary>
    /// Looks up the typed "name and code" text in the customer list cached in session and fills
    /// code, name, currency and sales executive from the matching row.
    /// </summary>
    protected void txtCustomer_TextChanged(object sender, EventArgs e)
    {
        string txtCustCheck = txtCustomer.Text;
        // A missing session entry gives an empty table, so the loop does nothing and the fields
        // stay unchanged.
        dtCustomer = (DataTable)Session["DTCUSTOMER"] ?? new DataTable();

        for (var i = 0; i < dtCustomer.Rows.Count; i++)
        {
            // The match needs exact, case-sensitive text. If several rows match, the last match's
            // values remain.
            if (txtCustCheck == dtCustomer.Rows[i]["CustomerNameCode"].ToString())
            {
                txtCustomerCode.Text = dtCustomer.Rows[i]["Code"].ToString();
                txtCustomerName.Text = dtCustomer.Rows[i]["Name"].ToString();
                txtCurrency.Text = dtCustomer.Rows[i]["Currency"].ToString();

                ddlSalesExecutive.SelectedValue = dtCustomer.Rows[i]["SalExc"].ToString();
            }
        }

    }
}
