/*
 * Builds the control tree for the salary page: the class derives from salary1, attaches to the
 * HRSubSiteMaster master page and fills that master's head and MainContent placeholders. The first
 * construction in an application domain loads the page's string resource and its list of file
 * dependencies into static fields. FrameworkInitialize then points the page at that resource,
 * builds the tree and registers the dependencies, in that order. Each private builder creates one
 * control, stores it in the matching field, sets its skin and properties, and wires its event
 * handlers. Parent builders call child builders in markup order, which is also the order in which
 * the controls render.
 */
namespace ASP {
    using System;
    using System.Data.SqlClient;
    using System.Web.Security;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public partial class hrmod_salary1_aspx : salary1, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag set to true at the end of the constructor's first-run block. Instances made
        /// after that skip reading the resource and building the dependency list, and reuse the two
        /// static fields below.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handle to the page's embedded string resource, read by the first constructor run.
        /// FrameworkInitialize hands it to SetStringResourcePointer so that
        /// CreateResourceBasedLiteralControl can slice static markup out of it by offset and
        /// length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the eight virtual paths listed in the constructor. FrameworkInitialize
        /// registers it on every instance through AddWrappedFileDependencies, so a change to any
        /// listed file is tracked against this page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Constructor: sets the page's virtual path on every instance, fills the shared static
        /// fields on the first run only, and raises the script timeout for every request this
        /// instance serves.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public hrmod_salary1_aspx() {
            string[] dependencies;
            // Set before anything else so path-relative work during the lifecycle, such as
            // resolving the master page and the user controls, resolves against the HRMOD folder.
            this.AppRelativeVirtualPath = "~/HRMOD/salary1.aspx";
            // The check and the later assignment of true are not inside a lock, so two first
            // requests that arrive at the same moment can both enter this block. Both would assign
            // the same values, read from the same resource and the same path list.
            if ((global::ASP.hrmod_salary1_aspx.@__initialized == false)) {
                // ReadStringResource must run before any content template executes. The literal
                // chunks built in __BuildControlContent2 read from this resource through the
                // pointer that FrameworkInitialize sets.
                global::ASP.hrmod_salary1_aspx.@__stringResource = this.ReadStringResource();
                // Eight entries: the page markup and its code file, the master page and its code
                // file, and two user controls each with its code file. Adding another file
                // dependency means growing this array and adding its index here.
                dependencies = new string[8];
                dependencies[0] = "~/HRMOD/salary1.aspx";
                dependencies[1] = "~/HRMOD/HRSubSiteMaster.master";
                dependencies[2] = "~/HRMOD/HRSubSiteMaster.master.cs";
                dependencies[3] = "~/HRMOD/salary1.aspx.cs";
                dependencies[4] = "~/Usercontrols/PrintMaster.ascx";
                dependencies[5] = "~/Usercontrols/PrintMaster.ascx.cs";
                dependencies[6] = "~/Usercontrols/GridPrintMaster.ascx";
                dependencies[7] = "~/Usercontrols/GridPrintMaster.ascx.cs";
                // Converts the path array once into the form that AddWrappedFileDependencies
                // accepts, so later requests do not redo the conversion.
                global::ASP.hrmod_salary1_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, so a failure in ReadStringResource or in wrapping the dependencies
                // leaves the flag false and the next construction tries the whole block again.
                global::ASP.hrmod_salary1_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 is about 347 days (30000000 /
            // 86400 ≈ 347.2). It is assigned on every construction, not only inside the first-run
            // block, because it belongs to this request's server object and not to shared state.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Body of the "head" content template. It adds only a line break, so nothing from this
        /// page goes into the master's head placeholder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Builds the band panel. The field is assigned before the properties are set, so code that
        /// reads Panel2 sees this same instance. ApplyStyleSheetSkin runs before ID and the
        /// explicit properties, so any skin values are overwritten by the values set below.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlPanel2() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Panel2";
            @__ctrl.BackImageUrl = "~/Menu/Top Band-2.jpg";
            // The inline style positions the band absolutely, 130px from the top and spanning
            // 1024px. Other elements placed over that area would overlap it, because absolute
            // positioning takes the band out of normal page flow.
            @__ctrl.Attributes["Style"] = "top: 130px;\r\n                left: 0px; position: absolute; width: 1024px; height: 16px; " +
                "margin-bottom: 0px;";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Month caption label. Like most visible labels here it uses bold Book Antiqua at Medium
        /// size, so a change to the page font has to be repeated in each builder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblmonth() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblmonth = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblmonth";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Month";
            return @__ctrl;
        }
        
        /// <summary>
        /// Year drop-down, sized 80 by 27 pixels. No items are added in this builder, so the list
        /// is empty until page code fills it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlyear2() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlyear2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlyear2";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(27D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(80D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// January entry of the month list. Value carries the month number as text and Text the
        /// name, so a post back with January selected gives SelectedValue "1".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1";
            @__ctrl.Text = "January";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "2";
            @__ctrl.Text = "February";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "3";
            @__ctrl.Text = "March";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "4";
            @__ctrl.Text = "April";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "5";
            @__ctrl.Text = "May";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "6";
            @__ctrl.Text = "June";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control9() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "7";
            @__ctrl.Text = "July";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "8";
            @__ctrl.Text = "August";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "9";
            @__ctrl.Text = "September";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control12() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "10";
            @__ctrl.Text = "October";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control13() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "11";
            @__ctrl.Text = "November";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control14() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "12";
            @__ctrl.Text = "December";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the twelve month items to the collection in calendar order, from the January
        /// builder through the December builder. List index and value differ by one: selecting
        /// March gives SelectedIndex 2 but SelectedValue "3".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl7);
            System.Web.UI.WebControls.ListItem @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl8);
            System.Web.UI.WebControls.ListItem @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl9);
            System.Web.UI.WebControls.ListItem @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl10);
            System.Web.UI.WebControls.ListItem @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl11);
            System.Web.UI.WebControls.ListItem @__ctrl12;
            @__ctrl12 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl12);
        }
        
        /// <summary>
        /// Month drop-down. Unlike the year list, its items are fixed at build time through
        /// __BuildControl__control2 and are restored on every request, not read back from view
        /// state alone.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlcblmonth() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.cblmonth = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cblmonth";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            // Items are added after the font and skin are set. The order does not change the
            // result, because item properties are independent of the list's style.
            this.@__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Script manager for the AJAX toolkit extenders on the page. The popup, filter, calendar,
        /// collapsible and modal extenders built later all depend on it being in the same page, and
        /// only one such manager may exist per page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ToolkitScriptManager @__BuildControlToolkitScriptManager1() {
            AjaxControlToolkit.ToolkitScriptManager @__ctrl;
            @__ctrl = new AjaxControlToolkit.ToolkitScriptManager();
            this.ToolkitScriptManager1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ToolkitScriptManager1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllbldept() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbldept = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbldept";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Department";
            return @__ctrl;
        }
        
        /// <summary>
        /// Red validation message, hidden at build time. Page code must set Visible to true to show
        /// it. Because it starts hidden, it renders no HTML at all until then.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllbldeppt() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbldeppt = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbldeppt";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Text = "please select any one Department";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Department picker box. It is read-only so the user cannot type into it, and it shows
        /// "---Select---" until page code writes a summary of the ticked departments. The popup
        /// extender opens the department panel under it when it is clicked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltbseattype() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox() {
                    CssClass = "Dropdown_Txt_Box",
                    };
            this.tbseattype = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbseattype";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(24D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Attributes["Style"] = "font-family: \'Book Antiqua\'";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "---Select---";
            // Wires TextChanged to tbseattype_TextChanged. The box has no AutoPostBack, so the
            // handler can only run during a post back started by some other control.
            @__ctrl.TextChanged += new System.EventHandler(this.tbseattype_TextChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Select All box for departments. No TemplateControl is set here, unlike most builders; it
        /// takes part in the tree through its parent panel pseattype. Its handler is the one named
        /// with the trailing 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkselect() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            // AutoPostBack makes every tick or untick post the form at once, so
            // chkselect_CheckedChanged1 can tick or clear every department and rebuild dependent
            // lists before the user continues.
            @__ctrl = new System.Web.UI.WebControls.CheckBox() {
                    AutoPostBack = true,
                    };
            this.chkselect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkselect";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Select All";
            @__ctrl.CheckedChanged += new System.EventHandler(this.chkselect_CheckedChanged1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Department check list. Items are not added here, so it starts empty and depends on page
        /// code to bind departments. With AutoPostBack, each single tick posts back and raises
        /// cbldepttype_SelectedIndexChanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBoxList @__BuildControlcbldepttype() {
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBoxList() {
                    AutoPostBack = true,
                    };
            this.cbldepttype = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbldepttype";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.cbldepttype_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Popup body for the department picker, 350 by 400 pixels. It holds the Select All box
        /// above the check list, in that order, with whitespace literals between them so the markup
        /// spacing is kept.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpseattype() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pseattype = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pseattype";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(350D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "multxtpanel";
            // Children are attached through IParserAccessor.AddParsedSubObject in order. Swapping
            // the two calls would render the check list above the Select All box.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlchkselect();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBoxList @__ctrl2;
            @__ctrl2 = this.@__BuildControlcbldepttype();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Links the department text box to its panel. TargetControlID and PopupControlID are plain
        /// ID strings resolved at run time, so renaming either control's ID without updating these
        /// strings breaks the popup without any compile error.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.PopupControlExtender @__BuildControlpceSelections() {
            AjaxControlToolkit.PopupControlExtender @__ctrl;
            // Position Bottom opens the panel directly below the text box. The same three settings
            // recur on each of the other popup extenders, with only the two IDs changing.
            @__ctrl = new AjaxControlToolkit.PopupControlExtender() {
                    TargetControlID = "tbseattype",
                    PopupControlID = "pseattype",
                    Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom,
                    };
            this.pceSelections = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pceSelections";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllbldesignation() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbldesignation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbldesignation";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Designation";
            return @__ctrl;
        }
        
        /// <summary>
        /// Designation picker box, read-only and 135 pixels wide. Unlike the department and
        /// category boxes it has no TextChanged handler, so it only displays what the server writes
        /// into it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_designation() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txt_designation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txt_designation";
            @__ctrl.CssClass = "Dropdown_Txt_Box";
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(135D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "---Select---";
            return @__ctrl;
        }
        
        /// <summary>
        /// Select All box for designations. It posts back on every change and raises
        /// cb_Designation_CheckedChanged, which has to keep the check list below it in step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlcb_Designation() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox() {
                    AutoPostBack = true,
                    };
            this.cb_Designation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cb_Designation";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Select All";
            @__ctrl.CheckedChanged += new System.EventHandler(this.cb_Designation_CheckedChanged);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBoxList @__BuildControlcbl_Designation() {
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBoxList() {
                    AutoPostBack = true,
                    };
            this.cbl_Designation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbl_Designation";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.cbl_Designation_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Designation popup body, 300 by 300 pixels, built the same way as the department panel: a
        /// whitespace literal, the Select All box, another literal, the check list, then a closing
        /// literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpanel_Designation() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panel_Designation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "panel_Designation";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "multxtpanel";
            System.Web.UI.IParserAccessor @__parser1 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser1.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlcb_Designation();
            @__parser1.AddParsedSubObject(@__ctrl2);
            @__parser1.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBoxList @__ctrl3;
            @__ctrl3 = this.@__BuildControlcbl_Designation();
            @__parser1.AddParsedSubObject(@__ctrl3);
            @__parser1.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens panel_Designation under txt_designation. The two ID strings must match the IDs
        /// assigned in those controls' builders, "txt_designation" and "panel_Designation",
        /// character for character.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.PopupControlExtender @__BuildControlPopupControlExtender4() {
            AjaxControlToolkit.PopupControlExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.PopupControlExtender() {
                    TargetControlID = "txt_designation",
                    PopupControlID = "panel_Designation",
                    Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom,
                    };
            this.PopupControlExtender4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PopupControlExtender4";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblcategory() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblcategory = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblcategory";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Category";
            return @__ctrl;
        }
        
        /// <summary>
        /// Category picker box. Its field and panel names refer to blood, but what it shows is
        /// driven by the category check list in pblood. TextChanged goes to tbblood_TextChanged,
        /// with the same post back rule as the department box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltbblood() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox() {
                    CssClass = "Dropdown_Txt_Box",
                    };
            this.tbblood = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbblood";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(24D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ReadOnly = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(135D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Font.Bold = true;
            @__ctrl.Text = "---Select---";
            @__ctrl.TextChanged += new System.EventHandler(this.tbblood_TextChanged);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkcategory() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox() {
                    AutoPostBack = true,
                    };
            this.chkcategory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkcategory";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Select All";
            @__ctrl.CheckedChanged += new System.EventHandler(this.chkcategory_CheckedChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Category check list. Besides the Font.Names list, it carries an inline font-family
        /// style, and it is fixed at 158 pixels wide. Each tick posts back and raises
        /// cblcategory_SelectedIndexChanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBoxList @__BuildControlcblcategory() {
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBoxList() {
                    AutoPostBack = true,
                    };
            this.cblcategory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cblcategory";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(158D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Attributes["Style"] = "font-family: \'Book Antiqua\'";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.cblcategory_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Category popup body. Only Width (200px) is set, so its height grows with the number of
        /// categories bound into the check list, unlike the two panels above, which have a fixed
        /// height.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpblood() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pblood = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pblood";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "multxtpanel";
            System.Web.UI.IParserAccessor @__parser2 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser2.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBox @__ctrl4;
            @__ctrl4 = this.@__BuildControlchkcategory();
            @__parser2.AddParsedSubObject(@__ctrl4);
            @__parser2.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBoxList @__ctrl5;
            @__ctrl5 = this.@__BuildControlcblcategory();
            @__parser2.AddParsedSubObject(@__ctrl5);
            @__parser2.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens pblood under tbblood. As with the other popup extenders, these ID strings are the
        /// only link between the three controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.PopupControlExtender @__BuildControlPopupControlExtender1() {
            AjaxControlToolkit.PopupControlExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.PopupControlExtender() {
                    TargetControlID = "tbblood",
                    PopupControlID = "pblood",
                    Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom,
                    };
            this.PopupControlExtender1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PopupControlExtender1";
            return @__ctrl;
        }
        
        /// <summary>
        /// "Date" caption, hidden at build time together with the date box it labels. Page code has
        /// to make both visible for the date filter to render.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel12() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label12 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label12";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Date";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Date entry box, hidden at build time. AutoPostBack means leaving the box after a change
        /// posts the form and raises Txtentryfrom_TextChanged, once the box has been made visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTxtentryfrom() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox() {
                    AutoPostBack = true,
                    };
            this.Txtentryfrom = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Txtentryfrom";
            @__ctrl.Attributes["Style"] = "margin-bottom: 0px";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(75D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Visible = false;
            @__ctrl.TextChanged += new System.EventHandler(this.Txtentryfrom_TextChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Restricts typing in Txtentryfrom on the client. Numbers combined with Custom allows
        /// digits plus the characters in ValidChars. Typing "1a2/" leaves "12/", and a dash or a
        /// letter is dropped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.FilteredTextBoxExtender @__BuildControlFilteredTextBoxExtender10() {
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl;
            // The flags are combined with a bitwise OR. Removing Custom would also drop the "/"
            // listed in ValidChars, which the dd/MM/yyyy format of the calendar extender needs.
            @__ctrl = new AjaxControlToolkit.FilteredTextBoxExtender() {
                    TargetControlID = "Txtentryfrom",
                    FilterType = AjaxControlToolkit.FilterTypes.Custom | AjaxControlToolkit.FilterTypes.Numbers,
                    ValidChars = "/",
                    };
            this.FilteredTextBoxExtender10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FilteredTextBoxExtender10";
            return @__ctrl;
        }
        
        /// <summary>
        /// Calendar picker on Txtentryfrom. Format "dd/MM/yyyy" puts day first, so server code that
        /// parses this text has to use the same day-first pattern or day and month will be swapped.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlTxtentryfrom_CalendarExtender() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender() {
                    TargetControlID = "Txtentryfrom",
                    Format = "dd/MM/yyyy",
                    };
            this.Txtentryfrom_CalendarExtender = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Txtentryfrom_CalendarExtender";
            return @__ctrl;
        }
        
        /// <summary>
        /// Single sheet for the salary grid, named "Sheet1". It is created empty, and its columns
        /// and rows are left to page code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private FarPoint.Web.Spread.SheetView @__BuildControl__control83() {
            FarPoint.Web.Spread.SheetView @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.SheetView();
            @__ctrl.SheetName = "Sheet1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds that one sheet to the grid's collection. It becomes index 0, which is the index the
        /// grid selects as active.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control82(FarPoint.Web.Spread.SheetViewCollection @__ctrl) {
            FarPoint.Web.Spread.SheetView @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control83();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Salary grid, hidden until page code shows it. The command bar is configured first and
        /// the sheet collection second, then UpdateCommand is wired to fpsalary_UpdateCommand,
        /// which handles cell edits sent back from the grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private FarPoint.Web.Spread.FpSpread @__BuildControlfpsalary() {
            FarPoint.Web.Spread.FpSpread @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.FpSpread();
            this.fpsalary = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "fpsalary";
            @__ctrl.Visible = false;
            // ActiveSheetViewIndex 0 is set before the sheet is added. It points at the sheet that
            // __BuildControl__control82 adds, so the grid always needs at least one sheet in its
            // collection.
            @__ctrl.ActiveSheetViewIndex = 0;
            this.@__BuildControl__control80(@__ctrl.CommandBar);
            this.@__BuildControl__control82(@__ctrl.Sheets);
            @__ctrl.UpdateCommand += new FarPoint.Web.Spread.SpreadCommandEventHandler(this.fpsalary_UpdateCommand);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption for the export file name box, hidden at build time along with the box and the
        /// export button that follow it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblexcel() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblexcel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblexcel";
            @__ctrl.Text = "Report Name";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Report name input, hidden at build time. It has no filter extender, so any text can be
        /// entered once it is shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtexcel() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtexcel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtexcel";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Export button, hidden at build time. Clicking it runs btnexcel_Click; since it renders
        /// nothing while invisible, page code must set Visible before it can be clicked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnexcel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnexcel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnexcel";
            @__ctrl.Text = "Export To Excel";
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.btnexcel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Button labelled Print, wired to btnprintmaster_Click. The next builder makes a button
        /// labelled Print Master wired to btnButton3_Click, so the label text and the handler names
        /// do not line up.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnprintmaster() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnprintmaster = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnprintmaster";
            @__ctrl.Text = "Print";
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.btnprintmaster_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlButton3() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button3";
            @__ctrl.Text = "Print Master";
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.btnButton3_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loads the PrintMaster user control from its .ascx file and casts it to its class. The
        /// path matches entry five of the dependency list, so editing that file is tracked against
        /// this page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Usercontrols_PrintMaster @__BuildControlPrintcontrol() {
            global::Usercontrols_PrintMaster @__ctrl;
            // LoadControl returns a plain Control, so the cast is needed to reach the user
            // control's own members through the Printcontrol field. ID is assigned after loading
            // so the control takes the name the page expects.
            @__ctrl = ((global::Usercontrols_PrintMaster)(this.LoadControl("~/Usercontrols/PrintMaster.ascx")));
            this.Printcontrol = @__ctrl;
            @__ctrl.ID = "Printcontrol";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Same loading pattern for the grid print control. It is hidden at build time like
        /// Printcontrol, so neither renders until page code turns it on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Usercontrols_GridPrintMaster @__BuildControlGridPrintmaster() {
            global::Usercontrols_GridPrintMaster @__ctrl;
            @__ctrl = ((global::Usercontrols_GridPrintMaster)(this.LoadControl("~/Usercontrols/GridPrintMaster.ascx")));
            this.GridPrintmaster = @__ctrl;
            @__ctrl.ID = "GridPrintmaster";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblsmstype() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblsmstype = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblsmstype";
            @__ctrl.Text = "SMS Type";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// SMS type entry with only Text set. A ListItem without a Value returns its Text as the
        /// value, so choosing it gives SelectedValue "Automatic".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control85() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Automatic";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control86() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Template With Salary";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control87() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Template With LOP";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three SMS types in display order. Index 0 is "Automatic", so with no user
        /// choice the drop-down selects that entry first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control84(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control85();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control86();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control87();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// SMS type drop-down, hidden at build time, with its three fixed items restored on every
        /// request by __BuildControl__control84.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlsmstype() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlsmstype = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlsmstype";
            @__ctrl.Visible = false;
            this.@__BuildControl__control84(@__ctrl.Items);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtsms() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtsms = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtsms";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblpurpose1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblpurpose1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblpurpose1";
            @__ctrl.Text = "Purpose";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Purpose drop-down, hidden and created with no items, so it is empty unless page code
        /// binds it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlpurpose() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlpurpose = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlpurpose";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Add Template button, hidden at build time. No Click handler is attached in this builder,
        /// unlike btnexcel and btnsendsms.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnaddtemplate() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnaddtemplate = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnaddtemplate";
            @__ctrl.Text = "Add Template";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtndeletetemplate() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btndeletetemplate = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btndeletetemplate";
            @__ctrl.Text = "Delete Template";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private FarPoint.Web.Spread.SheetView @__BuildControl__control89() {
            FarPoint.Web.Spread.SheetView @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.SheetView();
            @__ctrl.SheetName = "Sheet1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control88(FarPoint.Web.Spread.SheetViewCollection @__ctrl) {
            FarPoint.Web.Spread.SheetView @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control89();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Second grid, hidden at build time, with a single sheet at index 0. Unlike fpsalary, this
        /// builder sets up no command bar and attaches no UpdateCommand handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private FarPoint.Web.Spread.FpSpread @__BuildControlFpSpread2() {
            FarPoint.Web.Spread.FpSpread @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.FpSpread();
            this.FpSpread2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FpSpread2";
            @__ctrl.Visible = false;
            @__ctrl.ActiveSheetViewIndex = 0;
            this.@__BuildControl__control88(@__ctrl.Sheets);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for SMS messages. No text is set here, so page code supplies both the text and the
        /// visibility.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblsmserror() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblsmserror = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblsmserror";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Send button, hidden at build time and wired to btnsendsms_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnsendsms() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnsendsms = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnsendsms";
            @__ctrl.Text = "Send";
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.btnsendsms_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Subject input. No Visible setting appears here, so it is visible by default inside its
        /// table cell, which in turn depends on the containers above it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtsubject() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtsubject = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtsubject";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a td cell holding only the subject box. Cells, rows and the table are built from
        /// the inside out, and each helper hands its result to the level above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control93() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtsubject();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control92(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control93();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// First table row, whose single cell is filled through __BuildControl__control92.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control91() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control92(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtbodycontant() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtbodycontant = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtbodycontant";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control96() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtbodycontant();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control95(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control96();
            @__ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control94() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control95(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the subject row first and the body row second, so the subject renders above the
        /// body text box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control90(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control91();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control94();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Plain HTML table with ID "Tablenote" and two single-cell rows. Only ID is set and no
        /// field is assigned here, so page code reaches it by FindControl or not at all.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControlTablenote() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            @__ctrl.ID = "Tablenote";
            this.@__BuildControl__control90(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// Body of the "MainContent" template. Every child goes to the placeholder in the order
        /// added here, and static markup between the server controls comes from resource chunks
        /// rather than string literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The first chunk starts at offset 0 and is 1517 characters long. The true flag marks
            // the chunk as ASCII only. Each chunk here is defined by its offset and size in the
            // string resource, so changing the static markup shifts every later offset.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1517, true));
            System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlPanel2();
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblmonth();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.DropDownList @__ctrl3 = this.@__BuildControlddlyear2();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.DropDownList @__ctrl4 = this.@__BuildControlcblmonth();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The script manager is placed before any extender in the tree, so those extenders
            // find it when they register their scripts.
            AjaxControlToolkit.ToolkitScriptManager @__ctrl5 = this.@__BuildControlToolkitScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Next chunk: 0 + 1517 = 1517 is its offset, and it spans 600 characters, ending at
            // 2117, where the following chunk begins.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1517, 600, true));
            System.Web.UI.WebControls.Label @__ctrl6 = this.@__BuildControllbldept();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.Label @__ctrl7 = this.@__BuildControllbldeppt();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.TextBox @__ctrl8 = this.@__BuildControltbseattype();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.WebControls.Panel @__ctrl9 = this.@__BuildControlpseattype();
            @__parser.AddParsedSubObject(@__ctrl9);
            AjaxControlToolkit.PopupControlExtender @__ctrl10 = this.@__BuildControlpceSelections();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.WebControls.Label @__ctrl11 = this.@__BuildControllbldesignation();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.WebControls.TextBox @__ctrl12 = this.@__BuildControltxt_designation();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.WebControls.Panel @__ctrl13 = this.@__BuildControlpanel_Designation();
            @__parser.AddParsedSubObject(@__ctrl13);
            AjaxControlToolkit.PopupControlExtender @__ctrl14 = this.@__BuildControlPopupControlExtender4();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.WebControls.Label @__ctrl15 = this.@__BuildControllblcategory();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.WebControls.TextBox @__ctrl16 = this.@__BuildControltbblood();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.WebControls.Panel @__ctrl17 = this.@__BuildControlpblood();
            @__parser.AddParsedSubObject(@__ctrl17);
            AjaxControlToolkit.PopupControlExtender @__ctrl18 = this.@__BuildControlPopupControlExtender1();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.WebControls.Label @__ctrl19 = this.@__BuildControlLabel12();
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.WebControls.TextBox @__ctrl20 = this.@__BuildControlTxtentryfrom();
            @__parser.AddParsedSubObject(@__ctrl20);
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl21 = this.@__BuildControlFilteredTextBoxExtender10();
            @__parser.AddParsedSubObject(@__ctrl21);
            AjaxControlToolkit.CalendarExtender @__ctrl22 = this.@__BuildControlTxtentryfrom_CalendarExtender();
            @__parser.AddParsedSubObject(@__ctrl22);
            System.Web.UI.WebControls.Label @__ctrl23 = this.@__BuildControlLabel5();
            @__parser.AddParsedSubObject(@__ctrl23);
            System.Web.UI.WebControls.TextBox @__ctrl24 = this.@__BuildControlTxtentryto();
            @__parser.AddParsedSubObject(@__ctrl24);
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl25 = this.@__BuildControlFilteredTextBoxExtender1();
            @__parser.AddParsedSubObject(@__ctrl25);
            AjaxControlToolkit.CalendarExtender @__ctrl26 = this.@__BuildControlTxtentryto_CalendarExtender();
            @__parser.AddParsedSubObject(@__ctrl26);
            // Offset 2117, size 700. It ends at 2817, the start of the chunk added after the link
            // buttons and the deduction check box.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2117, 700, true));
            System.Web.UI.WebControls.Label @__ctrl27 = this.@__BuildControllblstafftype();
            @__parser.AddParsedSubObject(@__ctrl27);
            System.Web.UI.WebControls.TextBox @__ctrl28 = this.@__BuildControltxt_stafftype();
            @__parser.AddParsedSubObject(@__ctrl28);
            System.Web.UI.WebControls.Panel @__ctrl29 = this.@__BuildControlpanel_stafftype();
            @__parser.AddParsedSubObject(@__ctrl29);
            AjaxControlToolkit.PopupControlExtender @__ctrl30 = this.@__BuildControlPopupControlExtender5();
            @__parser.AddParsedSubObject(@__ctrl30);
            System.Web.UI.WebControls.Label @__ctrl31 = this.@__BuildControlLabel13();
            @__parser.AddParsedSubObject(@__ctrl31);
            System.Web.UI.WebControls.DropDownList @__ctrl32 = this.@__BuildControlddlpfcategory();
            @__parser.AddParsedSubObject(@__ctrl32);
            System.Web.UI.WebControls.Label @__ctrl33 = this.@__BuildControllbl_collBank();
            @__parser.AddParsedSubObject(@__ctrl33);
            System.Web.UI.WebControls.DropDownList @__ctrl34 = this.@__BuildControlddl_colbank();
            @__parser.AddParsedSubObject(@__ctrl34);
            System.Web.UI.WebControls.LinkButton @__ctrl35 = this.@__BuildControllnkteachnonteach();
            @__parser.AddParsedSubObject(@__ctrl35);
            System.Web.UI.WebControls.LinkButton @__ctrl36 = this.@__BuildControllnk_btn_print();
            @__parser.AddParsedSubObject(@__ctrl36);
            System.Web.UI.WebControls.CheckBox @__ctrl37 = this.@__BuildControlcbAllowdeduc();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2817, 600, true));
            System.Web.UI.WebControls.Panel @__ctrl38 = this.@__BuildControlpheaderfilter();
            @__parser.AddParsedSubObject(@__ctrl38);
            System.Web.UI.WebControls.Panel @__ctrl39 = this.@__BuildControlpbodyfilter();
            @__parser.AddParsedSubObject(@__ctrl39);
            AjaxControlToolkit.CollapsiblePanelExtender @__ctrl40 = this.@__BuildControlcpefilter();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3795, 561, true));
            System.Web.UI.WebControls.Label @__ctrl41 = this.@__BuildControlLabel11();
            @__parser.AddParsedSubObject(@__ctrl41);
            System.Web.UI.WebControls.TextBox @__ctrl42 = this.@__BuildControltxtallowance();
            @__parser.AddParsedSubObject(@__ctrl42);
            System.Web.UI.WebControls.Panel @__ctrl43 = this.@__BuildControlPallowance();
            @__parser.AddParsedSubObject(@__ctrl43);
            AjaxControlToolkit.PopupControlExtender @__ctrl44 = this.@__BuildControlPopupControlExtender2();
            @__parser.AddParsedSubObject(@__ctrl44);
            System.Web.UI.WebControls.Label @__ctrl45 = this.@__BuildControllblde();
            @__parser.AddParsedSubObject(@__ctrl45);
            System.Web.UI.WebControls.TextBox @__ctrl46 = this.@__BuildControltxtdeduction();
            @__parser.AddParsedSubObject(@__ctrl46);
            System.Web.UI.WebControls.Panel @__ctrl47 = this.@__BuildControlPdeduction();
            @__parser.AddParsedSubObject(@__ctrl47);
            AjaxControlToolkit.PopupControlExtender @__ctrl48 = this.@__BuildControlPopupControlExtender3();
            @__parser.AddParsedSubObject(@__ctrl48);
            System.Web.UI.WebControls.Label @__ctrl49 = this.@__BuildControllblorder();
            @__parser.AddParsedSubObject(@__ctrl49);
            System.Web.UI.WebControls.DropDownList @__ctrl50 = this.@__BuildControlddlorder();
            @__parser.AddParsedSubObject(@__ctrl50);
            System.Web.UI.WebControls.CheckBox @__ctrl51 = this.@__BuildControlchksms();
            @__parser.AddParsedSubObject(@__ctrl51);
            System.Web.UI.WebControls.CheckBox @__ctrl52 = this.@__BuildControlchkEmail();
            @__parser.AddParsedSubObject(@__ctrl52);
            System.Web.UI.WebControls.Button @__ctrl53 = this.@__BuildControlbtn_salarynew();
            @__parser.AddParsedSubObject(@__ctrl53);
            System.Web.UI.WebControls.Label @__ctrl54 = this.@__BuildControllblreport();
            @__parser.AddParsedSubObject(@__ctrl54);
            System.Web.UI.WebControls.DropDownList @__ctrl55 = this.@__BuildControlddlreport();
            @__parser.AddParsedSubObject(@__ctrl55);
            System.Web.UI.WebControls.CheckBox @__ctrl56 = this.@__BuildControlrddept();
            @__parser.AddParsedSubObject(@__ctrl56);
            System.Web.UI.WebControls.CheckBox @__ctrl57 = this.@__BuildControlchkactual();
            @__parser.AddParsedSubObject(@__ctrl57);
            System.Web.UI.WebControls.CheckBox @__ctrl58 = this.@__BuildControlchkcontribution();
            @__parser.AddParsedSubObject(@__ctrl58);
            System.Web.UI.WebControls.Label @__ctrl59 = this.@__BuildControllblstaffcnt();
            @__parser.AddParsedSubObject(@__ctrl59);
            System.Web.UI.WebControls.TextBox @__ctrl60 = this.@__BuildControltxt_staff();
            @__parser.AddParsedSubObject(@__ctrl60);
            System.Web.UI.WebControls.Button @__ctrl61 = this.@__BuildControlbtngo();
            @__parser.AddParsedSubObject(@__ctrl61);
            System.Web.UI.WebControls.CheckBox @__ctrl62 = this.@__BuildControlcbkincludeCarryTot();
            @__parser.AddParsedSubObject(@__ctrl62);
            System.Web.UI.WebControls.CheckBox @__ctrl63 = this.@__BuildControlchk_bf();
            @__parser.AddParsedSubObject(@__ctrl63);
            System.Web.UI.WebControls.CheckBox @__ctrl64 = this.@__BuildControlcb_hold();
            @__parser.AddParsedSubObject(@__ctrl64);
            System.Web.UI.WebControls.CheckBox @__ctrl65 = this.@__BuildControlchkdays();
            @__parser.AddParsedSubObject(@__ctrl65);
            System.Web.UI.WebControls.Button @__ctrl66 = this.@__BuildControlbtnslip();
            @__parser.AddParsedSubObject(@__ctrl66);
            System.Web.UI.WebControls.Label @__ctrl67 = this.@__BuildControllblselect();
            @__parser.AddParsedSubObject(@__ctrl67);
            System.Web.UI.WebControls.Button @__ctrl68 = this.@__BuildControltn_format2();
            @__parser.AddParsedSubObject(@__ctrl68);
            System.Web.UI.WebControls.Button @__ctrl69 = this.@__BuildControlButton2();
            @__parser.AddParsedSubObject(@__ctrl69);
            System.Web.UI.WebControls.Button @__ctrl70 = this.@__BuildControlsalcer();
            @__parser.AddParsedSubObject(@__ctrl70);
            System.Web.UI.WebControls.Button @__ctrl71 = this.@__BuildControlbtnpayslip();
            @__parser.AddParsedSubObject(@__ctrl71);
            System.Web.UI.WebControls.CheckBox @__ctrl72 = this.@__BuildControlcbdateofjoin();
            @__parser.AddParsedSubObject(@__ctrl72);
            System.Web.UI.WebControls.CheckBox @__ctrl73 = this.@__BuildControlcbRound();
            @__parser.AddParsedSubObject(@__ctrl73);
            System.Web.UI.WebControls.CheckBox @__ctrl74 = this.@__BuildControlcbrupesinwords();
            @__parser.AddParsedSubObject(@__ctrl74);
            System.Web.UI.WebControls.CheckBox @__ctrl75 = this.@__BuildControlcbAuthor();
            @__parser.AddParsedSubObject(@__ctrl75);
            System.Web.UI.WebControls.Label @__ctrl76 = this.@__BuildControllblauthor();
            @__parser.AddParsedSubObject(@__ctrl76);
            System.Web.UI.WebControls.TextBox @__ctrl77 = this.@__BuildControltxt_author();
            @__parser.AddParsedSubObject(@__ctrl77);
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl78 = this.@__BuildControlFilteredTextBoxExtender4();
            @__parser.AddParsedSubObject(@__ctrl78);
            System.Web.UI.WebControls.CheckBox @__ctrl79 = this.@__BuildControlcbincludeBasicpay();
            @__parser.AddParsedSubObject(@__ctrl79);
            System.Web.UI.WebControls.Panel @__ctrl80 = this.@__BuildControlPanel8();
            @__parser.AddParsedSubObject(@__ctrl80);
            System.Web.UI.WebControls.Label @__ctrl81 = this.@__BuildControllblnorec();
            @__parser.AddParsedSubObject(@__ctrl81);
            // Salary grid placed after the filter panels and the no-record label. The export,
            // print and SMS controls follow, so they render below the grid.
            FarPoint.Web.Spread.FpSpread @__ctrl82 = this.@__BuildControlfpsalary();
            @__parser.AddParsedSubObject(@__ctrl82);
            System.Web.UI.WebControls.Label @__ctrl83 = this.@__BuildControllblexcel();
            @__parser.AddParsedSubObject(@__ctrl83);
            System.Web.UI.WebControls.TextBox @__ctrl84 = this.@__BuildControltxtexcel();
            @__parser.AddParsedSubObject(@__ctrl84);
            System.Web.UI.WebControls.Button @__ctrl85 = this.@__BuildControlbtnexcel();
            @__parser.AddParsedSubObject(@__ctrl85);
            System.Web.UI.WebControls.Button @__ctrl86 = this.@__BuildControlbtnprintmaster();
            @__parser.AddParsedSubObject(@__ctrl86);
            System.Web.UI.WebControls.Button @__ctrl87 = this.@__BuildControlButton3();
            @__parser.AddParsedSubObject(@__ctrl87);
            global::Usercontrols_PrintMaster @__ctrl88 = this.@__BuildControlPrintcontrol();
            @__parser.AddParsedSubObject(@__ctrl88);
            global::Usercontrols_GridPrintMaster @__ctrl89 = this.@__BuildControlGridPrintmaster();
            @__parser.AddParsedSubObject(@__ctrl89);
            System.Web.UI.WebControls.Label @__ctrl90 = this.@__BuildControllblsmstype();
            @__parser.AddParsedSubObject(@__ctrl90);
            System.Web.UI.WebControls.DropDownList @__ctrl91 = this.@__BuildControlddlsmstype();
            @__parser.AddParsedSubObject(@__ctrl91);
            System.Web.UI.WebControls.TextBox @__ctrl92 = this.@__BuildControltxtsms();
            @__parser.AddParsedSubObject(@__ctrl92);
            System.Web.UI.WebControls.Label @__ctrl93 = this.@__BuildControllblpurpose1();
            @__parser.AddParsedSubObject(@__ctrl93);
            System.Web.UI.WebControls.DropDownList @__ctrl94 = this.@__BuildControlddlpurpose();
            @__parser.AddParsedSubObject(@__ctrl94);
            System.Web.UI.WebControls.Button @__ctrl95 = this.@__BuildControlbtnaddtemplate();
            @__parser.AddParsedSubObject(@__ctrl95);
            System.Web.UI.WebControls.Button @__ctrl96 = this.@__BuildControlbtndeletetemplate();
            @__parser.AddParsedSubObject(@__ctrl96);
            FarPoint.Web.Spread.FpSpread @__ctrl97 = this.@__BuildControlFpSpread2();
            @__parser.AddParsedSubObject(@__ctrl97);
            System.Web.UI.WebControls.Label @__ctrl98 = this.@__BuildControllblsmserror();
            @__parser.AddParsedSubObject(@__ctrl98);
            System.Web.UI.WebControls.Button @__ctrl99 = this.@__BuildControlbtnsendsms();
            @__parser.AddParsedSubObject(@__ctrl99);
            // Chunk at offset 4356 with size 500, separating the SMS controls from the popups and
            // hidden fields at the end of the template.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4356, 500, true));
            System.Web.UI.WebControls.Panel @__ctrl100 = this.@__BuildControlemailpanel();
            @__parser.AddParsedSubObject(@__ctrl100);
            AjaxControlToolkit.ModalPopupExtender @__ctrl101 = this.@__BuildControlModalPopupExtender1();
            @__parser.AddParsedSubObject(@__ctrl101);
            System.Web.UI.WebControls.Panel @__ctrl102 = this.@__BuildControlPanel4();
            @__parser.AddParsedSubObject(@__ctrl102);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl103 = this.@__BuildControlalertpopwindow();
            @__parser.AddParsedSubObject(@__ctrl103);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl104 = this.@__BuildControlprintpopup();
            @__parser.AddParsedSubObject(@__ctrl104);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl105 = this.@__BuildControlimg_div1();
            @__parser.AddParsedSubObject(@__ctrl105);
            System.Web.UI.WebControls.HiddenField @__ctrl106 = this.@__BuildControlhidden2();
            @__parser.AddParsedSubObject(@__ctrl106);
            AjaxControlToolkit.ModalPopupExtender @__ctrl107 = this.@__BuildControlmodalpopupex1();
            @__parser.AddParsedSubObject(@__ctrl107);
            System.Web.UI.WebControls.Panel @__ctrl108 = this.@__BuildControljairam();
            @__parser.AddParsedSubObject(@__ctrl108);
            System.Web.UI.WebControls.HiddenField @__ctrl109 = this.@__BuildControlhidden3();
            @__parser.AddParsedSubObject(@__ctrl109);
            AjaxControlToolkit.ModalPopupExtender @__ctrl110 = this.@__BuildControlmodalpoppupemail();
            @__parser.AddParsedSubObject(@__ctrl110);
            // Last child of the template, so this panel renders after every other control in the
            // placeholder.
            System.Web.UI.WebControls.Panel @__ctrl111 = this.@__BuildControlpanelsuper();
            @__parser.AddParsedSubObject(@__ctrl111);
        }
        
        /// <summary>
        /// Sets the master page and registers both content templates. MasterPageFile has to be set
        /// here, during initialization, because the page applies its master before the PreInit
        /// stage ends.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(hrmod_salary1_aspx @__ctrl) {
            @__ctrl.MasterPageFile = "~/HRMOD/HRSubSiteMaster.master";
            // The "head" and "MainContent" names must match ContentPlaceHolder IDs in
            // HRSubSiteMaster.master. The CompiledTemplateBuilder delegates run only when the
            // master instantiates those placeholders, so the builders above run later than this
            // call.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(@__ctrl.@__BuildControlContent1));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(@__ctrl.@__BuildControlContent2));
        }
        
        /// <summary>
        /// Page setup entry point: base setup runs first, then the string resource pointer, the
        /// control tree, the file dependencies and input validation, in that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Has to come before __BuildControlTree, because the content templates call
            // CreateResourceBasedLiteralControl, which reads from this pointer. Offset 0 means
            // chunk offsets are counted from the start of the resource.
            this.SetStringResourcePointer(global::ASP.hrmod_salary1_aspx.@__stringResource, 0);
            // Passes this page as the tree root, so the master page setting and the content
            // templates attach to this instance.
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.hrmod_salary1_aspx.@__fileDependencies);
            // Turns on request validation for this page. Form, query string and cookie values are
            // checked when they are first read, and values that look like markup raise an
            // exception instead of reaching page code.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that the page framework uses to identify this page type, for
        /// example when it handles view state. It must stay the same across requests for that to
        /// work.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1392658201;
        }
        
        /// <summary>
        /// HTTP handler entry point. It passes the context to the base Page, which runs the whole
        /// lifecycle: FrameworkInitialize, the content templates, the event handlers wired above,
        /// and rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
