/*
 * Lets a session whose admincode matches the admincode app setting create or edit a Screen row.
 * Page_Load fills the text boxes from the row named by the ID query string on the first request.
 * btnSubmit_Click inserts a new row when no ID is given and updates that row otherwise, then
 * returns to ScreenMaster.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrariFen.Lib;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;

public partial class ScreenDetail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect with one argument ends the response, so nothing below runs for a
        // session without the matching admincode.
        if (Session["admincode"] == null || Session["admincode"].ToString() != ConfigurationManager.AppSettings["admincode"])
        {
            Response.Redirect("Index.aspx");
        }

        // Loading only on the first request keeps the edited text box values from being
        // overwritten on postback.
        if (!IsPostBack && Request.QueryString["ID"] != null)
        {

            // A non-numeric ID makes Convert.ToInt32 throw.
            int screenid = Convert.ToInt32(Request.QueryString["ID"]);
            string sql = "SELECT * FROM Screen WHERE ScreenID = @ScreenID";
            List<SqlParameter> sqlParameters = new List<SqlParameter>()
            {
                new SqlParameter("@ScreenID", screenid)
            };

            DataTable dt = DBHelper.ExecuteSqlDataTable(sql, false, sqlParameters);
            // An unknown ID redirects to the list. The redirect ends the response, so the row
            // reads below never see an empty table.
            if (dt.Rows.Count == 0)
            {
                Response.Redirect("ScreenMaster.aspx");
            }
            txtScreenID.Text = Request.QueryString["ID"];
            txtScreenCode.Text = dt.Rows[0]["ScreenCode"].ToString();
            txtTitle.Text = dt.Rows[0]["Title"].ToString();
            txtTitleQuery.Text = dt.Rows[0]["TitleQuery"].ToString();
            txtDataQuery.Text = dt.Rows[0]["DataQuery"].ToString();
            txtFilter.Text = dt.Rows[0]["Filter"].ToString();
            txtItemHeight.Text = dt.Rows[0]["ItemHeight"].ToString();
            txtItemDesign.Text = dt.Rows[0]["ItemDesign"].ToString();
            txtApproval.Text = dt.Rows[0]["Approval"].ToString();

        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // The query string, not the ID text box, decides between insert and update.
        if (Request.QueryString["ID"] == null)
        {
            // Every value is bound as the raw text box string, including ItemHeight and
            // ItemDesign, so any type conversion happens in the database.
            string insSql = @"INSERT INTO Screen (ScreenCode,Title,TitleQuery,DataQuery,Filter,ItemHeight,ItemDesign,Approval)
            VALUES (@ScreenCode,@Title,@TitleQuery, @DataQuery,@Filter,@ItemHeight,@ItemDesign,@Approval)";

            List<SqlParameter> sqlParameters = new List<SqlParameter>()
            {
                new SqlParameter("@ScreenCode", txtScreenCode.Text),
                new SqlParameter("@Title", txtTitle.Text),
                new SqlParameter("@TitleQuery", txtTitleQuery.Text),
                new SqlParameter("@DataQuery", txtDataQuery.Text),
                new SqlParameter("@Filter", txtFilter.Text),
                new SqlParameter("@ItemHeight", txtItemHeight.Text),
                new SqlParameter("@ItemDesign", txtItemDesign.Text),
                new SqlParameter("@Approval", txtApproval.Text)
            };

            DBHelper.ExecuteSqlNonQuery(insSql, false, sqlParameters);
        }
        else
        {
            string updSql = @"UPDATE Screen 
                SET ScreenCode = @ScreenCode, Title = @Title, TitleQuery = @TitleQuery, DataQuery = @DataQuery, 
                    Filter = @Filter, ItemHeight = @ItemHeight, ItemDesign = @ItemDesign, Approval = @Approval 
                        Where ScreenID = @ScreenID";

            // The row to update is the one in txtScreenID, which Page_Load filled from the query
            // string.
            List<SqlParameter> sqlParameters = new List<SqlParameter>()
            {
                new SqlParameter("@ScreenID", txtScreenID.Text),
                new SqlParameter("@ScreenCode", txtScreenCode.Text),
                new SqlParameter("@Title", txtTitle.Text),
                new SqlParameter("@TitleQuery", txtTitleQuery.Text),
                new SqlParameter("@DataQuery", txtDataQuery.Text),
                new SqlParameter("@Filter", txtFilter.Text),
                new SqlParameter("@ItemHeight", txtItemHeight.Text),
                new SqlParameter("@ItemDesign", txtItemDesign.Text),
                new SqlParameter("@Approval", txtApproval.Text)
            };

            DBHelper.ExecuteSqlNonQuery(updSql, false, sqlParameters);
        }
        // Both the insert and the update branch end on the list page.
        Response.Redirect("ScreenMaster.aspx");
    }
}
