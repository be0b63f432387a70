using System;
using System.Web;

// Base of the logged-in web pages: without the usercode cookie that Login sets, the user goes to Login.
public class Web_page1 : System.Web.UI.Page
{
    protected override void OnInit(EventArgs e)
    {
        HttpCookie cookieUser = Request.Cookies["usercode"];
        if (cookieUser == null || cookieUser.Value == "")
        {
            Response.Redirect("Login.aspx", true);
        }
        base.OnInit(e);
    }
}
