/*
 * Serves a JSON API driven by request parameters. Page_Load checks usercode and password against
 * UserMst, then dispatches on the method parameter to one handler, and each handler writes its own
 * JSON body straight to the response. The getscreen handlers read a Screen row by screencode, run
 * its stored TitleQuery and DataQuery with @key and @usercode bound, and return the row plus the
 * query data in three different shapes. salesinquiryentry runs the stored header and item insert
 * queries inside one transaction. Every reply carries a responsecode string, and DataTabletoJSON,
 * DataTableToHTML and Encrypt are helpers shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrariFen.Lib;
using System.Data.SqlClient;
using System.Data;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Web.Script.Serialization;

public partial class MobileAPI : System.Web.UI.Page
{
	//-------------بسم الله الرحمن الرحيم------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any exception that escapes the credential check or a handler is turned into responsecode
        // 4. Examples are a SIHeader with too few fields, a stored query that fails, or duplicate
        // column names in a data query.
        try
        {
            // Method, usercode and password must all be present; otherwise the reply is
            // responsecode 3 and nothing is queried.
            if (Request.Params["method"]!=null && Request.Params["usercode"] != null && Request.Params["password"] != null)
            {
                string usercode = Request.Params["usercode"];
                // Passwords are matched in their Encrypt form, so the plain value from the request
                // is shifted before it is bound. Its full length is passed so that every character
                // is converted.
                string password = Encrypt(Request.Params["password"], Request.Params["password"].Length);
                string sql = "SELECT * FROM UserMst WHERE code = @Usercode AND Password = @Password";
                List<SqlParameter> sqlParameters = new List<SqlParameter>() {
                    new SqlParameter("@Usercode", usercode),
                    new SqlParameter("@Password", password)
                };

                DataTable dt = DBHelper.ExecuteSqlDataTable(sql, false, sqlParameters);
                // Exactly one matching row is required. The second test repeats the password match
                // in .NET with ordinal, case-sensitive comparison, so a row the database matched
                // only through its collation is still rejected with responsecode 0.
                if (dt.Rows.Count != 1 || dt.Rows[0]["Password"].ToString() != password)
                {
                    Response.Write("{\"responsecode\":\"0\"}");
                    return;
                }

                // Method names match exactly and case-sensitively. An unknown name gives
                // responsecode 2, and only after the credentials have already passed.
                switch (Request.Params["method"])
                {
                    case "mlogin":
                        mlogin();
                        break;
                    case "getscreen":
                        getscreen();
                        break;
                    case "getscreen2":
                        getscreen2();
                        break;
                    case "getscreen3":
                        getscreen3();
                        break;    
                    case "salesinquiryentry":
                        salesinquiryentry();
                        break;
                    default:
                        Response.Write("{\"responsecode\":\"2\"}");
                        return;
                }


            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
                return;
            }

        }
        catch (Exception)
        {
            Response.Write("{\"responsecode\":\"4\"}");
        }
    }

    /// <summary>
    /// Everything a login needs is done by the credential check in Page_Load, so reaching this
    /// method means the user and password matched.
    /// </summary>
    private void mlogin()
    {
        Response.Write("{\"responsecode\":\"1\"}");
    }

    /// <summary>
    /// Returns one screen definition together with either a single data list or an HTML table,
    /// chosen by ItemDesign. A missing screencode or key, or a screencode not matching exactly one
    /// Screen row, gives responsecode 3.
    /// </summary>
    private void getscreen()
    {
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {
            string sql = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> sqlParameters = new List<SqlParameter>()
            {
                new SqlParameter("@screencode", Request.Params["screencode"])
            };

            DataTable dt = DBHelper.ExecuteSqlDataTable(sql, false, sqlParameters);
            if (dt.Rows.Count == 1)
            {
                // An empty TitleQuery keeps the stored Title. Otherwise the query runs with @key
                // and @usercode bound, and its value replaces Title only when it returns exactly
                // one row of one column.
                if (dt.Rows[0]["TitleQuery"].ToString() != "")
                {
                    string titlesql = dt.Rows[0]["TitleQuery"].ToString();
                    sqlParameters = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"]),
                        new SqlParameter("@usercode", Request.Params["usercode"])
                    };

                    DataTable titledt = DBHelper.ExecuteSqlDataTable(titlesql, false, sqlParameters);
                    if (titledt.Rows.Count == 1 && titledt.Columns.Count == 1)
                    {
                        // Only the in-memory row changes, so the Screen table keeps its stored
                        // Title.
                        dt.Rows[0]["Title"] = titledt.Rows[0][0].ToString();
                    }
                }

                // rows stays empty and htmlstr stays "" when DataQuery is empty or ItemDesign is
                // none of the handled values. The reply then carries "data":[] and "html":"".
                var rows = new List<Dictionary<string, object>>();
                string htmlstr = "";

                if (dt.Rows[0]["DataQuery"].ToString() != "")
                {
                    string datasql = dt.Rows[0]["DataQuery"].ToString();
                    sqlParameters = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"]),
                        new SqlParameter("@usercode", Request.Params["usercode"])
                    };

                    using (SqlConnection sqlConnection = new SqlConnection(DBHelper.GetConStr()))
                    {
                        SqlCommand cmd = new SqlCommand(datasql, sqlConnection);
                        cmd.Parameters.AddRange(sqlParameters.ToArray());
                        sqlConnection.Open();

                        // ItemDesign 1, 2 and 4 read the result row by row into name/value maps,
                        // and 3 renders it as an HTML table. Any other value opens the connection
                        // but runs nothing.
                        if (dt.Rows[0]["ItemDesign"].ToString() == "1" || dt.Rows[0]["ItemDesign"].ToString() == "2" || dt.Rows[0]["ItemDesign"].ToString() == "4")
                        {
                            SqlDataReader reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    Dictionary<string, object> row = new Dictionary< string, object>();
                                    for (int i = 0; i < reader.FieldCount; i++)
                                    {
                                        // The runtime type of each value is tested, not the column
                                        // type. A null date therefore arrives as DBNull, falls to
                                        // the else branch and becomes "", while non-null dates
                                        // become yyyy-MM-ddTHH:mm:ss text.
                                        if (reader[i].GetType() == typeof(DateTime))
                                        {
                                            row.Add(reader.GetName(i), reader[i] != DBNull.Value ? Convert.ToDateTime(reader[i]).ToString("yyyy-MM-ddTHH:mm:ss") : "");
                                        }
                                        else
                                        {
                                            // Column names become map keys, so a data query
                                            // returning two columns with the same name throws on
                                            // Add.
                                            row.Add(reader.GetName(i), reader[i] != DBNull.Value ? reader[i] : "");
                                        }
                                    }
                                    rows.Add(row);
                                }
                            }
                        }
                        else if (dt.Rows[0]["ItemDesign"].ToString() == "3")
                        {
                            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd);
                            DataTable dataTable = new DataTable();
                            sqlDataAdapter.Fill(dataTable);
                            // Double quotes become &quot; before the string is JSON-serialized
                            // below. Cell text has already been HTML-encoded by DataTableToHTML.
                            htmlstr = DataTableToHTML(dataTable).Replace("\"", "&quot;");
                        }
                    }
                }

                // TitleQuery and DataQuery are dropped before serialization, so the screen object
                // sent back holds no SQL text. Both columns must exist, or the null column lookup
                // throws and the reply becomes responsecode 4.
                dt.Columns.RemoveAt(dt.Columns["TitleQuery"].Ordinal);
                dt.Columns.RemoveAt(dt.Columns["DataQuery"].Ordinal);

                // _screen is a JSON array holding the single Screen row, not a bare object.
                string _screen = DataTabletoJSON(dt);
                System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                string _data = jsSerializer.Serialize(rows);
                // The body is assembled by string concatenation. Only html passes through the
                // serializer, after CR-LF pairs are replaced by spaces, so _screen and _data must
                // already be valid JSON.
                Response.Write("{\"responsecode\":\"1\", \"screen\": " + _screen + ", \"data\":" + _data + ", \"html\":" + jsSerializer.Serialize(htmlstr.Replace("\r\n"," ")) + "}");
                return;
            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
                return;
            }
        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
        }
    }

    private void getscreen2()
    {
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {
            string sql = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> sqlParameters = new List<SqlParameter>()
            {
                new SqlParameter("@screencode", Request.Params["screencode"])
            };

            DataTable dt = DBHelper.ExecuteSqlDataTable(sql, false, sqlParameters);
            if (dt.Rows.Count == 1)
            {
                if (dt.Rows[0]["TitleQuery"].ToString() != "")
                {
                    string titlesql = dt.Rows[0]["TitleQuery"].ToString();
                    sqlParameters = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"])
                    };

                    DataTable titledt = DBHelper.ExecuteSqlDataTable(titlesql, false, sqlParameters);
                    if (titledt.Rows.Count == 1 && titledt.Columns.Count == 1)
                    {
                        dt.Rows[0]["Title"] = titledt.Rows[0][0].ToString();
                    }
                }

                var mulrows = new List<List<Dictionary<string, object>>>();
                var rows = new List<Dictionary<string, object>>();

                if (dt.Rows[0]["DataQuery"].ToString() != "")
                {
                    string datasql = dt.Rows[0]["DataQuery"].ToString();
                    sqlParameters = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"]),
                        new SqlParameter("@usercode", Request.Params["usercode"])
                    };

                    using (SqlConnection sqlConnection = new SqlConnection(DBHelper.GetConStr()))
                    {
                        SqlCommand cmd = new SqlCommand(datasql, sqlConnection);
                        cmd.Parameters.AddRange(sqlParameters.ToArray());
                        sqlConnection.Open();
                        // ItemDesign is not consulted here; every DataQuery is read through this
                        // one reader.
                        SqlDataReader reader = cmd.ExecuteReader();

                        // Each pass drains the current result set into rows, stores it and moves
                        // on with NextResult, stopping when that returns false. A query with two
                        // SELECTs where the second is empty gives data as [[{...},...],[]].
                        bool nextResult = true;
                        for (int i=0; nextResult; i++)
                        {

                            while (reader.Read())
                            {
                                Dictionary<string, object> row = new Dictionary< string, object>();
                                for (int j = 0; j < reader.FieldCount; j++)
                                {
                                    if (reader[j].GetType() == typeof(DateTime))
                                    {
                                        row.Add(reader.GetName(j), reader[j] != DBNull.Value ? Convert.ToDateTime(reader[j]).ToString("yyyy-MM-ddTHH:mm:ss") : "");
                                    }
                                    else
                                    {
                                        row.Add(reader.GetName(j), reader[j] != DBNull.Value ? reader[j] : "");
                                    }
                                }
                                rows.Add(row);
                            }
                            mulrows.Add(rows);
                            // A fresh list is needed because mulrows keeps a reference to the one
                            // just added; clearing that list would empty the stored set.
                            rows = new List<Dictionary<string, object>>();
                            nextResult = reader.NextResult();
                        }
                    }
                }

                dt.Columns.RemoveAt(dt.Columns["TitleQuery"].Ordinal);
                dt.Columns.RemoveAt(dt.Columns["DataQuery"].Ordinal);

                string _screen = DataTabletoJSON(dt);
                System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // mulrows serializes as [] when DataQuery is empty.
                string _data = jsSerializer.Serialize(mulrows);
                Response.Write("{\"responsecode\":\"1\", \"screen\": " + _screen + ", \"data\":" + _data + "}");
                return;
            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
                return;
            }
        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
        }
    }

    /// <summary>
    /// Does the same lookup as getscreen2, but the DataQuery result sets are loaded into a DataSet.
    /// Each table is then written as its own top-level key beside screen, rather than under data.
    /// </summary>
    private void getscreen3()
    {
        if (Request.Params["screencode"] != null && Request.Params["key"] != null)
        {
            string sql = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> sqlParameters = new List<SqlParameter>()
            {
                new SqlParameter("@screencode", Request.Params["screencode"])
            };

            DataTable dt = DBHelper.ExecuteSqlDataTable(sql, false, sqlParameters);
            if (dt.Rows.Count == 1)
            {
                if (dt.Rows[0]["TitleQuery"].ToString() != "")
                {
                    string titlesql = dt.Rows[0]["TitleQuery"].ToString();
                    sqlParameters = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"])
                    };

                    DataTable titledt = DBHelper.ExecuteSqlDataTable(titlesql, false, sqlParameters);
                    if (titledt.Rows.Count == 1 && titledt.Columns.Count == 1)
                    {
                        dt.Rows[0]["Title"] = titledt.Rows[0][0].ToString();
                    }
                }

                DataSet dtst = new DataSet();
                string mulrows = "";

                if (dt.Rows[0]["DataQuery"].ToString() != "")
                {
                    string datasql = dt.Rows[0]["DataQuery"].ToString();
                    sqlParameters = new List<SqlParameter>()
                    {
                        new SqlParameter("@key", Request.Params["key"]),
                        new SqlParameter("@usercode", Request.Params["usercode"])
                    };

                    using (SqlConnection sqlConnection = new SqlConnection(DBHelper.GetConStr()))
                    {
                        SqlCommand cmd = new SqlCommand(datasql, sqlConnection);
                        cmd.Parameters.AddRange(sqlParameters.ToArray());
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd);
                        sqlConnection.Open();

                        // Fill adds one DataTable per result set, named Table, Table1, Table2 and
                        // so on by the adapter's default naming. Because the connection is already
                        // open, Fill uses it as it is.
                        sqlDataAdapter.Fill(dtst);
                    }
                }

                dt.Columns.RemoveAt(dt.Columns["TitleQuery"].Ordinal);
                dt.Columns.RemoveAt(dt.Columns["DataQuery"].Ordinal);

                string _screen = DataTabletoJSON(dt);
                
                // Each table adds a leading comma and its name as key. Two result sets therefore
                // yield {"responsecode":"1", "screen": [...], "Table":[...], "Table1":[...]}, and
                // an empty DataQuery leaves only screen.
                foreach(DataTable dtx in dtst.Tables)
                {
                    mulrows = mulrows + ", \""+ dtx.TableName + "\":" + DataTabletoJSON(dtx);
                }

                Response.Write("{\"responsecode\":\"1\", \"screen\": " + _screen + mulrows + "}");
                return;
            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
                return;
            }
        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
        }
    }

    /// <summary>
    /// Saves a sales inquiry. SIHeader holds eleven fields separated by ##--## in the order bound
    /// below, and SIItemList holds items separated by ##--##, each with five fields separated by
    /// #-#. The header goes through the q_sih_insert query and each item through q_sili_insert.
    /// </summary>
    private void salesinquiryentry()
    {
        if (Request.Params["SIHeader"] != null && Request.Params["SIItemList"] != null)
        {
            // StringSplitOptions.None keeps empty fields, so positions stay fixed when a value is
            // blank. An empty SIItemList still yields one empty item.
            string[] siheader = Request.Params["SIHeader"].Split(new string[] { "##--##" }, StringSplitOptions.None);
            string[] siitemlist = Request.Params["SIItemList"].Split(new string[] { "##--##" }, StringSplitOptions.None);
            int header_docno = 0;

            string sql = "SELECT * FROM Screen WHERE screencode = @screencode";
            List<SqlParameter> sqlParameters = new List<SqlParameter>()
            {
                new SqlParameter("@screencode", "q_sih_insert")
            };

            DataTable dt = DBHelper.ExecuteSqlDataTable(sql, false, sqlParameters);
            // A missing q_sih_insert row or an empty DataQuery gives responsecode 3 before any
            // connection is opened.
            if (dt.Rows.Count == 1 && dt.Rows[0]["DataQuery"].ToString() != "")
            {
                string datasql = dt.Rows[0]["DataQuery"].ToString();
                // The header fields are indexed before the try below. Fewer than eleven fields
                // therefore throw to Page_Load's catch, giving responsecode 4 with nothing
                // started.
                sqlParameters = new List<SqlParameter>()
                {
                    new SqlParameter("@Series", siheader[0]),
                    new SqlParameter("@DocNo", siheader[1]),
                    new SqlParameter("@DocDt", siheader[2]),
                    new SqlParameter("@ContactPerson", siheader[3]),
                    new SqlParameter("@SalesExecutiveCode", siheader[4]),
                    new SqlParameter("@Reference", siheader[5]),
                    new SqlParameter("@SourceofInquiry", siheader[6]),
                    new SqlParameter("@Remark", siheader[7]),
                    new SqlParameter("@DocStatus", siheader[8]),
                    new SqlParameter("@CustomerCode", siheader[9]),
                    new SqlParameter("@Currency", siheader[10]),
                    new SqlParameter("@usercode", Request.Params["usercode"])
                };

                SqlConnection sqlConnection = new SqlConnection(DBHelper.GetConStr());
                SqlCommand cmd = new SqlCommand(datasql, sqlConnection);
                cmd.Parameters.AddRange(sqlParameters.ToArray());
                DataTable dataTable = new DataTable();
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(cmd);
                sqlConnection.Open();

                // The header insert and every item insert share this transaction. They are either
                // committed together or, on an early exit or an exception, rolled back together.
                SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
                try
                {
                    cmd.Transaction = sqlTransaction;
                    // The header query must return one row of two columns: the first is read as
                    // the change-log value, the second as the document number. Any other shape
                    // rolls back and gives responsecode 3.
                    sqlDataAdapter.Fill(dataTable);

                    if (dataTable.Columns.Count == 2 && dataTable.Rows.Count == 1)
                    {
                        var header_changelog = Convert.ToInt32(dataTable.Rows[0][0]);
                        header_docno = Convert.ToInt32(dataTable.Rows[0][1]);

                        string itemsql = "SELECT * FROM Screen WHERE screencode = @screencode";
                        sqlParameters = new List<SqlParameter>()
                        {
                            new SqlParameter("@screencode", "q_sili_insert")
                        };

                        // This lookup goes through DBHelper, outside the open transaction, and
                        // only reads the item query text.
                        dt = DBHelper.ExecuteSqlDataTable(itemsql, false, sqlParameters);
                        
                        if (dt.Rows.Count == 1 && dt.Rows[0]["DataQuery"].ToString() != "")
                        {
                            int itemline = 1;

                            foreach (string item in siitemlist)
                            {
                                // Each item needs at least five #-# fields. A shorter one throws
                                // inside the try, so the whole inquiry, header included, is rolled
                                // back with responsecode 4.
                                string[] si = item.Split(new string[] { "#-#" }, StringSplitOptions.None);

                                string itemDataSql = dt.Rows[0]["DataQuery"].ToString();
                                sqlParameters = new List<SqlParameter>()
                                {
                                    new SqlParameter("@Series", siheader[0]),
                                    new SqlParameter("@DocNo", header_docno),
                                    new SqlParameter("@Line", itemline),
                                    new SqlParameter("@SalesItemCode", si[0]),
                                    new SqlParameter("@Qty", si[1]),
                                    new SqlParameter("@UOM", si[2]),
                                    new SqlParameter("@Action", si[3]),
                                    new SqlParameter("@Remark", si[4]),
                                    new SqlParameter("@changelog", header_changelog),
                                    new SqlParameter("@usercode", Request.Params["usercode"])
                                };

                                // Each item gets a new command for its fresh parameter list. Each
                                // command must carry the transaction, because SqlClient refuses to
                                // run a command without it while the connection has a pending
                                // transaction.
                                cmd = new SqlCommand(itemDataSql, sqlConnection);
                                cmd.Parameters.AddRange(sqlParameters.ToArray());
                                cmd.Transaction = sqlTransaction;
                                cmd.ExecuteNonQuery();
                                itemline++;
                            }
                        }
                        else
                        {
                            // A missing or empty q_sili_insert definition undoes the header insert
                            // as well.
                            if (sqlConnection.State == ConnectionState.Open)
                            {
                                sqlTransaction.Rollback();
                                sqlConnection.Close();
                            }
                            Response.Write("{\"responsecode\":\"3\"}");
                            return;
                        }
                    }
                    else
                    {
                        if (sqlConnection.State == ConnectionState.Open)
                        {
                            sqlTransaction.Rollback();
                            sqlConnection.Close();
                        }
                        Response.Write("{\"responsecode\":\"3\"}");
                        return;
                    }
                    // Commit is reached only after every item insert has run.
                    sqlTransaction.Commit();
                    sqlConnection.Close();
                }
                catch (Exception)
                {
                    if (sqlConnection.State == ConnectionState.Open)
                    {
                        sqlTransaction.Rollback();
                        sqlConnection.Close();
                    }
                    Response.Write("{\"responsecode\":\"4\"}");
                    return;
                }
                finally
                {
                }
            }
            else
            {
                Response.Write("{\"responsecode\":\"3\"}");
                return;
            }

            // Success reports responsecode 5 with the document number returned by the header
            // query, not the DocNo sent in SIHeader.
            Response.Write("{\"responsecode\":\"5\",\"docno\":\"" + header_docno + "\"}");
            return;

        }
        else
        {
            Response.Write("{\"responsecode\":\"3\"}");
            return;
        }
    }

    /// <summary>
    /// Turns each row into a name/value map and serializes the list as a JSON array, so an empty
    /// table gives []. The declared column type decides date handling: DateTime columns become
    /// yyyy-MM-ddTHH:mm:ss text. Nulls in any column become "".
    /// </summary>
    private string DataTabletoJSON(DataTable dt)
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
                    row.Add(datacol.ColumnName, datarow[datacol] != DBNull.Value ? Convert.ToDateTime(datarow[datacol]).ToString("yyyy-MM-ddTHH:mm:ss") : "");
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

    /// <summary>
    /// Builds a bare table with a header row of column names and one row per data row,
    /// HTML-encoding every name and cell. Columns A and B with one row (1, x) give
    /// &lt;table&gt;&lt;tr&gt;&lt;th&gt;A&lt;/th&gt;&lt;th&gt;B&lt;/th&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;1&lt;/td&gt;&lt;td&gt;x&lt;/td&gt;&lt;/tr&gt;&lt;/table&gt;.
    /// </summary>
    public static string DataTableToHTML(DataTable dt)
    {
        string html = "<table>";
        //add header row
        html += "<tr>";
        for (int i = 0; i < dt.Columns.Count; i++)
            html += "<th>" + HttpUtility.HtmlEncode(dt.Columns[i].ColumnName) + "</th>";
        html += "</tr>";
        //add rows
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            html += "<tr>";
            for (int j = 0; j < dt.Columns.Count; j++)
                html += "<td>" + HttpUtility.HtmlEncode(dt.Rows[i][j].ToString()) + "</td>";
            html += "</tr>";
        }
        html += "</table>";
        return html;
    }

    /// <summary>
    /// Raises the code of each of the first lLen characters by 13 and joins the results, so "ab"
    /// (97, 98) becomes "no" (110, 111), and an empty string with lLen 0 returns "". An lLen beyond
    /// the string's length makes Substring throw. A character within 13 of the top of the char
    /// range makes Convert.ToChar throw.
    /// </summary>
    public static string Encrypt(string sString, Int64 lLen)
    {
        string sPalabra = "";
        int lPos;
        for (lPos = 0; lPos != lLen; lPos++)
        {
            // Assigning the single char to an int widens it to its UTF-16 code.
            int lIChar = sString.Substring(lPos, 1).ToCharArray()[0];
            int lIAscii = lIChar + 13;
            sPalabra = sPalabra + Convert.ToChar(lIAscii);
        }
        return sPalabra;
    }

}
