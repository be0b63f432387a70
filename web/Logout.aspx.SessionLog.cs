/*
 * Ends the user's sign-in. On load it calls clsMasterPage.getLogout with this page. logout then
 * abandons the session, signs out of forms authentication, expires the session-id cookie and every
 * selectedKeys cookie, and closes the user's open tblSessions row. Session values can still be
 * read after Abandon during this request, and the tblSessions step depends on that. The finally
 * block then empties them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Linq;
using FortuneCryptLib;



public partial class web_Logout : System.Web.UI.Page
{
    FortuneCryptLib.LibFortuneCrypter cc = new FortuneCryptLib.LibFortuneCrypter();

    FortuneCryptLib.UserAccess oo = new FortuneCryptLib.UserAccess();

    zalronex.VoucherSQLAccess cv = new zalronex.VoucherSQLAccess();

    zalronex.SqlFunctions objsql = new zalronex.SqlFunctions();

    protected void Page_Load(object sender, EventArgs e)
    {
        clsMasterPage.getLogout(this.Page);
        logout();

      

    }

    protected void logout()
    {
        try
        {
            Session.Abandon();
            FormsAuthentication.SignOut();

            Response.Cookies.Clear();
            // An empty session-id cookie dated two days back tells the browser to delete the one
            // it has stored.
            Response.Cookies.Add(new HttpCookie("ASP.NET_SessionId", ""));
            Response.Cookies["ASP.NET_SessionId"].Expires = DateTime.Now.AddDays(-2);

            

            // Each incoming cookie whose name begins with selectedKeys is sent back blank and
            // dated a day back, so the browser drops it.
            for (int i = 0; i < Request.Cookies.Count; i++)
            {
                if (Request.Cookies[i].Name.StartsWith("selectedKeys"))
                {
                    Response.Cookies[Request.Cookies[i].Name].Value = "";

                    Response.Cookies[Request.Cookies[i].Name].Expires = DateTime.Now.AddDays(-1);
                }
            }


            if (Session["LoginUserName"] != null && Session["CompanyID"] != null)
            {
                // Single quotes are doubled so that a value containing an apostrophe stays inside
                // the SQL string literal.
                string loginUser = Session["LoginUserName"].ToString().Replace("'", "''");
                string companyId = Session["CompanyID"].ToString().Replace("'", "''");

                DateTime CurrentTime = cv.getNetworkTime();
                // DATEDIFF(ss, ...) gives the seconds from btime of the open row to CurrentTime.
                // For example, a btime 600 seconds earlier with LicenseExpiryTime 900 passes the
                // check below, and that row gets logouttime and IsSessionOpen=0. An empty result
                // means no open row, and the update is skipped.
                string res = cv.GetSysData("SELECT DATEDIFF(ss,btime,'" + CurrentTime + "') FROM tblSessions where LoginID='" + loginUser + "' and CompanyID='" + companyId + "' and logouttime is null", true);

                if (res.Length > 0 && Convert.ToInt32(res) <= clsMasterPage.LicenseExpiryTime)
                {
                    cv.ExecuteCommand("update tblSessions set logouttime='" + CurrentTime + "',IsSessionOpen=0 where LoginID='" + loginUser + "' and CompanyID='" + companyId + "' and Id in (SELECT id from tblSessions where LoginID='" + loginUser + "' and CompanyID='" + companyId + "' and logouttime is null)");
                }

            }
        }
        catch (Exception ex)
        {


        }
        finally
        {
            Session.RemoveAll();
        
        }
    }

   
}
