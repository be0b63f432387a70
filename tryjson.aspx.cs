/*
 * Reads the whole Screen table twice and shows it as JSON in two labels. The first read goes
 * through a data reader into lblJson; the second goes through DBHelper and DataTabletoJSON into
 * lbl2. The two paths format dates differently.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrariFen.Lib;
using System.Data.SqlClient;
using System.Data;

public partial class tryjson : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {


        SqlConnection sqlConnection = new SqlConnection(DBHelper.GetConStr());
        string sql = "SELECT * FROM Screen";
        // The using block disposes the connection, which also closes the reader opened on it.
        using (sqlConnection)
        {
            SqlCommand cmd = new SqlCommand(sql, sqlConnection);

            Dictionary<string, object> row = null;
            List<Dictionary<string, object>> table = new List<Dictionary<string, object>>();
            sqlConnection.Open();

            SqlDataReader reader = cmd.ExecuteReader();
            // With no rows lblJson is left unset, while lbl2 below still receives [].
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Dates are detected from each value's runtime type and written as
                        // yyyy-MM-ddTHH:mm:ss. A null date arrives as DBNull and becomes "" in the
                        // else branch.
                        if (reader[i].GetType() == typeof(DateTime))
                        {
                            row.Add(reader.GetName(i), reader[i] != DBNull.Value ? Convert.ToDateTime(reader[i]).ToString("yyyy-MM-ddTHH:mm:ss") : "");
                        }
                        else
                        {
                            row.Add(reader.GetName(i), reader[i] != DBNull.Value ? reader[i] : "");
                        }
                    }
                    table.Add(row);
                }

                System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                //Convert to JSON
                lblJson.Text = jsSerializer.Serialize(table);
            }
        }
        DataTable dt = DBHelper.ExecuteSqlDataTable(sql, false, new List<SqlParameter>()
        );
        lbl2.Text = DataTabletoJSON(dt);
    }

    /// <summary>
    /// Converts a table exactly as MobileAPI's DataTabletoJSON does, except that DateTime columns
    /// use the yyyy-MM-dd#HH:mm pattern, which drops seconds and puts # between date and time.
    /// </summary>
    public static string DataTabletoJSON(DataTable dt)
    {
        System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();

        Dictionary<string, object> row = null;
        List<Dictionary<string, object>> table = new List<Dictionary<string, object>>();

        foreach (DataRow datarow in dt.Rows)
        {
            row = new Dictionary<string, object>();
            foreach (DataColumn datacol in dt.Columns)
            {
                if (datacol.DataType == typeof(DateTime))
                {
                    row.Add(datacol.ColumnName, datarow[datacol] != DBNull.Value ? Convert.ToDateTime(datarow[datacol]).ToString("yyyy-MM-dd#HH:mm") : "");
                }
                else
                {
                    row.Add(datacol.ColumnName, datarow[datacol] != DBNull.Value ? datarow[datacol] : "");
                }
            }
            table.Add(row);
        }

        return jsSerializer.Serialize(table);
    }
}
