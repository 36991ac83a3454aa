/*
 * Builds one part of the salary page's control tree. The parts are a hidden email panel around a
 * note table, a modal popup that holds a spreadsheet grid and a Close button, two allowance
 * pickers (teaching and non-teaching), and Save and Exit buttons. Each allowance picker is a
 * textbox, a dropdown panel with a Select All checkbox and a checkbox list, and a popup extender
 * that joins the two. Each builder creates its control, stores it in the page field of the same
 * name, applies the page skin and sets the ID and properties. Container builders call their child
 * builders and add the children in markup order. The extenders find their targets only through ID
 * strings, so an ID here must match the string that names it.
 */
namespace ASP {
    using System;
    using System.Drawing;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using AjaxControlToolkit;
    using System.Net.Mail;
    
    
    public partial class hrmod_salary1_aspx : global::salary1, System.Web.IHttpHandler {
        
        /// <summary>
        /// Creates the email panel and stores it in emailpanel before its children are built, so
        /// later page code reaches this same instance. The note table is built by
        /// __BuildControlTablenote and added as the panel's only non-literal child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlemailpanel() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.emailpanel = @__ctrl;
            // Makes this page the panel's template control, so that anything inside the panel
            // resolves against this page.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "emailpanel";
            // With Visible false, the server renders no markup at all for the panel or the note
            // table inside it. Page code must set Visible to true before they can appear. This
            // differs from Panel4, which is rendered but hidden with CSS.
            @__ctrl.Visible = false;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // AddParsedSubObject appends children in call order. The whitespace literals come
            // first and last so the note table keeps its place in the markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlTable __ctrl1 = this.__BuildControlTablenote();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Wires a modal popup. Clicking the control with ID Button2 shows Panel4, and clicking
        /// Button1 hides it again. All three are matched by ID string, so renaming any of those
        /// controls without changing these strings breaks the popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender __BuildControlModalPopupExtender1() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.ModalPopupExtender1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ModalPopupExtender1";
            @__ctrl.TargetControlID = "Button2";
            @__ctrl.CancelControlID = "Button1";
            @__ctrl.PopupControlID = "Panel4";
            // Drag is true, but the popup can only be moved by the element whose ID is
            // PopupHeader. If no element has that ID, there is nothing to drag by.
            @__ctrl.PopupDragHandleControlID = "PopupHeader";
            @__ctrl.Drag = true;
            // While Panel4 is open, this CSS class is applied to the layer that covers the rest of
            // the page behind the popup.
            @__ctrl.BackgroundCssClass = "ModalPopupBG";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the background image for the grid's command bar. The URL starts with the spread
        /// library's SPREADCLIENTPATH prefix rather than a site-relative path.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private FarPoint.Web.Spread.Background __BuildControl__control113() {
            FarPoint.Web.Spread.Background @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.Background();
            @__ctrl.BackgroundImageUrl = "SPREADCLIENTPATH:/img/cbbg.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Configures the CommandBar object that FpSpread1 already owns, rather than creating a new
        /// one. It turns on the PDF button, uses push-button style buttons and attaches the
        /// background built by __BuildControl__control113.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control112(FarPoint.Web.Spread.CommandBarInfo @__ctrl) {
            @__ctrl.BackColor = System.Drawing.SystemColors.Control;
            @__ctrl.ShowPDFButton = true;
            @__ctrl.ButtonType = FarPoint.Web.Spread.ButtonType.PushButton;
            FarPoint.Web.Spread.Background __ctrl1 = this.__BuildControl__control113();
            @__ctrl.Background = __ctrl1;
        }
        
        /// <summary>
        /// Builds the grid's only sheet, Sheet1. The DesignString XML holds its serialized layout:
        /// 3 data rows and 4 columns, one column header row 22 high, one footer row, and a row
        /// header column 40 wide. The XML also holds print settings and a one-row cell layout
        /// template that maps cells 0 to 3 to columns 0 to 3. To change the sheet's shape, edit the
        /// XML itself; the property setters below do not cover it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private FarPoint.Web.Spread.SheetView __BuildControl__control115() {
            FarPoint.Web.Spread.SheetView @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.SheetView();
            @__ctrl.SheetName = "Sheet1";
            @__ctrl.DesignString = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Sheet><Data><RowHeader class=\"FarPoi" +
                "nt.Web.Spread.Model.DefaultSheetDataModel\" rows=\"3\" columns=\"1\"><AutoCalculati" +
                "on>True</AutoCalculation><AutoGenerateColumns>True</AutoGenerateColumns><Referenc" +
                "eStyle>A1</ReferenceStyle><Iteration>False</Iteration><MaximumIterations>1</Maxim" +
                "umIterations><MaximumChange>0.001</MaximumChange></RowHeader><ColumnHeader class=" +
                "\"FarPoint.Web.Spread.Model.DefaultSheetDataModel\" rows=\"1\" columns=\"4\"><AutoCalcu" +
                "lation>True</AutoCalculation><AutoGenerateColumns>True</AutoGenerateColumns><Refer" +
                "enceStyle>A1</ReferenceStyle><Iteration>False</Iteration><MaximumIterations>1</Max" +
                "imumIterations><MaximumChange>0.001</MaximumChange></ColumnHeader><DataArea class=" +
                "\"FarPoint.Web.Spread.Model.DefaultSheetDataModel\" rows=\"3\" columns=\"4\"><AutoCalcul" +
                "ation>True</AutoCalculation><AutoGenerateColumns>True</AutoGenerateColumns><Refere" +
                "nceStyle>A1</ReferenceStyle><Iteration>False</Iteration><MaximumIterations>1</Maxi" +
                "mumIterations><MaximumChange>0.001</MaximumChange><SheetName>Sheet1</SheetName></D" +
                "ataArea><SheetCorner class=\"FarPoint.Web.Spread.Model.DefaultSheetDataModel\" rows=" +
                "\"1\" columns=\"1\"><AutoCalculation>True</AutoCalculation><AutoGenerateColumns>True" +
                "</AutoGenerateColumns><ReferenceStyle>A1</ReferenceStyle><Iteration>False</Iterati" +
                "on><MaximumIterations>1</MaximumIterations><MaximumChange>0.001</MaximumChange></S" +
                "heetCorner><ColumnFooter class=\"FarPoint.Web.Spread.Model.DefaultSheetDataModel\" rows" +
                "=\"1\" columns=\"4\"><AutoCalculation>True</AutoCalculation><AutoGenerateColumns>True" +
                "</AutoGenerateColumns><ReferenceStyle>A1</ReferenceStyle><Iteration>False</Iterati" +
                "on><MaximumIterations>1</MaximumIterations><MaximumChange>0.001</MaximumChange></C" +
                "olumnFooter></Data><Presentation><AxisModels><Column class=\"FarPoint.Web.Spread.Model." +
                "DefaultSheetAxisModel\" orientation=\"Horizontal\" count=\"4\"><Items><Item index=\"-1" +
                "\"><SortIndicator>Ascending</SortIndicator></Item></Items></Column><RowHeaderColumn" +
                " class=\"FarPoint.Web.Spread.Model.DefaultSheetAxisModel\" defaultSize=\"40\" orientat" +
                "ion=\"Horizontal\" count=\"1\"><Items><Item index=\"-1\"><SortIndicator>Ascending</So" +
                "rtIndicator><Size>40</Size></Item></Items></RowHeaderColumn><ColumnHeaderRow class" +
                "=\"FarPoint.Web.Spread.Model.DefaultSheetAxisModel\" defaultSize=\"22\" orientation=\"" +
                "Vertical\" count=\"1\"><Items><Item index=\"-1\"><Size>22</Size></Item></Items></Colum" +
                "nHeaderRow><ColumnFooterRow class=\"FarPoint.Web.Spread.Model.DefaultSheetAxisModel\" d" +
                "efaultSize=\"22\" orientation=\"Vertical\" count=\"1\"><Items><Item index=\"-1\"><Size>2" +
                "2</Size></Item></Items></ColumnFooterRow></AxisModels><StyleModels><RowHeader clas" +
                "s=\"FarPoint.Web.Spread.Model.DefaultSheetStyleModel\" Rows=\"3\" Columns=\"1\"><AltRowCo" +
                "unt>2</AltRowCount><DefaultStyle class=\"FarPoint.Web.Spread.NamedStyle\" Parent=\"Row" +
                "HeaderDefault\" /><ConditionalFormatCollections /></RowHeader><ColumnHeader class=" +
                "\"FarPoint.Web.Spread.Model.DefaultSheetStyleModel\" Rows=\"1\" Columns=\"4\"><AltRowCou" +
                "nt>2</AltRowCount><DefaultStyle class=\"FarPoint.Web.Spread.NamedStyle\" Parent=\"Colu" +
                "mnHeaderDefault\"><Background class=\"FarPoint.Web.Spread.Background\"><BackgroundIma" +
                "geUrl>SPREADCLIENTPATH:/img/chbg.gif</BackgroundImageUrl><SelectedBackgroundImageUr" +
                "l>SPREADCLIENTPATH:/img/chm.png</SelectedBackgroundImageUrl></Background></Defaul" +
                "tStyle><ConditionalFormatCollections /></ColumnHeader><DataArea class=\"FarPoint.Web.S" +
                "pread.Model.DefaultSheetStyleModel\" Rows=\"3\" Columns=\"4\"><AltRowCount>2</AltRowCoun" +
                "t><DefaultStyle class=\"FarPoint.Web.Spread.NamedStyle\" Parent=\"DataAreaDefault\" /><" +
                "ConditionalFormatCollections /></DataArea><SheetCorner class=\"FarPoint.Web.Spread.Mo" +
                "del.DefaultSheetStyleModel\" Rows=\"1\" Columns=\"1\"><AltRowCount>2</AltRowCount><Defau" +
                "ltStyle class=\"FarPoint.Web.Spread.NamedStyle\" Parent=\"CornerDefault\"><Background " +
                "class=\"FarPoint.Web.Spread.Background\"><BackgroundImageUrl>SPREADCLIENTPATH:/img/ch" +
                "bg.gif</BackgroundImageUrl><SelectedBackgroundImageUrl>SPREADCLIENTPATH:/img/chm.p" +
                "ng</SelectedBackgroundImageUrl></Background></DefaultStyle><ConditionalFormatCollec" +
                "tions /></SheetCorner><ColumnFooter class=\"FarPoint.Web.Spread.Model.DefaultSheetStyle" +
                "Model\" Rows=\"1\" Columns=\"4\"><AltRowCount>2</AltRowCount><DefaultStyle class=\"FarPoint" +
                ".Web.Spread.NamedStyle\" Parent=\"ColumnFooterDefault\" /><ConditionalFormatCollection" +
                "s /></ColumnFooter></StyleModels><MessageRowStyle class=\"FarPoint.Web.Spread.Appearanc" +
                "e\"><BackColor>LightYellow</BackColor><ForeColor>Red</ForeColor></MessageRowStyle><" +
                "SheetCornerStyle class=\"FarPoint.Web.Spread.NamedStyle\" Parent=\"CornerDefault\"><Background" +
                " class=\"FarPoint.Web.Spread.Background\"><BackgroundImageUrl>SPREADCLIENTPATH:/img/ch" +
                "bg.gif</BackgroundImageUrl><SelectedBackgroundImageUrl>SPREADCLIENTPATH:/img/chm.p" +
                "ng</SelectedBackgroundImageUrl></Background></SheetCornerStyle><AllowLoadOnDemand>" +
                "false</AllowLoadOnDemand><LoadRowIncrement >10</LoadRowIncrement ><LoadInitRowCoun" +
                "t >30</LoadInitRowCount ><AllowVirtualScrollPaging>false</AllowVirtualScrollPaging><Top" +
                "Row>0</TopRow><PreviewRowStyle class=\"FarPoint.Web.Spread.PreviewRowInfo\" /></Presenta" +
                "tion><Settings><Name>Sheet1</Name><Categories><Appearance><GridLineColor>#d0d7e5</G" +
                "ridLineColor><SelectionBackColor>#eaecf5</SelectionBackColor><SelectionBorder class" +
                "=\"FarPoint.Web.Spread.Border\" /></Appearance><Behavior><EditTemplateColumnCount>2</E" +
                "ditTemplateColumnCount><AutoPostBack>True</AutoPostBack><GroupBarText>Drag a colum" +
                "n to group by that column.</GroupBarText></Behavior><Layout><RowHeaderColumnCount>1<" +
                "/RowHeaderColumnCount><ColumnHeaderRowCount>1</ColumnHeaderRowCount></Layout></Cat" +
                "egories><ColumnHeaderRowCount>1</ColumnHeaderRowCount><ColumnFooterRowCount>1</Colu" +
                "mnFooterRowCount><PrintInfo><Header /><Footer /><ZoomFactor>0</ZoomFactor><FirstPag" +
                "eNumber>1</FirstPageNumber><Orientation>Auto</Orientation><PrintType>All</PrintType" +
                "><PageOrder>Auto</PageOrder><BestFitCols>False</BestFitCols><BestFitRows>False</Bes" +
                "tFitRows><PageStart>-1</PageStart><PageEnd>-1</PageEnd><ColStart>-1</ColStart><ColE" +
                "nd>-1</ColEnd><RowStart>-1</RowStart><RowEnd>-1</RowEnd><ShowBorder>True</ShowBorde" +
                "r><ShowGrid>True</ShowGrid><ShowColor>True</ShowColor><ShowColumnHeader>Inherit</Sh" +
                "owColumnHeader><ShowRowHeader>Inherit</ShowRowHeader><ShowColumnFooter>Inherit</Sho" +
                "wColumnFooter><ShowColumnFooterEachPage>True</ShowColumnFooterEachPage><ShowTitle>T" +
                "rue</ShowTitle><ShowSubtitle>True</ShowSubtitle><UseMax>True</UseMax><UseSmartPrint" +
                ">False</UseSmartPrint><Opacity>255</Opacity><PrintNotes>None</PrintNotes><Centering" +
                ">None</Centering><RepeatColStart>-1</RepeatColStart><RepeatColEnd>-1</RepeatColEnd><" +
                "RepeatRowStart>-1</RepeatRowStart><RepeatRowEnd>-1</RepeatRowEnd><SmartPrintPagesTa" +
                "ll>1</SmartPrintPagesTall><SmartPrintPagesWide>1</SmartPrintPagesWide><HeaderHeight" +
                ">-1</HeaderHeight><FooterHeight>-1</FooterHeight></PrintInfo><TitleInfo class=\"FarPoint" +
                ".Web.Spread.TitleInfo\"><Style class=\"FarPoint.Web.Spread.StyleInfo\"><BackColor>#e7eff" +
                "7</BackColor><HorizontalAlign>Right</HorizontalAlign></Style></TitleInfo><LayoutTe" +
                "mplate class=\"FarPoint.Web.Spread.LayoutTemplate\"><Layout><ColumnCount>4</ColumnCoun" +
                "t><RowCount>1</RowCount></Layout><Data><LayoutData class=\"FarPoint.Web.Spread.Model.D" +
                "efaultSheetDataModel\" rows=\"1\" columns=\"4\"><AutoCalculation>True</AutoCalculation><" +
                "AutoGenerateColumns>True</AutoGenerateColumns><ReferenceStyle>A1</ReferenceStyle><I" +
                "teration>False</Iteration><MaximumIterations>1</MaximumIterations><MaximumChange>0" +
                ".001</MaximumChange><Cells><Cell row=\"0\" column=\"0\"><Data type=\"System.Int32\">0</Data" +
                "></Cell><Cell row=\"0\" column=\"1\"><Data type=\"System.Int32\">1</Data></Cell><Cell ro" +
                "w=\"0\" column=\"2\"><Data type=\"System.Int32\">2</Data></Cell><Cell row=\"0\" column=\"3\"" +
                "><Data type=\"System.Int32\">3</Data></Cell></Cells></LayoutData></Data><AxisModels>" +
                "<LayoutColumn class=\"FarPoint.Web.Spread.Model.DefaultSheetAxisModel\" orientati" +
                "on=\"Horizontal\" count=\"4\"><Items><Item index=\"-1\"><SortIndicator>Ascending</SortInd" +
                "icator></Item></Items></LayoutColumn><LayoutRow class=\"FarPoint.Web.Spread.Model.Defa" +
                "ultSheetAxisModel\" orientation=\"Vertical\" count=\"1\"><Items><Item index=\"-1\" /></Item" +
                "s></LayoutRow></AxisModels></LayoutTemplate><LayoutMode>CellLayoutMode</LayoutMode>" +
                "<CurrentPageIndex type=\"System.Int32\">0</CurrentPageIndex></Settings></Sheet>";
            // These setters run after DesignString has been assigned. Some of them repeat settings
            // that the XML already holds, such as the edit template column count of 2 and the
            // group bar text.
            @__ctrl.EditTemplateColumnCount = 2;
            // The XML gives the grid line color as #d0d7e5, but this assignment sets White. Which
            // one shows depends on how the sheet applies DesignString relative to later property
            // sets.
            @__ctrl.GridLineColor = System.Drawing.Color.White;
            @__ctrl.GroupBarText = "Drag a column to group by that column.";
            // FromArgb(234, 236, 245) is the same color as #eaecf5 in the XML (0xea = 234, 0xec =
            // 236, 0xf5 = 245), so the two selection colors agree.
            @__ctrl.SelectionBackColor = System.Drawing.Color.FromArgb(234, 236, 245);
            // With AutoPostBack on, user actions in the sheet post the page back to the server
            // instead of staying client-side.
            @__ctrl.AutoPostBack = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the sheet from __BuildControl__control115 to the grid's Sheets collection. As the
        /// only sheet, it sits at index 0, which is the index FpSpread1 sets as active.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control114(FarPoint.Web.Spread.SheetViewCollection @__ctrl) {
            FarPoint.Web.Spread.SheetView __ctrl1 = this.__BuildControl__control115();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Styles the grid's title. FromArgb(231, 239, 247) equals #e7eff7 (0xe7 = 231, 0xef = 239,
        /// 0xf7 = 247), the same title background the DesignString XML holds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control116(FarPoint.Web.Spread.TitleInfo @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(231, 239, 247);
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.XLarge;
            // Color.Empty leaves the title's text color unset, so the default applies instead of a
            // fixed color.
            @__ctrl.ForeColor = System.Drawing.Color.Empty;
            // Sets center alignment here, while the title style in the XML is right-aligned. Both
            // settings exist on the sheet's title.
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.NotSet;
        }
        
        /// <summary>
        /// Builds the grid shown inside Panel4 and stores it in FpSpread1. The grid is 950 by 245
        /// pixels with a 1-pixel solid black border. Its command bar, sheets and title are
        /// configured in that order, by passing the grid's own sub-objects to the helper builders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private FarPoint.Web.Spread.FpSpread __BuildControlFpSpread1() {
            FarPoint.Web.Spread.FpSpread @__ctrl;
            @__ctrl = new FarPoint.Web.Spread.FpSpread();
            this.FpSpread1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "FpSpread1";
            @__ctrl.BorderColor = System.Drawing.Color.Black;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(245D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(950D, System.Web.UI.WebControls.UnitType.Pixel);
            // Not rendered while Visible is false, even when Panel4 opens. The grid only appears
            // after page code sets Visible to true on a postback.
            @__ctrl.Visible = false;
            // Never shows a vertical scrollbar. Rows beyond the 245-pixel height depend on the
            // surrounding Panel4, which scrolls automatically.
            @__ctrl.VerticalScrollBarPolicy = FarPoint.Web.Spread.ScrollBarPolicy.Never;
            // Index 0 points at the single sheet that __BuildControl__control114 adds a few steps
            // later.
            @__ctrl.ActiveSheetViewIndex = 0;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "background-color: White;");
            this.__BuildControl__control112(@__ctrl.CommandBar);
            this.__BuildControl__control114(@__ctrl.Sheets);
            this.__BuildControl__control116(@__ctrl.TitleInfo);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Close button. It is ModalPopupExtender1's CancelControlID, so clicking it
        /// hides Panel4 in the browser. No server Click handler is attached here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button1";
            @__ctrl.Text = "Close";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the popup panel, 1000 by 550 pixels, with a double black border. It leaves 50
        /// pixels of width beyond the 950-pixel grid, and scrollbars appear only when the content
        /// overflows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlPanel4() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Panel4";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(1000D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(550D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ScrollBars = System.Web.UI.WebControls.ScrollBars.Auto;
            @__ctrl.BorderColor = System.Drawing.Color.Black;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Double;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "display: none;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The markup before the grid comes from the page's string resource through
            // CreateResourceBasedLiteralControl, not from an inline string. Changing that markup
            // means changing the resource, not this call.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4856, 410, true));
            FarPoint.Web.Spread.FpSpread __ctrl1 = this.__BuildControlFpSpread1();
            @__parser.AddParsedSubObject(__ctrl1);
            // Opens a center element around the Close button. After the button, the closing
            // literal emits only a line break and whitespace.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <center>\r\n                            "));
            System.Web.UI.WebControls.Button __ctrl2 = this.__BuildControlButton1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <br />\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Teaching Allowances heading, with black text set through an inline style and
        /// a bold medium font.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblteachall() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblteachall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblteachall";
            @__ctrl.Text = "Teaching Allowances";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "color: Black;");
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the textbox that popuptecall targets. Activating it in the browser opens
        /// pnltecall beneath it. It is a plain textbox with no server event attached here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtteachall() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtteachall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtteachall";
            @__ctrl.CssClass = "textbox txtheight1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Select All checkbox for the teaching list. AutoPostBack makes each toggle
        /// post back at once, and the post back runs cbtecall_CheckedChanged on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbtecall() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbtecall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbtecall";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Select All";
            @__ctrl.AutoPostBack = true;
            @__ctrl.CheckedChanged += new System.EventHandler(this.cbtecall_CheckedChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the teaching allowance checkbox list. No items are declared here, so the list
        /// shows nothing until page code fills it. Each check or uncheck posts back and runs
        /// cbltecall_SelectedIndexChanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcbltecall() {
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBoxList();
            this.cbltecall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbltecall";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.AutoPostBack = true;
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.cbltecall_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 150 by 250 pixel dropdown panel for teaching allowances. It holds the Select
        /// All checkbox followed by the checkbox list, in that order. Its ID, pnltecall, is the
        /// PopupControlID that popuptecall uses.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlpnltecall() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pnltecall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnltecall";
            @__ctrl.CssClass = "multxtpanel";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(250D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.CheckBox __ctrl1 = this.__BuildControlcbtecall();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.CheckBoxList __ctrl2 = this.__BuildControlcbltecall();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Joins txtteachall to pnltecall. Activating the textbox shows the panel positioned below
        /// it. Both are matched by ID string, so they must keep the IDs given in their builders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.PopupControlExtender __BuildControlpopuptecall() {
            AjaxControlToolkit.PopupControlExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.PopupControlExtender();
            this.popuptecall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "popuptecall";
            @__ctrl.TargetControlID = "txtteachall";
            @__ctrl.PopupControlID = "pnltecall";
            @__ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Non Teaching Allowances heading, styled the same as the teaching heading.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblnonteachall() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblnonteachall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblnonteachall";
            @__ctrl.Text = "Non Teaching Allowances";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "color: Black;");
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the textbox that popupnontecall targets. Activating it opens pnlnontec beneath
        /// it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtnonteachall() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtnonteachall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtnonteachall";
            @__ctrl.CssClass = "textbox txtheight1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Select All checkbox for the non-teaching list. Each toggle posts back and
        /// runs cbnontecall_CheckedChanged, in the same way as the teaching checkbox.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlcbnontecall() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.cbnontecall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbnontecall";
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.Text = "Select All";
            @__ctrl.AutoPostBack = true;
            @__ctrl.CheckedChanged += new System.EventHandler(this.cbnontecall_CheckedChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the non-teaching allowance checkbox list. It is empty until page code adds items,
        /// and each change posts back and runs cblnontecall_SelectedIndexChanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcblnontecall() {
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBoxList();
            this.cblnontecall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cblnontecall";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.AutoPostBack = true;
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Names = new string[] {
                    "Book Antiqua"};
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.cblnontecall_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the non-teaching dropdown panel. It uses the same 150 by 250 size and child order
        /// as pnltecall, but its ID is pnlnontec, which is the ID popupnontecall names.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlnontec() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pnlnontec = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlnontec";
            @__ctrl.CssClass = "multxtpanel";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(250D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.CheckBox __ctrl1 = this.__BuildControlcbnontecall();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.CheckBoxList __ctrl2 = this.__BuildControlcblnontecall();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Joins txtnonteachall to pnlnontec and shows the panel positioned below the textbox. The
        /// pattern mirrors the teaching popup, with its own IDs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.PopupControlExtender __BuildControlpopupnontecall() {
            AjaxControlToolkit.PopupControlExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.PopupControlExtender();
            this.popupnontecall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "popupnontecall";
            @__ctrl.TargetControlID = "txtnonteachall";
            @__ctrl.PopupControlID = "pnlnontec";
            @__ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the Save button. A button submits the form by itself, so no AutoPostBack is
        /// needed; the click runs btnsavestfall_Click on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnsavestfall() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnsavestfall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnsavestfall";
            // The leading space in the CssClass value is kept as written. The class list is
            // textbox1 and btn2.
            @__ctrl.CssClass = " textbox1 btn2";
            @__ctrl.Text = "Save";
            @__ctrl.Click += new System.EventHandler(this.btnsavestfall_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Exit button, styled the same as Save. Its click posts back and runs
        /// btnexitstffall_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnexitstffall() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnexitstffall = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnexitstffall";
            @__ctrl.CssClass = " textbox1 btn2";
            @__ctrl.Text = "Exit";
            @__ctrl.Click += new System.EventHandler(this.btnexitstffall_Click);
            return @__ctrl;
        }
    }
}
