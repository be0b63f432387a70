using System;
using System.Web;
using System.Web.Security;

// Base of the logged-in web pages: unless the usercode cookie that Login sets names the user of the
// ticket in its password cookie, the user goes to Login.
public class Web_LoggedInPage : System.Web.UI.Page
{
    protected override void OnInit(EventArgs e)
    {
        HttpCookie cookieUser = Request.Cookies["usercode"];
        FormsAuthenticationTicket ticket = LoginTicket(Request);
        if (cookieUser == null || cookieUser.Value == "" || ticket == null || ticket.Name != cookieUser.Value)
        {
            Response.Redirect("Login.aspx", true);
        }
        base.OnInit(e);
    }

    // The ticket that Login keeps in the password cookie, encrypted and signed with the machine key, with
    // the user's stored password form as its user data; null when the cookie is missing or was altered.
    public static FormsAuthenticationTicket LoginTicket(HttpRequest request)
    {
        HttpCookie cookiePass = request.Cookies["password"];
        try
        {
            return cookiePass == null ? null : FormsAuthentication.Decrypt(cookiePass.Value);
        }
        catch (Exception)
        {
            return null;
        }
    }
}
