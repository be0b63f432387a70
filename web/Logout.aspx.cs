/*
 * Signs the user out by replacing the usercode and password cookies with empty, long-expired
 * copies so the browser drops them. It then returns to Login.aspx, whose automatic sign-in finds
 * no cookie.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class web_Logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        HttpCookie cookieUser = new HttpCookie("usercode", "");
        cookieUser.Expires = DateTime.Today.AddYears(-10);
        Response.Cookies.Add(cookieUser);

        HttpCookie cookiePass = new HttpCookie("password", "");
        cookiePass.Expires = DateTime.Today.AddYears(-10);
        Response.Cookies.Add(cookiePass);

        Response.Redirect("Login.aspx");
    }
}
