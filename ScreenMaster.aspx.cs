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
    /// <summary>
    /// GridView1 binds itself through SqlDataSource1 declaratively; Page_Load only checks the admin code,
    /// which a visit without it (ScreenDetail's redirect after a save) keeps from the session.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["admincode"] != null)
        {
            Session["admincode"] = Request.QueryString["admincode"];
        }
        if (Convert.ToString(Session["admincode"]) != ConfigurationManager.AppSettings["admincode"])
        {
            Response.Redirect("Index.aspx");
        }
    }
}
