/*
 * Checks the session and access rights before showing the list: with no session `pk` it emits the
 * `GoLogin` script, without view rights the `GoMain` script, and only otherwise data-binds
 * `rptrDesign1`.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Web.UI.WebControls.WebParts;
using AlteNor;
using System.Data.SqlClient;



public partial class web_SalesInquiryItemList : System.Web.UI.Page
{
    StaticParameter SP = new StaticParameter();
    GlobalData.AccessRight AR = new GlobalData.AccessRight();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["pk"] == null)
        {
            string strScript = "<script language = 'Javascript'>GoLogin()</Script>";
            ClientScript.RegisterStartupScript(GetType(), "GoLogin", strScript);
            return;
        }

        // The screen code is read from the request parameters, and the result replaces the default
        // `AR` created with the field.
        AR = GlobalData.CheckAccessRight(Request.Params.Get("screencode"));

        if (AR.AllowView == 0)
        {
            string strScript = "<script language = 'Javascript'>GoMain()</Script>";
            ClientScript.RegisterStartupScript(GetType(), "GoMain", strScript);
            return;
        }

        rptrDesign1.DataBind();
    }
}
