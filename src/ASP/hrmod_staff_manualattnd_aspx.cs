/*
 * Builds the server control tree for one page: a filter table with the captions College Name, Mon
 * & Year, From and To dates, Department, Staff Category, Staff Type, Staff Code and Staff Name,
 * plus a check box and GO and Save buttons. Below it come hidden labels, a hidden spreadsheet grid
 * and a hidden message overlay. FrameworkInitialize points the page at a string resource, which
 * the constructor reads once per type, and then calls __BuildControlTree. That method sets the
 * page directives and passes two content builders to the master page. Each builder creates one
 * control, stores it in the matching inherited field, styles it and wires its event to a
 * Staff_ManualAttnd handler before returning it to its parent.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// The page class built from the markup of ~/HRMOD/Staff_ManualAttnd.aspx. It derives from the
    /// code-behind class Staff_ManualAttnd.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class hrmod_staff_manualattnd_aspx : global::Staff_ManualAttnd, System.Web.IHttpHandler {
        
        // True once the string resource and the file dependencies below have been read.
        private static bool @__initialized;

        // The page's string resource, read once and shared by all requests.
        private static object @__stringResource;

        // The page's file dependencies, wrapped once and shared by all requests.
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once for each page instance. Only the first instance of this type fills the three
        /// static fields. Later instances see __initialized true, skip the block and reuse the same
        /// resource and dependency objects, so their constructor work is reduced to the path and
        /// the timeout.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public hrmod_staff_manualattnd_aspx() {
            string[] dependencies;
            // Set on every instance, not just the first, because it is an instance property. The
            // framework needs it to know which virtual file this page object stands for.
            this.AppRelativeVirtualPath = "~/HRMOD/Staff_ManualAttnd.aspx";
            // The test uses a plain static flag. Every instance after the first one that completes
            // this block goes straight to the timeout line.
            if ((global::ASP.hrmod_staff_manualattnd_aspx.@__initialized == false)) {
                // ReadStringResource loads the block of fixed markup text that
                // CreateResourceBasedLiteralControl later slices by offset and length.
                // FrameworkInitialize hands the same object to every instance through
                // SetStringResourcePointer.
                global::ASP.hrmod_staff_manualattnd_aspx.@__stringResource = this.ReadStringResource();
                // Six paths: the page markup, its master page and that master's code file, this
                // page's own code file, and the PrintMaster user control with its code file. The
                // array size must match the number of entries filled below.
                dependencies = new string[6];
                dependencies[0] = "~/HRMOD/Staff_ManualAttnd.aspx";
                dependencies[1] = "~/HRMOD/HRSubSiteMaster.master";
                dependencies[2] = "~/HRMOD/HRSubSiteMaster.master.cs";
                dependencies[3] = "~/HRMOD/Staff_ManualAttnd.aspx.cs";
                dependencies[4] = "~/Usercontrols/PrintMaster.ascx";
                dependencies[5] = "~/Usercontrols/PrintMaster.ascx.cs";
                // The wrapped list is kept in a static field so that FrameworkInitialize can
                // attach it to each instance. When any of the six files changes, the built page
                // type is no longer current.
                global::ASP.hrmod_staff_manualattnd_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set last, after both static fields have been assigned, so an
                // instance that later finds it true also finds both fields filled.
                global::ASP.hrmod_staff_manualattnd_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 allows about 347 days (30000000 /
            // 86400 ≈ 347.2). It is set on every instance because it applies to the request that
            // this instance is serving.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Fills the "head" content region with nothing but a line-break literal, so this page adds
        /// no markup of its own to that region. The master page calls it through the
        /// CompiledTemplateBuilder registered in __BuildControlTree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            // IParserAccessor is the interface through which parsed children and literals are
            // appended to a control's Controls collection in document order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 2 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Creates the page's ScriptManager, stores it in ScriptManager1 and returns it.
        /// __BuildControlContent2 places it ahead of Table1, whose calendar and autocomplete
        /// extenders need a ScriptManager on the page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlScriptManager1() {
            System.Web.UI.ScriptManager @__ctrl;
            
            #line 16 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.ScriptManager();
            
            #line 576 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // The field is assigned before any property is set. Handlers in Staff_ManualAttnd then
            // reach this exact object through ScriptManager1.
            this.ScriptManager1 = @__ctrl;
            
            #line default
            #line hidden
            // TemplateControl links the control to this page as its owning template. It is set
            // explicitly because the control is built outside the normal child-adding path.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ScriptManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first cell of row one, which holds the static caption "College Name". The
        /// surrounding whitespace is kept as literal text, so the rendered HTML keeps the markup's
        /// line layout.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 23 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // A LiteralControl writes its text out unchanged, so the caption and the line breaks
            // and indentation around it reach the browser exactly as written.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                College Name\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the college list and wires its change handler. No items are added here, so the
        /// list renders empty unless items are added at run time. Its 204 pixel width matches
        /// ddldept in row two.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlcollege() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            #line 26 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line 586 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Each builder stores its new control in the inherited field of the same name before
            // configuring it. The handlers read and change the control through that field, so the
            // field and the control tree hold the same object.
            this.ddlcollege = @__ctrl;
            
            #line default
            #line hidden
            // ApplyStyleSheetSkin runs before the explicit settings below. As a result, CssClass
            // and Width set here override any stylesheet-theme skin values for the same
            // properties.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlcollege";
            // Each change of college posts back at once and runs ddlcollege_change. The dependent
            // lists (year, department, staff category, staff type) and the dates are reloaded there.
            @__ctrl.AutoPostBack = true;
            // Two CSS classes separated by a space. Both are written into the rendered class
            // attribute.
            @__ctrl.CssClass = "textbox1 ddlheight4";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(204D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line 26 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // AutoPostBack only makes the browser post back. This subscription is what turns that
            // postback into a call to ddlcollege_change. Without it, a selection change would post
            // back and run no handler.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlcollege_change);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second cell of row one. It wraps ddlcollege between whitespace literals, in the order
        /// the three pieces are added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 27 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 28 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // The child is built by its own builder, which also sets the ddlcollege field. The
            // cell only places the returned control between its literals.
            System.Web.UI.WebControls.DropDownList __ctrl1 = this.@__BuildControlddlcollege();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line 28 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Third cell of row one, holding the caption "Mon &amp; Year". The ampersand is written
        /// out as typed because literal text is not HTML-encoded.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 30 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                Mon & Year\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// The January item, with value "1". It is the only month item marked Selected, so a new
        /// page instance shows Jan in ddlmon until the selection is changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 34 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 35 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // On a postback, the posted selection is loaded after the control tree is built and
            // replaces this initial selection.
            @__ctrl.Selected = true;
            
            #line default
            #line hidden
            // Text is what the user sees. Value is what SelectedValue returns, so picking Jan
            // yields "1" on the server.
            @__ctrl.Text = "Jan";
            
            #line 35 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The February item. Like every month item, its Value is the month number as a string,
        /// here "2", and its Text is only for display.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 36 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Feb";
            
            #line 36 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control12() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 37 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Mar";
            
            #line 37 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "3";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control13() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 38 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Apr";
            
            #line 38 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "4";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control14() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 39 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "May";
            
            #line 39 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "5";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control15() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 40 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Jun";
            
            #line 40 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "6";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The June item, with value "6". Each item builder creates a fresh ListItem, so no item
        /// object is shared between page instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control16() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 41 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            // This caption is the full word "July", while the other months use three letters. Its
            // Value is still "7", so only the display differs.
            @__ctrl.Text = "July";
            
            #line 41 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "7";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control17() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 42 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Aug";
            
            #line 42 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "8";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control18() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 43 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Sep";
            
            #line 43 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "9";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control19() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 44 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Oct";
            
            #line 44 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "10";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control20() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 45 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Nov";
            
            #line 45 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "11";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The December item, with value "12", the highest month value the list offers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control21() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 46 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Dec";
            
            #line 46 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Value = "12";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the twelve month items to ddlmon.Items in calendar order, which keeps the index one
        /// below the value. For example, SelectedIndex 0 holds "1" (Jan), SelectedIndex 9 holds
        /// "10" (Oct) and SelectedIndex 11 holds "12" (Dec).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl7);
            System.Web.UI.WebControls.ListItem @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl8);
            System.Web.UI.WebControls.ListItem @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl9);
            System.Web.UI.WebControls.ListItem @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl10);
            System.Web.UI.WebControls.ListItem @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl11);
            System.Web.UI.WebControls.ListItem @__ctrl12;
            @__ctrl12 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl12);
        }
        
        /// <summary>
        /// Builds the month list, which posts back to ddlmon_change when the selection changes.
        /// Unlike the other lists on the page, it gets its items here, so every new page instance
        /// starts with the twelve months.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlmon() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            #line 33 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line 583 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.ddlmon = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlmon";
            @__ctrl.AutoPostBack = true;
            @__ctrl.CssClass = "textbox1 ddlheight1";
            
            #line 34 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Items is passed in so the item builder fills the list in place. No events fire while
            // the tree is built, so adding the items before the handler is attached triggers
            // nothing.
            this.@__BuildControl__control9(@__ctrl.Items);
            
            #line 42 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Runs ddlmon_change only on a postback in which the posted month differs from the one
            // the list held before.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlmon_change);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the year list, which posts back to ddlyear_change on change. No items are added
        /// here, so it renders empty unless years are added at run time, and it has no fixed range
        /// the way ddlmon does.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlyear() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            #line 48 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line 584 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.ddlyear = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlyear";
            @__ctrl.AutoPostBack = true;
            @__ctrl.CssClass = "textbox1 ddlheight1";
            
            #line 49 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlyear_change);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the From date box. It has no AutoPostBack and no change handler, so a typed or
        /// picked date reaches the server only with a postback started by another control, such as
        /// btn_go.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtfrmdate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            #line 54 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 592 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.txtfrmdate = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtfrmdate";
            @__ctrl.CssClass = "textbox txtheight1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a pop-up calendar to txtfrmdate. Format dd/MM/yyyy writes a two-digit day, a
        /// two-digit month and a four-digit year, separated by slashes: day 5 of month 3 appears as
        /// "05/03/" followed by the year.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlcalfrmdate() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            
            #line 55 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            
            #line 593 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.calfrmdate = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "calfrmdate";
            // The target is found by ID, so this string must stay equal to txtfrmdate's ID.
            // Renaming the text box alone would leave the calendar without a target.
            @__ctrl.TargetControlID = "txtfrmdate";
            @__ctrl.CssClass = "cal_Theme1 ajax__calendar_active";
            @__ctrl.Format = "dd/MM/yyyy";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the To date box. It is set up like txtfrmdate and follows the same postback rule.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxttodate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            #line 59 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 596 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.txttodate = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txttodate";
            @__ctrl.CssClass = "textbox txtheight1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same calendar settings as calfrmdate but targets txttodate. Both boxes
        /// therefore carry dates as text in the same dd/MM/yyyy order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlcaltodate() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            
            #line 60 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            
            #line 597 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.caltodate = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "caltodate";
            @__ctrl.TargetControlID = "txttodate";
            @__ctrl.CssClass = "cal_Theme1 ajax__calendar_active";
            @__ctrl.Format = "dd/MM/yyyy";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fourth cell of row one. It holds the month and year lists and both date pickers, with
        /// their "From :" and "To :" captions, in the order they render.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 31 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 32 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // ColSpan 3 makes row one six columns wide: caption, college list and caption give 3,
            // plus this cell's 3. That equals the six cells of row two and the 4 + 2 of row three.
            @__ctrl.ColSpan = 3;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 33 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.DropDownList __ctrl1 = this.@__BuildControlddlmon();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 47 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.DropDownList __ctrl2 = this.@__BuildControlddlyear();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                From :\r\n                                "));
            
            #line 53 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.TextBox __ctrl3 = this.@__BuildControltxtfrmdate();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 54 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Each extender is added right after the text box it targets and inside the same cell.
            // It therefore shares that box's naming container, where TargetControlID is looked up.
            AjaxControlToolkit.CalendarExtender __ctrl4 = this.@__BuildControlcalfrmdate();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                To :\r\n                                "));
            
            #line 58 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.TextBox __ctrl5 = this.@__BuildControltxttodate();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 59 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            AjaxControlToolkit.CalendarExtender __ctrl6 = this.@__BuildControlcaltodate();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds row one's four cells in column order: caption, college list, caption, then the
        /// three-column date cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Creates row one and fills its Cells collection in place through
        /// __BuildControl__control4.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            
            #line 22 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 23 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of row two, holding the caption "Department".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control24() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 65 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                Department\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the department list. It has no AutoPostBack and no handler, so a new choice is
        /// only read during a later postback. No items are added here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddldept() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            #line 68 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line 600 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.ddldept = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddldept";
            @__ctrl.CssClass = "textbox1 ddlheight4";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(204D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control25() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 69 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 70 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Builds ddldept, which also sets the ddldept field, and places it in this cell
            // between whitespace literals.
            System.Web.UI.WebControls.DropDownList __ctrl1 = this.@__BuildControlddldept();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control26() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 72 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                Staff Category\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the staff category list. It is 203 pixels wide and otherwise set up like ddldept:
        /// no items here and no postback on change.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlstfcat() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            #line 75 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line 604 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.ddlstfcat = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlstfcat";
            @__ctrl.CssClass = "textbox1 ddlheight3";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(203D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control27() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 76 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 77 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.DropDownList __ctrl1 = this.@__BuildControlddlstfcat();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control28() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 79 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                Staff Type\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the staff type list, the widest list on the page at 235 pixels. It has no items
        /// here and does not post back on change.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlstftype() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            
            #line 82 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line 608 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.ddlstftype = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlstftype";
            @__ctrl.CssClass = "textbox1 ddlheight3";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(235D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control29() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 83 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 84 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.DropDownList __ctrl1 = this.@__BuildControlddlstftype();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds row two's six cells as caption and list pairs for department, staff category and
        /// staff type, with no column spans.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control23(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control24();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control27();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control29();
            @__ctrl.Add(@__ctrl6);
        }
        
        /// <summary>
        /// Creates row two and fills its Cells collection in place through
        /// __BuildControl__control23.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control22() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            
            #line 63 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 64 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.@__BuildControl__control23(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of row three, holding the caption "Staff Code".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control32() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 90 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                Staff Code\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the staff code box. With AutoPostBack, the browser posts back when the text has
        /// changed and the box loses focus, and TextChanged then calls txt_stfcode_change. Picking
        /// a suggestion changes the text, so leaving the box after a pick also posts back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_stfcode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            #line 93 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 612 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.txt_stfcode = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txt_stfcode";
            @__ctrl.AutoPostBack = true;
            @__ctrl.CssClass = "textbox txtheight4";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(194D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line 93 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // TextChanged compares the posted text with the text held before the postback. If the
            // two are the same, txt_stfcode_change is not called.
            @__ctrl.TextChanged += new System.EventHandler(this.txt_stfcode_change);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Suggests staff codes while the user types in txt_stfcode by calling the service method
        /// named GetStaffCode. Results are shown in a list styled by the three CompletionList
        /// classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.AutoCompleteExtender @__BuildControlAutoCompleteExtender2() {
            AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            
            #line 95 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new AjaxControlToolkit.AutoCompleteExtender();
            
            #line 613 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.AutoCompleteExtender2 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "AutoCompleteExtender2";
            @__ctrl.DelimiterCharacters = "";
            @__ctrl.Enabled = true;
            @__ctrl.ServiceMethod = "GetStaffCode";
            // MinimumPrefixLength 0 sets no minimum number of typed characters before a request.
            // CompletionInterval waits 100 milliseconds between checks, and CompletionSetCount
            // asks for at most 10 entries.
            @__ctrl.MinimumPrefixLength = 0;
            @__ctrl.CompletionInterval = 100;
            // With caching off, each prefix is fetched from the service again instead of being
            // reused from earlier results in the browser.
            @__ctrl.EnableCaching = false;
            @__ctrl.CompletionSetCount = 10;
            @__ctrl.ServicePath = "";
            // The target is found by ID, so this string must match txt_stfcode's ID.
            @__ctrl.TargetControlID = "txt_stfcode";
            @__ctrl.CompletionListCssClass = "autocomplete_completionListElement";
            @__ctrl.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";
            @__ctrl.CompletionListItemCssClass = "txtsearchpan";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second cell of row three. It holds the staff code box followed by its autocomplete
        /// extender.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control33() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 91 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 92 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.TextBox __ctrl1 = this.@__BuildControltxt_stfcode();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 95 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            AjaxControlToolkit.AutoCompleteExtender __ctrl2 = this.@__BuildControlAutoCompleteExtender2();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Third cell of row three, holding the caption "Staff Name".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control34() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 98 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                Staff Name\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the staff name box. It follows the same postback rule as txt_stfcode and calls
        /// txt_stfname_change when its text has changed and focus leaves.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxt_stfname() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            
            #line 101 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
            #line 617 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.txt_stfname = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txt_stfname";
            @__ctrl.AutoPostBack = true;
            @__ctrl.CssClass = "textbox txtheight4";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(194D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line 101 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.TextChanged += new System.EventHandler(this.txt_stfname_change);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same settings as AutoCompleteExtender2 but targets txt_stfname and calls
        /// GetStaffName. The two boxes each have their own suggestion source.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.AutoCompleteExtender @__BuildControlAutoCompleteExtender1() {
            AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            
            #line 103 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new AjaxControlToolkit.AutoCompleteExtender();
            
            #line 618 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.AutoCompleteExtender1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "AutoCompleteExtender1";
            @__ctrl.DelimiterCharacters = "";
            @__ctrl.Enabled = true;
            @__ctrl.ServiceMethod = "GetStaffName";
            @__ctrl.MinimumPrefixLength = 0;
            @__ctrl.CompletionInterval = 100;
            @__ctrl.EnableCaching = false;
            @__ctrl.CompletionSetCount = 10;
            @__ctrl.ServicePath = "";
            @__ctrl.TargetControlID = "txt_stfname";
            @__ctrl.CompletionListCssClass = "autocomplete_completionListElement";
            @__ctrl.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";
            @__ctrl.CompletionListItemCssClass = "txtsearchpan";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control35() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 99 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 100 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.TextBox __ctrl1 = this.@__BuildControltxt_stfname();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 103 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            AjaxControlToolkit.AutoCompleteExtender __ctrl2 = this.@__BuildControlAutoCompleteExtender1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the check box captioned "Manual LOP Staff". Without AutoPostBack or a handler,
        /// its Checked state only reaches the server as part of another postback, such as the GO
        /// click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkmanuallop() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            
            #line 107 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            
            #line 621 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.chkmanuallop = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkmanuallop";
            @__ctrl.Text = "Manual LOP Staff";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the GO button. A click posts the whole form and calls btn_go_click, so that
        /// handler receives every filter value above in the same request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtn_go() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            #line 112 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            #line 624 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.btn_go = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btn_go";
            @__ctrl.Text = "GO";
            @__ctrl.Font.Bold = true;
            @__ctrl.CssClass = "textbox1 btn2";
            
            #line 112 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Click += new System.EventHandler(this.btn_go_click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Save button, which starts hidden and light green. Because Visible is false it
        /// is not rendered and cannot be clicked until it is made visible at run time. A click then
        /// calls btnsave_click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            
            #line 117 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            #line 628 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.btnsave = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnsave";
            @__ctrl.Text = "Save";
            
            #line 118 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Visible = false;
            @__ctrl.BackColor = System.Drawing.Color.LightGreen;
            @__ctrl.Font.Bold = true;
            @__ctrl.CssClass = "textbox1 btn2";
            
            #line 117 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnsave_click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Last cell of row three. It spans two columns and holds the check box and both buttons in
        /// render order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control36() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            
            #line 105 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 106 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // ColSpan 2 gives row three 4 + 2 = 6 columns, the same width as the other two rows.
            @__ctrl.ColSpan = 2;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 107 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.CheckBox __ctrl1 = this.@__BuildControlchkmanuallop();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 112 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.Button __ctrl2 = this.@__BuildControlbtn_go();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line 117 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.Button __ctrl3 = this.@__BuildControlbtnsave();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds row three's five cells: code caption, code box, name caption, name box, then the
        /// two-column action cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control31(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control33();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control34();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control35();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control36();
            @__ctrl.Add(@__ctrl5);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control30() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            
            #line 89 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 90 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.@__BuildControl__control31(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three rows to Table1 in display order: college and dates first, then the
        /// department and staff lists, then staff code, staff name and the actions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control30();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates the filter table, stores it in Table1 and fills its Rows collection in place.
        /// The class attribute goes into the rendered table tag unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControlTable1() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            
            #line 21 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            
            #line 575 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.Table1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Table1";
            
            #line 21 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "maintablestyle");
            
            #line 22 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }

        /// <summary>
        /// Builds a bold, dark-green label in medium size that starts hidden. It renders only once
        /// it is set visible at run time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbldayscount() {
            System.Web.UI.WebControls.Label @__ctrl;

#line 139 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new System.Web.UI.WebControls.Label();

#line 644 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.lbldayscount = @__ctrl;

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbldayscount";

#line 139 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Visible = false;

#line default
#line hidden
            @__ctrl.Text = "";

#line 139 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.DarkGreen;
            // The font family is set through FontInfo.Names, which takes an array. Only one family
            // is listed, so no fallback family is given.
            System.Web.UI.WebControls.FontInfo @__fontInfo = @__ctrl.Font;
            string[] @__fontNames = new string[] {
                        "Book Antiqua"};
            @__fontInfo.Names = @__fontNames;

#line 139 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds a bold red label in medium size that starts hidden, like lbldayscount. It renders
        /// only once it is made visible.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlmainerr() {
            System.Web.UI.WebControls.Label @__ctrl;

#line 140 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new System.Web.UI.WebControls.Label();

#line 641 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.mainerr = @__ctrl;

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "mainerr";

#line 140 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Visible = false;

#line default
#line hidden
            @__ctrl.Text = "";

#line 140 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.Red;

#line default
#line hidden
#line 140 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds an italic, bold, blue label placed inside spdiv and hidden at first. The inline
        /// style sets a 530 pixel left margin through the attribute collection rather than a typed
        /// property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllbldatespecify() {
            System.Web.UI.WebControls.Label @__ctrl;

#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new System.Web.UI.WebControls.Label();

#line 650 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.lbldatespecify = @__ctrl;

#line default
#line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbldatespecify";

#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Text = "";

#line default
#line hidden
#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "margin-left: 530px;");

#line default
#line hidden
#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Italic = true;

#line default
#line hidden
#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.Blue;

#line default
#line hidden
#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

#line default
#line hidden
#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Visible = false;

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the grid's only sheet, named "Sheet1".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private FarPoint.Web.Spread.SheetView @__BuildControl__control38() {
            FarPoint.Web.Spread.SheetView @__ctrl;

#line 185 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new FarPoint.Web.Spread.SheetView();

#line 186 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.SheetName = "Sheet1";

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Adds that one sheet to FpSpread.Sheets, so each new page instance starts its grid with
        /// exactly one sheet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control37(FarPoint.Web.Spread.SheetViewCollection @__ctrl) {
            FarPoint.Web.Spread.SheetView @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control38();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Creates the grid, stores it in FpSpread and leaves it hidden. The style attribute sets a
        /// width of 900 pixels with automatic height. Header selection is turned off, and
        /// ButtonCommand events from the grid go to FpSpread_Command.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private FarPoint.Web.Spread.FpSpread @__BuildControlFpSpread() {
            FarPoint.Web.Spread.FpSpread @__ctrl;

#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new FarPoint.Web.Spread.FpSpread();

#line 632 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.FpSpread = @__ctrl;

#line default
#line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "FpSpread";
            @__ctrl.Visible = false;

#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.BorderColor = System.Drawing.Color.Black;

#line default
#line hidden
#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;

#line default
#line hidden
#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1D, System.Web.UI.WebControls.UnitType.Pixel);

#line default
#line hidden
#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 900px; height: auto;");

#line default
#line hidden
#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "spreadborder");

#line default
#line hidden

#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.ShowHeaderSelection = false;

#line default
#line hidden

#line 184 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.@__BuildControl__control37(@__ctrl.Sheets);

#line default
#line hidden
#line 187 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // The handler is attached once per page instance, while the tree is built, so the grid
            // raises FpSpread_Command on every request.
            @__ctrl.ButtonCommand += new FarPoint.Web.Spread.SpreadCommandEventHandler(this.FpSpread_Command);

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the div that contains lbldatespecify and the grid, with a line break between
        /// them. spdiv has no Visible setting here, so it renders, but both of its children start
        /// hidden.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspdiv() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

#line 151 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

#line 649 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.spdiv = @__ctrl;

#line default
#line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "spdiv";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

#line 152 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.Label __ctrl1 = this.@__BuildControllbldatespecify();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <br />\r\n                        "));

#line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            FarPoint.Web.Spread.FpSpread __ctrl2 = this.@__BuildControlFpSpread();

#line default
#line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }

        /// <summary>
        /// Builds the message label inside the overlay. Its red colour comes from an inline style,
        /// and its bold medium font from typed properties.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblalerterr() {
            System.Web.UI.WebControls.Label @__ctrl;

#line 200 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new System.Web.UI.WebControls.Label();

#line 655 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.lblalerterr = @__ctrl;

#line default
#line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblalerterr";

#line 200 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Text = "";

#line default
#line hidden
#line 200 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "color: Red;");

#line default
#line hidden
#line 200 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Bold = true;

#line default
#line hidden
#line 200 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the overlay's "Ok" button, which calls btnerrclose_Click on click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnerrclose() {
            System.Web.UI.WebControls.Button @__ctrl;

#line 201 "..\..\HRMOD\Staff_ManualAttnd.aspx"

#line default
#line hidden
            @__ctrl = new System.Web.UI.WebControls.Button();

#line 656 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.btnerrclose = @__ctrl;

#line default
#line hidden
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnerrclose";
            @__ctrl.CssClass = " textbox btn1 comm";
            @__ctrl.Text = "Ok";

#line 201 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnerrclose_Click);

#line default
#line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the message box shown inside the overlay. Its fixed markup comes from two chunks
        /// of the page's string resource, with lblalerterr placed between them and btnerrclose
        /// after the second chunk. The closing tags are added as a plain literal at the end.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpnl2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;

#line 185 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
#line default
#line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
#line 654 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.pnl2 = @__ctrl;
            
#line default
#line hidden
            @__ctrl.ID = "pnl2";

#line 185 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "table");

#line default
#line hidden
#line 185 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "background-color: White; height: 100px;\r\n                            width: 300px; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA; margin-top: 200px;\r\n                            border-radius: 10px;");

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 186 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // The chunks follow each other in the resource: this one covers 0 to 302, the next
            // starts at 302 and ends at 302 + 282 = 584, and __BuildControlContent2 continues from
            // 584.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 302, true));
            
            #line 200 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.Label __ctrl1 = this.@__BuildControllblalerterr();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line 186 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(302, 282, true));
            
            #line 201 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.Button __ctrl2 = this.@__BuildControlbtnerrclose();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            // This literal closes the table and centre tags that the resource chunks opened. The
            // resource text and this text together must form balanced markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </center>\r\n                                        </td>\r\n                                    </tr>\r\n                                </table>\r\n                            </center>\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the full-page overlay and centres pnl2 inside it. The inline style places it
        /// absolutely at the top left with 100% width and height and z-index 1000 over a
        /// translucent background. While it is visible, it lies above the page content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlalertpopwindow() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 653 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            this.alertpopwindow = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "alertpopwindow";
            
            #line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // The overlay is not rendered until code-behind sets Visible true to show a message.
            // btnerrclose_Click hides it again.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%; z-index: 1000;\r\n                    width: 100%; background-color: rgba(54, 25, 25, .2); position: absolute; top: 0;\r\n                    left: 0px;");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <center>\r\n                        "));
            
            #line 184 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.@__BuildControlpnl2();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </center>\r\n                "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the "MainContent" region in render order: resource text, ScriptManager1, more
        /// resource text, Table1, lbldayscount, mainerr, spdiv and alertpopwindow. Line breaks and
        /// closing tags between them are added as literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 122 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Continues where pnl2's chunks stop (302 + 282 = 584). The next chunk starts at 973 =
            // 584 + 389 and ends at 973 + 390 = 1363, so the four chunks cover 0 to 1363 of the
            // resource without gaps or overlaps.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(584, 389, true));
            
            #line 131 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // ScriptManager1 comes before Table1 in the tree, so it is initialised before the
            // extenders inside the table.
            System.Web.UI.ScriptManager __ctrl1 = this.@__BuildControlScriptManager1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line 126 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(973, 390, true));
            
            #line 570 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.HtmlControls.HtmlTable __ctrl2 = this.@__BuildControlTable1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    "));
            
            #line 139 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.Label __ctrl3 = this.@__BuildControllbldayscount();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    <br />\r\n                    "));
            
            #line 140 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.WebControls.Label __ctrl4 = this.@__BuildControlmainerr();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    <br />\r\n                    "));
            
            #line 151 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5 = this.@__BuildControlspdiv();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    <br />\r\n                </div>\r\n                "));
            
            #line 183 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // The overlay is added after the literal that closes the preceding div, so it sits
            // outside that div, at the end of the region.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6 = this.@__BuildControlalertpopwindow();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl6);
            // The closing body and html tags are part of this region's final literal text.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        </center>\r\n    </body>\r\n    </html>\r\n"));
        }
        
        /// <summary>
        /// Applies the page directive settings and registers the two content regions with the
        /// master page. The regions are not built here; each CompiledTemplateBuilder calls its
        /// builder later, when the master page fills the matching placeholder.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(hrmod_staff_manualattnd_aspx @__ctrl) {

#line 1 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            
            #line default
            #line hidden
            
            #line 1 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            @__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // MasterPageFile must be set no later than the PreInit stage. Setting it here, inside
            // FrameworkInitialize, meets that rule.
            @__ctrl.MasterPageFile = "~/HRMOD/HRSubSiteMaster.master";
            
            #line default
            #line hidden
            
            #line 1 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Event validation is off, so posted values and postback events are not checked
            // against what the page registered while rendering.
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "..\..\HRMOD\Staff_ManualAttnd.aspx"
            // Scroll position is restored after each postback. This matters here because several
            // AutoPostBack controls above trigger postbacks.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            
            #line default
            #line hidden
            // Culture is set up before the content templates are registered, so it is in place
            // before any control in them is created.
            this.InitializeCulture();
            // The keys "head" and "MainContent" must equal the ContentPlaceHolder IDs of the
            // master page. A key with no matching placeholder makes the framework raise an error
            // when the master page is applied.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(@__ctrl.@__BuildControlContent1));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(@__ctrl.@__BuildControlContent2));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Sets up each page instance in a fixed order. The string resource pointer comes first
        /// because the content builders cut literal text out of that resource. The tree is built
        /// next, then the dependencies are attached, and finally request input validation is
        /// switched on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.hrmod_staff_manualattnd_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.hrmod_staff_manualattnd_aspx.@__fileDependencies);
            // ValidateInput marks the request so that form, query string and cookie values are
            // checked when they are read, not at this call.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same constant for every instance of this page type. The framework uses it to
        /// identify this page's control hierarchy, for example when handling view state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1982845777;
        }
        
        /// <summary>
        /// Passes the request unchanged to the base page, which runs the full page life cycle,
        /// including FrameworkInitialize above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
