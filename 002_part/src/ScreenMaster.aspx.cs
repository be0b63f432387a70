using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class ScreenMaster : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["admincode"] = Request.QueryString["admincode"];
        if (Convert.ToString(Session["admincode"]) != @System.Configuration.ConfigurationManager.AppSettings["admincode"])
        {
            Response.Redirect("Index.aspx");
        }
    }
}
