/*
 * Edits one line item of a sales inquiry, which is kept in session as a list of
 * Web_SalesInquiryModelItem and is not written to the database here. On first load, Page_Load
 * builds the back link and calls getScreenData. getScreenData reads the Screen row for the
 * screencode, runs its TitleQuery and DataQuery, binds the item list to the repeater, caches that
 * table in session and fills the form from the session item whose pk equals the key. Save adds or
 * updates the item in the session list, delete removes it, and each then redirects to
 * SalesInquiryItemList.aspx. txtSalesItemCode_TextChanged uses the cached table, and the plus and
 * minus buttons change the quantity text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DrariFen.Lib;
public partial class web_SalesInquiryDetailAddEdit : Web_LoggedInPage
{
    /// <summary>
    /// Replaced by getScreenData with the Screen rows for the requested screencode; its Title
    /// column may be overwritten by the TitleQuery result.
    /// </summary>
    public DataTable dtScreen = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string loQS = Request.QueryString["key"];
            if (!String.IsNullOrEmpty(loQS))
            {
                // A key of six dash-separated parts, for example "a-b-c-d-e-f", is rejoined from
                // its first five parts as "a-b-c-d-e" to form the inquiry key of the back link.
                // Any other count leaves HRef unset.
                string[] split     = loQS.Split(new Char[] { '-' });
                if (split.Length == 6)
                {
                    string InquiryKey        = split[0] + "-" + split[1] + "-" + split[2] + "-" + split[3] + "-" + split[4];
                    linkBackPress.HRef = "SalesInquiryItemList.aspx?screencode=q_sih_e&key=" + InquiryKey;
                }         
            }
            else
            {
                // Reached when key is empty or missing, so the back link carries an empty key.
                linkBackPress.HRef = "SalesInquiryItemList.aspx?screencode=q_sih_e&key=" + Request.QueryString["key"];
            }
            // Only null is checked here, so an empty key still loads the screen data.
            if (Request.Params["screencode"] != null && Request.Params["key"] != null)
            {
                getScreenData();
            }
        }
    }
    /// <summary>
    /// Validates the entered item code against the session list, changes the list, and redirects on
    /// success; on a duplicate or an unknown type it shows an alert and stays on the page.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {

        bool itemcheck = false;

        List<Web_SalesInquiryModelItem> itemModelitems = new List<Web_SalesInquiryModelItem>();

        Web_SalesInquiryModelItem itemmodel = new Web_SalesInquiryModelItem();

        // The duplicate check for new items runs only when key is exactly empty; a missing key is
        // null, not "", so the check is skipped.
        if (Session["SalesInquiryModelItem"] != null && Request.Params["key"] == "" && Request.Params["type"] == "newItem")
        {
             itemModelitems = (List<Web_SalesInquiryModelItem>)Session["SalesInquiryModelItem"];
            
          for (int z = 0; z < itemModelitems.Count; z++)
          {            
               if(txtSalesItemCode.Text == itemModelitems[z].SalesItemCode)
               {                
                   itemcheck = true;
               }
           } 
        }
        // A new item whose code is already in the list falls through to the final else and gets
        // the alert.
        if (!itemcheck &&  Request.Params["type"] == "newItem")
        {
            itemmodel.SalesItemCodeName = txtSalesItemCodeName.Text;
            itemmodel.SalesItemCode = txtSalesItemCode.Text;
            itemmodel.SalesItemName = txtSalesItemName.Text;
            // key and pk both take the item code, which is what getScreenData later compares with
            // the query key to refill the form.
            itemmodel.key = txtSalesItemCode.Text;
            itemmodel.pk = txtSalesItemCode.Text;
            itemmodel.Quantity = txtQuantity.Text;
            itemmodel.UOM = txtUOM.Text;
            itemmodel.Action = ddlAction.SelectedValue;
            itemmodel.Remarks =txtRemarks.Text;
            if (Session["SalesInquiryModelItem"] != null)
            {
                itemModelitems = (List<Web_SalesInquiryModelItem>)Session["SalesInquiryModelItem"];
                itemModelitems.Add(itemmodel);
            }
            else
            {
                itemModelitems.Add(itemmodel);
            }
            Session["SalesInquiryModelItem"] = itemModelitems;
            Response.Redirect("SalesInquiryItemList.aspx?screencode=" + Request.QueryString["screencode"] + "&key=" + Request.QueryString["key"]);
        }
        else if(Request.Params["type"] == "EditItem")
        {
            // ItemCode in the request is the code the item had before editing; a missing session
            // list gives an empty one, so nothing is updated.
            itemModelitems = (List<Web_SalesInquiryModelItem>)Session["SalesInquiryModelItem"] ?? new List<Web_SalesInquiryModelItem>();

            string itemCode = Request.Params["ItemCode"];
            
            int checkItemCount =0;
            for (int z = 0; z < itemModelitems.Count; z++)
            {
                // Counts other items that already use the new code, excluding the item being
                // edited. With codes A and B, editing A to B gives 1 and an alert, while saving A
                // unchanged gives 0.
                if (txtSalesItemCode.Text == itemModelitems[z].SalesItemCode && itemCode != itemModelitems[z].SalesItemCode)
                {                
                    checkItemCount = checkItemCount + 1;
                }
            }
            if (checkItemCount == 0)
            {
                for (int z = 0; z < itemModelitems.Count; z++)
                {
                    // Every entry whose code equals the original ItemCode is overwritten with the
                    // form values.
                    if (itemCode == itemModelitems[z].SalesItemCode)
                    {
                        Web_SalesInquiryModelItem itemMode = itemModelitems[z];
                        
                        itemMode.SalesItemCodeName = txtSalesItemCodeName.Text;
                        itemMode.SalesItemCode = txtSalesItemCode.Text;
                        itemMode.SalesItemName = txtSalesItemName.Text;
                        itemMode.key = txtSalesItemCode.Text;
                        itemMode.pk = txtSalesItemCode.Text;
                        itemMode.Quantity = txtQuantity.Text;
                        itemMode.UOM = txtUOM.Text;
                        itemMode.Action = ddlAction.SelectedValue;
                        itemMode.Remarks = txtRemarks.Text;

                        itemModelitems[z] = itemMode;
                    }

                }
                // Redirects even if no entry matched ItemCode, leaving the list unchanged.
                Response.Redirect("SalesInquiryItemList.aspx?screencode=" + Request.QueryString["screencode"] + "&key=" + Request.QueryString["key"]);
            }
            else
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "script", "alert(\"Line item already exist.\")", true);
            }
        }            
        else
        {
                ScriptManager.RegisterStartupScript(Page, GetType(), "script", "alert(\"Line item already exist.\")", true);
        }

        
    }
    /// <summary>
    /// Removes entries by the code currently in the textbox, not by the ItemCode parameter, then
    /// stores the list and redirects.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    { 
        List<Web_SalesInquiryModelItem> SalesInquiryModelItem = (List<Web_SalesInquiryModelItem>)Session["SalesInquiryModelItem"] ?? new List<Web_SalesInquiryModelItem>();
        
        for (int z = 0; z < SalesInquiryModelItem.Count; z++) 
        {
            {
                if (SalesInquiryModelItem[z].SalesItemCode == txtSalesItemCode.Text)
                {
                    SalesInquiryModelItem.RemoveAt(z);
                }
            }
        }
        Session["SalesInquiryModelItem"]=SalesInquiryModelItem;

        Response.Redirect("SalesInquiryItemList.aspx?screencode=" + Request.Params["screencode"] + "&key=" + Request.Params["key"]);
    }
    /// <summary>
    /// Adds one to the quantity text. Empty gives 1 and "0.0" gives 1. Other text is parsed, with
    /// unparsable text counted as 0, so "2.5" becomes "3.5" and "abc" becomes "1".
    /// </summary>
    protected void btnPlus_Click(object sender, EventArgs e)
    {
        string quantity = txtQuantity.Text;
        if ( quantity == "" || quantity == "0.0" )
        {
            double quantityCount = quantity == "" ? 1: (Convert.ToDouble( quantity ) + 1);
        
            txtQuantity.Text = quantityCount.ToString();
        }
        else
        {
            double quantityCount = (double.TryParse( quantity, out double parsed ) ? parsed : 0) + 1 ;
        
            txtQuantity.Text = quantityCount.ToString();
        }
        

    }
    /// <summary>
    /// Subtracts one from the quantity text, except for the exact text "0.0", which is left
    /// unchanged. Empty text, unparsable text and values below 1 become 0, so "0.5" gives "0" and
    /// "3" gives "2".
    /// </summary>
    protected void btnMinus_Click(object sender, EventArgs e)
    {
        string quantity = txtQuantity.Text;
        
        if (quantity == "" ||  quantity != "0.0")
        {
            double quantityCount = quantity != "" && double.TryParse( quantity, out double parsed ) ? parsed : (0);
        
            if(quantityCount < 1)
            {
                quantityCount = 0;
            }
            else
            {
            quantityCount = quantityCount - 1;
            }
            txtQuantity.Text = quantityCount.ToString();
        }
        

    }
    public void getScreenData()
    {

        // The check is repeated because the method is public; without both parameters it writes a
        // JSON response code of 3 instead.
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {

            string psSQL = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> prms = new List<SqlParameter>() {
                new SqlParameter("@screencode",Request.Params["screencode"])
        };

            dtScreen = DBHelper.ExecuteSqlDataTable(psSQL, false, prms);

            // The screen is used only when exactly one Screen row matches.
            if (dtScreen.Rows.Count == 1)
            {
                //set screen title
                if (dtScreen.Rows[0]["TitleQuery"].ToString() != "")
                {
                    // TitleQuery is SQL text stored in the Screen row and run with @key. Its value
                    // replaces Title only when the result is a single cell.
                    string q = dtScreen.Rows[0]["TitleQuery"].ToString();
                    prms = new List<SqlParameter>(){
                    new SqlParameter("@key",Request.Params["key"])
                };
                    DataTable dtTitle = DBHelper.ExecuteSqlDataTable(q, false, prms);
                    if (dtTitle.Rows.Count == 1 && dtTitle.Columns.Count == 1)
                    {
                        dtScreen.Rows[0]["Title"] = dtTitle.Rows[0][0].ToString();
                    }
                }
                DataSet ds = new DataSet();

                if (dtScreen.Rows[0]["DataQuery"].ToString() != "")
                {
                    // DataQuery, also stored in the Screen row, is run with @key and with
                    // @usercode taken from the usercode cookie, which must exist.
                    string q = dtScreen.Rows[0]["DataQuery"].ToString();
                    prms = new List<SqlParameter>(){
                    new SqlParameter("@key",Request.Params["key"]),
                    new SqlParameter("@usercode",Request.Cookies["usercode"].Value)
                };

                    // A DataSet is filled through its own connection, and the finally block closes
                    // that connection even when Fill throws.
                    SqlConnection sqlCon = new SqlConnection(DBHelper.GetConStr());
                    SqlCommand dcmd = new SqlCommand(q, sqlCon);
                    dcmd.Parameters.AddRange(prms.ToArray());
                    SqlDataAdapter da = new SqlDataAdapter(dcmd);
                    sqlCon.Open();
                    try
                    {
                        da.Fill(ds);
                    }
                    finally
                    {
                        sqlCon.Close();
                    }
                    // Only the first result table is used, for the repeater and the session cache.
                    dtSalesItemData = ds.Tables[0];
                    rptrSalesItemlist.DataSource = dtSalesItemData;
                    rptrSalesItemlist.DataBind();

                    // Cached so that txtSalesItemCode_TextChanged can look up items on later
                    // postbacks without rerunning DataQuery.
                    Session["dtSalesItemData"] = dtSalesItemData;

                    if(Session["SalesInquiryModelItem"] != null)
                    {
                        List<Web_SalesInquiryModelItem> SalesInquiryModelItem = (List<Web_SalesInquiryModelItem>)Session["SalesInquiryModelItem"];
                        for (int z = 0; z < SalesInquiryModelItem.Count; z++) 
                        {
                            // Fills the form from the session item whose pk equals the query key;
                            // if several match, the last one wins. ViewState keeps its original
                            // code.
                            if( Request.QueryString["key"] == SalesInquiryModelItem[z].pk)
                            {
                                
                                ViewState["InqItemCode"] = SalesInquiryModelItem[z].SalesItemCode;
                                txtSalesItemCodeName.Text =SalesInquiryModelItem[z].SalesItemCodeName;
                                txtSalesItemCode.Text = SalesInquiryModelItem[z].SalesItemCode;
                                txtSalesItemName.Text = SalesInquiryModelItem[z].SalesItemName;
                                txtQuantity.Text = SalesInquiryModelItem[z].Quantity;
                                txtUOM.Text = SalesInquiryModelItem[z].UOM;
                                ddlAction.SelectedValue = SalesInquiryModelItem[z].Action;
                                txtRemarks.Text  = SalesInquiryModelItem[z].Remarks;
                                
                            }
                        }
                    }
                    
                }      

            }
        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
        }
    }
    /// <summary>
    /// Empty on each request until getScreenData fills it or the TextChanged handler reloads it
    /// from session.
    /// </summary>
    private DataTable dtSalesItemData = new DataTable();
    public string itemCode = "";
    /// <summary>
    /// Looks up the text in txtSalesItemCodeName in the SalesItemCodeName column of the cached
    /// table. Code, name and SUoM come from the last matching row, and with no match the fields
    /// stay unchanged.
    /// </summary>
    protected void txtSalesItemCode_TextChanged(object sender, EventArgs e)
    {
        string SalesItemCodeName = txtSalesItemCodeName.Text;

        // If the session no longer holds the table, an empty table is used and nothing is filled.
        dtSalesItemData = (DataTable)Session["dtSalesItemData"] ?? new DataTable();

        for (int i = 0; i < dtSalesItemData.Rows.Count; i++)
        {
            if(SalesItemCodeName == dtSalesItemData.Rows[i]["SalesItemCodeName"].ToString())
            {
                txtSalesItemCode.Text = dtSalesItemData.Rows[i]["SalesItemCode"].ToString();
                txtSalesItemName.Text = dtSalesItemData.Rows[i]["SalesItemname"].ToString();
                txtUOM.Text = dtSalesItemData.Rows[i]["SUoM"].ToString();
            }
        }
    }

}
