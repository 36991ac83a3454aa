namespace ASP {
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Page class for ~/HRMOD/CompensationLeaveSetting.aspx. It builds the whole control tree in
    /// code and assigns the controls to fields and handlers inherited from
    /// HRMOD_CompensatonLeaveSetting.
    /// </summary>
    public class hrmod_compensationleavesetting_aspx : global::HRMOD_CompensatonLeaveSetting {

        /// <summary>
        /// Inline CSS shared by the four bold labels and the Go button. The embedded line break and
        /// spaces do no harm inside a style attribute.
        /// </summary>
        private const string BoldTextStyle = "font-weight: bold;\r\n                                        font-family: book antiqua; font-size: medium;";
        private const string ContentIndent = "\r\n                                            ";
        private const string ContentEnd = "\r\n                                        ";
        private const string PanelIndent = "\r\n                                                ";
        /// <summary>
        /// These whitespace literals reproduce the page markup between controls. CellBreak closes
        /// one table cell and opens the next; RowBreak also ends the row and starts a new one, so
        /// swapping them moves controls between rows.
        /// </summary>
        private const string CellBreak = "\r\n                                </td>\r\n                                <td>\r\n                                    ";
        private const string RowBreak = "\r\n                                </td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td>\r\n                                    ";
        /// <summary>
        /// Day comes first: the calendars write a two-digit day, a two-digit month and a four-digit
        /// year. Code that parses txtfrom, txtto or txt_CompDate has to read that same order.
        /// </summary>
        private const string DateFormat = "dd/MM/yyyy";
        private const string FontName = "Book Antiqua";

        /// <summary>
        /// Static, so the resource is read once and then shared by every instance of this page.
        /// </summary>
        private static object stringResource;

        public hrmod_compensationleavesetting_aspx() {
            AppRelativeVirtualPath = "~/HRMOD/CompensationLeaveSetting.aspx";
            // Only the first instance reads the resource; later instances reuse the stored object.
            if (stringResource == null) {
                stringResource = ReadStringResource();
            }
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must run before BuildControlTree, because every CreateResourceBasedLiteralControl
            // call made while building slices its text from this resource.
            SetStringResourcePointer(stringResource, 0);
            BuildControlTree();
            // Runs after the tree is built. From here on, reading form, query string or cookie
            // values goes through ASP.NET request validation.
            Request.ValidateInput();
        }

        private void BuildControlTree() {
            Title = "";
            // The master page is chosen here, before the content templates below are registered
            // against its placeholders.
            MasterPageFile = "~/HRMOD/HRSubSiteMaster.master";
            EnableEventValidation = false;
            MaintainScrollPositionOnPostBack = true;
            // Runs before any control below is created, so the culture it sets is in place when
            // they are built.
            InitializeCulture();
            // "head" and "MainContent" must match content placeholder IDs in the master page.
            AddContentTemplate("head", new CompiledTemplateBuilder(BuildHeadContent));
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(BuildMainContent));
            AddContent(this, "\r\n", "\r\n");
        }

        /// <summary>
        /// Turns each string into a LiteralControl and adds any other item as it is. Items are
        /// added in argument order, so argument order is render order.
        /// </summary>
        private static void AddContent(Control parent, params object[] items) {
            IParserAccessor accessor = parent;
            foreach (object item in items) {
                string text = item as string;
                accessor.AddParsedSubObject(text != null ? (object)new LiteralControl(text) : item);
            }
        }

        private void BuildHeadContent(Control container) {
            AddContent(container, "\r\n");
        }

        private void BuildMainContent(Control container) {
            // The ScriptManager is added ahead of every UpdatePanel and extender built below,
            // since those controls need it placed before them on the page.
            ScriptManager1 = new ScriptManager();
            ScriptManager1.TemplateControl = this;
            ScriptManager1.ID = "ScriptManager1";

            // The resource slices here are contiguous: 2732 + 383 = 3115, where the next slice
            // starts, and 3115 + 302 = 3417.
            AddContent(container,
                CreateResourceBasedLiteralControl(2732, 383, true),
                ScriptManager1,
                CreateResourceBasedLiteralControl(3115, 302, true),
                BuildMainFieldset(),
                "\r\n            </div>\r\n        </center>\r\n        <center>\r\n            ",
                BuildAlertPopup(),
                "\r\n    </body>\r\n    </html>\r\n");
        }

        private HtmlGenericControl BuildMainFieldset() {
            maindiv = new HtmlGenericControl("fieldset");
            maindiv.TemplateControl = this;
            maindiv.ID = "maindiv";
            // Fixes the page body at 1000 by 1100 pixels, so the table and the spread must fit
            // inside that box.
            maindiv.Attributes["style"] = "width: 1000px; margin-left: 0px; height: 1100px;\r\n                    border-color: silver; border-radius: 10px;";

            // Builds the filter table cell by cell, with each label followed by its UpdatePanel in
            // the next cell. The slice 1760 + 456 = 2216 opens the table. The "To Date" panel's
            // cell spans three columns instead of one.
            AddContent(maindiv,
                CreateResourceBasedLiteralControl(1760, 456, true),
                lbl_College = CreateBoldLabel("lbl_College", "College"),
                CellBreak,
                UpdatePanelclg = CreateUpdatePanel("UpdatePanelclg", BuildCollegeContent),
                CellBreak,
                lbl_dept = CreateBoldLabel("lbl_dept", "Department"),
                CellBreak,
                UpdatePanel1 = CreateUpdatePanel("UpdatePanel1", BuildDepartmentContent),
                CellBreak,
                lbl_desig = CreateBoldLabel("lbl_desig", "Designation"),
                CellBreak,
                UpdatePanel2 = CreateUpdatePanel("UpdatePanel2", BuildDesignationContent),
                CellBreak,
                lbl_staffc = CreateBoldLabel("lbl_staffc", "Staff Category"),
                CellBreak,
                UpdatePanel3 = CreateUpdatePanel("UpdatePanel3", BuildStaffCategoryContent),
                RowBreak,
                lbl_stype = CreateBoldLabel("lbl_stype", "Staff Type"),
                CellBreak,
                UpdatePanel4 = CreateUpdatePanel("UpdatePanel4", BuildStaffTypeContent),
                CellBreak,
                lbl_staffCode = CreateBoldLabel("lbl_staffCode", "Staff Name"),
                CellBreak,
                UpdatePanel5 = CreateUpdatePanel("UpdatePanel5", BuildStaffCodeContent),
                CellBreak,
                lblfrom = CreateFontLabel("lblfrom", "From Date", 80),
                CellBreak,
                UpdatePanel6 = CreateUpdatePanel("UpdatePanel6", BuildFromDateContent),
                CellBreak,
                lblto = CreateFontLabel("lblto", "To Date", 80),
                "\r\n                                </td>\r\n                                <td colspan=\"3\">\r\n                                    ",
                UpdatePanel7 = CreateUpdatePanel("UpdatePanel7", BuildToDateContent),
                CellBreak,
                btn_go = CreateButton("btn_go", "Go", BoldTextStyle, btn_go_Click),
                RowBreak,
                lbl_compDate = CreateFontLabel("lbl_compDate", "Compensation Leave Date", 211),
                CellBreak,
                UpdatePanel8 = CreateUpdatePanel("UpdatePanel8", BuildCompensationDateContent),
                "\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </fieldset>\r\n                    <br />\r\n                    ",
                BuildSpreadContainer(),
                "\r\n                    </br>\r\n                    <center>\r\n                        ",
                BuildSaveButton(),
                "\r\n                    </center>\r\n                ");
            return maindiv;
        }

        /// <summary>
        /// Each selection builder creates a read-only text box, a pop-up panel holding "Select All"
        /// above a check list, and an extender that opens the panel under the box. The extender
        /// finds the box and panel by the IDs given here, so "txt_clg" and "p1" must stay in step
        /// with it.
        /// </summary>
        private void BuildCollegeContent(Control container) {
            txt_clg = CreateSelectTextBox("txt_clg", 120);
            cb_clg = CreateSelectAllCheckBox("cb_clg", cb_clg_CheckedChange);
            cbl_clg = CreateSelectList("cbl_clg", cbl_clg_SelectedIndexChange);
            p1 = CreatePopupPanel("p1", "background: White;\r\n                                                border-color: Gray; border-style: Solid; border-width: 2px; position: absolute;\r\n                                                box-shadow: 0px 0px 4px #999999; border-radius: 5px; overflow: auto; height: 200px;\r\n                                                width: 250px;", cb_clg, cbl_clg);
            PopupControlExtender1 = CreatePopupExtender("PopupControlExtender1", "txt_clg", "p1");
            AddSelectionContent(container, txt_clg, p1, PopupControlExtender1);
        }

        private void BuildDepartmentContent(Control container) {
            txt_dept = CreateSelectTextBox("txt_dept", 135);
            cb_dept = CreateSelectAllCheckBox("cb_dept", cb_dept_CheckedChange);
            cbl_dept = CreateSelectList("cbl_dept", cbl_dept_SelectedIndexChange);
            Panel1 = CreatePopupPanel("Panel1", "background: White; border-color: Gray; border-style: Solid; border-width: 2px;\r\n                                                position: absolute; box-shadow: 0px 0px 4px #999999; border-radius: 5px; overflow: auto;\r\n                                                height: 200px; width: 250px;", cb_dept, cbl_dept);
            PopupControlExtender2 = CreatePopupExtender("PopupControlExtender2", "txt_dept", "Panel1");
            AddSelectionContent(container, txt_dept, Panel1, PopupControlExtender2);
        }

        private void BuildDesignationContent(Control container) {
            txt_desig = CreateSelectTextBox("txt_desig", 130);
            cb_desig = CreateSelectAllCheckBox("cb_desig", cb_desig_CheckedChange);
            cbl_desig = CreateSelectList("cbl_desig", cbl_desig_SelectedIndexChange);
            P2 = CreatePopupPanel("P2", "background: White;\r\n                                                border-color: Gray; border-style: Solid; border-width: 2px; position: absolute;\r\n                                                box-shadow: 0px 0px 4px #999999; border-radius: 5px; overflow: auto; height: 200px;\r\n                                                width: 250px;", cb_desig, cbl_desig);
            PopupControlExtender3 = CreatePopupExtender("PopupControlExtender3", "txt_desig", "P2");
            AddSelectionContent(container, txt_desig, P2, PopupControlExtender3);
        }

        private void BuildStaffCategoryContent(Control container) {
            txt_staffc = CreateSelectTextBox("txt_staffc", 120);
            cb_staffc = CreateSelectAllCheckBox("cb_staffc", cb_staffc_CheckedChange);
            cbl_staffc = CreateSelectList("cbl_staffc", cbl_staffc_SelectedIndexChange);
            // P3, P4 and pstaffcode set no width in their style, while p1, Panel1 and P2 are 250
            // pixels wide.
            P3 = CreatePopupPanel("P3", "background: White;\r\n                                                border-color: Gray; border-style: Solid; border-width: 2px; position: absolute;\r\n                                                box-shadow: 0px 0px 4px #999999; border-radius: 5px; overflow: auto; height: 200px;", cb_staffc, cbl_staffc);
            PopupControlExtender4 = CreatePopupExtender("PopupControlExtender4", "txt_staffc", "P3");
            AddSelectionContent(container, txt_staffc, P3, PopupControlExtender4);
        }

        private void BuildStaffTypeContent(Control container) {
            txt_stype = CreateSelectTextBox("txt_stype", 120);
            cb_stype = CreateSelectAllCheckBox("cb_stype", cb_stype_CheckedChange);
            cbl_stype = CreateSelectList("cbl_stype", cbl_stype_SelectedIndexChange);
            P4 = CreatePopupPanel("P4", "background: White;\r\n                                                border-color: Gray; border-style: Solid; border-width: 2px; position: absolute;\r\n                                                box-shadow: 0px 0px 4px #999999; border-radius: 5px; overflow: auto; height: 200px;", cb_stype, cbl_stype);
            PopupControlExtender5 = CreatePopupExtender("PopupControlExtender5", "txt_stype", "P4");
            AddSelectionContent(container, txt_stype, P4, PopupControlExtender5);
        }

        private void BuildStaffCodeContent(Control container) {
            txt_staffCode = CreateSelectTextBox("txt_staffCode", 133);
            cb_staffCode = CreateSelectAllCheckBox("cb_staffCode", cb_staffcode_CheckedChange);
            cbl_staffCode = CreateSelectList("cbl_staffCode", cbl_staffcode_SelectedIndexChange);
            pstaffcode = CreatePopupPanel("pstaffcode", "background: White; border-color: Gray; border-style: Solid; border-width: 2px;\r\n                                                position: absolute; box-shadow: 0px 0px 4px #999999; border-radius: 5px; overflow: auto;\r\n                                                height: 200px;", cb_staffCode, cbl_staffCode);
            PopupControlExtender6 = CreatePopupExtender("PopupControlExtender6", "txt_staffCode", "pstaffcode");
            AddSelectionContent(container, txt_staffCode, pstaffcode, PopupControlExtender6);
        }

        private void BuildFromDateContent(Control container) {
            txtfrom = CreateDateTextBox("txtfrom", txtfrom_TextChanged);
            CalendarExtender1 = CreateCalendar("CalendarExtender1", "txtfrom");
            AddContent(container, ContentIndent, txtfrom, ContentIndent, CalendarExtender1, ContentEnd);
        }

        private void BuildToDateContent(Control container) {
            txtto = CreateDateTextBox("txtto", txtto_TextChanged);
            CalendarExtender2 = CreateCalendar("CalendarExtender2", "txtto");
            AddContent(container, ContentIndent, txtto, ContentIndent, CalendarExtender2, ContentEnd);
        }

        private void BuildCompensationDateContent(Control container) {
            // Passing null attaches no TextChanged handler. The box still posts back on change,
            // because CreateDateTextBox sets AutoPostBack for every date box.
            txt_CompDate = CreateDateTextBox("txt_CompDate", null);
            CalendarExtender4 = CreateCalendar("CalendarExtender4", "txt_CompDate");
            AddContent(container, ContentIndent, txt_CompDate, ContentIndent, CalendarExtender4, ContentEnd);
        }

        /// <summary>
        /// Adds the text box first, then the panel, then the extender, each separated by markup
        /// whitespace.
        /// </summary>
        private static void AddSelectionContent(Control container, TextBox textBox, Panel popupPanel, global::AjaxControlToolkit.PopupControlExtender extender) {
            AddContent(container, ContentIndent, textBox, ContentIndent, popupPanel, ContentIndent, extender, ContentEnd);
        }

        /// <summary>
        /// The template runs only when the panel instantiates it, so fields such as txt_clg stay
        /// null until then, not just until this method returns.
        /// </summary>
        private UpdatePanel CreateUpdatePanel(string id, BuildTemplateMethod buildContent) {
            UpdatePanel panel = new UpdatePanel();
            panel.ContentTemplate = new CompiledTemplateBuilder(buildContent);
            panel.ID = id;
            return panel;
        }

        private Label CreateBoldLabel(string id, string text) {
            Label label = new Label();
            // The skin is applied first, so the properties set after it override any skin values.
            label.ApplyStyleSheetSkin(this);
            label.ID = id;
            label.Text = text;
            label.Attributes["Style"] = BoldTextStyle;
            return label;
        }

        /// <summary>
        /// Width is in pixels: 80 for the two date labels and 211 for the longer compensation
        /// caption.
        /// </summary>
        private Label CreateFontLabel(string id, string text, int width) {
            Label label = new Label();
            label.ApplyStyleSheetSkin(this);
            label.ID = id;
            label.Text = text;
            label.Width = Unit.Pixel(width);
            label.Font.Bold = true;
            label.ForeColor = System.Drawing.Color.Black;
            label.Font.Size = FontUnit.Medium;
            label.Font.Names = new string[] { FontName };
            return label;
        }

        private TextBox CreateSelectTextBox(string id, int width) {
            TextBox textBox = new TextBox();
            textBox.TemplateControl = this;
            textBox.ApplyStyleSheetSkin(this);
            textBox.ID = id;
            textBox.CssClass = "textbox txtheight1";
            textBox.ReadOnly = true;
            // The width goes into the inline style in pixels; 135 gives "width: 135px".
            textBox.Attributes["Style"] = "font-weight: bold; width: " + width + "px; font-family: book antiqua; font-size: medium;";
            // "--Select--" is the starting text. The box is read-only, so only code changes it
            // after that.
            textBox.Text = "--Select--";
            return textBox;
        }

        private TextBox CreateDateTextBox(string id, EventHandler textChanged) {
            TextBox textBox = new TextBox();
            textBox.TemplateControl = this;
            textBox.ApplyStyleSheetSkin(this);
            textBox.ID = id;
            textBox.Font.Bold = true;
            // Every date box posts the page back when its text changes.
            textBox.AutoPostBack = true;
            textBox.Width = Unit.Pixel(80);
            textBox.ForeColor = System.Drawing.Color.Black;
            textBox.Font.Size = FontUnit.Medium;
            textBox.Font.Names = new string[] { FontName };
            if (textChanged != null) {
                textBox.TextChanged += textChanged;
            }
            return textBox;
        }

        private CheckBox CreateSelectAllCheckBox(string id, EventHandler checkedChanged) {
            CheckBox checkBox = new CheckBox();
            checkBox.ApplyStyleSheetSkin(this);
            checkBox.ID = id;
            checkBox.Text = "Select All";
            // Ticking "Select All" posts back at once, so its handler runs on that request.
            checkBox.AutoPostBack = true;
            checkBox.CheckedChanged += checkedChanged;
            return checkBox;
        }

        private CheckBoxList CreateSelectList(string id, EventHandler selectedIndexChanged) {
            CheckBoxList list = new CheckBoxList();
            list.ApplyStyleSheetSkin(this);
            list.ID = id;
            // Each tick in the list posts back, so the handler runs once per change.
            list.AutoPostBack = true;
            list.SelectedIndexChanged += selectedIndexChanged;
            return list;
        }

        private Panel CreatePopupPanel(string id, string style, CheckBox selectAll, CheckBoxList list) {
            Panel panel = new Panel();
            panel.TemplateControl = this;
            panel.ApplyStyleSheetSkin(this);
            panel.ID = id;
            panel.BorderColor = System.Drawing.Color.Silver;
            panel.CssClass = "multxtpanel";
            panel.Attributes["Style"] = style;
            // "Select All" is placed above the list inside the pop-up.
            AddContent(panel, PanelIndent, selectAll, PanelIndent, list, ContentIndent);
            return panel;
        }

        private global::AjaxControlToolkit.PopupControlExtender CreatePopupExtender(string id, string targetControlId, string popupControlId) {
            global::AjaxControlToolkit.PopupControlExtender extender = new global::AjaxControlToolkit.PopupControlExtender();
            extender.TemplateControl = this;
            extender.ApplyStyleSheetSkin(this);
            extender.ID = id;
            // The target and pop-up IDs must match controls built in the same template; renaming
            // the text box or the panel breaks the link.
            extender.TargetControlID = targetControlId;
            extender.PopupControlID = popupControlId;
            extender.Position = global::AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            return extender;
        }

        private global::AjaxControlToolkit.CalendarExtender CreateCalendar(string id, string targetControlId) {
            global::AjaxControlToolkit.CalendarExtender calendar = new global::AjaxControlToolkit.CalendarExtender();
            calendar.TemplateControl = this;
            calendar.ApplyStyleSheetSkin(this);
            calendar.ID = id;
            calendar.TargetControlID = targetControlId;
            // Uses the same pattern as DateFormat, so all three calendars write dates the same
            // way.
            calendar.Format = DateFormat;
            return calendar;
        }

        private Button CreateButton(string id, string text, string style, EventHandler click) {
            Button button = new Button();
            button.ApplyStyleSheetSkin(this);
            button.ID = id;
            button.Text = text;
            button.Attributes["Style"] = style;
            button.Click += click;
            return button;
        }

        private Button BuildSaveButton() {
            btn_save = CreateButton("btn_save", "Save", "font-weight: bold; font-family: book antiqua; font-size: medium;", btn_Save_Click);
            // Save starts hidden. A control with Visible false is not rendered at all until code
            // sets it true.
            btn_save.Visible = false;
            return btn_save;
        }

        private HtmlGenericControl BuildSpreadContainer() {
            FpSpread = new global::FarPoint.Web.Spread.FpSpread();
            FpSpread.ApplyStyleSheetSkin(this);
            FpSpread.ID = "FpSpread";
            // The spread starts hidden as well and is not rendered until Visible is set to true.
            FpSpread.Visible = false;
            FpSpread.BorderColor = System.Drawing.Color.Black;
            FpSpread.BorderStyle = BorderStyle.Solid;
            FpSpread.BorderWidth = Unit.Pixel(1);
            FpSpread.Width = Unit.Pixel(817);
            FpSpread.Height = Unit.Pixel(800);
            ((IAttributeAccessor)FpSpread).SetAttribute("Style", "margin-left: 2px;");
            ((IAttributeAccessor)FpSpread).SetAttribute("class", "spreadborder");
            FpSpread.ShowHeaderSelection = false;
            global::FarPoint.Web.Spread.SheetView sheet = new global::FarPoint.Web.Spread.SheetView();
            sheet.SheetName = "Sheet1";
            FpSpread.Sheets.Add(sheet);
            FpSpread.ButtonCommand += new global::FarPoint.Web.Spread.SpreadCommandEventHandler(FpSpread_Command);

            sp_div = new HtmlGenericControl("div");
            sp_div.ID = "sp_div";
            AddContent(sp_div, "\r\n                        ", FpSpread, "\r\n                    ");
            return sp_div;
        }

        private HtmlGenericControl BuildAlertPopup() {
            // The alert message renders in red and bold.
            lblAlertMsg = new Label();
            lblAlertMsg.ApplyStyleSheetSkin(this);
            lblAlertMsg.ID = "lblAlertMsg";
            lblAlertMsg.Attributes["Style"] = "color: Red;";
            lblAlertMsg.Font.Bold = true;
            lblAlertMsg.Font.Size = FontUnit.Medium;

            btnPopAlertClose = new Button();
            btnPopAlertClose.ApplyStyleSheetSkin(this);
            btnPopAlertClose.ID = "btnPopAlertClose";
            btnPopAlertClose.Font.Bold = true;
            btnPopAlertClose.Font.Size = FontUnit.Medium;
            btnPopAlertClose.Font.Names = new string[] { FontName };
            btnPopAlertClose.CssClass = "textbox textbox1";
            btnPopAlertClose.Attributes["Style"] = "height: auto; width: auto;";
            btnPopAlertClose.Text = "Ok";
            btnPopAlertClose.Click += btnPopAlertClose_Click;

            divPopAlertContent = new HtmlGenericControl("div");
            divPopAlertContent.ID = "divPopAlertContent";
            divPopAlertContent.Attributes["class"] = "table";
            divPopAlertContent.Attributes["style"] = "background-color: White;\r\n                        height: 120px; width: 23%; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA;\r\n                        left: 39%; right: 39%; top: 35%; padding: 5px; position: fixed; border-radius: 10px;";
            // The slices 2216 + 258 = 2474 and 2474 + 258 = 2732 wrap the label and the Ok button.
            // The closing literal ends the table those slices open.
            AddContent(divPopAlertContent,
                CreateResourceBasedLiteralControl(2216, 258, true),
                lblAlertMsg,
                CreateResourceBasedLiteralControl(2474, 258, true),
                btnPopAlertClose,
                "\r\n                                        </center>\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n                        </center>\r\n                    ");

            divPopAlert = new HtmlGenericControl("div");
            divPopAlert.TemplateControl = this;
            divPopAlert.ID = "divPopAlert";
            // The whole overlay starts hidden and none of it renders. The message only appears
            // once divPopAlert is made visible and lblAlertMsg holds text.
            divPopAlert.Visible = false;
            // At 550em tall with z-index 2000, the tinted layer covers the page and sits above it.
            // The box inside is fixed 35% from the top.
            divPopAlert.Attributes["style"] = "height: 550em; z-index: 2000;\r\n                width: 100%; background-color: rgba(54, 25, 25, .2); position: absolute; top: 0%;\r\n                left: 0%;";
            AddContent(divPopAlert, "\r\n                <center>\r\n                    ", divPopAlertContent, "\r\n                </center>\r\n            ");
            return divPopAlert;
        }
    }
}
