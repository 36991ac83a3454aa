using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// The page's data access: runs SQL text on the database named by appSettings["DSN"].
/// </summary>
public class DAccess2
{
    /// <summary>
    /// Runs a batch and returns every result set it yields, in order, as Tables[0], Tables[1], ...
    /// </summary>
    public DataSet select_method_wo_parameter(string sql, string cmdType)
    {
        DataSet ds = new DataSet();
        using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["DSN"].ToString()))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            cmd.CommandType = (CommandType)Enum.Parse(typeof(CommandType), cmdType, true);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds);
        }
        return ds;
    }

    /// <summary>
    /// Returns the first column of the first row as text, or "0" when there is no row or the value
    /// is NULL; the callers test for "0".
    /// </summary>
    public string GetFunction(string sql)
    {
        using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["DSN"].ToString()))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            con.Open();
            object value = cmd.ExecuteScalar();
            if (value == null || value == DBNull.Value)
            {
                return "0";
            }
            return Convert.ToString(value);
        }
    }

    /// <summary>
    /// Runs an insert, update or delete batch and returns the number of rows it affected.
    /// </summary>
    public int update_method_wo_parameter(string sql, string cmdType)
    {
        using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["DSN"].ToString()))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            cmd.CommandType = (CommandType)Enum.Parse(typeof(CommandType), cmdType, true);
            con.Open();
            return cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// The designations of a college, as desig_name (text) and Desig_Code (value).
    /// </summary>
    public DataSet loaddesignation(string collegeCode)
    {
        return select_with_college("select desig_code as Desig_Code, desig_name from desig_master where collegecode=@collegecode order by desig_name", collegeCode);
    }

    /// <summary>
    /// The staff types in use among a college's current postings, as StfType.
    /// </summary>
    public DataSet loadstafftype(string collegeCode)
    {
        return select_with_college("select distinct t.stftype as StfType from stafftrans t join staffmaster m on m.staff_code=t.staff_code where t.latestrec=1 and m.college_code=@collegecode order by StfType", collegeCode);
    }

    private DataSet select_with_college(string sql, string collegeCode)
    {
        DataSet ds = new DataSet();
        using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["DSN"].ToString()))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            cmd.Parameters.AddWithValue("@collegecode", collegeCode);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds);
        }
        return ds;
    }

    // Issue 9 gives this its body.
    public string GetUserapi(string user_id)
    {
        throw new NotImplementedException();
    }

    // Issue 7 gives this its body.
    public void printexcelreport(FarPoint.Web.Spread.FpSpread spread, string reportName)
    {
        throw new NotImplementedException();
    }

    // Issue 9 gives this its body.
    public void sendErrorMail(Exception ex, string collegeCode, string pageName)
    {
    }
}
