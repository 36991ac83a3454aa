/*
 * Drives the salary page's selection lists and the per-user settings behind them. Designation,
 * staff type, allowance and report-column lists share one pattern: a select-all checkbox ticks or
 * clears every item, and a summary textbox shows either "Label(n)" or a "Select" placeholder.
 * Teaching and non-teaching allowance names come from the incentives_master allowances string. The
 * chosen allowances are stored in Master_Settings under 'StaffType Allowance' as "teaching
 * list;non-teaching list" and are read back either into the popup lists or into lookup
 * dictionaries. Report column choices and the PDF footer are upserted into New_InsSettings, and
 * the college bank dropdown is filled from FM_FinBankMaster.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Data.SqlClient;
using Gios.Pdf;
using System.Linq;

public partial class salary1 : System.Web.UI.Page
{
    #region================Designation and staff type===============

    /// <summary>
    /// Select-all handler for designations. Checking it selects every item and shows the total, and
    /// unchecking it clears every item. The summary text is only written inside the loops, so an
    /// empty list keeps whatever text it already had.
    /// </summary>
    protected void cb_Designation_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_Designation.Checked == true)
        {
            for (int i = 0; i < cbl_Designation.Items.Count; i++)
            {
                cbl_Designation.Items[i].Selected = true;
                // The count is the full item count and is the same on every pass, so 7
                // designations give "Designation(7)".
                txt_designation.Text = "Designation(" + cbl_Designation.Items.Count + ")";
            }
            // Focus goes to the panel only in the select branch; the clear branch leaves focus
            // unchanged.
            panel_Designation.Focus();
        }
        else
        {
            for (int i = 0; i < cbl_Designation.Items.Count; i++)
            {
                cbl_Designation.Items[i].Selected = false;
                txt_designation.Text = "---Select---";
            }
        }
    }

    /// <summary>
    /// Recounts the ticked items after any change. kk rises by one for each selected item and the
    /// summary is rewritten each time, so it ends at the final count: 3 of 10 ticked gives
    /// "Designation(3)".
    /// </summary>
    protected void cbl_Designation_SelectedIndexChanged(object sender, EventArgs e)
    {
        panel_Designation.Focus();
        int kk = 0;
        for (int i = 0; i < cbl_Designation.Items.Count; i++)
        {
            if (cbl_Designation.Items[i].Selected == true)
            {
                kk = kk + 1;                
                txt_designation.Text = "Designation(" + kk.ToString() + ")";               
            }
        }
        // No item is ticked, so the summary falls back to the placeholder.
        if (kk == 0)
        {
            txt_designation.Text = "---Select---";
            
        }
        // The select-all box is always cleared, even when every item ends up ticked. The allowance
        // list handlers further down tick it again in that case.
        cb_Designation.Checked = false;
        
    }

    /// <summary>
    /// Select-all handler for staff types, mirroring the designation handler, including the summary
    /// text being written only inside the loops.
    /// </summary>
    protected void cbstafftype_CheckedChanged(object sender, EventArgs e)
    {
        if (cbstafftype.Checked == true)
        {
            for (int i = 0; i < cblstafftype.Items.Count; i++)
            {
                cblstafftype.Items[i].Selected = true;
                txt_stafftype.Text = "Staff Type(" + cblstafftype.Items.Count + ")";
            }
            panel_stafftype.Focus();

        }
        else
        {
            for (int i = 0; i < cblstafftype.Items.Count; i++)
            {
                cblstafftype.Items[i].Selected = false;
                txt_stafftype.Text = "---Select---";

            }
        }
    }

    /// <summary>
    /// Recounts the ticked staff types. As with designations, the select-all box is cleared
    /// whatever the count turns out to be.
    /// </summary>
    protected void cblstafftype_SelectedIndexChanged(object sender, EventArgs e)
    {
        panel_stafftype.Focus();
        int kk = 0;
        for (int i = 0; i < cblstafftype.Items.Count; i++)
        {
            if (cblstafftype.Items[i].Selected == true)
            {
                kk = kk + 1;
                txt_stafftype.Text = "Staff Type(" + kk.ToString() + ")";

            }
        }
        if (kk == 0)
        {
            txt_stafftype.Text = "---Select---";

        }
        cbstafftype.Checked = false;


    }

    #endregion

    #region================common functions===============

    /// <summary>
    /// Rebuilds the designation list for a college and preselects every item. A coll value of
    /// "---Select---" falls back to the session college code. Rows from d2.loaddesignation are
    /// bound with desig_name as the shown text and Desig_Code as the value. Any exception is passed
    /// to d2.sendErrorMail together with the session college code.
    /// </summary>
    public void binddesig(string coll)
    {
        try
        {
            // height is a field shared with bindstafftype, so it is reset here before counting
            // this list's items.
            height = 0;
            cbl_Designation.Visible = true;
            cbl_Designation.Items.Clear();
            ds.Clear();
            string colname = coll;
            if (colname == "---Select---")
            {
                // A missing session college code makes ToString throw, and the catch block below
                // handles it.
                colname = Session["collegecode"].ToString();
            }
            txt_designation.Text = "---Select---";
            cb_Designation.Checked = false;
            ds = d2.loaddesignation(colname);
            // With no rows the list stays empty, the summary stays "---Select---" and height stays
            // 0, so the panel gets the 150 height.
            if (ds.Tables[0].Rows.Count > 0)
            {
                cbl_Designation.DataSource = ds;
                cbl_Designation.DataTextField = "desig_name";
                cbl_Designation.DataValueField = "Desig_Code";
                cbl_Designation.DataBind();
                for (int i = 0; i < cbl_Designation.Items.Count; i++)
                {
                    cbl_Designation.Items[i].Selected = true;
                    height++;
                }
                txt_designation.Text = "Designation(" + cbl_Designation.Items.Count + ")";
                cb_Designation.Checked = true;
            }
            // The panel height follows the item count: 12 designations give 300, while 10 or fewer
            // give 150.
            if (height > 10)
            {
                panel_Designation.Height = 300;
            }
            else
            {
                panel_Designation.Height = 150;
            }
        }
        catch (Exception ex)
        {
            d2.sendErrorMail(ex, Convert.ToString(Session["collegecode"]), "salary1.aspx");
        }
    }

    /// <summary>
    /// Rebuilds the staff type list in the same way as binddesig. StfType is used as both text and
    /// value, so a selected value is the displayed name itself.
    /// </summary>
    public void bindstafftype(string college)
    {
        try
        {
            txt_stafftype.Text = "---Select---";
            cbstafftype.Checked = false;
            string colname = college;
            if (colname == "---Select---")
            {
                colname = Session["collegecode"].ToString();
            }
            height = 0;
            cblstafftype.Items.Clear();
            ds.Clear();
            ds = d2.loadstafftype(colname);
            if (ds.Tables[0].Rows.Count > 0)
            {
                cblstafftype.DataSource = ds;
                cblstafftype.DataTextField = "StfType";
                cblstafftype.DataValueField = "StfType";
                cblstafftype.DataBind();
                for (int i = 0; i < cblstafftype.Items.Count; i++)
                {
                    cblstafftype.Items[i].Selected = true;
                    height++;
                }
                txt_stafftype.Text = "Staff Type(" + cblstafftype.Items.Count + ")";
                cbstafftype.Checked = true;
            }
            // Same sizing rule as designations: more than 10 staff types enlarge the panel to 300.
            if (height > 10)
            {
                panel_stafftype.Height = 300;
            }
            else
            {
                panel_stafftype.Height = 150;
            }
        }
        catch (Exception ex)
        {
            d2.sendErrorMail(ex, Convert.ToString(Session["collegecode"]), "salary1.aspx");
        }
    }

    #endregion

    #region Xl Settings

    /// <summary>
    /// Loads both allowance lists from the allowances column of the first incentives_master row for
    /// the session college. The string is split on ';' into entries and each entry on a backslash.
    /// Only entries containing a backslash add an item, and the item name is the text before the
    /// first backslash. Both lists get identical names, selections are reset, and exceptions are
    /// ignored.
    /// </summary>
    private void tecall()
    {
        try
        {
            ds.Clear();
            cbltecall.Items.Clear();
            cblnontecall.Items.Clear();
            string selectallowances = "select allowances from incentives_master where college_code = '" + Convert.ToString(Session["collegecode"]) + "'";
            ds = d2.select_method_wo_parameter(selectallowances, "Text");
            if (ds.Tables[0].Rows.Count > 0)
            {
                cbltecall.DataSource = ds;
                cblnontecall.DataSource = ds;
                // Only the first returned row is read, even if the query matches several.
                string allowances = Convert.ToString(ds.Tables[0].Rows[0]["allowances"]);
                string[] allowancelist = allowances.Split(';');
                foreach (string str in allowancelist)
                {
                    // For an entry such as "HRA\x" the first part "HRA" becomes the item. A
                    // trailing empty entry after the last ';' has one part and is skipped.
                    string[] allowanceparts = str.Split('\\');
                    if (allowanceparts.Length > 1)
                    {
                        string allowancename = allowanceparts[0];
                        cbltecall.Items.Add(allowancename);
                        cblnontecall.Items.Add(allowancename);
                    }
                }
                // Items are added unselected, so the summaries and select-all boxes are reset to
                // match.
                txtteachall.Text = "--Select--";
                txtnonteachall.Text = "--Select--";
                cbtecall.Checked = false;
                cbnontecall.Checked = false;
            }
            else
            {
                txtteachall.Text = "--Select--";
                txtnonteachall.Text = "--Select--";
                cbtecall.Checked = false;
                cbnontecall.Checked = false;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Select-all for teaching allowances. The summary is first reset, then set to the full count
    /// when checked or left at "--Select--" when unchecked.
    /// </summary>
    protected void cbtecall_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            txtteachall.Text = "--Select--";
            if (cbtecall.Checked == true)
            {
                for (int i = 0; i < cbltecall.Items.Count; i++)
                {
                    cbltecall.Items[i].Selected = true;                    
                }
                txtteachall.Text = "Allowance(" + cbltecall.Items.Count + ")";
            }
            else
            {
                for (int i = 0; i < cbltecall.Items.Count; i++)
                {
                    cbltecall.Items[i].Selected = false;
                }
                txtteachall.Text = "--Select--";
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Recounts the ticked teaching allowances and keeps the select-all box in step. Example: with
    /// 4 items, 4 ticked gives "Allowance(4)" with select-all checked, 2 ticked gives
    /// "Allowance(2)" unchecked, and 0 gives "--Select--". An empty list has a count of 0 equal to
    /// the item count of 0, so it shows "Allowance(0)" with select-all checked.
    /// </summary>
    protected void cbltecall_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            txtteachall.Text = "--Select--";
            cbtecall.Checked = false;
            int itemcount = 0;
            for (int i = 0; i < cbltecall.Items.Count; i++)
            {
                if (cbltecall.Items[i].Selected == true)
                {
                    itemcount++;                    
                }
            }
            if (itemcount == cbltecall.Items.Count)
            {
                txtteachall.Text = "Allowance(" + itemcount + ")";
                cbtecall.Checked = true;
            }
            else if (itemcount != 0)
            {
                txtteachall.Text = "Allowance(" + itemcount + ")";
            }
            else
            {
                txtteachall.Text = "--Select--";
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Select-all for non-teaching allowances, mirroring the teaching handler.
    /// </summary>
    protected void cbnontecall_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            txtnonteachall.Text = "--Select--";
            if (cbnontecall.Checked == true)
            {
                for (int i = 0; i < cblnontecall.Items.Count; i++)
                {
                    cblnontecall.Items[i].Selected = true;
                }
                txtnonteachall.Text = "Allowance(" + cblnontecall.Items.Count + ")";
            }
            else
            {
                for (int i = 0; i < cblnontecall.Items.Count; i++)
                {
                    cblnontecall.Items[i].Selected = false;
                }
                txtnonteachall.Text = "--Select--";
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Recount for non-teaching allowances, with the same three outcomes as the teaching list.
    /// </summary>
    protected void cblnontecall_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            txtnonteachall.Text = "--Select--";
            cbnontecall.Checked = false;
            int itemcount = 0;
            for (int i = 0; i < cblnontecall.Items.Count; i++)
            {
                if (cblnontecall.Items[i].Selected == true)
                {
                    itemcount++;
                }
            }
            if (itemcount == cblnontecall.Items.Count)
            {
                txtnonteachall.Text = "Allowance(" + itemcount + ")";
                cbnontecall.Checked = true;
            }
            else if (itemcount != 0)
            {
                txtnonteachall.Text = "Allowance(" + itemcount + ")";
            }
            else
            {
                txtnonteachall.Text = "--Select--";
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Opens the allowance popup and rebuilds both lists through tecall, which leaves nothing
    /// selected. It then reads the session user's 'StaffType Allowance' value and re-ticks every
    /// item whose text exactly matches a saved name. Part 0 after splitting on ';' holds teaching
    /// names and part 1 holds non-teaching names, each as a comma list. Saved names missing from
    /// the current allowance list are ignored.
    /// </summary>
    protected void lnkteachnonteach_click(object sender, EventArgs e)
    {
        alertpopwindow.Visible = true;
        tecall();
        int kk = 0;
        string settingValue = d2.GetFunction("select value from Master_Settings where Settings='StaffType Allowance' and usercode='" + Convert.ToString(Session["usercode"]) + "'");
        // A missing value, "0" or ";" is treated as nothing saved. ";" is what btnsavestfall
        // writes when neither list has a selection.
        if (!string.IsNullOrEmpty(settingValue) && settingValue.Trim() != "0" && settingValue.Trim() != ";")
        {
            string[] settingsValue = settingValue.Split(';');
            if (settingsValue.Length > 0)
            {
                ////teaching
                if (settingsValue[0] != "")
                {
                    string[] settings = settingsValue[0].Split(',');
                    if (settings.Length > 0)
                    {
                        kk = 0;
                        for (int row = 0; row < cbltecall.Items.Count; row++)
                        {
                            for (int hed = 0; hed < settings.Length; hed++)
                            {
                                // The match is an exact, case-sensitive text comparison. kk counts
                                // every match, so a saved "HRA,HRA" counts HRA twice and shows
                                // "Allowance(2)".
                                if (cbltecall.Items[row].Text == settings[hed])
                                {
                                    cbltecall.Items[row].Selected = true;
                                    kk++;
                                }
                            }
                        }
                        // The select-all boxes stay unchecked here even when every item matched.
                        if (kk > 0)
                        {
                            txtteachall.Text ="Allowance(" + kk + ")";
                        }
                        else
                        {
                            txtteachall.Text = "--Select--";
                        }
                    }
                }
                ////non teaching
                if (settingsValue[1] != "")
                {
                    string[] settings = settingsValue[1].Split(',');
                    if (settings.Length > 0)
                    {
                        kk = 0;
                        for (int row = 0; row < cblnontecall.Items.Count; row++)
                        {
                            for (int hed = 0; hed < settings.Length; hed++)
                            {
                                if (cblnontecall.Items[row].Text == settings[hed])
                                {
                                    cblnontecall.Items[row].Selected = true;
                                    kk++;
                                }
                            }
                        }
                        if (kk > 0)
                        {
                            txtnonteachall.Text = "Allowance(" + kk + ")";
                        }
                        else
                        {
                            txtnonteachall.Text = "--Select--";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Saves the chosen allowances for the session user. Selected teaching names are joined with
    /// commas, then non-teaching names, and the two lists are joined by ';'. For example, HRA and
    /// DA for teaching and TA for non-teaching give "HRA,DA;TA". Nothing selected on either side
    /// gives ";". Only a positive update count shows the success alert, and exceptions are
    /// swallowed with no message.
    /// </summary>
    protected void btnsavestfall_Click(object sender, EventArgs e)
    {
        try
        {
            string settingsvalue = "";
            string teachheader = "";
            string nonteachheader = "";
            ////Teaching
            if (txtteachall.Text.Trim() != "--Select--")
            {
                for (int row = 0; row < cbltecall.Items.Count; row++)
                {
                    if (cbltecall.Items[row].Selected == true)
                    {
                        if (teachheader.Trim() == "")
                        {
                            teachheader = Convert.ToString(cbltecall.Items[row].Text);
                        }
                        else
                        {
                            teachheader = teachheader + "," + Convert.ToString(cbltecall.Items[row].Text);
                        }
                    }
                }
            }
            else
            {
                teachheader = "";
            }
            ////Non Teaching
            if (txtnonteachall.Text.Trim() != "--Select--")
            {
                for (int row = 0; row < cblnontecall.Items.Count; row++)
                {
                    if (cblnontecall.Items[row].Selected == true)
                    {
                        if (nonteachheader.Trim() == "")
                        {
                            nonteachheader = Convert.ToString(cblnontecall.Items[row].Text);
                        }
                        else
                        {
                            nonteachheader = nonteachheader + "," + Convert.ToString(cblnontecall.Items[row].Text);
                        }
                    }
                }
            }
            else
            {
                nonteachheader = "";
            }
            settingsvalue = teachheader + ";" + nonteachheader;
            // Single quotes are doubled so that an allowance name containing an apostrophe does
            // not end the SQL string literal.
            string safesettingsvalue = settingsvalue.Replace("'", "''");
            // Upsert keyed on the setting name and user code: an existing row is updated,
            // otherwise a new row is inserted with the same value.
            string savequery = "if exists(select * from Master_Settings where Settings='StaffType Allowance' and usercode='" + Convert.ToString(Session["usercode"]) + "') update Master_Settings set value='" + safesettingsvalue + "' where Settings='StaffType Allowance' and usercode='" + Convert.ToString(Session["usercode"]) + "' else insert into Master_Settings (usercode,settings,value) values ('" + Convert.ToString(Session["usercode"]) + "','StaffType Allowance','" + safesettingsvalue + "')";
            int upval = d2.update_method_wo_parameter(savequery, "Text");
            if (upval > 0)
            {
                alertpopwindow.Visible = false;
                img_div1.Visible = true;
                lblsavealert.Visible = true;
                lblsavealert.Text = "Settings Saved Successfully!";
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Closes the allowance popup without saving.
    /// </summary>
    protected void btnexitstffall_Click(object sender, EventArgs e)
    {
        alertpopwindow.Visible = false;
    }

    /// <summary>
    /// Hides the alert shown by either save handler.
    /// </summary>
    protected void btnerrclose_Click(object sender, EventArgs e)
    {
        img_div1.Visible = false;
    }

    /// <summary>
    /// Loads the saved 'StaffType Allowance' names into dictgetsettec (teaching) and
    /// dictgetsetnontec (non-teaching), each name mapped to 0. The parsing matches
    /// lnkteachnonteach_click. Both dictionaries are cleared before the try block, so a failure
    /// leaves them empty rather than stale.
    /// </summary>
    private void getdictvaltecnontec()
    {
        dictgetsettec.Clear();
        dictgetsetnontec.Clear();
        try
        {
            string settingValue = d2.GetFunction("select value from Master_Settings where Settings='StaffType Allowance' and usercode='" + Convert.ToString(Session["usercode"]) + "'");
            if (!string.IsNullOrEmpty(settingValue) && settingValue.Trim() != "0" && settingValue.Trim() != ";")
            {
                string[] settingsValue = settingValue.Split(';');
                if (settingsValue.Length > 0)
                {
                    ////teaching
                    if (settingsValue[0] != "")
                    {
                        string[] settings = settingsValue[0].Split(',');
                        if (settings.Length > 0)
                        {
                            for (int hed = 0; hed < settings.Length; hed++)
                            {
                                // The ContainsKey check drops duplicates, so a saved "HRA,HRA"
                                // yields a single HRA key.
                                if (!dictgetsettec.ContainsKey(Convert.ToString(settings[hed])))
                                {
                                    dictgetsettec.Add(Convert.ToString(settings[hed]), 0);                                    
                                }
                            }
                        }
                    }
                    ////non teaching
                    if (settingsValue[1] != "")
                    {
                        string[] settings = settingsValue[1].Split(',');
                        if (settings.Length > 0)
                        {
                            for (int hed = 0; hed < settings.Length; hed++)
                            {
                                if (!dictgetsetnontec.ContainsKey(Convert.ToString(settings[hed])))
                                {
                                    dictgetsetnontec.Add(Convert.ToString(settings[hed]), 0);                                    
                                }
                            }
                        }
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same parse as getdictvaltecnontec but fills the separate dictgetsettecs and
    /// dictgetsetnontecs dictionaries. Each pair is cleared only by its own method.
    /// </summary>
    private void getdictvaltecnontecs()
    {
        dictgetsettecs.Clear();
        dictgetsetnontecs.Clear();
        try
        {
            string settingValue = d2.GetFunction("select value from Master_Settings where Settings='StaffType Allowance' and usercode='" + Convert.ToString(Session["usercode"]) + "'");
            if (!string.IsNullOrEmpty(settingValue) && settingValue.Trim() != "0" && settingValue.Trim() != ";")
            {
                string[] settingsValue = settingValue.Split(';');
                if (settingsValue.Length > 0)
                {
                    ////teaching
                    if (settingsValue[0] != "")
                    {
                        string[] settings = settingsValue[0].Split(',');
                        if (settings.Length > 0)
                        {
                            for (int hed = 0; hed < settings.Length; hed++)
                            {
                                if (!dictgetsettecs.ContainsKey(Convert.ToString(settings[hed])))
                                {
                                    dictgetsettecs.Add(Convert.ToString(settings[hed]), 0);
                                }
                            }
                        }
                    }
                    ////non teaching
                    if (settingsValue[1] != "")
                    {
                        string[] settings = settingsValue[1].Split(',');
                        if (settings.Length > 0)
                        {
                            for (int hed = 0; hed < settings.Length; hed++)
                            {
                                if (!dictgetsetnontecs.ContainsKey(Convert.ToString(settings[hed])))
                                {
                                    dictgetsetnontecs.Add(Convert.ToString(settings[hed]), 0);
                                }
                            }
                        }
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Maps a report dropdown text to its New_InsSettings LinkName. Example: "Format 2" maps to
    /// "Salary Format2". Any other text returns an empty string, and the column queries then use
    /// LinkName ''.
    /// </summary>
    private string GetLinkName(string reportname)
    {
        string linkname = string.Empty;
        switch (reportname)
        {
            case "Format 1":
                linkname = "Salary Format1";
                break;
            case "Format 2":
                linkname = "Salary Format2";
                break;
            case "Format 3":
                linkname = "Salary Format3";
                break;
            case "Format 4":
                linkname = "Salary Format4";
                break;
            case "Department Wise":
                linkname = "Salary Department Wise";
                break;
        }
        return linkname;
    }

    /// <summary>
    /// Saves and reapplies the column selection for the chosen report, per user and college. The
    /// column list is taken from the ticked cblsearch values if any are ticked. Otherwise it comes
    /// from the saved LinkValue rows, and if there are none, every item is ticked and all values
    /// are used. The comma-joined list is upserted, and after an update count of exactly 1 the
    /// saved value is reread and matching items are ticked. Example: nothing ticked and "a,b" saved
    /// gives column "a,b", which is saved back and then ticks items a and b.
    /// </summary>
    public void loadcolumns(object sender, EventArgs e)//Column Order Setting
    {
        try
        {
            string linkname = GetLinkName(ddlreport.SelectedItem.Text);
            string column = "";
            int temp = 0;
            lnk_columnorder.Visible = true;
            DataSet dslink = new DataSet();
            // This first read is only used when no column is ticked.
            string selectlinkvalue = "select LinkValue from New_InsSettings where LinkName='" + linkname + "' and  user_code='" + usercode + "' and college_code='" + Convert.ToString(Session["collegecode"]) + "'";
            dslink.Clear();
            dslink = d2.select_method_wo_parameter(selectlinkvalue, "Text");
            if (anycolumnselected() == true)
            {
                if (cblsearch.Items.Count > 0)
                {
                    for (int m = 0; m < cblsearch.Items.Count; m++)
                    {
                        if (cblsearch.Items[m].Selected == true)
                        {
                            if (column == "")
                            {
                                column = Convert.ToString(cblsearch.Items[m].Value);
                            }
                            else
                            {
                                column = column + ',' + Convert.ToString(cblsearch.Items[m].Value);
                            }
                        }
                    }
                }
            }
            else
            {
                if (dslink.Tables.Count > 0 && dslink.Tables[0].Rows.Count > 0)
                {
                    // Several matching rows are concatenated into one comma list in row order.
                    for (int m = 0; m < dslink.Tables[0].Rows.Count; m++)
                    {
                        string strval = Convert.ToString(dslink.Tables[0].Rows[m]["LinkValue"]);
                        string[] splitstr = strval.Split(',');
                        if (splitstr.Length > 0)
                        {
                            for (int s = 0; s < splitstr.Length; s++)
                            {
                                if (column == "")
                                {
                                    column = Convert.ToString(splitstr[s]);
                                }
                                else
                                {
                                    column = column + ',' + Convert.ToString(splitstr[s]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Nothing ticked and nothing saved: every column is selected and saved as the
                    // default.
                    for (int m = 0; m < cblsearch.Items.Count; m++)
                    {
                        cblsearch.Items[m].Selected = true;
                        if (column == "")
                        {
                            column = Convert.ToString(cblsearch.Items[m].Value);
                        }
                        else
                        {
                            column = column + ',' + Convert.ToString(cblsearch.Items[m].Value);
                        }
                    }
                }
            }
            if (column != "" && column != null)
            {
                // Quotes are doubled before the list is embedded in the SQL literal.
                string escapedcolumn = column.Replace("'", "''");
                string savequery = " if exists(select * from New_InsSettings where LinkName='" + linkname + "' and college_code='" + Convert.ToString(Session["collegecode"]) + "' and user_Code='" + usercode + "') update New_InsSettings set LinkValue='" + escapedcolumn + "' where LinkName='" + linkname + "' and user_code='" + usercode + "' and college_code='" + Convert.ToString(Session["collegecode"]) + "' else insert into New_InsSettings (LinkName,LinkValue,user_code,college_code)values('" + linkname + "','" + escapedcolumn + "','" + usercode + "','" + Convert.ToString(Session["collegecode"]) + "')";
                temp = d2.update_method_wo_parameter(savequery, "Text");
            }
            // Reapplying only ticks matching items and never unticks any, so items outside the
            // saved list keep their current state. Only the first returned row is used here.
            if (temp == 1)
            {
                string getallvalue = "select LinkValue from New_InsSettings where LinkName='" + linkname + "' and  user_code='" + usercode + "' and college_code='" + Convert.ToString(Session["collegecode"]) + "' ";
                DataSet allds = new DataSet();
                allds.Clear();
                allds = d2.select_method_wo_parameter(getallvalue, "Text");
                if (allds.Tables.Count > 0 && allds.Tables[0].Rows.Count > 0)
                {
                    string strval = Convert.ToString(allds.Tables[0].Rows[0]["LinkValue"]);
                    string[] splitstr = strval.Split(',');
                    if (splitstr.Length > 0)
                    {
                        for (int s = 0; s < splitstr.Length; s++)
                        {
                            string getsplitst = splitstr[s].ToString();
                            for (int col = 0; col < cblsearch.Items.Count; col++)
                            {
                                if (getsplitst == cblsearch.Items[col].Value)
                                {
                                    cblsearch.Items[col].Selected = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            d2.sendErrorMail(ex, Convert.ToString(Session["collegecode"]), "salary1.aspx");
        }
    }

    /// <summary>
    /// True when at least one column item is selected. An empty list, or an exception while reading
    /// it, gives false.
    /// </summary>
    public bool anycolumnselected()
    {
        bool temp = false;
        try
        {
            for (int col = 0; col < cblsearch.Items.Count; col++)
            {
                if (cblsearch.Items[col].Selected == true)
                {
                    temp = true;
                }
            }
        }
        catch
        {
        }
        return temp;
    }

    /// <summary>
    /// Select-all for report columns. The column-order link is shown when checked. On uncheck it is
    /// hidden only inside the loop, so with an empty list the link keeps its visibility.
    /// </summary>
    protected void CheckBox_column_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (CheckBox_column.Checked == true)
            {
                for (int i = 0; i < cblsearch.Items.Count; i++)
                {
                    cblsearch.Items[i].Selected = true;
                    lnk_columnorder.Visible = true;
                }
                lnk_columnorder.Visible = true;
            }
            else
            {
                for (int i = 0; i < cblsearch.Items.Count; i++)
                {
                    cblsearch.Items[i].Selected = false;
                    lnk_columnorder.Visible = false;
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Clears every column choice, unticks select-all and hides the column-order link.
    /// </summary>
    protected void LinkButtonsremove_Click(object sender, EventArgs e)
    {
        cblsearch.ClearSelection();
        CheckBox_column.Checked = false;
        lnk_columnorder.Visible = false;

    }

    /// <summary>
    /// Opens the print popup and fills the footer boxes from the 'printpdf_footer' setting, keyed
    /// by the collegecode field and the session user. A value containing a comma puts its first
    /// part in txt_print and its second in txt_certificate; later parts are not shown. Otherwise
    /// the whole value goes to txt_print, with "0" shown as blank, and txt_certificate is left as
    /// it was.
    /// </summary>
    protected void lnk_btn_print_click(object sender, EventArgs e)
    {
        try
        {
            printpopup.Visible = true;
            string footer = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='printpdf_footer' and college_code='" + collegecode + "' and user_Code='" + Convert.ToString(Session["usercode"]) + "'");
            if (footer.Contains(','))
            {
                string[] splitname = footer.Split(',');
                txt_print.Text = Convert.ToString(splitname[0]);
                txt_certificate.Text = Convert.ToString(splitname[1]);
            }
            else
            {
                txt_print.Text = footer;
                if (footer == "0")
                    txt_print.Text = "";
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Saves the footer as print text, followed by "," and the certificate text when the
    /// certificate is not empty. For example, "A" and "B" give "A,B", while "A" and "" give "A". A
    /// print text with its own comma would be split at that comma on the next load.
    /// </summary>
    protected void btnsavePrint_Click(object sender, EventArgs e)
    {
        try
        {
            string print = Convert.ToString(txt_print.Text);
            string prints = Convert.ToString(txt_certificate.Text);
            if (prints != "")
            {
                print = print + "," + prints;
            }
            // Quotes are doubled for the SQL literal, as in the other save handlers.
            string safeprint = print.Replace("'", "''");
            string insquery = "if exists(select * from New_InsSettings where LinkName='printpdf_footer' and user_code='" + Convert.ToString(Session["usercode"]) + "' and college_code='" + Convert.ToString(collegecode) + "') update New_InsSettings set LinkValue='" + safeprint + "' where LinkName='printpdf_footer' and user_code='" + Convert.ToString(Session["usercode"]) + "' and college_code='" + Convert.ToString(collegecode) + "' else insert into New_InsSettings (LinkName,LinkValue,user_code,college_code)values('printpdf_footer','" + safeprint + "','" + Convert.ToString(Session["usercode"]) + "','" + Convert.ToString(collegecode) + "')";
            int up = d2.update_method_wo_parameter(insquery, "Text");
            // A positive update count closes the popup and shows the shared save alert. Otherwise
            // the popup stays open with no message.
            if (up > 0)
            {
                printpopup.Visible = false;
                img_div1.Visible = true;
                lblsavealert.Visible = true;
                lblsavealert.Text = "Saved Successfully!";
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Closes the print popup without saving.
    /// </summary>
    protected void btnexitPrint_Click(object sender, EventArgs e)
    {
        printpopup.Visible = false;
    }

    /// <summary>
    /// Fills the college bank dropdown for the collegecode field, with BankName as text and BankPK
    /// as value. Both branches insert "Select" with value "0" at index 0, so the dropdown always
    /// has that entry first. Unlike most methods here, this one has no try/catch.
    /// </summary>
    protected void loadClgBank()
    {
        ds.Clear();
        ddl_colbank.Items.Clear();
        string selqry = "select distinct BankPK,BankName from FM_FinBankMaster where CollegeCode='" + collegecode + "'";
        ds = d2.select_method_wo_parameter(selqry, "Text");
        if (ds.Tables[0].Rows.Count > 0)
        {
            ddl_colbank.DataSource = ds;
            ddl_colbank.DataTextField = "BankName";
            ddl_colbank.DataValueField = "BankPK";
            ddl_colbank.DataBind();
            ddl_colbank.Items.Insert(0, new ListItem("Select", "0"));
        }
        else
        {
            ddl_colbank.Items.Insert(0, new ListItem("Select", "0")); ;
        }
    }

    #endregion
}
