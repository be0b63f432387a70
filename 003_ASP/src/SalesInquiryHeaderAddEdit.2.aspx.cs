using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using static System.Net.Mime.MediaTypeNames;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;

public partial class web_SalesInquiryHeaderAddEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request fills defaults; on postbacks the status and date come back from
        // view state, so re-setting them here would overwrite what the user typed.
        if (!Page.IsPostBack)
        {
            // A missing "q" parameter gives null, which falls through to the new-inquiry branch.
            string qrystr = Request.QueryString["q"];
            if(qrystr == "edit" )
            {
              
            }
            else if(qrystr == "delete")
            {
              
            }
            else
            {
                txtDocumentStatus.Text = "Open";
                // Day-first format, e.g. 5 March 2024 becomes "05/03/2024"; any parsing of
                // txtDocDate must use the same pattern.
                txtDocDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
               
            }
        }
    }
    protected void btnItems_Click(object sender, EventArgs e)
    {
        
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
       
    }


    protected void txtItemCode_TextChanged(object sender, EventArgs e)
    {
        
    }

    protected void txtCustomer_TextChanged(object sender, EventArgs e)
    {
    }

    protected void gvAllItemDetails_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
       
    }

}
