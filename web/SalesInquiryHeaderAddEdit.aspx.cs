/*
 * Renders and saves the header of a sales inquiry, while its line items are kept in session
 * between this page and an item list page. On the first request, getScreenData looks up a Screen
 * row by the screencode parameter and runs that row's stored SQL. It fills the customer repeater,
 * the dropdowns and the header fields from the result tables, and seeds the session item list. The
 * Items button saves the header to session before redirecting, so Page_Load can restore it on
 * return. Save joins the header and items into delimited strings, which salesinquiryentry splits
 * back into parameters for inserts run in one transaction.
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
using System.Web.Profile;

public class web_SalesInquiryHeaderAddEdit : Web_LoggedInPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Holds the Screen row for the requested screencode. Its Title column is overwritten when the
    /// title query returns exactly one cell.
    /// </summary>
    public DataTable dtScreen = new DataTable();
    public string refScreen;
    /// <summary>
    /// Customer rows from the second result set. They are also stored in Session["DTCUSTOMER"],
    /// because txtCustomer_TextChanged runs on postback, when getScreenData is not called again.
    /// </summary>
    public DataTable dtCustomer = new DataTable();
    protected System.Web.UI.HtmlControls.HtmlAnchor linkBackPress;
    protected TextBox txtSearch;
    protected TextBox txtCustomer;
    protected Repeater rptrCustCodeName;
    protected TextBox txtCustomerCode;
    protected DropDownList ddlSeries;
    protected RequiredFieldValidator requirefield1;
    protected TextBox txtDocNo;
    protected TextBox txtDocDate;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtCurrency;
    protected TextBox txtContactPerson;
    protected DropDownList ddlSalesExecutive;
    protected TextBox txtReference;
    protected DropDownList ddlSourceInquiry;
    protected TextBox txtRemarks;
    protected TextBox txtDocumentStatus;
    protected Button btnItems;
    protected Button btnSave;
    /// <summary>
    /// Works only on the first request, in three steps: defaults for a new document, then database
    /// values from getScreenData, then any header saved in session. The session header comes last,
    /// so unsaved edits survive a trip to the item list page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string qrystr = Request.QueryString["q"];
            // Any value of q other than edit or delete, including a missing q (null), is treated
            // as a new inquiry: it gets status Open and today's date.
            if (qrystr != "edit" && qrystr != "delete")
            {
                txtDocumentStatus.Text = "Open";
                txtDocDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }
            linkBackPress.HRef = "MainList?screencode=s8&key=";
            if (Request.Params["screencode"] != null && Request.Params["key"] != null)
            {
                getScreenData();
            }
            // The item list is written either by getScreenData or by the item list page. The
            // button shows its count, for example three items give "3 Items". A null or empty list
            // gives "0 Items".
            List<Web_SalesInquiryModelItem> objsalesinquiryitem = (List<Web_SalesInquiryModelItem>) Session["SalesInquiryModelItem"];
            String label = "";
            if (objsalesinquiryitem != null)
            {
                if (objsalesinquiryitem.Count > 0)
                {
                    label = objsalesinquiryitem.Count + " Items";
                }
                else
                {
                    label = "0 Items";
                }
            }
            else
            {
                label = "0 Items";
            }
           btnItems.Text = label;
            // The header saved by btnItems_Click replaces the database values that getScreenData
            // has just loaded.
            if (Session["SalesInquiryModel"] != null)
            {
                Web_SalesInquiryModel objsalesinquiryheader = (Web_SalesInquiryModel)Session["SalesInquiryModel"];
                txtCustomerCode.Text = objsalesinquiryheader.CustomerCode;
                ddlSeries.SelectedValue = objsalesinquiryheader.Series;
                txtDocNo.Text = objsalesinquiryheader.DocNo;
                txtDocDate.Text = objsalesinquiryheader.DocDate;
                txtCurrency.Text = objsalesinquiryheader.Currency;
                txtContactPerson.Text = objsalesinquiryheader.ContactPerson;
                ddlSalesExecutive.SelectedValue = objsalesinquiryheader.SalesExecutive;
                txtReference.Text = objsalesinquiryheader.Reference;
                ddlSourceInquiry.SelectedValue = objsalesinquiryheader.Sourceinquiry;
                txtRemarks.Text = objsalesinquiryheader.Remarks;
                txtDocumentStatus.Text = objsalesinquiryheader.DocumentStatus;
            }
            
        }
    }
    /// <summary>
    /// Loads the screen definition and its data for the screencode and key parameters. It writes
    /// responsecode 3 into the response when either parameter is missing or when the screencode
    /// does not match exactly one Screen row.
    /// </summary>
    public void getScreenData()
    {
       
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {
           

            string query_ScreenData = @"SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> param_ScreenData = new List<SqlParameter>()
            {
                new SqlParameter("@screencode",Request.Params["screencode"]),
                
            };
            dtScreen = DBHelper.ExecuteSqlDataTable(query_ScreenData, false, param_ScreenData);
            // Exactly one Screen row is required; no rows or duplicate rows both go to the
            // responsecode 3 branch.
            if (dtScreen.Rows.Count == 1)
            {
                // TitleQuery is SQL text stored in the Screen row and run with @key only. Its
                // result is used only when it is a single row with a single column.
                if (dtScreen.Rows[0]["TitleQuery"].ToString() != "")
                {
                  
                    string query_Title = dtScreen.Rows[0]["TitleQuery"].ToString();
                    param_ScreenData = new List<SqlParameter>()
                {
                    new SqlParameter("@key",Request.Params["key"]),
                
                };
                    DataTable dtTitle = DBHelper.ExecuteSqlDataTable(query_Title, false, param_ScreenData);
                    if (dtTitle.Rows.Count == 1 && dtTitle.Columns.Count == 1)
                    {
                        dtScreen.Rows[0]["Title"] = dtTitle.Rows[0][0].ToString();
                    }
                  
                }
                DataSet ds = new DataSet();
                if (dtScreen.Rows[0]["DataQuery"].ToString() != "")
                {

                    // DataQuery is SQL text stored in the Screen row, run with @key and the
                    // usercode cookie. The code below reads its result sets by position: header,
                    // customers, series, sales executives, inquiry sources, item lines.
                    string query = dtScreen.Rows[0]["DataQuery"].ToString();
                    List<SqlParameter> MasterParameter = new List<SqlParameter>()
                    {
                         new SqlParameter("@key",Request.Params["key"]),
                         new SqlParameter("@usercode",Request.Cookies["usercode"].Value),
                    };
                    SqlConnection conn = new SqlConnection(DBHelper.GetConStr());
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.Parameters.AddRange(MasterParameter.ToArray());
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // The connection is opened before the try, so the finally block closes it even
                    // when Fill throws.
                    conn.Open();
                    try
                    {
                        da.Fill(ds);
                    }
                    finally
                    {
                        conn.Close();
                    }
                   DataTable dt = ds.Tables[0];
                    dtCustomer = ds.Tables[1];
                    string cust = dtCustomer.Rows[0]["CustomerNameCode"].ToString();
                    rptrCustCodeName.DataSource = dtCustomer;
                    rptrCustCodeName.DataBind();
                    Session["DTCUSTOMER"] = dtCustomer;
                    // Keeps only the code column and adds an empty row, so the dropdown offers a
                    // blank choice. A bound DataTable is read through its DefaultView, so the sort
                    // applies: codes B and A plus the blank row bind as "", A, B.
                    DataTable dtddlseries = ds.Tables[2].DefaultView.ToTable(false, "code");
                    dtddlseries.Rows.Add("");
                    dtddlseries.DefaultView.Sort = "code";
                    ddlSeries.DataSource = dtddlseries;
                    ddlSeries.DataValueField = "code";
                    ddlSeries.DataTextField = "code";
                    ddlSeries.DataBind();

                    DataTable dtddlsalexec = ds.Tables[3];
                    // The full sales executive table is kept in session, but only name and code
                    // are copied for the dropdown. The added blank row fills both columns with
                    // empty strings, and the list is sorted by name.
                    Session["DTSALESEXECUTIVE"] = dtddlsalexec;
                    DataTable dtddlexec = dtddlsalexec.DefaultView.ToTable(false, "name","code");
                    dtddlexec.Rows.Add("","");
                    dtddlexec.DefaultView.Sort = "name";
                    ddlSalesExecutive.DataSource = dtddlexec;
                    ddlSalesExecutive.DataValueField = "code";
                    ddlSalesExecutive.DataTextField = "name";
                    ddlSalesExecutive.DataBind();
                    // Name is used as both the value and the text, so the source of inquiry is
                    // saved by its name.
                    DataTable dtddlsrcinq = ds.Tables[4].DefaultView.ToTable(false, "name");
                    dtddlsrcinq.Rows.Add("");
                    dtddlsrcinq.DefaultView.Sort = "name";
                    ddlSourceInquiry.DataSource = dtddlsrcinq;
                    ddlSourceInquiry.DataValueField = "name";
                    ddlSourceInquiry.DataTextField = "name";
                    ddlSourceInquiry.DataBind();
                    // Header fields are filled only when exactly one header row comes back; a new
                    // document returns no row.
                    if (dt.Rows.Count == 1)
                    {
                        txtCustomer.Text = dt.Rows[0]["CustomerNameCode"].ToString();
                        txtCustomerCode.Text = dt.Rows[0]["Customer"].ToString();
                        ddlSeries.SelectedValue = dt.Rows[0]["Doc"].ToString();
                        txtDocNo.Text = dt.Rows[0]["DocNo"].ToString();
                        // StringToDateTime parses the stored date as dd/MM/yyyy. In a .NET custom
                        // format, "/" becomes the culture's date separator, so under a culture
                        // that uses "-" the text comes out as dd-MM-yyyy; the Replace turns the
                        // dashes back into slashes.
                        string DocDt = dt.Rows[0]["DocDt"].ToString();
                        DateTime DocFmtdt = CommonUtility.StringToDateTime(DocDt, "dd/MM/yyyy").Value;
                        DocDt = DocFmtdt.ToString("dd/MM/yyyy");
                        if (DocDt.Contains("-"))
                        {
                            DocDt = DocDt.Replace("-", "/");
                        }
                        txtDocDate.Text = DocDt;
                        txtCurrency.Text = dt.Rows[0]["Currency"].ToString();
                        txtContactPerson.Text = dt.Rows[0]["ContactPerson"].ToString();
                        ddlSalesExecutive.SelectedValue = dt.Rows[0]["SalesExecutive"].ToString();
                        txtReference.Text = dt.Rows[0]["Reference"].ToString();
                        ddlSourceInquiry.SelectedValue = dt.Rows[0]["SourceOfInquiry"].ToString();
                        txtRemarks.Text = dt.Rows[0]["Remark"].ToString();
                        txtDocumentStatus.Text = dt.Rows[0]["DocStatus"].ToString();
                    }
                    // The item list in session is built from the sixth result set only when
                    // session holds none yet. This way, items changed on the item list page are
                    // not overwritten when the user returns here.
                    DataTable dtItemSIChange = ds.Tables[5];
                    if(dtItemSIChange.Rows.Count>0)
                    {
                        Web_SalesInquiryModelItem objsalesinquiryItemmodel = new Web_SalesInquiryModelItem();
                        List<Web_SalesInquiryModelItem> salesinquiryitem = new List<Web_SalesInquiryModelItem>();
                        if (Session["SalesInquiryModelItem"] != null)
                        {
                            
                            salesinquiryitem = (List<Web_SalesInquiryModelItem>)Session["SalesInquiryModelItem"];
                        }
                        else
                        {
                            Session["SalesInquiryModelItem"] = null;
                            for (int i = 0; i < dtItemSIChange.Rows.Count; i++)
                            {
                                objsalesinquiryItemmodel = new Web_SalesInquiryModelItem();
                                objsalesinquiryItemmodel.SalesItemCodeName = dtItemSIChange.Rows[i]["SalesItemCodeName"].ToString();
                                objsalesinquiryItemmodel.SalesItemCode = dtItemSIChange.Rows[i]["ItemCode"].ToString();
                                objsalesinquiryItemmodel.SalesItemName = dtItemSIChange.Rows[i]["SalesItemName"].ToString();
                                objsalesinquiryItemmodel.key = dtItemSIChange.Rows[i]["key"].ToString();
                                objsalesinquiryItemmodel.pk = dtItemSIChange.Rows[i]["pk"].ToString();
                                objsalesinquiryItemmodel.reference = dtItemSIChange.Rows[i]["ref"].ToString();
                                objsalesinquiryItemmodel.Quantity = dtItemSIChange.Rows[i]["Quantity"].ToString();
                                objsalesinquiryItemmodel.UOM = dtItemSIChange.Rows[i]["UOM"].ToString();
                                objsalesinquiryItemmodel.Action = dtItemSIChange.Rows[i]["Action"].ToString();
                                objsalesinquiryItemmodel.Remarks = dtItemSIChange.Rows[i]["Remark"].ToString();
                             
                                salesinquiryitem.Add(objsalesinquiryItemmodel);
                            }
                        }
                        // When item rows exist, these lines set the header fields again from the
                        // first header row.
                        Session["SalesInquiryModelItem"] = salesinquiryitem;
                        txtCurrency.Text = dt.Rows[0]["Currency"].ToString();
                        txtContactPerson.Text = dt.Rows[0]["ContactPerson"].ToString();
                        ddlSalesExecutive.SelectedValue = dt.Rows[0]["SalesExecutive"].ToString();
                        txtReference.Text = dt.Rows[0]["Reference"].ToString();
                        ddlSourceInquiry.SelectedValue = dt.Rows[0]["SourceOfInquiry"].ToString();
                        txtRemarks.Text = dt.Rows[0]["Remark"].ToString();
                        txtDocumentStatus.Text = dt.Rows[0]["DocStatus"].ToString();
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
    /// Copies every header control into a session model, then redirects to the item list with the
    /// same screencode and key. Page_Load reads the model back on return, so header edits survive
    /// the round trip.
    /// </summary>
    protected void btnItems_Click(object sender, EventArgs e)
    {
        Web_SalesInquiryModel objsalesinquiryheader = new Web_SalesInquiryModel();
        objsalesinquiryheader.CustomerCode = txtCustomerCode.Text;
        objsalesinquiryheader.Series = ddlSeries.SelectedValue;
        objsalesinquiryheader.DocNo = txtDocNo.Text;
        objsalesinquiryheader.DocDate = txtDocDate.Text;
        objsalesinquiryheader.Currency = txtCurrency.Text;
        objsalesinquiryheader.ContactPerson = txtContactPerson.Text;
        objsalesinquiryheader.SalesExecutive = ddlSalesExecutive.SelectedValue;
        objsalesinquiryheader.Reference = txtReference.Text;
        objsalesinquiryheader.Sourceinquiry = ddlSourceInquiry.SelectedValue;
        objsalesinquiryheader.Remarks = txtRemarks.Text;
        objsalesinquiryheader.DocumentStatus = txtDocumentStatus.Text;
        Session["SalesInquiryModel"] = objsalesinquiryheader;
        Response.Redirect("SalesInquiryItemList.aspx?screencode=" + Request.Params["screencode"] + "&key="+ Request.Params["key"]);
    }

    /// <summary>
    /// Checks run in order: the date first, then that at least one item exists. Only then does
    /// salesinquiryentry run.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // A null result means the text did not parse as dd/MM/yyyy. The user sees an alert and
        // nothing is saved.
        DateTime? DocFrmtdt = CommonUtility.StringToDateTime(txtDocDate.Text, "dd/MM/yyyy");
        if (DocFrmtdt == null)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"Enter the date as dd/MM/yyyy.\")", true);
            return;
        }
        string dt = DocFrmtdt.Value.ToString("dd/MM/yyyy");
        // Eleven fields are joined with "##--##". salesinquiryentry reads them by index 0 to 10 in
        // this exact order: series, doc no, date, contact person, sales executive code, reference,
        // source, remarks, status, customer code, currency. Reordering here requires the same
        // change there.
        String SalesInquiryHeader = ddlSeries.SelectedValue + "##--##" + txtDocNo.Text + "##--##" + dt + "##--##" + txtContactPerson.Text + "##--##" + ddlSalesExecutive.SelectedValue + "##--##" + txtReference.Text + "##--##" + ddlSourceInquiry.SelectedValue + "##--##" + txtRemarks.Text + "##--##" + txtDocumentStatus.Text + "##--##" + txtCustomerCode.Text + "##--##" + txtCurrency.Text;
        
        if (Session["SalesInquiryModelItem"] != null)
        {

        List<Web_SalesInquiryModelItem> objSalesInquiryItem = (List<Web_SalesInquiryModelItem>) Session["SalesInquiryModelItem"];
            if (objSalesInquiryItem.Count > 0)
            {
                String SalesInquiryItem = "";
                // Each item becomes code, quantity, UOM, action and remarks joined by "#-#", and
                // items are separated by "##--##". Two items give
                // "c1#-#q1#-#u1#-#a1#-#r1##--##c2#-#q2#-#u2#-#a2#-#r2".
                for (int i = 0; i < objSalesInquiryItem.Count; i++)
                {

                    if (SalesInquiryItem == "")
                    {
                        SalesInquiryItem = objSalesInquiryItem[i].SalesItemCode+ "#-#" + objSalesInquiryItem[i].Quantity + "#-#" + objSalesInquiryItem[i].UOM + "#-#" + objSalesInquiryItem[i].Action + "#-#" + objSalesInquiryItem[i].Remarks;
                    }
                    else
                    {
                        SalesInquiryItem = SalesInquiryItem + "##--##" + objSalesInquiryItem[i].SalesItemCode + "#-#" + objSalesInquiryItem[i].Quantity + "#-#" + objSalesInquiryItem[i].UOM + "#-#" + objSalesInquiryItem[i].Action + "#-#" + objSalesInquiryItem[i].Remarks;
                    }
                }
                // salesinquiryentry also writes a JSON response code into the response before this
                // redirect or alert runs.
                if (salesinquiryentry(SalesInquiryHeader, SalesInquiryItem))
                {
                    Response.Redirect("MainList?screencode=s1&key=");
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert(\"The inquiry was not saved.\")", true);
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

    /// <summary>
    /// Returns true only after the header and every line have been committed. Each failure path
    /// writes a responsecode (3 or 4) and returns false; success writes code 5 with the document
    /// number.
    /// </summary>
    public bool salesinquiryentry(String SIHeader, String SIItemList)
    {
        // An empty header or item string returns false with code 3, and nothing touches the
        // database.
        if (SIHeader != "" && SIItemList != "")
        {
            String[] SIHead = SIHeader.Split(new[] { "##--##" }, StringSplitOptions.None);

            String[] SIItem = SIItemList.Split(new[] { "##--##" }, StringSplitOptions.None);
            int DocNo = 0;
            // The header insert SQL is read from the Screen row whose screencode is q_sih_insert.
            // The line insert SQL is read from the q_sili_insert row in the same way.
            string query_sales_inquiry_ins = @"SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> param_sales_inquiry_ins = new List<SqlParameter>()
                {
                    new SqlParameter("@screencode","q_sih_insert"),
                };

            DataTable dt_sales_inquiry_ins = DBHelper.ExecuteSqlDataTable(query_sales_inquiry_ins, false, param_sales_inquiry_ins);
            if (dt_sales_inquiry_ins.Rows.Count == 1 && dt_sales_inquiry_ins.Rows[0]["DataQuery"].ToString() != "")
            {
                string query = dt_sales_inquiry_ins.Rows[0]["DataQuery"].ToString();
                List<SqlParameter> MasterParameter = new List<SqlParameter>()
                    {
                              new SqlParameter("@Series",SIHead[0]),
                              new SqlParameter("@DocNo",SIHead[1]),
                              new SqlParameter("@DocDt",SIHead[2].Replace("-","/")),
                              new SqlParameter("@ContactPerson",SIHead[3]),
                              new SqlParameter("@SalesExecutiveCode",SIHead[4]),
                              new SqlParameter("@Reference",SIHead[5]),
                              new SqlParameter("@SourceofInquiry",SIHead[6]),
                              new SqlParameter("@Remark",SIHead[7]),
                              new SqlParameter("@DocStatus",SIHead[8]),
                              new SqlParameter("@CustomerCode",SIHead[9]),
                              new SqlParameter("@Currency",SIHead[10]),
                              new SqlParameter("@usercode",Request.Cookies["usercode"].Value),

                    };
                SqlConnection conn = new SqlConnection(DBHelper.GetConStr());
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddRange(MasterParameter.ToArray());
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                conn.Open();
                // One transaction covers the header insert and every line insert, so a failure at
                // any step rolls all of them back.
                SqlTransaction objTrans = conn.BeginTransaction();
                try
                {
                    cmd.Transaction = objTrans;
                    da.Fill(dt);
                    // The header query must return one row with two columns. The first value is
                    // passed to every line as @changelog, and the second is the document number
                    // used for the lines and the reply.
                    if (dt.Columns.Count == 2 && dt.Rows.Count == 1)
                    {
                        Int32 DisChangeItem = Convert.ToInt32(dt.Rows[0][0]);
                        DocNo = Convert.ToInt32(dt.Rows[0][1]);
                        string query_sales_inquiry_item = @"SELECT * FROM Screen WHERE screencode = @screencode";
                        List<SqlParameter> param_sales_inquiry_item = new List<SqlParameter>()
                         {
                             new SqlParameter("@screencode","q_sili_insert"),
                         };

                        // This lookup runs through DBHelper, not through the open transaction
                        // connection.
                        DataTable dt_sales_inquiry_item = DBHelper.ExecuteSqlDataTable(query_sales_inquiry_item, false, param_sales_inquiry_item);
                        if (dt_sales_inquiry_item.Rows.Count == 1 && dt_sales_inquiry_item.Rows[0]["DataQuery"].ToString() != "")
                        {
                            Int32 iLine = 1;
                            foreach (String SIline in SIItem)
                            {
                                String[] SIlne = SIline.Split(new[] { "#-#" }, StringSplitOptions.None);
                                string query1 = dt_sales_inquiry_item.Rows[0]["DataQuery"].ToString();
                                List<SqlParameter> Sqlparameter1 = new List<SqlParameter>()
                                {
                                    new SqlParameter("@Series",SIHead[0]),
                                    new SqlParameter("@DocNo",DocNo),
                                    new SqlParameter("@Line",iLine),
                                    new SqlParameter("@SalesItemCode",SIlne[0]),
                                    new SqlParameter("@Qty",SIlne[1]),
                                    new SqlParameter("@UOM",SIlne[2]),
                                    new SqlParameter("@Action",SIlne[3]),
                                    new SqlParameter("@Remark",SIlne[4]),
                                    new SqlParameter("@changelog",DisChangeItem),
                                    new SqlParameter("@usercode",Request.Cookies["usercode"].Value),
    
                                };

                                // A new command on the same connection must be given the
                                // transaction explicitly. SqlCommand throws when its connection
                                // has a pending local transaction that the command is not enlisted
                                // in.
                                cmd = new SqlCommand(query1, conn);
                                cmd.Parameters.AddRange(Sqlparameter1.ToArray());
                                cmd.Transaction = objTrans;
                                cmd.ExecuteNonQuery();
                                iLine = iLine + 1;
                            }
                        }
                        else
                        {
                            // If the line insert SQL is not found, the header insert is rolled
                            // back as well, and code 3 is written.
                            if (conn.State == ConnectionState.Open)
                            {
                                objTrans.Rollback();
                                conn.Close();
                            }
                            Response.Write("{\"responsecode\":\"3\"}");
                            return false;
                        }
                    }
                    else
                    {
                        if (conn.State == ConnectionState.Open)
                        {
                            objTrans.Rollback();
                            conn.Close();
                        }
                        Response.Write("{\"responsecode\":\"3\"}");
                        return false;
                    }
                    objTrans.Commit();
                    conn.Close();
                }
                catch (Exception)
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        objTrans.Rollback();
                        conn.Close();
                    }
                    Response.Write("{\"responsecode\":\"4\"}");
                    return false;
                }
                finally
                { }
            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
                return false;
            }
            // Session["msg"] keeps the success text with the new document number for the next
            // page.
            Session["msg"] = "DocNo: " + DocNo + " saved successfully";
            Response.Write("{\"responsecode\":\"5\",\"docno\":\"" + DocNo + "\"}");
            return true;
        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
            return false;
        }
    }
    /// <summary>
    /// Matches the typed text exactly against CustomerNameCode in the session customer table. On a
    /// match it fills the code, currency and sales executive. The loop does not stop at the first
    /// match, so the last matching row wins. No match leaves the fields unchanged, and a missing
    /// session table acts as an empty one.
    /// </summary>
    protected void txtCustomer_TextChanged(object sender, EventArgs e)
    {
        string cust = txtCustomer.Text;
        dtCustomer = (DataTable)Session["DTCUSTOMER"] ?? new DataTable();
        for (int i = 0; i < dtCustomer.Rows.Count; i++)
        {
            if (cust == dtCustomer.Rows[i]["CustomerNameCode"].ToString())
            {
                txtCustomerCode.Text = dtCustomer.Rows[i]["Code"].ToString();
                txtCurrency.Text = dtCustomer.Rows[i]["Currency"].ToString();
                ddlSalesExecutive.SelectedValue = dtCustomer.Rows[i]["SalExc"].ToString();
            }
        }
    }
    #region mastergiven
    /// <summary>
    /// Casts the request's profile to DefaultProfile so its typed members can be used.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    /// <summary>
    /// Gets the ApplicationInstance.
    /// </summary>
    /// <value>The ApplicationInstance.</value>
    protected new ASP.global_asax ApplicationInstance
    {
        // Casts the request's application object to the global_asax type.
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }
   
   #endregion
}
