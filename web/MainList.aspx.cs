/*
 * Renders a list screen whose behaviour comes from a row in the Screen table, chosen by the
 * screencode query parameter. That row supplies SQL for the title and the list data, both run with
 * the key parameter and the usercode cookie. It also holds settings that pick one of three
 * layouts, show or hide the search box and set the item height. A few screen codes go to their own
 * edit pages instead, an approval screen runs its query and steps the browser back, and a one-time
 * message left in session shows as a toast.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DrariFen.Lib;

public class web_MainList : Web_LoggedInPage
{
    protected HtmlAnchor linkBackPress;
    protected HtmlGenericControl dvBackBtn;
    protected TextBox txtSearch;
    protected HtmlGenericControl dvSearch;
    protected HtmlGenericControl dvLogout;
    protected Repeater rptrDesign1;
    protected HtmlGenericControl ulDesign1;
    protected PlaceHolder phDesign1;
    protected Repeater rptrDesign2;
    protected HtmlGenericControl ulDesign2;
    protected PlaceHolder phDesign2;
    protected GridView GridViewDesign3;
    protected PlaceHolder phDesign3;
    protected Label lblMsg;
    protected PlaceHolder phToast;
    protected PlaceHolder phRemoveCookie;
    protected HtmlForm form1;

    /// <summary>
    /// Holds the Screen row for this request; it stays an empty table when the parameters are
    /// missing or the lookup fails, so code reading it must check the row count.
    /// </summary>
    public DataTable dtScreen = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both parameters must be present, though key may be empty; requests missing either are
        // sent to the s1 home list.
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {
            // s1 is the top-level list: it has no back button but offers logout and renders the
            // cookie-removal placeholder.
            if (Request.Params["screencode"] == "s1")
            {
                dvBackBtn.Visible = false;
                phRemoveCookie.Visible = true;
                dvLogout.Visible = true;
            }

            // An empty key on an s-prefixed screen marks a top-level list, so back goes to the s1
            // home; any other screen steps back through browser history.
            if (Request.Params["key"] == "" && Request.Params["screencode"].StartsWith("s"))
            {
                linkBackPress.HRef = "MainList?screencode=s1&key=";
            }
            else
            {
                linkBackPress.HRef = "javascript:window.history.back();";
            }


            // These three codes have their own pages and receive screencode and key unchanged; the
            // redirect ends the response, so no code below runs for them.
            if (Request.Params["screencode"] == "q_sih_e")
            {
                string screencode = Request.Params["screencode"];
                string key = Request.Params["key"];
                Response.Redirect("SalesInquiryHeaderAddEdit.aspx?screencode=" + screencode + "&key=" + key, true);
            }
            else if (Request.Params["screencode"] == "q_sqh_e")
            {
                string screencode = Request.Params["screencode"];
                string key = Request.Params["key"];
                Response.Redirect("SalesQuotationHeaderAddEdit.aspx?screencode=" + screencode + "&key=" + key, true);
            }
            else if (Request.Params["screencode"] == "q_cv_1")
            {
                string screencode = Request.Params["screencode"];
                string key = Request.Params["key"];
                Response.Redirect("ClientVisit.aspx?screencode=" + screencode + "&key=" + key, true);
            }

            // A message left in session by another page is shown once and then cleared, so a
            // refresh does not repeat it.
            if (Session["msg"] != null)
            {
                phToast.Visible = true;
                lblMsg.Text = Session["msg"].ToString();
                Session["msg"] = null;
            }

            try
            {
                string sqlText = "SELECT * FROM Screen WHERE screencode = @screencode";
                List<SqlParameter> sqlParam = new List<SqlParameter>()
                {
                    new SqlParameter("@screencode", Request.Params["screencode"])
                };
                dtScreen = DBHelper.ExecuteSqlDataTable(sqlText, false, sqlParam);
                // Any count other than one, such as an unknown screencode, leaves every layout
                // hidden, so no list is shown.
                if (dtScreen.Rows.Count == 1)
                {
                    if (dtScreen.Rows[0]["TitleQuery"].ToString() != "")
                    {
                        string sqlText2 = dtScreen.Rows[0]["TitleQuery"].ToString();
                        sqlParam = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"]),
                        new SqlParameter("@usercode", Request.Cookies["usercode"].Value)
                    };
                        DataTable dtTitle = DBHelper.ExecuteSqlDataTable(sqlText2, false, sqlParam);
                        // The title is replaced only by a single scalar result, one row with one
                        // column; any other shape keeps the Title stored in the Screen row.
                        if (dtTitle.Rows.Count == 1 && dtTitle.Columns.Count == 1)
                        {
                            dtScreen.Rows[0]["Title"] = dtTitle.Rows[0][0].ToString();
                        }

                    }

                    if (dtScreen.Rows[0]["DataQuery"].ToString() != "")
                    {
                        // These session entries are dropped each time a screen with a data query
                        // loads, so pages that read them afterwards find them unset until they
                        // store them again.
                        Session.Remove("SalesInquiryModelItem");
                        Session.Remove("SalesInquiryModel");
                        Session.Remove("FinFromDt");
                        Session.Remove("FinToDt");
                        Session.Remove("SalesQuotationModelItem");
                        Session.Remove("SalesQuotationModel");
                        Session.Remove("dtCustomerQuotation");
                        Session.Remove("dtsalesExecutiveQuotation");
                        Session.Remove("DTCUSTOMER");
                        Session.Remove("DTSALESEXECUTIVE");

                        string sqlText2 = dtScreen.Rows[0]["DataQuery"].ToString();
                        sqlParam = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"]),
                        new SqlParameter("@usercode", Request.Cookies["usercode"].Value)
                    };
                        DataTable dtRow = DBHelper.ExecuteSqlDataTable(sqlText2, false, sqlParam);

                        // For an approval screen the data query has already run, so running it is
                        // the action itself. The script then sets the ss_refresh cookie and moves
                        // back two history entries, and return skips all list binding.
                        if (dtScreen.Rows[0]["Approval"].ToString() == "1")
                        {
                            ScriptManager.RegisterStartupScript(Page, GetType(), "script", "setCookie('ss_refresh', '1', 10); window.history.go(-2);", true);
                            return;
                        }

                        // Makes sure an icon column exists for the item templates even when the
                        // query returns none; the added column's values stay empty.
                        if (!dtRow.Columns.Contains("icon"))
                        {
                            dtRow.Columns.Add(new DataColumn("icon", typeof(String), ""));
                        }

                        // ItemDesign picks the layout: 1 and 2 are repeaters, 3 is a grid, and any
                        // other value binds nothing. A Filter value of 2 hides the search box, and
                        // any other value shows it.
                        if (dtScreen.Rows[0]["ItemDesign"].ToString() == "1")
                        {
                            if (dtScreen.Rows[0]["Filter"].ToString() == "2")
                            {
                                dvSearch.Visible = false;
                            }
                            else
                            {
                                dvSearch.Visible = true;
                            }

                            AttributeCollection attributes = ulDesign1.Attributes;
                            // Appends to the list's existing class attribute; for example, an
                            // ItemHeight of 3 adds ss_ItemHeight_3.
                            attributes["class"] += " ss_ItemHeight_" + dtScreen.Rows[0]["ItemHeight"];

                            phDesign1.Visible = true;
                            rptrDesign1.DataSource = dtRow;
                            rptrDesign1.DataBind();
                        }

                        if (dtScreen.Rows[0]["ItemDesign"].ToString() == "2")
                        {
                            if (dtScreen.Rows[0]["Filter"].ToString() == "2")
                            {
                                dvSearch.Visible = false;
                            }
                            else
                            {
                                dvSearch.Visible = true;
                            }

                            AttributeCollection attributes = ulDesign2.Attributes;
                            attributes["class"] += " ss_ItemHeight_" + dtScreen.Rows[0]["ItemHeight"];
                            phDesign2.Visible = true;
                            rptrDesign2.DataSource = dtRow;
                            rptrDesign2.DataBind();
                        }

                        if (dtScreen.Rows[0]["ItemDesign"].ToString() == "3")
                        {
                            if (dtScreen.Rows[0]["Filter"].ToString() == "2")
                            {
                                dvSearch.Visible = false;
                            }
                            else
                            {
                                dvSearch.Visible = true;
                            }
                            phDesign3.Visible = true;
                            GridViewDesign3.DataSource = dtRow;
                            GridViewDesign3.DataBind();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from the configured queries, or from reading the usercode cookie, show as
                // an HTML-encoded toast instead of an error page.
                phToast.Visible = true;
                lblMsg.Text = HttpUtility.HtmlEncode(ex.Message);
            }
        }
        else
        {
            Response.Redirect("MainList.aspx?screencode=s1&key=", true);
        }


    }
}
