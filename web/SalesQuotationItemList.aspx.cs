/*
 * Shows the line items of the sales quotation being edited, taken from the list in
 * Session["SalesQuotationModelItem"] that the detail page builds. Each load copies that list into
 * a new DataTable and binds it to rptrDesign1, and the back link returns to the header page with
 * the same key.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class web_SalesQuotationItemList : Web_LoggedInPage, IRequiresSessionState
{
    protected HtmlAnchor linkBackPress;
    protected TextBox txtSearch;
    protected Image imgSearch;
    protected Repeater rptrDesign1;
    protected HtmlGenericControl ulDesign1;
    protected PlaceHolder phDesign1;

    public DataTable dtScreen = new DataTable();   //Screen data
    protected void Page_Load(object sender, EventArgs e)
    {
        // Request.Params is used for the key, so its value may come from more than the query
        // string.
        linkBackPress.HRef = "SalesQuotationHeaderAddEdit.aspx?screencode=q_sqh_e&key=" + HttpUtility.UrlEncode(Request.Params["key"]);
        List<Web_SalesQuotationModelItem> ListQuoItem = (List<Web_SalesQuotationModelItem>)Session["SalesQuotationModelItem"];
        DataTable dt = new DataTable();
        dt.Columns.Add("SalesItemCodeName", typeof(string));
        dt.Columns.Add("SalesItemCode", typeof(string));
        dt.Columns.Add("SalesItemName", typeof(string));
        dt.Columns.Add("key", typeof(string));
        dt.Columns.Add("pk", typeof(string));
        // Quantity is the only non-string column, so each item's Quantity text is converted to
        // float when its row is added.
        dt.Columns.Add("Quantity", typeof(float));
        dt.Columns.Add("Rate", typeof(string));
        dt.Columns.Add("ItemValue", typeof(string));
        dt.Columns.Add("UOM", typeof(string));
        dt.Columns.Add("Remarks", typeof(string));
        // When no session list exists, the repeater is not bound and shows no rows.
        if (ListQuoItem != null)
        {
            for (int i = 0; i < ListQuoItem.Count; i++)
            {
                dt.Rows.Add(ListQuoItem[i].SalesItemCodeName, ListQuoItem[i].SalesItemCode, ListQuoItem[i].SalesItemName, ListQuoItem[i].key, ListQuoItem[i].pk, ListQuoItem[i].Quantity, ListQuoItem[i].Rate, ListQuoItem[i].ItemValue, ListQuoItem[i].UOM, ListQuoItem[i].Remarks);
                // Each row is marked unchanged after it is added; the table is rebuilt on every
                // load and is used only for display.
                dt.AcceptChanges();
            }
            rptrDesign1.DataSource = dt;
            rptrDesign1.DataBind();
        }
    }
}
