/*
 * Builds the report options and action buttons of a salary page: check boxes for report content, a
 * report-format drop-down, a staff-per-page box, buttons for slips and certificates, message
 * labels, a top banner panel and the command bar of a spread grid. Each builder creates one
 * control, stores it in the page field of the same name, links it to this page, applies the theme
 * skin, then sets its ID, font, size and visibility and attaches the page's event handlers. Those
 * fields are the only state the builders share, so page code reads and toggles the controls
 * through them. Many controls start hidden, so page code must set Visible before users can see or
 * use them. Two helpers fill objects handed in by their caller instead of creating one: the
 * drop-down's item list and the spread command bar.
 */
namespace ASP {
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Hosting;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.MobileControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Data.SqlClient;
    using FarPoint.Web.Spread;
    using FarPoint.Web.Spread.Model;
    using AjaxControlToolkit;
    
    
    public partial class hrmod_salary1_aspx : global::salary1, System.Web.IHttpHandler {
        
        /// <summary>
        /// Creates the hidden "E-Mail" check box and stores it in chkEmail. The debugger attribute
        /// makes the debugger step over this method, as it does for every builder below.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkEmail() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            // The field is set before any property, so chkEmail refers to this same instance, and
            // page code reading it later sees every setting made below.
            this.chkEmail = @__ctrl;
            // Linking the control to this page lets it resolve app-relative paths and page
            // resources against the page that owns it.
            @__ctrl.TemplateControl = this;
            // The stylesheet skin is applied before the explicit settings below, so the values set
            // in this method win over any the theme's skin gives for the same property.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // The ID fixes the control's name in posted form data and view state, so it must stay
            // stable from one request to the next or the posted value is lost.
            @__ctrl.ID = "chkEmail";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            // A control with Visible false is not rendered to the browser at all; it stays in the
            // page tree, and page code can show it on a later request.
            @__ctrl.Visible = false;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "E-Mail";
            // AutoPostBack makes each click on the box submit the form at once, so its Checked
            // state reaches the server without waiting for a button.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden button labelled as the second salary certificate format and stores it
        /// in btn_salarynew.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtn_salarynew() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btn_salarynew = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btn_salarynew";
            @__ctrl.Visible = false;
            @__ctrl.Text = "Salary Certificate Formate 2";
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Font.Bold = true;
            // A click on this button runs btnsalary_Click; the handler name differs from the
            // button's own name, so look there for what the button does.
            @__ctrl.Click += new System.EventHandler(this.btnsalary_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the always-visible "Report" caption that sits beside the format drop-down.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblreport() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblreport = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblreport";
            @__ctrl.Text = "Report";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Each of the next five builders creates one entry for the report drop-down. Only Text is
        /// set, so each item's Value falls back to its Text, and SelectedValue returns strings such
        /// as "Format 2" or "Department Wise".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control75() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Format 1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control76() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Format 2";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control77() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Format 3";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control78() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Format 4";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control79() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Department Wise";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control74(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem __listItem;
            __listItem = this.__BuildControl__control75();
            __ctrl.Add(__listItem);
            __listItem = this.__BuildControl__control76();
            __ctrl.Add(__listItem);
            __listItem = this.__BuildControl__control77();
            __ctrl.Add(__listItem);
            __listItem = this.__BuildControl__control78();
            __ctrl.Add(__listItem);
            __listItem = this.__BuildControl__control79();
            __ctrl.Add(__listItem);
        }
        
        /// <summary>
        /// Creates the report format drop-down and stores it in ddlreport. On the first request
        /// nothing is selected explicitly, so the first item, "Format 1", is shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlreport() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlreport = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlreport";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            // With AutoPostBack on, picking another format submits the form at once, and
            // ddlreport_SelectedIndexChanged runs on that request.
            @__ctrl.AutoPostBack = true;
            // The items are added before the handler is attached, so filling the list here raises
            // no selection event.
            __BuildControl__control74(@__ctrl.Items);
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlreport_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the visible "Dept Wise" check box; it has no AutoPostBack, so its state reaches
        /// the server only with the next submit from another control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlrddept() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.rddept = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "rddept";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Dept Wise";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Actual" check box, fixed at 75 pixels wide.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkactual() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkactual = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkactual";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Actual";
            @__ctrl.Visible = false;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(75);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the visible "Contributions" check box; like most boxes here it carries no
        /// handler and is only read when another control submits the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkcontribution() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkcontribution = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkcontribution";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Contributions";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden caption "No Of Staff Per Page", 159 pixels wide, shown with
        /// txt_staff.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblstaffcnt() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblstaffcnt = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblstaffcnt";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "No Of Staff Per Page";
            @__ctrl.Visible = false;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(159);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden staff-count box, 33 pixels wide, and stores it in txt_staff.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxt_staff() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_staff = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txt_staff";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(33);
            @__ctrl.Visible = false;
            // The box starts at "6", so unless a user edits it the page reads six staff per page;
            // the text is not limited to digits by anything in this method.
            @__ctrl.Text = "6";
            // AutoPostBack is off, so txt_staff_TextChanged does not fire while typing; it runs on
            // the next postback raised by another control, and only if the text differs from the
            // value sent out before.
            @__ctrl.TextChanged += new System.EventHandler(this.txt_staff_TextChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the visible "GO" button; a click runs btngo_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtngo() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btngo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btngo";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "GO";
            // The CSS class string is passed to the browser as is and only takes effect if the
            // page's stylesheets define it.
            @__ctrl.CssClass = "style463";
            @__ctrl.Click += new System.EventHandler(this.btngo_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the "Include Carry over" check box; Visible is set to true, which is also a
        /// check box's default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbkincludeCarryTot() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbkincludeCarryTot = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbkincludeCarryTot";
            @__ctrl.Text = "Include Carry over";
            @__ctrl.Font.Bold = true;
            @__ctrl.Visible = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the visible "Include Borrow From" check box, with no event handler attached.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchk_bf() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chk_bf = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chk_bf";
            @__ctrl.Text = "Include Borrow From";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the "Include Salary Hold Staff" check box. Unlike the boxes around it, its font
        /// is not bold.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcb_hold() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cb_hold = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cb_hold";
            @__ctrl.Text = "Include Salary Hold Staff";
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            // Each toggle posts the page back at once, but this builder attaches no CheckedChanged
            // handler, so the new state is only seen by code that reads Checked during that
            // request.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the visible "Attendance Details" check box, with no event handler attached.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkdays() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkdays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkdays";
            @__ctrl.Text = "Attendance Details";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Salary Slip" button, 106 pixels wide; a click runs btnslip_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnslip() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnslip = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnslip";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Salary Slip";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(106);
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "style461";
            @__ctrl.Click += new System.EventHandler(this.btnslip_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the red message "Please Select The Staff"; it starts hidden, and page code shows
        /// it when no staff row is chosen.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblselect() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblselect = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblselect";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Text = "Please Select The Staff";
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "style460";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates a second hidden button also labelled "Salary Slip"; its clicks go to
        /// tn_format2_Click, not btnslip_Click, so the two buttons look the same but run different
        /// handlers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControltn_format2() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.tn_format2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tn_format2";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Salary Slip";
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.tn_format2_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Print" button, 57 by 33 pixels; a click runs Button2_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlButton2() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button2";
            @__ctrl.Text = "Print";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(57);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(33);
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "style459";
            @__ctrl.Click += new System.EventHandler(this.Button2_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Salary Certificate" button, 138 by 33 pixels; a click runs
        /// salcer_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlsalcer() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.salcer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "salcer";
            @__ctrl.Text = "Salary Certificate";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(138);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(33);
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Visible = false;
            @__ctrl.CssClass = "style459";
            @__ctrl.Click += new System.EventHandler(this.salcer_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the "Pay Slip" button. Unlike the other slip and certificate buttons it leaves
        /// Visible at its default, so it renders from the first request; a click runs
        /// btnpayslip_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnpayslip() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnpayslip = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnpayslip";
            @__ctrl.Text = "Pay Slip";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(33);
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            // Print, Salary Certificate and Pay Slip all use the same CSS class, so editing that
            // class changes all three buttons together.
            @__ctrl.CssClass = "style459";
            @__ctrl.Click += new System.EventHandler(this.btnpayslip_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Date of Join" check box; it keeps the skin's default font, since
        /// none is set here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbdateofjoin() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbdateofjoin = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbdateofjoin";
            @__ctrl.Text = "Date of Join";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Round Off" check box, also left with the skin's default font.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbRound() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbRound = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbRound";
            @__ctrl.Text = "Round Off";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Net Amount in Words" check box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbrupesinwords() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbrupesinwords = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbrupesinwords";
            @__ctrl.Text = "Net Amount in Words";
            @__ctrl.Font.Bold = true;
            @__ctrl.Visible = false;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden authorization check box, which has no caption text; the separate
        /// lblauthor label supplies the "Authorized" caption.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbAuthor() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbAuthor = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbAuthor";
            @__ctrl.Font.Bold = true;
            @__ctrl.Visible = false;
            // AutoPostBack makes each toggle submit the form, and cbAuthor_CheckedChanged runs on
            // that request; txt_author starts disabled, so that handler is the likely point where
            // the name box is switched on or off.
            @__ctrl.AutoPostBack = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.CheckedChanged += new System.EventHandler(this.cbAuthor_CheckedChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Authorized" caption that goes with cbAuthor and txt_author.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblauthor() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblauthor = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblauthor";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Authorized";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden, disabled text box for the authorizing name, 150 pixels wide.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxt_author() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_author = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txt_author";
            @__ctrl.Font.Bold = true;
            // A disabled text box is rendered read-only, and browsers do not post back the value
            // of a disabled input, so page code must enable it before typed text can reach the
            // server.
            @__ctrl.Enabled = false;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(150);
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the input filter for txt_author and stores it in FilteredTextBoxExtender4.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.FilteredTextBoxExtender __BuildControlFilteredTextBoxExtender4() {
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.FilteredTextBoxExtender();
            this.FilteredTextBoxExtender4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FilteredTextBoxExtender4";
            // The target is found by ID string, so renaming txt_author without changing this
            // string leaves the filter attached to nothing.
            @__ctrl.TargetControlID = "txt_author";
            // The Custom flag adds the characters in ValidChars to the allowed upper- and
            // lower-case letters, so digits and other punctuation are blocked as the user types.
            @__ctrl.FilterType = AjaxControlToolkit.FilterTypes.Custom | AjaxControlToolkit.FilterTypes.UppercaseLetters | AjaxControlToolkit.FilterTypes.LowercaseLetters;
            // The filter runs in the browser on key presses, so text posted to the server is not
            // checked by it; page code must not assume the value holds only these characters.
            @__ctrl.ValidChars = "  ";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the hidden "Not Include Basic Pay" check box. The caption states the checked
        /// meaning, so Checked true means basic pay is left out.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbincludeBasicpay() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbincludeBasicpay = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbincludeBasicpay";
            @__ctrl.Text = "Not Include Basic Pay";
            @__ctrl.Font.Bold = true;
            @__ctrl.Visible = false;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the banner panel stored in Panel8: 1024 by 16 pixels with a background image,
        /// placed on the left edge of the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlPanel8() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Panel8";
            // The leading "~" is resolved against the application root when the page renders, so
            // the image path holds however deep the page sits.
            @__ctrl.BackImageUrl = "~/Menu/Top Band-2.jpg";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(16);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(1024);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "position: absolute; left: 0px;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The panel's only child is a whitespace literal, so it renders as an empty band that
            // shows only its background image.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the red "No Record Were Found" label, hidden at first and shown by page code
        /// when a query returns no rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblnorec() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblnorec = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblnorec";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Text = "No Record Were Found";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the background object for the spread command bar; the image path keeps the
        /// spread library's own client-path prefix, so it must not be rewritten as an ordinary URL.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private FarPoint.Web.Spread.Background __BuildControl__control81() {
            FarPoint.Web.Spread.Background @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.Background();
            @__ctrl.BackgroundImageUrl = "SPREADCLIENTPATH:/img/cbbg.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets up the command bar object passed in by its caller rather than creating one, so the
        /// settings land on the bar of whichever spread grid owns it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control80(FarPoint.Web.Spread.CommandBarInfo __ctrl) {
            // The bar's background colour follows the system control colour, so it matches
            // standard window chrome.
            __ctrl.BackColor = System.Drawing.SystemColors.Control;
            // Turns on the PDF export button on the bar and draws the bar's buttons as push
            // buttons.
            __ctrl.ShowPDFButton = true;
            __ctrl.ButtonType = FarPoint.Web.Spread.ButtonType.PushButton;
            // The background from the builder above is attached last; its image is drawn over the
            // colour set at the top of this method.
            FarPoint.Web.Spread.Background __backgroundproperty1 = this.__BuildControl__control81();
            __ctrl.Background = __backgroundproperty1;
        }
    }
}
