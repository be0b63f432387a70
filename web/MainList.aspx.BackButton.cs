/*
 * Renders a list screen chosen by the screencode query value and handles its back button. On first
 * load, the screen's tblScreenMaster row for the current plant picks one of three designs. The
 * matching placeholder is shown, and clsD1, clsD2 or clsD3 fills it, with back-button visibility
 * passed along. The back click blanks the screen's selectedKeys cookie and asks back_Func for the
 * parent screen through ScreenCodeRef. It then redirects there, to Home.aspx, or to a fixed
 * supplier screen in add mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FortuneCryptLib;
using System.Web.Configuration;
using System.Security;


public partial class web_MainList : System.Web.UI.Page
{
    zalronex.SqlFunctions objsql = new zalronex.SqlFunctions();

    /// <summary>
    /// Protected so the page's markup, which derives from this class, can read the design, title
    /// and description.
    /// </summary>
    protected DataTable dtScreen = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
     
        // Only the first request builds the screen; postbacks such as the back click skip this
        // block.
        if (!IsPostBack)
        {
            if (Request.QueryString["screencode"] != null)
            {


                string screenCode = Request.QueryString["screencode"];
                string key = Request.QueryString["key"];


                dtScreen = objsql.GetDataTable("Select Design,ScreenDetailName as Title,Description from tblScreenMaster where screencode='" + screenCode.Replace("'", "''") + "' and companyID='" + clsMasterPage.plantID + "' and DeleteFlag=0");
                if (dtScreen.Rows.Count > 0)
                {
                    // Design names match case-insensitively, so "DESIGN2" shows phDesign2. With no
                    // row or an unknown name, no placeholder is shown and nothing renders below.
                    if (dtScreen.Rows[0]["design"].ToString().ToLower() == "Design1".ToLower())
                        phDesign1.Visible = true;
                    else if (dtScreen.Rows[0]["design"].ToString().ToLower() == "Design2".ToLower())
                        phDesign2.Visible = true;
                    else if (dtScreen.Rows[0]["design"].ToString().ToLower() == "Design3".ToLower())
                        phDesign3.Visible = true;
                }




                bool hideBackButton = objsql.LightGridHomeType(screenCode);


                // The user1 query value forces the back button hidden whatever LightGridHomeType
                // returned. It also hides the logout block and narrows the search block to 48px.
                if (Request.QueryString["user"] == "user1")
                {
                    hideBackButton = true;
                    dvLogout.Visible = false;
                    dvSearch.Style.Add("width", "48px");
                }

                DataTable dt = new DataTable();

                if (dtScreen.Rows.Count > 0)
                {
                    if (dtScreen.Rows[0]["design"].ToString().ToLower() == "Design1".ToLower())
                        clsD1.getDesign(screenCode, key, rptrDesign1, hideBackButton, hideBackPress);

                    if (dtScreen.Rows[0]["design"].ToString().ToLower() == "Design2".ToLower())
                        clsD2.getDesign(screenCode, key, rptrDesign2, hideBackButton, hideBackPress);

                    if (dtScreen.Rows[0]["design"].ToString().ToLower() == "Design3".ToLower())
                    {
                        GridViewDesign3.EmptyDataText = "No Records Found";
                        clsD3.getDesign(screenCode, key, GridViewDesign3,ImgBackButton,  hideBackButton, hideBackPress);
                    }
                }

                // If the design code left linkBackPress hidden, it is shown anyway, and the arrow
                // markup is appended to whatever InnerHtml already holds.
                if (linkBackPress.Visible == false)
                {
                    linkBackPress.Visible = true;
                    linkBackPress.InnerHtml += "<div class=\"back-button\"> " +
                                              "<i class=\"fas fa-arrow-left\"></i>" +
                                            "</div>";
                }

            }

            else { Response.Redirect("Login.aspx"); }
        }
    }

    protected void back_btn_Click(object sender, EventArgs e)
    {
        // Screens 1000 and 1001, or a missing screen code, expire the ss_refresh cookie. The redirect
        // below means the placeholder's script never renders, so the redirect itself expires it.
        if (Request.QueryString["screencode"] == "1000" || Request.QueryString["screencode"] == "1001" || String.IsNullOrEmpty(Request.QueryString["screencode"]))
        {
            phRemoveCookie.Visible = true;
            // The path is the request path up to its last slash, e.g. /app/web/MainList.aspx gives
            // /app/web. A browser replaces a stored cookie only when both name and path match.
            Response.Cookies["ss_refresh"].Path = Request.Path.Substring(0, Request.Path.LastIndexOf('/'));
            Response.Cookies["ss_refresh"].Expires = DateTime.Now.AddDays(-10);
        }

        // A missing key also passes, since null differs from the empty string. Only an explicitly
        // empty ?key= skips this block.
        if (Request.QueryString["key"] != "")
        {
            HttpCookie myCookie = new HttpCookie("'selectedKeys_" + Request.QueryString["screencode"] + "'");
            DateTime now = DateTime.Now;

            // Set the cookie value.
            myCookie.Value = DateTime.Now.ToString();
            // Set the cookie expiration date.
            myCookie.Expires = now.AddMinutes(1);

            // Sends selectedKeys_<screencode> back with an empty value, clearing the selection
            // kept for this screen.
            Response.Cookies["selectedKeys_" + Request.QueryString["screencode"]].Value = "";

        }

        String screenCode = Request.QueryString["screencode"];
        String Key = Request.QueryString["key"];

        String backCode = back_Func(screenCode.ToString());

        Response.Redirect(backCode.ToString());



    }

    public String back_Func(string Currenscreen)
    {

        DataSet ds = new DataSet();
        ds = objsql.GetDataSet("SELECT b.screencode,b.Design,b.ScreenDetailName,b.ScreenCodeRef FROM tblScreenMaster b WHERE b.ScreenCode = '" + (Currenscreen ?? "").Replace("'", "''") + "' and b.CompanyId = '" + clsMasterPage.plantID + "' and b.DeleteFlag = 0");

        // Response.Redirect(url) ends the response by default. So with no matching row, the
        // Rows[0] read below is not reached and the user lands on home.aspx.
        if (ds.Tables[0].Rows.Count == 0)
        {
            Response.Redirect("home.aspx");



        }

        String BackScreencode = ds.Tables[0].Rows[0]["ScreenCodeRef"].ToString();

          
      // Screens 1000 and 1001 opened as user1 get no parent, so the result falls to Home.aspx
      // unless add mode applies.
      if((Request.QueryString["screencode"]=="1000"||
            Request.QueryString["screencode"] == "1001") &&
            Request.QueryString["user"]=="user1"
            )
      {
          BackScreencode = "";
      }


        string key = objsql.generateKey(15);
        
        String returnURL;

        

        HttpCookie myCookie = new HttpCookie("'selectedKeys_" + Request.QueryString["screencode"] + "'");
        DateTime now = DateTime.Now;

        // Set the cookie value.
        myCookie.Value = DateTime.Now.ToString();
        // Set the cookie expiration date.
        myCookie.Expires = now.AddMinutes(1);

        Response.Cookies["selectedKeys_" + Request.QueryString["screencode"]].Value = "";

        // Order decides the target: add mode wins, then the parent code, then Home.aspx. For
        // example, ScreenCodeRef 205 without add mode gives MainList.aspx?screencode=205. A DBNull
        // parent turns into an empty string through ToString, so it leads to Home.aspx.
        if (Request.QueryString["VshortAddmode"] == "addmode")
        {
            returnURL = "MainList.aspx?screencode=99999&VselectRedirect=Suppliers";
        }

        else if(BackScreencode != null && BackScreencode != "")
        {
            returnURL = "MainList.aspx?screencode=" + BackScreencode + "";
        }
        else
        {
            returnURL = "Home.aspx";
        }

        
        return returnURL;

    }

   


}
