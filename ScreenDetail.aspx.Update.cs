/*
 * Saves an edited screen definition when Submit is clicked: the handler builds a single UPDATE
 * statement for the Screens row whose ScreenID matches the ScreenID box, passes every box's text
 * through SqlText first, and hands the statement to VeryFunctions.Database to run.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class ScreenDetail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        VeryFunctions objVF = new VeryFunctions();

        string sUpdate = "update Screens set ";
        sUpdate += "ScreenCode='" + SqlText(txtScreenCode.Text) + "',";
        sUpdate += "Title='" + SqlText(txtTitle.Text) + "',";
        sUpdate += "TitleQuery='" + SqlText(txtTitleQuery.Text) + "',";
        sUpdate += "DataQuery='" + SqlText(txtDataQuery.Text) + "',";
        sUpdate += "Filter='" + SqlText(txtFilter.Text) + "',";
        sUpdate += "ItemHeight='" + SqlText(txtItemHeight.Text) + "',";
        sUpdate += "ItemDesign='" + SqlText(txtItemDesign.Text) + "',";
        sUpdate += "Approval='" + SqlText(txtApproval.Text) + "' ";
        sUpdate += "where ScreenID='" + SqlText(txtScreenID.Text) + "';";
        
        objVF.Database("update", "SQLStringExecutnQueryString", sUpdate, "");
    }

    private static string SqlText(string value)
    {
        // Doubles each single quote, so O'Neil is written as O''Neil inside its quoted literal,
        // and turns null into an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }
}
