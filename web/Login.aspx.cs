/*
 * Signs users in against the UserMst table and remembers them with two long-lived cookies. A
 * button click transforms the typed password with MobileAPI.Encrypt and checks the code and
 * password. It then stores the user code and a forms-authentication ticket holding that
 * transformed password. On later visits Page_Load reads both back and repeats the same database
 * check, then either goes to the main list or deletes the cookies and shows the form.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DrariFen.Lib;

public class web_Login : System.Web.UI.Page
{
    protected TextBox txtUserName;
    protected TextBox txtPassword;
    protected Button btnLogin;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only a browser that already has a usercode cookie is checked; a first visit falls
        // through to the login form.
        if (Request.Cookies["usercode"] != null)
        {
            string usercode, password;

            usercode = Request.Cookies["usercode"].Value;
            FormsAuthenticationTicket ticket = Web_LoggedInPage.LoginTicket(Request);
            // The ticket's password is used only when the ticket exists and was issued for this
            // same user code; otherwise an empty password is queried.
            password = ticket != null && ticket.Name == usercode ? ticket.UserData : "";

            string sqlText = "SELECT * FROM UserMst WHERE code = @Usercode AND Password = @Password";
            List<SqlParameter> sqlParam = new List<SqlParameter>()
            {
                new SqlParameter("@Usercode", usercode),
                new SqlParameter("@Password", password)
            };

            DataTable dtUser = DBHelper.ExecuteSqlDataTable(sqlText, false, sqlParam);

            // Requires exactly one row and an exact, case-sensitive C# string match on top of the
            // SQL comparison, whose case rules depend on the column collation.
            if (!(dtUser.Rows.Count == 1 && dtUser.Rows[0]["Password"].ToString() == password))
            {
                HttpCookie cookieUser = new HttpCookie("usercode", "");
                // A past expiry makes the browser delete the cookie, so the next visit does not
                // try to sign in automatically.
                cookieUser.Expires = DateTime.Today.AddYears(-10);
                Response.Cookies.Add(cookieUser);

                HttpCookie cookiePass = new HttpCookie("password", "");
                cookiePass.Expires = DateTime.Today.AddYears(-10);
                Response.Cookies.Add(cookiePass);
            }
            else
            {
                Response.Redirect("MainList.aspx?screencode=s1&key=");
            }
        }
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        string usercode = txtUserName.Text;
        // Stored passwords must be in the form MobileAPI.Encrypt produces from the typed text and
        // its length, because the query compares that value directly.
        string password = MobileAPI.Encrypt(txtPassword.Text, txtPassword.Text.Length);

        string sqlText = "SELECT * FROM UserMst WHERE code = @Usercode AND Password = @Password";
        List<SqlParameter> sqlParam = new List<SqlParameter>()
        {
            new SqlParameter("@Usercode", usercode),
            new SqlParameter("@Password", password)
        };

        DataTable dtUser = DBHelper.ExecuteSqlDataTable(sqlText, false, sqlParam);

        if (dtUser.Rows.Count != 1 || dtUser.Rows[0]["Password"].ToString() != password)
        {
            // This reloads the login page; with no usable cookies the form shows again, with no
            // error message.
            Response.Redirect("Login.aspx");
        }
        else
        {
            HttpCookie cookieUser = new HttpCookie("usercode", txtUserName.Text);
            // A ten-year expiry from today keeps the user signed in across browser restarts until
            // Logout clears the cookie.
            cookieUser.Expires = DateTime.Today.AddYears(10);
            Response.Cookies.Add(cookieUser);

            // The password cookie keeps a ticket encrypted with the machine key, not the password itself.
            HttpCookie cookiePass = new HttpCookie("password", FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, usercode, DateTime.Now, DateTime.Today.AddYears(10), true, password)));
            cookiePass.Expires = DateTime.Today.AddYears(10);
            Response.Cookies.Add(cookiePass);

            // Both cookies must be added before this redirect, because the redirect ends the
            // response.
            Response.Redirect("MainList.aspx?screencode=s1&key=");
        }
    }
}
