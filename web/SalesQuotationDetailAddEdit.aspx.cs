/*
 * Lets the user add, edit or delete one line item of a sales quotation. The handlers shown change
 * only session state and never write the items to the database. On the first request,
 * getScreenData loads the screen definition and the sales item pick list, caches that list in
 * session for the text-changed lookup, and fills the form from the stored item whose pk equals the
 * key. Save and Delete update the list in Session["SalesQuotationModelItem"] and set BasicValue on
 * Session["SalesQuotationModel"]. Each successful path then redirects to the item list page, which
 * reads the same session list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


public class web_SalesQuotationDetailAddEdit : Web_LoggedInPage, IRequiresSessionState
{
    protected HtmlAnchor linkBackPress;
    protected TextBox txtSearch;
    protected TextBox txtSalesItemCodeName;
    protected Repeater rptrSalesItemlist;
    protected TextBox txtSalesItemCode;
    protected TextBox txtSalesItemName;
    protected TextBox txtQuantity;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected TextBox txtRate;
    protected TextBox txtItemValue;
    protected TextBox txtUOM;
    protected TextBox txtRemarks;
    protected Button btnSave;
    protected Button btnDelete;

    /// <summary>
    /// Holds the Screen row for this screencode; getScreenData may overwrite its Title column with
    /// the result of the row's TitleQuery.
    /// </summary>
    public DataTable dtScreen = new DataTable();   //Screen data
    /// <summary>
    /// A new empty table is created on every request, so the pick list loaded on the first request
    /// is kept in Session["dtSalesItemData"] for later postbacks.
    /// </summary>
    DataTable dtSalesItemData = new DataTable();    //Sales item data
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The key is only read and used for the back link on the first GET; button postbacks
            // read the query string again themselves.
            string SalesItemUpdateCode = Request.QueryString["key"];
            if (!String.IsNullOrEmpty(SalesItemUpdateCode))
            {
                // An item key has six dash-separated parts, and the first five form the quotation
                // key; for example "a-b-c-d-e-f" gives a back link with key "a-b-c-d-e". A
                // non-empty key with any other part count leaves the link unchanged.
                string[] strArr = SalesItemUpdateCode.Split('-');
                if (strArr.Length == 6)
                {
                    string QuotationKey = strArr[0] + "-" + strArr[1] + "-" + strArr[2] + "-" + strArr[3] + "-" + strArr[4];
                    linkBackPress.HRef = "SalesQuotationItemList.aspx?screencode=q_sqh_e&key=" + HttpUtility.UrlEncode(QuotationKey);
                }
            }
            else
            {
                // This branch runs only when the key is null or empty, so the back link ends with
                // an empty key.
                linkBackPress.HRef = "SalesQuotationItemList.aspx?screencode=q_sqh_e&key=" + HttpUtility.UrlEncode(Request.QueryString["key"]);
            }
            // The form and pick list are filled only on the first load; on postbacks the textboxes
            // keep their posted values.
            if (Request.Params["screencode"] != null && Request.Params["key"] != null)
            {
                getScreenData();
            }
        }
    }
    #region web controls event
    //delete the record
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Requires both session entries to exist, because they are cast and used without a null
        // check.
        List<Web_SalesQuotationModelItem> ListQuoItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
        Web_SalesQuotationModel smodel = (Web_SalesQuotationModel)Session["SalesQuotationModel"];
        // Subtracts the deleted item's value from the stored total instead of summing again; for
        // example, a BasicValue of "150.00" and an ItemValue of "40" give "110.00". If several
        // entries share the code, only the first entry's value is subtracted.
        float Itemvalue = CommonUtility.StringToFloatDefault(smodel.BasicValue);
        Itemvalue = Itemvalue - CommonUtility.StringToFloatDefault(ListQuoItem.Where(item => item.SalesItemCode == txtSalesItemCode.Text).Select(item => item.ItemValue).FirstOrDefault());
        smodel.BasicValue = Itemvalue.ToString("0.00");
        Session["SalesQuotationModel"] = smodel;
        // Removes the entries whose SalesItemCode equals the code shown in the form.
        for (int i = 0; i < ListQuoItem.Count; i++)
        {
            if (ListQuoItem[i].SalesItemCode == txtSalesItemCode.Text)
            {
                ListQuoItem.RemoveAt(i);
            }
        }
        Session["SalesQuotationModelItem"] = ListQuoItem;
        // Returns to the item list with the same screencode and key, so that page rebuilds its
        // table from the updated session list.
        Response.Redirect("SalesQuotationItemList.aspx?screencode=" + HttpUtility.UrlEncode(Request.QueryString["screencode"]) + "&key=" + HttpUtility.UrlEncode(Request.QueryString["key"]));
    }
    //save the record
    protected void btnSave_Click(object sender, EventArgs e)
    {
        bool itemExist = false;
        List<Web_SalesQuotationModelItem> ListQuoItem = new List<Web_SalesQuotationModelItem>();
        Web_SalesQuotationModelItem SalesItemModel = new Web_SalesQuotationModelItem();
        // The duplicate scan runs only when a session list exists, the key parameter is present
        // and empty, and the type is newItem. In every other case itemExist stays false.
        if (Session["SalesQuotationModelItem"] != null && Request.Params["key"] == "" && Request.Params["type"] == "newItem")
        {
            ListQuoItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
            for (int i = 0; i < ListQuoItem.Count; i++)
            {
                if (txtSalesItemCode.Text == ListQuoItem[i].SalesItemCode)
                {
                    itemExist = true;
                }
            }
        }

        // Reached for a new item whose code is not already in the list; a duplicate new item falls
        // through to the final alert.
        if (itemExist == false && Request.Params["type"] == "newItem")
        {
            SalesItemModel.SalesItemCodeName = txtSalesItemCodeName.Text;
            SalesItemModel.SalesItemCode = txtSalesItemCode.Text;
            SalesItemModel.SalesItemName = txtSalesItemName.Text;
            // Both key and pk are set to the item code. getScreenData later matches the page key
            // against pk, so the code also serves as the item's identity.
            SalesItemModel.key = txtSalesItemCode.Text;
            SalesItemModel.pk = txtSalesItemCode.Text;
            SalesItemModel.Quantity = txtQuantity.Text;
            SalesItemModel.Rate = txtRate.Text;
            SalesItemModel.ItemValue = txtItemValue.Text;
            SalesItemModel.UOM = txtUOM.Text;
            SalesItemModel.Remarks = txtRemarks.Text;
            // Appends to the existing session list when there is one; otherwise the new list holds
            // just this item.
            if (Session["SalesQuotationModelItem"] != null)
            {
                ListQuoItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
                ListQuoItem.Add(SalesItemModel);
            }
            else
            {
                ListQuoItem.Add(SalesItemModel);
            }
            Session["SalesQuotationModelItem"] = ListQuoItem;

            // Recomputes the total from every item rather than adding to it; for example,
            // ItemValues "100" and "25.5" give a BasicValue of "125.50".
            float BasicValue = 0;
            for (int i = 0; i < ListQuoItem.Count; i++)
            {
                BasicValue = BasicValue + CommonUtility.StringToFloatDefault(ListQuoItem[i].ItemValue);
            }
            // Requires Session["SalesQuotationModel"] to be set, because it is cast and its
            // BasicValue is assigned without a null check.
            Web_SalesQuotationModel smodel = (Web_SalesQuotationModel)Session["SalesQuotationModel"];
            smodel.BasicValue = BasicValue.ToString("0.00");
            Session["SalesQuotationModel"] = smodel;

            Response.Redirect("SalesQuotationItemList.aspx?screencode=" + HttpUtility.UrlEncode(Request.QueryString["screencode"]) + "&key=" + HttpUtility.UrlEncode(Request.QueryString["key"]));
        }
        else if (Request.Params["type"] == "EditItem")
        {
            // In edit mode, the ItemCode parameter names the entry being edited, and
            // txtSalesItemCode may hold a new code for it.
            ListQuoItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
            string ItemID = Request.Params["ItemCode"];
            int UpdateListItem = 0;
            // Counts other entries that already use the new code. For example, with items A and B,
            // editing A (ItemCode=A) and changing its code to B gives a count of 1, so the alert
            // is shown and nothing changes.
            for (int i = 0; i < ListQuoItem.Count; i++)
            {
                if (txtSalesItemCode.Text == ListQuoItem[i].SalesItemCode && ItemID != ListQuoItem[i].SalesItemCode)
                {
                    UpdateListItem = UpdateListItem + 1;
                }
            }
            if (UpdateListItem == 0)
            {
                // Overwrites, in place, each entry whose code equals the original ItemCode,
                // including its key and pk.
                for (int i = 0; i < ListQuoItem.Count; i++)
                {
                    if (ItemID == ListQuoItem[i].SalesItemCode)
                    {
                        Web_SalesQuotationModelItem smodel = ListQuoItem[i];
                        smodel.SalesItemCodeName = txtSalesItemCodeName.Text;
                        smodel.SalesItemCode = txtSalesItemCode.Text;
                        smodel.SalesItemName = txtSalesItemName.Text;
                        smodel.key = txtSalesItemCode.Text;
                        smodel.pk = txtSalesItemCode.Text;
                        smodel.Quantity = txtQuantity.Text;
                        smodel.Rate = txtRate.Text;
                        smodel.ItemValue = txtItemValue.Text;
                        smodel.UOM = txtUOM.Text;
                        smodel.Remarks = txtRemarks.Text;
                        ListQuoItem[i] = smodel;
                    }
                }

                // Sums the item values the same way as the add path, so the header's BasicValue
                // matches the edited list before the redirect.
                float ItemValue = 0;
                for (int i = 0; i < ListQuoItem.Count; i++)
                {
                    ItemValue = ItemValue + CommonUtility.StringToFloatDefault(ListQuoItem[i].ItemValue);
                }
                Web_SalesQuotationModel smodel1 = (Web_SalesQuotationModel)Session["SalesQuotationModel"];
                smodel1.BasicValue = ItemValue.ToString("0.00");
                Session["SalesQuotationModel"] = smodel1;
                Response.Redirect("SalesQuotationItemList.aspx?screencode=" + HttpUtility.UrlEncode(Request.QueryString["screencode"]) + "&key=" + HttpUtility.UrlEncode(Request.QueryString["key"]));
            }
            else
            {
                // A clash with another entry's code leaves the list unchanged and shows a browser
                // alert on the returned page.
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "script", "alert(\"Line item already exist.\")", true);
            }
        }
        else
        {
            // Reached for a duplicate new item or for any type other than newItem or EditItem.
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "script", "alert(\"Line item already exist.\")", true);
        }
    }
    /// <summary>
    /// Any value except the exact text "0.0" is decremented; after one press a value of 0 becomes
    /// "0", not "0.0", so later presses still go through this branch.
    /// </summary>
    protected void btnMinus_Click(object sender, EventArgs e)
    {
        string value = txtQuantity.Text;
        if (value == "" || value != "0.0")
        {
            // Empty or unparsable text counts as 0. A value below 1 becomes 0, so the quantity
            // never goes negative; for example, "2.5" gives "1.5" and "0.4" gives "0".
            double quantityCount = value != "" && double.TryParse(value, out double parsed) ? parsed : 0;
            if (quantityCount < 1)
            {
                quantityCount = 0;
            }
            else {
                quantityCount = quantityCount - 1;
            }
            txtQuantity.Text = quantityCount.ToString();
        }
    }
    /// <summary>
    /// Adds one to the quantity; an empty box becomes "1".
    /// </summary>
    protected void btnPlus_Click(object sender, EventArgs e)
    {
        string value = txtQuantity.Text;
        if (value == "" || value == "0.0")
        {
            // Here the value is either empty, giving 1, or the text "0.0", which gives 1 as well.
            double quantityCount = value == "" ? 1 : Convert.ToDouble(value) + 1;
            txtQuantity.Text = quantityCount.ToString();
        }
        else
        {
            // Unparsable text counts as 0, so for example "abc" becomes "1" and "3" becomes "4".
            double quantityCount = (double.TryParse(value, out double parsed) ? parsed : 0) + 1;
            txtQuantity.Text = quantityCount.ToString();
        }
    }
    #endregion
    //get screen data
    public void  getScreenData()
    {
        // Repeats the caller's parameter check, because the method is public and can be called on
        // its own.
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {
            string sql = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<System.Data.SqlClient.SqlParameter> parameters = new List<System.Data.SqlClient.SqlParameter>()
            {
                new System.Data.SqlClient.SqlParameter("@screencode", Request.Params["screencode"]),
         };
            // The screencode comes from Request.Params, so it may come from the query string,
            // form, cookies or server variables.
            dtScreen = DrariFen.Lib.DBHelper.ExecuteSqlDataTable(sql, false, parameters);
            // The rest of the setup runs only when exactly one Screen row matches; with zero or
            // several rows the page stays empty.
            if (dtScreen.Rows.Count == 1)
            {
                // TitleQuery is SQL text stored in the Screen row and receives only @key. Its
                // result replaces Title only when it is a single cell.
                if (dtScreen.Rows[0]["TitleQuery"].ToString() != "")
                {
                    //title data
                    string qry = dtScreen.Rows[0]["TitleQuery"].ToString();
                    List<System.Data.SqlClient.SqlParameter> parm2 = new List<System.Data.SqlClient.SqlParameter>()
                    {
                        new System.Data.SqlClient.SqlParameter("@key", Request.Params["key"]),
                    };
                    DataTable dt = DrariFen.Lib.DBHelper.ExecuteSqlDataTable(qry, false, parm2);
                    if (dt.Rows.Count == 1 && dt.Columns.Count == 1)
                    {
                        dtScreen.Rows[0]["Title"] = dt.Rows[0][0].ToString();
                    }
                }
                DataSet ds = new System.Data.DataSet();
                // DataQuery is SQL text stored in the Screen row and receives @key and @usercode.
                // The usercode cookie must be present, because its Value is read directly.
                if (dtScreen.Rows[0]["DataQuery"].ToString() != "")
                {
                    string qry = dtScreen.Rows[0]["DataQuery"].ToString();
                    List<System.Data.SqlClient.SqlParameter> parm2 = new List<System.Data.SqlClient.SqlParameter>()
                    {
                        new System.Data.SqlClient.SqlParameter("@key",Request.Params["key"]),
                        new System.Data.SqlClient.SqlParameter("@usercode", Request.Cookies["usercode"].Value),
                    };
                    // This query runs through its own connection and adapter; the finally block
                    // closes that connection even when Fill throws.
                    System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(DrariFen.Lib.DBHelper.GetConStr());
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(qry, con);
                    cmd.Parameters.AddRange(parm2.ToArray());
                    System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    con.Open();
                    try
                    {
                        adap.Fill(ds);
                    }
                    finally
                    {
                        con.Close();
                    }
                    // Only the first result table of DataQuery is used; it feeds the item pick
                    // list.
                    dtSalesItemData = ds.Tables[0];
                    rptrSalesItemlist.DataSource = dtSalesItemData;
                    rptrSalesItemlist.DataBind();
                    // Caches the pick list so that txtSalesItemCodeName_TextChanged can look items
                    // up on later postbacks, when dtSalesItemData starts out empty again.
                    Session["dtSalesItemData"] = dtSalesItemData;

                    if (Session["SalesQuotationModelItem"] != null)
                    {
                        List<Web_SalesQuotationModelItem> ListQuoItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
                        for (int i = 0; i < ListQuoItem.Count; i++)
                        {
                            // The key is compared with pk, which the save paths set to the item
                            // code. A key in quotation-plus-item form matches only an item whose
                            // code equals that whole string.
                            if (Request.QueryString["key"] == ListQuoItem[i].pk)
                            {
                                // Stores the matched item's code in ViewState; no code in this
                                // page reads it back.
                                ViewState["QuoItemCode"] = ListQuoItem[i].SalesItemCode;
                                txtSalesItemCodeName.Text = ListQuoItem[i].SalesItemCodeName;
                                txtSalesItemCode.Text = ListQuoItem[i].SalesItemCode;
                                txtSalesItemName.Text = ListQuoItem[i].SalesItemName;
                                txtQuantity.Text = ListQuoItem[i].Quantity;
                                txtRate.Text = ListQuoItem[i].Rate;
                                txtItemValue.Text = ListQuoItem[i].ItemValue;
                                txtUOM.Text = ListQuoItem[i].UOM;
                                txtRemarks.Text = ListQuoItem[i].Remarks;
                            }
                        }
                    }
                }

            }
        }
        else
        {
            // no parameters passed, invalid page call
            Response.Write("{\"responsecode\":\"3\"}");
        }
    }
    //text changed
    protected void txtSalesItemCodeName_TextChanged(object sender, EventArgs e)
    {
        string SalesItemCodeName = txtSalesItemCodeName.Text;
        // Falls back to an empty table when nothing is cached, so no textbox changes.
        dtSalesItemData = (DataTable)Session["dtSalesItemData"] ?? new DataTable();
        // Each row whose SalesItemCodeName equals the typed text fills the code, name and UOM, so
        // when several rows match, the last one wins.
        for (int i = 0; i < dtSalesItemData.Rows.Count; i++)
        {
            if (SalesItemCodeName == dtSalesItemData.Rows[i]["SalesItemCodeName"].ToString())
            {
                txtSalesItemCode.Text = dtSalesItemData.Rows[i]["SalesItemCode"].ToString();
                txtSalesItemName.Text = dtSalesItemData.Rows[i]["SalesItemname"].ToString();
                txtUOM.Text = dtSalesItemData.Rows[i]["SUoM"].ToString();
            }
        }
    }
}
