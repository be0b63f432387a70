/*
 * Builds the item list for a sales inquiry from the item models kept in session, copying each into
 * a DataTable row and binding the table to a repeater. The back link returns to the inquiry header
 * editor with the same key.
 */
using DrariFen.Lib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class web_SalesInquiryItemList : Web_LoggedInPage
{
    public DataTable dtScreen = new DataTable();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, including postbacks, and passes the current key through
        // unchanged.
        linkBackPress.HRef = "SalesInquiryHeaderAddEdit.aspx?screencode=q_sih_e&key=" + Request.Params["key"];
        
        List<Web_SalesInquiryModelItem> SalesInquiryModelItem = (List<Web_SalesInquiryModelItem>)Session["SalesInquiryModelItem"];

        // These columns match the model properties in the order of the Rows.Add call below; the
        // values are positional, so the two must stay in step.
        DataTable dtd = new DataTable();
        dtd.Columns.Add("SalesItemCodeName", typeof(string));
        dtd.Columns.Add("SalesItemCode", typeof(string));
        dtd.Columns.Add("SalesItemName", typeof(string));
        dtd.Columns.Add("key", typeof(string));
        dtd.Columns.Add("pk", typeof(string));
        dtd.Columns.Add("ref", typeof(string));
        dtd.Columns.Add("Quantity", typeof(float));
        dtd.Columns.Add("UOM", typeof(string));
        dtd.Columns.Add("Action", typeof(string));
        dtd.Columns.Add("Remarks", typeof(string));

        
        // With no item list in session, the repeater is not bound.
        if (SalesInquiryModelItem != null)
        {
            for (var i = 0; i < SalesInquiryModelItem.Count; i++)
            {
                dtd.Rows.Add(SalesInquiryModelItem[i].SalesItemCodeName, SalesInquiryModelItem[i].SalesItemCode, SalesInquiryModelItem[i].SalesItemName, SalesInquiryModelItem[i].key, SalesInquiryModelItem[i].pk, SalesInquiryModelItem[i].reference, SalesInquiryModelItem[i].Quantity, SalesInquiryModelItem[i].UOM, SalesInquiryModelItem[i].Action, SalesInquiryModelItem[i].Remarks);
                // Marks the rows added so far as unchanged.
                dtd.AcceptChanges();
            }

            rptrDesign1.DataSource = dtd;
            rptrDesign1.DataBind();
        }
    }
}
