public partial class salary1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected void btnexcel_Click(object sender, System.EventArgs e) {
        try {
            string reportName = txtexcel.Text;
            // A report name that is empty or only whitespace after trimming skips the export and
            // shows a prompt in lblnorec instead.
            if (reportName.Trim() != "") {
                d2.printexcelreport(fpsalary, reportName);
            } else {
                lblnorec.Text = "Please Enter Your Report Name";
                lblnorec.Visible = true;
            }
        } catch (System.Exception ex) {
            // Any exception, including one from the export call, is shown in full in the same
            // label, with its type, message and stack trace.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
}
