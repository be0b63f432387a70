/*
 * Backs a web form for adding or editing a sales quotation header. On the first load,
 * getScreenData looks up a Screen row by the screencode query value and runs the SQL text stored
 * in that row. It fills the customer repeater and the series and sales-executive dropdowns, then
 * the header fields and the line items. The items are kept in Session["SalesQuotationModelItem"].
 * When btnItems_Click leaves for the item list page, it parks the header fields in
 * Session["SalesQuotationModel"], so a later first load restores both. btnSave_Click checks the
 * discount and the dates, packs the header and items into delimited strings, and
 * salesQuotationentry splits them and inserts the header and each line in one transaction.
 */
using DrariFen.Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class web_SalesQuotationHeaderAddEdit : Web_LoggedInPage
{
    public string refScreen;
    /// <summary>
    /// Holds the single Screen row matched by screencode; its TitleQuery and DataQuery columns
    /// carry SQL text that getScreenData runs, and Title may be replaced by the title query's
    /// result.
    /// </summary>
    public DataTable dtScreen = new DataTable();
    /// <summary>
    /// Second result set of the data query. It is also stored in Session["dtCustomerQuotation"],
    /// because txtCustomer_TextChanged runs on a postback where this field starts out empty again.
    /// </summary>
    public DataTable dtCustomer = new DataTable();
    /// <summary>
    /// Financial year bounds taken from the first customer row. btnSave_Click reads the session
    /// copies instead, since these fields are only filled on the first load.
    /// </summary>
    public string finFromDt = "";
    public string finToDt = "";

    /// <summary>
    /// All work happens on the first request only; on postbacks the controls keep their values
    /// through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            linkBackPress.HRef = "MainList?screencode=s8_q&key=";
            if (Request.Params["screencode"] != null && Request.Params["key"] != null)
            {
                // Runs before the session restore below because it binds ddlSeries and
                // ddlSalesExecutive; their SelectedValue can only be set after their items exist.
                getScreenData();
            }

            // The button caption counts session items. A null or empty list gives "0 Items"; three
            // items give "3 Items".
            List<Web_SalesQuotationModelItem> SalesQuotationModelItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
            string Items = "";
            if (SalesQuotationModelItem != null)
            {
                if (SalesQuotationModelItem.Count > 0)
                {
                    Items = SalesQuotationModelItem.Count + " Items";
                }
                else
                {
                    Items = "0 Items";
                }
            }
            else
            {
                Items = "0 Items";
            }
            btnItems.Text = Items;
            // Values parked by btnItems_Click override what getScreenData just loaded, so edits
            // made before visiting the item page survive the round trip.
            if (Session["SalesQuotationModel"] != null)
            {
                Web_SalesQuotationModel m = (Web_SalesQuotationModel)Session["SalesQuotationModel"];
                txtCustomer.Text = m.Customer;
                txtCustomerCode.Text = m.CustomerCode;
                ddlSeries.SelectedValue = m.Series;
                txtDocNo.Text = m.DocNo;
                txtDocDate.Text = m.DocDate;
                txtCurrency.Text = m.Currency;
                txtContactPerson.Text = m.ContactPerson;
                ddlSalesExecutive.SelectedValue = m.SalesExecutive;
                txtReference.Text = m.Reference;
                txtRemarks.Text = m.Remarks;
                txtDocumentStatus.Text = m.DocumentStatus;
                txtValidUptoDate.Text = m.ValidUptoDate;
                txtBasicValue.Text = m.BasicValue;
                txtDiscountPer.Text = m.DiscountPer;
                txtSubject.Text = m.Subject;
                txtDeliveryDate.Text = m.DeliveryDate;
                txtTermsAndConditions.Text = m.TermsAndConditions;
                txtNetValue.Text = m.NetValue;
            }

        }
    }

    /// <summary>
    /// Needs both screencode and key. A missing parameter, or a screencode that matches zero or
    /// several Screen rows, writes a JSON responsecode 3 to the response and loads nothing.
    /// </summary>
    public void getScreenData()
    {
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {
            //
            //get screen data (data & title query)
            //
            string dSql = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> dParams = new List<SqlParameter>{
                    new SqlParameter("@screencode", Request.Params["screencode"]),
                    
                };
            dtScreen = DrariFen.Lib.DBHelper.ExecuteSqlDataTable(dSql, false, dParams);
            // Exactly one Screen row is required; zero or duplicate matches fall to the else
            // branch.
            if (dtScreen.Rows.Count == 1)
            {
                /// Get Screen Title Query
                /// 
                if (dtScreen.Rows[0]["TitleQuery"].ToString() != "")
                {
                    // The title query is run with only @key. Its result replaces Title only when
                    // it is a single value in one row and one column.
                    string tSql = dtScreen.Rows[0]["TitleQuery"].ToString();
                    List<SqlParameter> tParams = new List<SqlParameter>{
                        new SqlParameter("@key", Request.Params["key"]),
                    };

                    DataTable dt = DrariFen.Lib.DBHelper.ExecuteSqlDataTable(tSql, false, tParams);
                    if (dt.Rows.Count == 1 && dt.Columns.Count == 1)
                    {
                        dtScreen.Rows[0]["Title"] = dt.Rows[0][0].ToString();
                    }
                }


                /// Get Screen Data Query
                /// 
                DataSet ds = new DataSet();
                if (dtScreen.Rows[0]["DataQuery"].ToString() != "")
                {
                    // The data query must return at least five result sets in this order: 0 the
                    // quotation header, 1 customers with FinFromDt and FinToDt, 2 series codes, 3
                    // sales executives, 4 line items. It gets @key and the usercode cookie.
                    string dataSql = dtScreen.Rows[0]["DataQuery"].ToString();

                    List<SqlParameter> dataParams = new List<SqlParameter>{                         
                            new SqlParameter("@key", Request.Params["key"]),
                            new SqlParameter("@usercode", Request.Cookies["usercode"].Value),
                        };

                    SqlConnection connection = new SqlConnection(DBHelper.GetConStr());

                    SqlCommand cmd = new SqlCommand(dataSql, connection);
                    cmd.Parameters.AddRange(dataParams.ToArray());

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // The finally block closes the connection even when Fill throws; the exception
                    // still propagates.
                    connection.Open();
                    try
                    {
                        da.Fill(ds);
                    }
                    finally
                    {
                        connection.Close();
                    }

                    DataTable dt0 = ds.Tables[0];
                    dtCustomer = ds.Tables[1];
                    // Reads row 0, so the customer result set must have at least one row; the
                    // session copies are what btnSave_Click checks the document date against.
                    finFromDt = dtCustomer.Rows[0]["FinFromDt"].ToString();
                    finToDt = dtCustomer.Rows[0]["FinToDt"].ToString();
                    Session["FinFromDt"] = dtCustomer.Rows[0]["FinFromDt"].ToString();
                    Session["FinToDt"] = dtCustomer.Rows[0]["FinToDt"].ToString();
                    rptrCustCodeName.DataSource = dtCustomer;
                    rptrCustCodeName.DataBind();
                    Session["dtCustomerQuotation"] = dtCustomer;

                    // Keeps only the code column and adds a blank row so the dropdown can show no
                    // selection. Sorting the default view on code, which the bound list follows,
                    // places that blank entry first.
                    DataTable dtSeries = ds.Tables[2].DefaultView.ToTable(false, "code");
                    dtSeries.Rows.Add("");
                    dtSeries.DefaultView.Sort = "code";
                    ddlSeries.DataSource = dtSeries;
                    ddlSeries.DataValueField = "code";
                    ddlSeries.DataTextField = "code";
                    ddlSeries.DataBind();

                    DataTable dtSalesExec = ds.Tables[3];
                    
                    // The full executive table goes to session, while the dropdown gets only name
                    // and code. The blank row added next has two values to match those two
                    // columns.
                    Session["dtsalesExecutiveQuotation"] = dtSalesExec;
                    DataTable dtSalesExecList = dtSalesExec.DefaultView.ToTable(false, "name", "code");
                    dtSalesExecList.Rows.Add("", "");
                    dtSalesExecList.DefaultView.Sort = "name";
                    ddlSalesExecutive.DataSource = dtSalesExecList;
                    ddlSalesExecutive.DataValueField = "code";
                    ddlSalesExecutive.DataTextField = "name";
                    ddlSalesExecutive.DataBind();
                    
                    // Only an existing quotation returns exactly one header row; otherwise the
                    // fields stay blank for a new entry.
                    if (dt0.Rows.Count == 1)
                    {
                        txtCustomer.Text = dt0.Rows[0]["CustomerNameCode"].ToString();
                        txtCustomerCode.Text = dt0.Rows[0]["Customer"].ToString();
                        ddlSeries.SelectedValue = dt0.Rows[0]["Doc"].ToString();
                        txtDocNo.Text = dt0.Rows[0]["DocNo"].ToString();
                        string DocDate = dt0.Rows[0]["DocDt"].ToString();
                        // Parses with dd/MM/yyyy and formats again; .Value requires DocDt to
                        // parse. In a custom format string "/" becomes the current culture's date
                        // separator, so a "-" separator that appears that way is turned back into
                        // "/".
                        DateTime? docDate = CommonUtility.StringToDateTime(DocDate, "dd/MM/yyyy");
                        DocDate = docDate.Value.ToString("dd/MM/yyyy");
                        if (DocDate.Contains("-"))
                        {
                            DocDate = DocDate.Replace("-", @"/");
                        }
                        txtDocDate.Text = DocDate;
                        txtCurrency.Text = dt0.Rows[0]["Currency"].ToString();
                        txtContactPerson.Text = dt0.Rows[0]["ContactPerson"].ToString();
                        ddlSalesExecutive.SelectedValue = dt0.Rows[0]["SalesExecutive"].ToString();
                        txtReference.Text = dt0.Rows[0]["InqRef"].ToString();
                        txtRemarks.Text = dt0.Rows[0]["Remark"].ToString();
                        txtDocumentStatus.Text = dt0.Rows[0]["DocStatus"].ToString();
                        string ValidDate = dt0.Rows[0]["ValidTo"].ToString();
                        DateTime? validDate = CommonUtility.StringToDateTime(ValidDate, "dd/MM/yyyy");
                        ValidDate = validDate.Value.ToString("dd/MM/yyyy");
                        if (ValidDate.Contains("-"))
                        {
                            ValidDate = ValidDate.Replace("-", @"/");
                        }
                        txtValidUptoDate.Text = ValidDate;
                        // Both amounts are shown with two decimals, so 12.5 becomes "12.50".
                        txtBasicValue.Text = CommonUtility.StringToFloatDefault(dt0.Rows[0]["BasicValue"].ToString()).ToString("0.00");
                        txtDiscountPer.Text = CommonUtility.StringToFloatDefault(dt0.Rows[0]["DiscValue"].ToString()).ToString("0.00");
                        txtSubject.Text = dt0.Rows[0]["Sub"].ToString();
                        txtDeliveryDate.Text = dt0.Rows[0]["DeliveryDate"].ToString();
                        txtTermsAndConditions.Text = dt0.Rows[0]["TnC"].ToString();
                        // Net value is computed from the formatted texts: basic 200.00 with
                        // discount 10.00 gives 200 × 90 / 100 = 180.
                        double net = (Convert.ToDouble(txtBasicValue.Text) * (100 - Convert.ToDouble(txtDiscountPer.Text))) / 100;

                        txtNetValue.Text = net.ToString();
                    }

                    // Result set 4 holds the stored lines. If the session already has an item
                    // list, it is kept, so lines edited on the item page are not replaced by
                    // database rows.
                    DataTable dtItems = ds.Tables[4];
                    if (dtItems.Rows.Count > 0)
                    {
                        Web_SalesQuotationModelItem itemData = new Web_SalesQuotationModelItem();
                        List<Web_SalesQuotationModelItem> SalesQuotationModelItem = new List<Web_SalesQuotationModelItem>();
                        if (Session["SalesQuotationModelItem"] != null)
                        {
                            SalesQuotationModelItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
                        }
                        else
                        {
                            // No list in session yet, so each database row becomes one item, in
                            // row order.
                            Session["SalesQuotationModelItem"] = null;
                            for (int i = 0; i < dtItems.Rows.Count; i++)
                            {
                                itemData = new Web_SalesQuotationModelItem();
                                itemData.SalesItemCodeName = dtItems.Rows[i]["SalesItemCodeName"].ToString();
                                itemData.SalesItemCode = dtItems.Rows[i]["ItemCode"].ToString();
                                itemData.SalesItemName = dtItems.Rows[i]["SalesItemName"].ToString();
                                itemData.key = dtItems.Rows[i]["key"].ToString();
                                itemData.pk = dtItems.Rows[i]["pk"].ToString();
                                itemData.Rate = dtItems.Rows[i]["Rate"].ToString();
                                itemData.Quantity = dtItems.Rows[i]["Quantity"].ToString();
                                itemData.UOM = dtItems.Rows[i]["UOM"].ToString();
                                itemData.ItemValue = dtItems.Rows[i]["ItemValue"].ToString();
                                itemData.Remarks = dtItems.Rows[i]["Remark"].ToString();
                                SalesQuotationModelItem.Add(itemData);
                            }
                        }
                        // Stores the list whether it was reused or built; when the item set has no
                        // rows, the session is left as it was.
                        Session["SalesQuotationModelItem"] = SalesQuotationModelItem;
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
    /// Matches the typed text exactly against CustomerNameCode in the session customer table. A
    /// match fills the customer code, currency and sales executive. If several rows match, the last
    /// one wins; without a session table, nothing changes.
    /// </summary>
    protected void txtCustomer_TextChanged(object sender, EventArgs e)
    {
        string customerTxt = txtCustomer.Text;
        dtCustomer = (DataTable)Session["dtCustomerQuotation"] ?? new DataTable();
        for (int i = 0; i < dtCustomer.Rows.Count; i++)
        {
            if (customerTxt == dtCustomer.Rows[i]["CustomerNameCode"].ToString())
            {
                txtCustomerCode.Text = dtCustomer.Rows[i]["Code"].ToString();
                txtCurrency.Text = dtCustomer.Rows[i]["Currency"].ToString();
                ddlSalesExecutive.SelectedValue = dtCustomer.Rows[i]["SalExc"].ToString();
            }
        }
    }
    /// <summary>
    /// Copies every header field into a model in session, then moves to the item list with the same
    /// screencode and key. Page_Load later reads the model back on its first load.
    /// </summary>
    protected void btnItems_Click(object sender, EventArgs e)
    {

        Web_SalesQuotationModel m = new Web_SalesQuotationModel();
        m.Customer = txtCustomer.Text;
        m.CustomerCode = txtCustomerCode.Text;
        m.Series = ddlSeries.SelectedValue;
        m.DocNo = txtDocNo.Text;
        m.DocDate = txtDocDate.Text;
        m.Currency = txtCurrency.Text;
        m.ContactPerson = txtContactPerson.Text;
        m.SalesExecutive = ddlSalesExecutive.SelectedValue;
        m.Reference = txtReference.Text;
        m.Remarks = txtRemarks.Text;
        m.DocumentStatus = txtDocumentStatus.Text;
        m.ValidUptoDate = txtValidUptoDate.Text;
        m.BasicValue = txtBasicValue.Text;
        m.DiscountPer = txtDiscountPer.Text;
        m.Subject = txtSubject.Text;
        m.DeliveryDate = txtDeliveryDate.Text;
        m.TermsAndConditions = txtTermsAndConditions.Text;
        m.NetValue = txtNetValue.Text;
        Session["SalesQuotationModel"] = m;
        Response.Redirect("SalesQuotationItemList.aspx?screencode=" + Request.Params["screencode"] + "&key=" + Request.Params["key"]);

    }

    /// <summary>
    /// Checks run in order: discount range, then date formats, then the document date against the
    /// financial year. Only when all pass are the header and items packed and saved, and each
    /// failure shows one alert.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The discount must lie in 0–100 inclusive: 100 passes, 120 and -5 are rejected.
        if (CommonUtility.StringToFloatDefault(txtDiscountPer.Text) > 100 || CommonUtility.StringToFloatDefault(txtDiscountPer.Text) < 0)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"Invalid Input \\n Enter between 0-100.\")", true);
        }
        else if (CommonUtility.StringToDateTime(txtDocDate.Text, "dd/MM/yyyy") == null || CommonUtility.StringToDateTime(txtValidUptoDate.Text, "dd/MM/yyyy") == null || CommonUtility.StringToDateTime(txtDeliveryDate.Text, "dd/MM/yyyy") == null)
        {
            // All three dates must parse as dd/MM/yyyy before any .Value call below.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"Enter the dates as dd/MM/yyyy.\")", true);
        }
        else
        {

            // Parses, formats and parses again. DocDt is the normalized text sent to the insert,
            // and DocDate is the value checked against the financial year.
            DateTime DocDate = CommonUtility.StringToDateTime(txtDocDate.Text, "dd/MM/yyyy").Value;
            string DocDt = DocDate.ToString("dd/MM/yyyy");
            DocDate = CommonUtility.StringToDateTime(DocDt, "dd/MM/yyyy").Value;
            // Depends on Session["FinFromDt"] and Session["FinToDt"] set by an earlier
            // getScreenData.
            DateTime FromDt = CommonUtility.StringToDateTime(Session["FinFromDt"].ToString(), "dd/MM/yyyy").Value;
            DateTime ToDt = CommonUtility.StringToDateTime(Session["FinToDt"].ToString(), "dd/MM/yyyy").Value;
            
            // Both bounds are inclusive: a document date equal to the first or last day of the
            // financial year is accepted.
            if (DocDate.Ticks < FromDt.Ticks)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"Selected date is before Financial To Date Select date in range of Financial Date Range\")", true);
            }
            else if (DocDate.Ticks > ToDt.Ticks)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"Selected date is after Financial From Date Select date in range of Financial Date Range.\")", true);
            }
            else
            {

                DateTime ValidUptoDate = CommonUtility.StringToDateTime(txtValidUptoDate.Text, "dd/MM/yyyy").Value;
            
                string ValidDate = ValidUptoDate.ToString("dd/MM/yyyy");
                DateTime deliveryDate = CommonUtility.StringToDateTime(txtDeliveryDate.Text, "dd/MM/yyyy").Value;
                string deliDate = deliveryDate.ToString("dd/MM/yyyy");
                // Header values joined by "##--##" at fixed positions 0–15 (series, doc no, doc
                // date, contact, executive, reference, remarks, status, customer code, valid date,
                // basic, discount, subject, currency, delivery date, terms). salesQuotationentry
                // reads them back by these indexes.
                string sQHeader = ddlSeries.SelectedValue + "##--##" + txtDocNo.Text + "##--##" + DocDt + "##--##" + txtContactPerson.Text + "##--##" + ddlSalesExecutive.SelectedValue + "##--##" + txtReference.Text + "##--##" + txtRemarks.Text + "##--##" + txtDocumentStatus.Text + "##--##" + txtCustomerCode.Text + "##--##" + ValidDate + "##--##" + txtBasicValue.Text + "##--##" + txtDiscountPer.Text + "##--##" + txtSubject.Text + "##--##" + txtCurrency.Text + "##--##" + deliDate + "##--##" + txtTermsAndConditions.Text;
                // A missing list and an empty list both give the zero-line-items alert.
                if (Session["SalesQuotationModelItem"] != null)
                {
                    List<Web_SalesQuotationModelItem> SalesQuotationModelItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
                    if (SalesQuotationModelItem.Count > 0)
                    {
                        string saleQuotationItemList = "";
                        // Each item is six "#-#" separated fields (code, quantity, rate, value,
                        // UOM, remarks), and items are joined by "##--##". Two items give
                        // "A#-#2#-#5#-#10#-#kg#-#x##--##B#-#...".
                        for (int i = 0; i < SalesQuotationModelItem.Count; i++)
                        {
                            if (saleQuotationItemList == "")
                            {
                                saleQuotationItemList = SalesQuotationModelItem[i].SalesItemCode + "#-#" + SalesQuotationModelItem[i].Quantity + "#-#" + SalesQuotationModelItem[i].Rate + "#-#" + SalesQuotationModelItem[i].ItemValue + "#-#" + SalesQuotationModelItem[i].UOM + "#-#" + SalesQuotationModelItem[i].Remarks;
                            }
                            else
                            {
                                saleQuotationItemList = saleQuotationItemList + "##--##" + SalesQuotationModelItem[i].SalesItemCode + "#-#" + SalesQuotationModelItem[i].Quantity + "#-#" + SalesQuotationModelItem[i].Rate + "#-#" + SalesQuotationModelItem[i].ItemValue + "#-#" + SalesQuotationModelItem[i].UOM + "#-#" + SalesQuotationModelItem[i].Remarks;
                            }

                        }
                        // On success, goes to the main list; on failure, shows an alert after
                        // whatever JSON salesQuotationentry wrote to the response.
                        if (salesQuotationentry(sQHeader, saleQuotationItemList))
                        {
                            Response.Redirect("MainList?screencode=s1&key=");
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"The quotation was not saved.\")", true);
                        }
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"You can not save with 0 (Zero) line items.\")", true);
                    }
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"You can not save with 0 (Zero) line items.\")", true);
                }

            }
        }
    }

    /// <summary>
    /// Returns true only after the header and every line are committed. Each failure path writes a
    /// JSON responsecode and returns false: 3 for a missing query or a header result of the wrong
    /// shape, 4 for an exception. Success writes 5 with the new document number.
    /// </summary>
    private bool salesQuotationentry(string sQHeader, string sQItemList)
    {
        if (sQHeader != "" && sQItemList != "")
        {
            // Splitting with None keeps empty fields, so blank header values do not shift the
            // positional indexes.
            string[] strSQH = sQHeader.Split(new string[] { "##--##" }, StringSplitOptions.None);
            string[] sQItems = sQItemList.Split(new string[] { "##--##" }, StringSplitOptions.None);

            int salesQuotationNo = 0;

            string dSql = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> dParams = new List<SqlParameter> {
                new SqlParameter("@screencode", "q_sqh_insert")
            };

            // The header insert SQL is itself stored in the Screen row with code q_sqh_insert.
            DataTable dtScreenQSQH = DrariFen.Lib.DBHelper.ExecuteSqlDataTable(dSql, false, dParams);
            if (dtScreenQSQH.Rows.Count == 1 && dtScreenQSQH.Rows[0]["DataQuery"].ToString() != "")
            {

                string sQHeaderInsertQuery = dtScreenQSQH.Rows[0]["DataQuery"].ToString();
                // Positions 0–13 and 15 become parameters. An empty basic value or discount is
                // sent as 0.0, and Convert.ToSingle throws on other non-numeric text, which the
                // catch turns into code 4.
                dParams = new List<SqlParameter>{
                    new SqlParameter("@Series", strSQH[0]),
                    new SqlParameter("@DocNo", strSQH[1]),
                    new SqlParameter("@DocDt", strSQH[2].Replace("-", "/")),
                    new SqlParameter("@ContactPerson", strSQH[3]),
                    new SqlParameter("@SalesExecutiveCode", strSQH[4]),
                    new SqlParameter("@Reference", strSQH[5]),
                    new SqlParameter("@Remark", strSQH[6]),
                    new SqlParameter("@DocStatus", strSQH[7]),
                    new SqlParameter("@CustomerCode", strSQH[8]),
                    new SqlParameter("@ValidUptoDate", strSQH[9].Replace("-", "/")),
                    new SqlParameter("@BasicValue", Convert.ToSingle(strSQH[10] == "" ? "0.0" : strSQH[10])),
                    new SqlParameter("@DiscountPer", Convert.ToSingle(strSQH[11] == "" ? "0.0" : strSQH[11])),
                    new SqlParameter("@Subject", strSQH[12]),
                    new SqlParameter("@Currency", strSQH[13]),
                    new SqlParameter("@usercode", Request.Cookies["usercode"].Value)
                    ,new SqlParameter("@TnC", strSQH[15]) };

                SqlConnection con = new SqlConnection(DBHelper.GetConStr());

                SqlCommand cmd = new SqlCommand(sQHeaderInsertQuery, con);
                cmd.Parameters.AddRange(dParams.ToArray());

                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                con.Open();
                // The transaction starts before Fill. Assigning cmd.Transaction is required,
                // because SqlCommand refuses to run on a connection with a pending transaction
                // unless the command is enlisted in it.
                System.Data.SqlClient.SqlTransaction transaction = con.BeginTransaction();
                try
                {
                    cmd.Transaction = transaction;
                    da.Fill(dt);
                    // The header query must return one row with two columns: column 0 is the
                    // change-log id and column 1 is the new document number. Any other shape rolls
                    // back.
                    if (dt.Columns.Count == 2)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            int changelog = Convert.ToInt32(dt.Rows[0][0]);
                            salesQuotationNo = Convert.ToInt32(dt.Rows[0][1]);

                            string dSql1 = "SELECT * FROM Screen WHERE screencode = @screencode";
                            List<SqlParameter> dParams1 = new List<SqlParameter> {
                            new SqlParameter("@screencode", "q_sqli_insert")
                            };

                            DataTable dtScreenQSQI = DrariFen.Lib.DBHelper.ExecuteSqlDataTable(dSql1, false, dParams1);
                            // The item insert SQL comes from Screen row q_sqli_insert; without it,
                            // the already inserted header is rolled back.
                            if (dtScreenQSQI.Rows.Count == 1 && dtScreenQSQI.Rows[0]["DataQuery"].ToString() != "")
                            {
                                // Line numbers start at 1 and follow the order of the session item
                                // list.
                                int Line = 1;
                                foreach (string item in sQItems)
                                {
                                    // Each item must split into at least six fields. Lines carry
                                    // the generated document number, not the typed one, plus the
                                    // header's change-log id.
                                    string[] itemFields = item.Split(new string[] { "#-#" }, StringSplitOptions.None);
                                    string sQItemInsertQuery = dtScreenQSQI.Rows[0]["DataQuery"].ToString();
                                    dParams = new List<SqlParameter>{
                                    new SqlParameter("@Series", strSQH[0]),
                                    new SqlParameter("@DocNo", salesQuotationNo),
                                    new SqlParameter("@Line", Line),
                                    new SqlParameter("@SalesItemCode", itemFields[0]),
                                    new SqlParameter("@Qty", itemFields[1]),
                                    new SqlParameter("@Rate", itemFields[2]),
                                    new SqlParameter("@ItemValue", itemFields[3]),
                                    new SqlParameter("@UOM", itemFields[4]),
                                    new SqlParameter("@Remark", itemFields[5]),
                                    new SqlParameter("@Currency", strSQH[13]),

                                        new SqlParameter("@changelog", changelog),
                                        new SqlParameter("@usercode", Request.Cookies["usercode"].Value),
                                        new SqlParameter("@DelDate", strSQH[14])
                                };

                                    // A fresh command per line on the same connection and
                                    // transaction, so all lines commit or roll back together with
                                    // the header.
                                    cmd = new SqlCommand(sQItemInsertQuery, con);
                                    cmd.Parameters.AddRange(dParams.ToArray());
                                    cmd.Transaction = transaction;
                                    cmd.ExecuteNonQuery();

                                    Line = Line + 1;
                                }
                            }
                            else
                            {
                                // Rollback and close happen only while the connection is still
                                // open.
                                if (con.State == ConnectionState.Open)
                                {
                                    transaction.Rollback();
                                    con.Close();
                                }
                                Response.Write("{\"responsecode\":\"3\"}");
                                return false;
                            }
                        }
                        else
                        {
                            if (con.State == ConnectionState.Open)
                            {
                                transaction.Rollback();
                                con.Close();
                            }
                            Response.Write("{\"responsecode\":\"3\"}");
                            return false;
                        }
                    }
                    else
                    {
                        if (con.State == ConnectionState.Open)
                        {
                            transaction.Rollback();
                            con.Close();
                        }
                        Response.Write("{\"responsecode\":\"3\"}");
                        return false;
                    }
                    // Commit happens only after every line insert succeeded.
                    transaction.Commit();
                    con.Close();
                }
                catch (Exception ex)
                {
                    // Any exception from the header fill or a line insert undoes everything done
                    // in the transaction and reports code 4.
                    if (con.State == ConnectionState.Open)
                    {
                        transaction.Rollback();
                        con.Close();
                    }
                    Response.Write("{\"responsecode\":\"4\"}");
                    return false;
                }
                finally
                {

                }
            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
                return false;
            }

            // Stores a success message with the generated number in session.
            Session["msg"] = "DocNo: " + salesQuotationNo + " saved successfully";
            Response.Write("{\"responsecode\":\"5\",\"docno\":\"" + salesQuotationNo + "\"}");
            return true;
        }
        // Reached when either packed string is empty.
        Response.Write("{\"responsecode\":\"3\"}");
        return false;
    }

    protected void txtDocDate_TextChanged(object sender, EventArgs e)
    {
    }
}
