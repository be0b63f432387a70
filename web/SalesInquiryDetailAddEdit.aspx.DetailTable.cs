/*
 * Serves a form that adds, edits or deletes one line of a sales inquiry. On the first load it
 * checks login and page access, hides buttons the user has no rights for and fills the item lists.
 * When the query string carries an inquiry detail id, it loads that row into the form and keeps
 * the row's id in ViewState. Choosing a sales item code name refills the item code, name and unit.
 * Save looks up the item id, refuses a second row for the same item on the same inquiry, then
 * inserts or updates depending on whether the ViewState id is set. Delete reads the same id.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class web_SalesInquiryDetailAddEdit : System.Web.UI.Page
{
    public static CultureInfo FormateInformation = new CultureInfo("en-GB");
    DBClass DB = new DBClass();
    /// <summary>
    /// ASP.NET builds a new page instance for each request, so these fields start fresh every time;
    /// only ViewState and Session carry values between postbacks.
    /// </summary>
    String strTitle = "", strInquRefNo = "", strItemCode = "", strItemName = "", strQty = "", strUOM = "", strAction = "", strRemarks = "";
    /// <summary>
    /// boolExists starts false on each request, and Save treats false as "no duplicate" unless its
    /// lookup loop sets it.
    /// </summary>
    Boolean QueryResult, boolExists;
    String strSQL;
    Int32 IntResult;
    FunctionClass fsc = new FunctionClass();
    SqlDataReader SqlDR = null;
    Logger logger = new Logger();
    Int32 intUserId = 0, intPageId = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request. On a postback the controls keep their values from
        // view state, and refilling them here would overwrite what the user typed.
        if (!IsPostBack)
        {
            intUserId = Convert.ToInt32(Session["UserId"]);
            if (fsc.CheckLoginStatus() == "N" || !fsc.checkUserVisitLog("web/SalesInquiryDetailAddEdit.aspx", intUserId)) { fsc.RedirectToDefaultLoginPage(); }
            if (!fsc.CheckPageEnableStatus("web/SalesInquiryDetailAddEdit.aspx")) { fsc.redirectToBackPage(); }
            intPageId = fsc.GetPageId("web/SalesInquiryDetailAddEdit.aspx");
            // A rights value of "0" hides the button; any other value leaves it visible.
            if (fsc.GetDeleteRights(intUserId, intPageId).ToString() == "0")
                btnDelete.Visible = false;
            if (fsc.GetEditRights(intUserId, intPageId).ToString() == "0")
                btnSave.Visible = false;
            strSQL = "SELECT SalesItemCodeName FROM itemmasterSales WHERE CompId=" + Session["CompId"] + " AND Status='Active' ORDER BY SalesItemName";
            fsc.FillDataItemRepeater(rptrSalesItemlist, strSQL);
            strSQL = "SELECT DISTINCT UOM FROM itemmasterSales WHERE CompId=" + Session["CompId"] + " AND Status='Active'";
            fsc.FillDataComboBox(txtUOM, strSQL);
            // The presence of inQuDetLstId selects edit mode; its absence selects create mode.
            if (Request.QueryString["inQuDetLstId"] != null)
            {
                strSQL = "SELECT InquDetailId, InquRefNo, Pe.ItemCode, Pe.ItemName, Pe.SalesItemCodeName, UOM, Qty, Action, Remarks FROM salesInquiryDetail SIDT WITH (NOLOCK)" +
                         " LEFT JOIN itemmaster Pe WITH (NOLOCK) ON Pe.ItemId= SIDT.ItemId" +
                         " LEFT JOIN itemmaster Po WITH (NOLOCK) ON Po.ItemId= SIDT.ItemId" +
                         " WHERE SIDT.CompId=" + Session["CompId"] + " AND InquDetailId='" + SqlText(Request.QueryString["inQuDetLstId"]) + "'";
                SqlDR = DB.GetRS(strSQL);
                try
                {
                    // If several rows match, the last row read fills the form. If none match, the
                    // ViewState id is never set and strTitle stays "", so the page gets an empty
                    // title and Save inserts.
                    while (SqlDR.Read())
                    {
                        // This id is the marker Save and Delete go by: non-null means update, null
                        // means insert.
                        ViewState["EditSalesInquiryDetailAddEdit"] = SqlDR["InquDetailId"];
                        strTitle = "Edit Sales Inquiry Details";
                        txtSalesItemCodeName.Text = SqlDR["SalesItemCodeName"].ToString();
                        string value = SqlDR["ItemName"].ToString().ToUpper();
                        txtSalesItemName.Text = value.ToString();
                        txtUOM.Text = SqlDR["UOM"].ToString().ToUpper();
                        txtQuantity.Text = SqlDR["Qty"].ToString();
                        ddlAction.SelectedValue = SqlDR["Action"].ToString();
                        txtRemarks.Text = SqlDR["Remarks"].ToString().ToUpper();
                    }
                }
                finally
                {
                    // Closing the reader in finally releases it even when a field read throws.
                    SqlDR.Close();
                }
            }
            else
            {
                // This is cleared explicitly so that Save takes the insert branch.
                ViewState["EditSalesInquiryDetailAddEdit"] = null;
                strTitle = "Create Sales Inquiry Details";
                ddlAction.SelectedValue = "Under Quotation Preparation";
                Session["counter"] = "0";
            }

            strSQL = "SELECT SalesItemCodeName FROM itemmasterSales WHERE CompId=" + Session["CompId"] + " AND Status='Active'";
            fsc.FillItemComboBox(txtSearch, strSQL, 0, 1);

            txtSearch.Focus();
            ((HtmlAnchor)Master.FindControl("linkBackPress")).HRef = "SalesInquiryDetailList.aspx?IRNo=" +
                                     HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPNo"])) +
                                     "&IRRId=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPId"]));
            txtSearch.Enabled = true;
            txtSalesItemCodeName.Enabled = true;
            txtSalesItemCodeName.Focus();
            ((HtmlAnchor)Master.FindControl("linkBackPress")).HRef = "SalesInquiryDetailList.aspx?IRNo=" +
                                     HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPNo"])) +
                                     "&IRRId=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPId"]));
            txtSalesItemName.Enabled = false;
            txtSalesItemCode.Enabled = false;
            txtUOM.Enabled = false;
            // In create mode the fields are blanked, and quantity defaults to 0.00.
            if (Request.QueryString["inQuDetLstId"] == null)
            {
                txtSalesItemCodeName.Text = "";
                txtRemarks.Text = "";
                txtQuantity.Text = "0.00";
            }
            Title = strTitle;
        }
    }

    /// <summary>
    /// Runs when the code name text changes and refills the disabled code, name and UOM fields from
    /// itemmasterSales. Empty text does nothing and leaves the earlier values in place. Failed
    /// validation clears those fields and the quantity.
    /// </summary>
    protected void txtSalesItemCode_TextChanged(object sender, EventArgs e)
    {
        if (txtSalesItemCodeName.Text != "")
        {
            if (fsc.ValidateSalesItemCodeName(txtSalesItemCodeName))
            {
                strSQL = "SELECT ItemId, ItemCode, ItemName, UOM FROM itemmasterSales WITH (NOLOCK) WHERE CompId=" + Session["CompId"] + " AND SalesItemCodeName='" + SqlText(txtSalesItemCodeName.Text) + "' AND Status='Active'";
                SqlDR = DB.GetRS(strSQL);
                try
                {
                    // If several active items share the code name, the last row read wins.
                    while (SqlDR.Read())
                    {
                        txtSalesItemCode.Text = SqlDR["ItemCode"].ToString().ToUpper();

                        string ItemName = SqlDR["ItemName"].ToString().ToUpper();

                        // The upper-cased name passes through twReplaceNumberswithSup before it is
                        // shown.
                        string valuetoInsert = fsc.twReplaceNumberswithSup(ItemName);

                        txtSalesItemName.Text=valuetoInsert;
                        txtUOM.Text = SqlDR["UOM"].ToString().ToUpper();
                    }
                }
                finally
                {
                    SqlDR.Close();
                }
            }
            else
            {
                txtSalesItemCode.Text = "";
                txtSalesItemName.Text = "";
                txtUOM.Text = "";
                txtQuantity.Text = "";
            }
        }
    }

    /// <summary>
    /// Save repeats the item lookup so the stored item id matches the code name now in the box,
    /// then checks for a duplicate before writing.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (txtSalesItemCodeName.Text != "")
        {
            if (fsc.ValidateSalesItemCodeName(txtSalesItemCodeName))
            {
                String strItemId = "";
                // This lookup reads itemmaster rather than itemmasterSales, and the ItemId found
                // here is the value written to the detail row. If no row matches, strItemId stays
                // "" and boolExists stays false.
                strSQL = "SELECT ItemId, ItemCode, ItemName, UOM FROM itemmaster WITH (NOLOCK) WHERE CompId=" + Session["CompId"] + " AND SalesItemCodeName='" + SqlText(txtSalesItemCodeName.Text) + "' AND Status='Active'";
                SqlDR = DB.GetRS(strSQL);
                try
                {
                    while (SqlDR.Read())
                    {
                        strItemId = SqlDR["ItemId"].ToString();

                        txtSalesItemCode.Text = SqlDR["ItemCode"].ToString().ToUpper();
                        string ItemName= SqlDR["ItemName"].ToString().ToUpper();

                        string valuetoInsert = fsc.twReplaceNumberswithSup(ItemName);

                        txtSalesItemName.Text=valuetoInsert;
                        txtUOM.Text = SqlDR["UOM"].ToString().ToUpper();

                        // In edit mode the current row is left out of the check, so saving the
                        // same item again is not counted as a duplicate.
                        if (Request.QueryString["inQuDetLstId"] != null)
                        {
                            strSQL = "Select InquDetailId FROM SalesInquiryDetail WITH (NOLOCK) WHERE CompId=" + Session["CompId"] + " AND InquRefNo='" + SqlText(Request.QueryString["RPNo"]) + "' AND ItemId='" + SqlText(strItemId) + "' AND InquDetailId!=" + ViewState["EditSalesInquiryDetailAddEdit"];
                        }
                        else
                        {
                            strSQL = "Select InquDetailId FROM SalesInquiryDetail WITH (NOLOCK) WHERE CompId=" + Session["CompId"] + " AND InquRefNo='" + SqlText(Request.QueryString["RPNo"]) + "' AND ItemId='" + SqlText(strItemId) + "'";
                        }
                        // The check runs once for each item row read, and the result for the last
                        // row decides.
                        boolExists = DB.CheckIfMasterRecordExists(strSQL);
                    }
                }
                finally
                {
                    SqlDR.Close();
                }

                // When a duplicate exists, nothing is written and no message is set, so the form
                // simply stays as it is.
                if (boolExists == false)
                {
                    strTitle = Request.QueryString["RPNo"];
                    strInquRefNo = Request.QueryString["RPNo"];
                    strItemCode = txtSalesItemCode.Text;

                    strItemName = fsc.twReplaceNumberswithSup(txtSalesItemName.Text);

                    strQty = txtQuantity.Text;
                    strUOM = txtUOM.Text;
                    strAction = ddlAction.Text;
                    strRemarks = txtRemarks.Text;

                    //If no row is in edit, save to table
                    if (ViewState["EditSalesInquiryDetailAddEdit"] == null)
                    {
                        // SELECT SCOPE_IDENTITY() follows the INSERT so that the call returns the
                        // new row's id.
                        strSQL = "INSERT INTO SalesInquiryDetail(CompId, InquRefNo, ItemId, UOM, Qty, Action, Remarks, CreatedBy, CreatedOn) " +
                                 " VALUES(" + Session["CompId"] + ",'" + SqlText(strInquRefNo) + "', '" + SqlText(strItemId) + "', '" + SqlText(strUOM) + "', '" + SqlText(strQty) + "', '" + SqlText(strAction) + "', '" + SqlText(strRemarks) + "' , '" + Session["UserId"] + "'" + ", getdate()); SELECT SCOPE_IDENTITY() ";

                        IntResult = DB.ExecuteNonQueryReturnInt(strSQL);
                        ViewState["EditSalesInquiryDetailAddEdit"] = IntResult;

                        // After an insert the page redirects to itself with the new id, so the
                        // next load opens in edit mode for that row.
                        Response.Redirect("SalesInquiryDetailAddEdit.aspx?RPNo=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPNo"])) + "&RPId=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPId"])) + "&inQuDetLstId=" + HttpUtility.UrlEncode(RC.Encrypt(ViewState["EditSalesInquiryDetailAddEdit"].ToString())));
                    }
                    else
                    {
                        // Only item, UOM, quantity, action and remarks change; the inquiry
                        // reference number is left as it was.
                        strSQL = "UPDATE SalesInquiryDetail SET  ItemId='" + SqlText(strItemId) + "', UOM='" + SqlText(strUOM) + "', Qty='" + SqlText(strQty) + "', Action='" + SqlText(strAction) + "', Remarks='" + SqlText(strRemarks) + "', ModifiedBy='" + Session["UserId"] + "', ModifiedOn=getdate() " +
                                 " WHERE CompId=" + Session["CompId"] + " AND InquDetailId='" + ViewState["EditSalesInquiryDetailAddEdit"] + "'";
                        QueryResult = DB.ExecuteNonQueryReturnBool(strSQL);

                        // After an update the user returns to the inquiry's detail list.
                        Response.Redirect("SalesInquiryDetailList.aspx?RPNo=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPNo"])) + "&RPId=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPId"])));
                    }
                 }
            }
            else
            {
                txtSalesItemCode.Text = "";
                txtSalesItemName.Text = "";
                txtUOM.Text = "";
                txtQuantity.Text = "";
            }
        }
    }

    /// <summary>
    /// Deletes the row whose id was put in ViewState at load. In create mode that id is null, so
    /// the condition compares InquDetailId with an empty string.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        strSQL = "DELETE FROM SalesInquiryDetail WHERE CompId=" + Session["CompId"] + " AND InquDetailId='" + ViewState["EditSalesInquiryDetailAddEdit"] + "'";
        QueryResult = DB.ExecuteNonQueryReturnBool(strSQL);

        Response.Redirect("SalesInquiryDetailList.aspx?RPNo=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPNo"])) + "&RPId=" + HttpUtility.UrlEncode(RC.Encrypt(Request.QueryString["RPId"])));
    }

    /// <summary>
    /// Doubles every single quote so the value fits inside a quoted SQL literal; for example O'NEIL
    /// becomes O''NEIL. A null value becomes an empty string.
    /// </summary>
    private static String SqlText(Object value)
    {
        return Convert.ToString(value).Replace("'", "''");
    }
}
