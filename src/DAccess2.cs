using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;
using System.Web;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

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

    /// <summary>
    /// The SMS gateway account of the SMS user (Track_Value.SMS_User_ID) as "sender-password": the
    /// SENDERID and PASSWORD of its sms_mastersettings row, or "" when it has none.
    /// </summary>
    public string GetUserapi(string user_id)
    {
        using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["DSN"].ToString()))
        using (SqlCommand cmd = new SqlCommand("select top 1 SENDERID,PASSWORD from sms_mastersettings where USERID=@userid", con))
        {
            cmd.Parameters.AddWithValue("@userid", user_id);
            con.Open();
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                return dr.Read() ? Convert.ToString(dr["SENDERID"]) + "-" + Convert.ToString(dr["PASSWORD"]) : "";
            }
        }
    }

    /// <summary>
    /// Sends the shown cells of the grid's first sheet (see shownrows) to the browser as the workbook
    /// reportName.xlsx, and ends the response.
    /// </summary>
    public void printexcelreport(FarPoint.Web.Spread.FpSpread spread, string reportName)
    {
        XSSFWorkbook workbook = new XSSFWorkbook();
        ISheet sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(reportName));
        List<string[]> rows = shownrows(spread);
        for (int r = 0; r < rows.Count; r++)
        {
            IRow row = sheet.CreateRow(r);
            for (int c = 0; c < rows[r].Length; c++)
            {
                row.CreateCell(c).SetCellValue(rows[r][c]);
            }
        }
        MemoryStream output = new MemoryStream();
        workbook.Write(output);
        HttpResponse response = HttpContext.Current.Response;
        response.Clear();
        response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
        response.AddHeader("Content-Disposition", "attachment; filename=\"" + reportName + ".xlsx\"");
        response.BinaryWrite(output.ToArray());
        // Nothing written after the workbook reaches the browser, should the page go on after End.
        response.Flush();
        response.SuppressContent = true;
        response.End();
    }

    /// <summary>
    /// The rows the grid's first sheet shows: the visible column header rows (when the header is shown),
    /// then the visible data rows, each as the texts of the visible columns.
    /// </summary>
    public static List<string[]> shownrows(FarPoint.Web.Spread.FpSpread spread)
    {
        FarPoint.Web.Spread.SheetView sheet = spread.Sheets[0];
        List<int> columns = new List<int>();
        for (int c = 0; c < sheet.ColumnCount; c++)
        {
            if (sheet.Columns[c].Visible)
            {
                columns.Add(c);
            }
        }
        List<string[]> rows = new List<string[]>();
        if (sheet.ColumnHeader.Visible)
        {
            addshownrows(rows, sheet.ColumnHeader.Rows, sheet.ColumnHeader.Cells, columns);
        }
        addshownrows(rows, sheet.Rows, sheet.Cells, columns);
        return rows;
    }

    private static void addshownrows(List<string[]> rows, FarPoint.Web.Spread.Rows area, FarPoint.Web.Spread.Cells cells, List<int> columns)
    {
        for (int r = 0; r < area.Count; r++)
        {
            if (area[r].Visible)
            {
                rows.Add(columns.ConvertAll(c => cells[r, c].Text).ToArray());
            }
        }
    }

    /// <summary>
    /// Mails the exception to appSettings["ErrorMail"] through the server of web.config's
    /// mailSettings. The caller reports from a catch block, so a failed mail is dropped.
    /// </summary>
    public void sendErrorMail(Exception ex, string collegeCode, string pageName)
    {
        try
        {
            MailMessage mail = new MailMessage();
            mail.To.Add(ConfigurationManager.AppSettings["ErrorMail"]);
            mail.Subject = "Error in " + pageName + " (college " + collegeCode + ")";
            mail.Body = ex.ToString();
            new SmtpClient().Send(mail);
        }
        catch
        {
        }
    }
}
