/*
 * Runs SQL text or stored procedures against the database named by the ConnectionString2
 * configuration entry. Each call opens its own connection, builds its command through
 * CreateCommand and disposes everything before returning. The result is either a filled DataTable
 * or a row count.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace DrariFen.Lib
{
    public static class DBHelper
    {
        public static string GetConStr()
        {
            return ConfigurationManager.ConnectionStrings["ConnectionString2"].ConnectionString;
        }

        public static DataTable ExecuteSqlDataTable(string sqlText, bool isStoredProcedure, List<SqlParameter> sqlParam)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(GetConStr()))
            using (SqlCommand cmd = CreateCommand(sqlText, isStoredProcedure, sqlParam, conn))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                // Fill opens the closed connection itself and closes it again, so no Open is
                // needed here, unlike the non-query path below.
                da.Fill(dt);
            }
            return dt;
        }

        public static int ExecuteSqlNonQuery(string sqlText, bool isStoredProcedure, List<SqlParameter> sqlParam)
        {
            using (SqlConnection conn = new SqlConnection(GetConStr()))
            using (SqlCommand cmd = CreateCommand(sqlText, isStoredProcedure, sqlParam, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private static SqlCommand CreateCommand(string sqlText, bool isStoredProcedure, List<SqlParameter> sqlParam, SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand(sqlText, conn);
            cmd.CommandType = isStoredProcedure ? CommandType.StoredProcedure : CommandType.Text;
            // sqlParam must not be null; pass an empty list when there are no parameters.
            cmd.Parameters.AddRange(sqlParam.ToArray());
            return cmd;
        }
    }
}
