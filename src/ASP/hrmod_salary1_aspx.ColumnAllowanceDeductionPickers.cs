/*
 * Builds part of a page's control tree in code: a collapsible filter panel holding a 47-item
 * column checklist, a file upload with its button and hint label, and a hidden remove link. It
 * also builds two read-only text boxes, each opening a popup panel that holds a Select All
 * checkbox and an empty checklist, plus an order-by dropdown and a hidden SMS checkbox. Each
 * builder that returns a control or extender assigns it to the matching page field, applies the
 * stylesheet skin, sets properties, wires any handlers, and returns it for a parent builder to
 * attach. Panel builders call their child builders in render order between literal HTML fragments,
 * so the call order fixes the markup. Extenders find their targets only by string ID, so those
 * strings must match the IDs set in the builders.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.SessionState;
    using System.Data.SqlClient;
    using FarPoint.Web.Spread;
    using System.Data.SqlTypes;
    using System.Drawing;
    using Gios.Pdf;
    
    
    public partial class hrmod_salary1_aspx : global::salary1, System.Web.IHttpHandler {
        
        /// <summary>
        /// Builds one checklist item for cblsearch. The item-filling method adds it to the list, so
        /// this method only creates and labels it and never touches a control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control58() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            // Value is the key that code reads from the item, and Text is the caption shown beside
            // its checkbox. For each item built here, Value is a number string equal to the item's
            // zero-based position in the list.
            __ctrl.Value = "38";
            
            __ctrl.Text = "Present Days";
            
            return __ctrl;
        }
        
        /// <summary>
        /// This is the 40th Add in the filling method (__ctrl40), so it sits at index 39 and
        /// matches its Value of "39". Moving its Add call would shift this item and every later one
        /// off that match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control59() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "39";
            
            __ctrl.Text = "With Revenue Stamp";
            
            return __ctrl;
        }
        
        /// <summary>
        /// Sits at index 40 with Value "40". A new item is created on every call, so two calls
        /// yield two separate entries rather than a shared one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control60() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "40";
            
            __ctrl.Text = "Bank Formate";
            
            return __ctrl;
        }
        
        /// <summary>
        /// Index 41 (the 42nd Add), Value "41".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control61() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "41";
            
            __ctrl.Text = "Office Seal";
            
            return __ctrl;
        }
        
        /// <summary>
        /// Index 42 (the 43rd Add), Value "42".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control62() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "42";
            
            __ctrl.Text = "Bank Name";
            
            return __ctrl;
        }
        
        /// <summary>
        /// Index 43 (the 44th Add), Value "43".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control63() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "43";
            
            __ctrl.Text = "College Bank";
            
            return __ctrl;
        }
        
        /// <summary>
        /// Index 44 (the 45th Add), Value "44". This item fills the last slot of the ninth row in
        /// the five-column layout.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control64() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "44";
            
            __ctrl.Text = "UAN No";
            
            return __ctrl;
        }
        
        /// <summary>
        /// Index 45 (the 46th Add), Value "45". This is the first item on the tenth and last row of
        /// cblsearch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control65() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "45";
            
            __ctrl.Text = "Gratuity";
            
            return __ctrl;
        }
        
        /// <summary>
        /// The final checklist item, from the 47th Add, at index 46 with Value "46". Its Text is
        /// upper-case, unlike the other captions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control66() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Value = "46";
            
            __ctrl.Text = "YEAR OF EXPERIENCE";
            
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the collection passed in, which is cblsearch's own Items, by calling one item
        /// builder per entry and appending each result in turn. The 47 Add calls give indexes 0
        /// through 46 in call order. Add appends, so running this twice on the same collection
        /// would give 94 items with duplicates rather than replacing the first set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control19(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control20();
            
            __ctrl.Add(__ctrl1);
            
            System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control21();
            
            __ctrl.Add(__ctrl2);
            
            System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control22();
            
            __ctrl.Add(__ctrl3);
            
            System.Web.UI.WebControls.ListItem __ctrl4 = this.__BuildControl__control23();
            
            __ctrl.Add(__ctrl4);
            
            System.Web.UI.WebControls.ListItem __ctrl5 = this.__BuildControl__control24();
            
            __ctrl.Add(__ctrl5);
            
            System.Web.UI.WebControls.ListItem __ctrl6 = this.__BuildControl__control25();
            
            __ctrl.Add(__ctrl6);
            
            System.Web.UI.WebControls.ListItem __ctrl7 = this.__BuildControl__control26();
            
            __ctrl.Add(__ctrl7);
            
            System.Web.UI.WebControls.ListItem __ctrl8 = this.__BuildControl__control27();
            
            __ctrl.Add(__ctrl8);
            
            System.Web.UI.WebControls.ListItem __ctrl9 = this.__BuildControl__control28();
            
            __ctrl.Add(__ctrl9);
            
            System.Web.UI.WebControls.ListItem __ctrl10 = this.__BuildControl__control29();
            
            __ctrl.Add(__ctrl10);
            
            System.Web.UI.WebControls.ListItem __ctrl11 = this.__BuildControl__control30();
            
            __ctrl.Add(__ctrl11);
            
            System.Web.UI.WebControls.ListItem __ctrl12 = this.__BuildControl__control31();
            
            __ctrl.Add(__ctrl12);
            
            System.Web.UI.WebControls.ListItem __ctrl13 = this.__BuildControl__control32();
            
            __ctrl.Add(__ctrl13);
            
            System.Web.UI.WebControls.ListItem __ctrl14 = this.__BuildControl__control33();
            
            __ctrl.Add(__ctrl14);
            
            System.Web.UI.WebControls.ListItem __ctrl15 = this.__BuildControl__control34();
            
            __ctrl.Add(__ctrl15);
            
            System.Web.UI.WebControls.ListItem __ctrl16 = this.__BuildControl__control35();
            
            __ctrl.Add(__ctrl16);
            
            System.Web.UI.WebControls.ListItem __ctrl17 = this.__BuildControl__control36();
            
            __ctrl.Add(__ctrl17);
            
            System.Web.UI.WebControls.ListItem __ctrl18 = this.__BuildControl__control37();
            
            __ctrl.Add(__ctrl18);
            
            System.Web.UI.WebControls.ListItem __ctrl19 = this.__BuildControl__control38();
            
            __ctrl.Add(__ctrl19);
            
            System.Web.UI.WebControls.ListItem __ctrl20 = this.__BuildControl__control39();
            
            __ctrl.Add(__ctrl20);
            
            System.Web.UI.WebControls.ListItem __ctrl21 = this.__BuildControl__control40();
            
            __ctrl.Add(__ctrl21);
            
            System.Web.UI.WebControls.ListItem __ctrl22 = this.__BuildControl__control41();
            
            __ctrl.Add(__ctrl22);
            
            System.Web.UI.WebControls.ListItem __ctrl23 = this.__BuildControl__control42();
            
            __ctrl.Add(__ctrl23);
            
            System.Web.UI.WebControls.ListItem __ctrl24 = this.__BuildControl__control43();
            
            __ctrl.Add(__ctrl24);
            
            System.Web.UI.WebControls.ListItem __ctrl25 = this.__BuildControl__control44();
            
            __ctrl.Add(__ctrl25);
            
            System.Web.UI.WebControls.ListItem __ctrl26 = this.__BuildControl__control45();
            
            __ctrl.Add(__ctrl26);
            
            System.Web.UI.WebControls.ListItem __ctrl27 = this.__BuildControl__control46();
            
            __ctrl.Add(__ctrl27);
            
            System.Web.UI.WebControls.ListItem __ctrl28 = this.__BuildControl__control47();
            
            __ctrl.Add(__ctrl28);
            
            System.Web.UI.WebControls.ListItem __ctrl29 = this.__BuildControl__control48();
            
            __ctrl.Add(__ctrl29);
            
            System.Web.UI.WebControls.ListItem __ctrl30 = this.__BuildControl__control49();
            
            __ctrl.Add(__ctrl30);
            
            System.Web.UI.WebControls.ListItem __ctrl31 = this.__BuildControl__control50();
            
            __ctrl.Add(__ctrl31);
            
            System.Web.UI.WebControls.ListItem __ctrl32 = this.__BuildControl__control51();
            
            __ctrl.Add(__ctrl32);
            
            System.Web.UI.WebControls.ListItem __ctrl33 = this.__BuildControl__control52();
            
            __ctrl.Add(__ctrl33);
            
            System.Web.UI.WebControls.ListItem __ctrl34 = this.__BuildControl__control53();
            
            __ctrl.Add(__ctrl34);
            
            System.Web.UI.WebControls.ListItem __ctrl35 = this.__BuildControl__control54();
            
            __ctrl.Add(__ctrl35);
            
            System.Web.UI.WebControls.ListItem __ctrl36 = this.__BuildControl__control55();
            
            __ctrl.Add(__ctrl36);
            
            System.Web.UI.WebControls.ListItem __ctrl37 = this.__BuildControl__control56();
            
            __ctrl.Add(__ctrl37);
            
            System.Web.UI.WebControls.ListItem __ctrl38 = this.__BuildControl__control57();
            
            __ctrl.Add(__ctrl38);
            
            // From this Add onward each item's index equals its Value: __ctrl39 lands at index 38
            // with Value "38", and the pattern runs through __ctrl47 at index 46 with Value "46".
            System.Web.UI.WebControls.ListItem __ctrl39 = this.__BuildControl__control58();
            
            __ctrl.Add(__ctrl39);
            
            System.Web.UI.WebControls.ListItem __ctrl40 = this.__BuildControl__control59();
            
            __ctrl.Add(__ctrl40);
            
            System.Web.UI.WebControls.ListItem __ctrl41 = this.__BuildControl__control60();
            
            __ctrl.Add(__ctrl41);
            
            System.Web.UI.WebControls.ListItem __ctrl42 = this.__BuildControl__control61();
            
            __ctrl.Add(__ctrl42);
            
            System.Web.UI.WebControls.ListItem __ctrl43 = this.__BuildControl__control62();
            
            __ctrl.Add(__ctrl43);
            
            System.Web.UI.WebControls.ListItem __ctrl44 = this.__BuildControl__control63();
            
            __ctrl.Add(__ctrl44);
            
            System.Web.UI.WebControls.ListItem __ctrl45 = this.__BuildControl__control64();
            
            __ctrl.Add(__ctrl45);
            
            System.Web.UI.WebControls.ListItem __ctrl46 = this.__BuildControl__control65();
            
            __ctrl.Add(__ctrl46);
            
            System.Web.UI.WebControls.ListItem __ctrl47 = this.__BuildControl__control66();
            
            // This last Add makes 47 items. With five per row, it is the second and final item of
            // the tenth row.
            __ctrl.Add(__ctrl47);
        }
        
        /// <summary>
        /// Creates the column checklist inside the filter panel. Each tick posts back, and
        /// cblsearch_SelectedIndexChanged runs when the set of ticked boxes differs from the
        /// previous request's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcblsearch() {
            System.Web.UI.WebControls.CheckBoxList __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBoxList();
            // The page field is assigned before any property is set, so the cblsearch member and
            // the control placed in the tree are the same object throughout configuration.
            this.cblsearch = __ctrl;
            // The skin is applied first so that the explicit settings below override any skin
            // values for the same properties. Calling it after them would let the skin overwrite
            // those settings.
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "cblsearch";
            __ctrl.Height = new System.Web.UI.WebControls.Unit(43D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Width = new System.Web.UI.WebControls.Unit(850D, System.Web.UI.WebControls.UnitType.Pixel);
            // AutoPostBack submits the form on every tick, so the selection change reaches the
            // server at once rather than waiting for another control's postback.
            __ctrl.AutoPostBack = true;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: \'Book Antiqua\'; font-weight: 700; font-size: medium;");
            // With horizontal direction and RepeatColumns 5, rows fill left to right. The 47 items
            // make nine full rows of five (45 items) and a tenth row holding the last two.
            __ctrl.RepeatColumns = 5;
            __ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            // Items is the list's own collection, so filling it through the helper populates this
            // control directly and leaves nothing to copy back.
            System.Web.UI.WebControls.ListItemCollection __ctrl1 = __ctrl.Items;
            this.__BuildControl__control19(__ctrl1);
            __ctrl.SelectedIndexChanged += new System.EventHandler(this.cblsearch_SelectedIndexChanged);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.FileUpload __BuildControlfileuploadbrowse() {
            System.Web.UI.WebControls.FileUpload __ctrl;
            __ctrl = new System.Web.UI.WebControls.FileUpload();
            this.fileuploadbrowse = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "fileuploadbrowse";
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnupload() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.btnupload = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "btnupload";
            __ctrl.Text = "Upload";
            __ctrl.Click += new System.EventHandler(this.btnupload_Click);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblIndicate() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblIndicate = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblIndicate";
            __ctrl.Text = "(.jpg/.jpeg)";
            __ctrl.ForeColor = System.Drawing.Color.Red;
            __ctrl.Font.Bold = true;
            // Font.Names takes an array of family names. A one-entry array sets a single family
            // with no fallback names listed.
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControlLinkButtonsremove() {
            System.Web.UI.WebControls.LinkButton __ctrl;
            __ctrl = new System.Web.UI.WebControls.LinkButton();
            this.LinkButtonsremove = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "LinkButtonsremove";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.XSmall;
            __ctrl.Height = new System.Web.UI.WebControls.Unit(16D, System.Web.UI.WebControls.UnitType.Pixel);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: \'Book Antiqua\'; font-weight: 700; font-size: small; margin-left: 0p" +
                    "x;");
            // A control with Visible false is not rendered at all, so the link is absent from the
            // page until code sets Visible to true on some request.
            __ctrl.Visible = false;
            __ctrl.Width = new System.Web.UI.WebControls.Unit(111D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The literal child becomes the link's rendered content, so its caption comes from
            // this text and not from a Text property.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Remove  All"));
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlpbodyfilter() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.pbodyfilter = __ctrl;
            // TemplateControl records this page as the template that owns the panel.
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "pbodyfilter";
            __ctrl.CssClass = "cpBody";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(952D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor __parser;
            // Children are appended through IParserAccessor in the exact order they render,
            // alternating literal HTML with controls. The literals open and close table rows and
            // cells, so dropping or reordering one would leave unbalanced markup around the
            // controls.
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <table>\r\n                    <tr>\r\n                        <td" +
                        ">\r\n                            "));
            System.Web.UI.WebControls.CheckBox __ctrl1;
            __ctrl1 = this.__BuildControlCheckBox_column();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td>\r\n" +
                        "                            "));
            System.Web.UI.WebControls.LinkButton __ctrl2;
            __ctrl2 = this.__BuildControllnk_columnorder();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n       " +
                        "             <tr>\r\n                        <td class=\"style454\">\r\n                     " +
                        "       "));
            // From here the checklist, the upload picker, the Upload button and the hint label
            // share one cell, separated only by whitespace literals.
            System.Web.UI.WebControls.CheckBoxList __ctrl3;
            __ctrl3 = this.__BuildControlcblsearch();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.FileUpload __ctrl4;
            __ctrl4 = this.__BuildControlfileuploadbrowse();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Button __ctrl5;
            __ctrl5 = this.__BuildControlbtnupload();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.__BuildControllblIndicate();
            __parser.AddParsedSubObject(__ctrl6);
            // This literal's markup is loaded from the page's resource data rather than from an
            // inline string. The arguments identify that stored text, so they must stay matched to
            // it.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3417, 378, true));
            System.Web.UI.WebControls.LinkButton __ctrl7;
            __ctrl7 = this.__BuildControlLinkButtonsremove();
            __parser.AddParsedSubObject(__ctrl7);
            // Closes the cell, row and table opened by the first literal, ending the panel's
            // markup.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n         " +
                        "       </table>\r\n            "));
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CollapsiblePanelExtender __BuildControlcpefilter() {
            AjaxControlToolkit.CollapsiblePanelExtender __ctrl;
            __ctrl = new AjaxControlToolkit.CollapsiblePanelExtender();
            this.cpefilter = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "cpefilter";
            // These properties hold string IDs, not object references. Renaming pbodyfilter,
            // pheaderfilter, Labelfilter or Imagefilter means changing the matching string here as
            // well.
            __ctrl.TargetControlID = "pbodyfilter";
            __ctrl.CollapseControlID = "pheaderfilter";
            // Collapse and expand name the same ID, so one header element toggles the panel both
            // ways.
            __ctrl.ExpandControlID = "pheaderfilter";
            // The panel starts collapsed, and CollapsedSize 0 means the filter body takes no
            // height until the user expands it.
            __ctrl.Collapsed = true;
            __ctrl.TextLabelID = "Labelfilter";
            __ctrl.CollapsedSize = 0;
            __ctrl.ImageControlID = "Imagefilter";
            // Relative image paths. The indicator switches between these two images as the panel
            // collapses and expands.
            __ctrl.CollapsedImage = "../images/right.jpeg";
            __ctrl.ExpandedImage = "../images/down.jpeg";
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControlLabel11() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.Label11 = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Label11";
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Text = "Allowance";
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtallowance() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtallowance = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "txtallowance";
            __ctrl.Height = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
            // ReadOnly stops the user typing into the box, so it only displays text.
            __ctrl.ReadOnly = true;
            __ctrl.Width = new System.Web.UI.WebControls.Unit(135D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.CssClass = "Dropdown_Txt_Box";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: \'Book Antiqua\'");
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            // Placeholder shown on the initial render, before any other text is assigned.
            __ctrl.Text = "---Select---";
            // TextChanged is routed to tbseattype_TextChanged. AutoPostBack is not set, so the
            // event can only be raised during a postback started by some other control.
            __ctrl.TextChanged += new System.EventHandler(this.tbseattype_TextChanged);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlCheckBox1() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.CheckBox1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "CheckBox1";
            __ctrl.AutoPostBack = true;
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Text = "Select All";
            // Ticked on the initial render. Its state is independent of cblallowance, which has no
            // items at this point.
            __ctrl.Checked = true;
            __ctrl.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged1);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcblallowance() {
            System.Web.UI.WebControls.CheckBoxList __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBoxList();
            this.cblallowance = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "cblallowance";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.AutoPostBack = true;
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.SelectedIndexChanged += new System.EventHandler(this.cblallowance_SelectedIndexChanged);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlPallowance() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.Pallowance = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Pallowance";
            // multxtpanel is a CSS class. This panel sets no width, unlike the deduction panel,
            // which is fixed at 200 pixels.
            __ctrl.CssClass = "multxtpanel";
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBox __ctrl1;
            __ctrl1 = this.__BuildControlCheckBox1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBoxList __ctrl2;
            __ctrl2 = this.__BuildControlcblallowance();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.PopupControlExtender __BuildControlPopupControlExtender2() {
            AjaxControlToolkit.PopupControlExtender __ctrl;
            __ctrl = new AjaxControlToolkit.PopupControlExtender();
            this.PopupControlExtender2 = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "PopupControlExtender2";
            __ctrl.TargetControlID = "txtallowance";
            __ctrl.PopupControlID = "Pallowance";
            // Bottom places the popup directly under the text box.
            __ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblde() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblde = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblde";
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Text = "Deduction";
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtdeduction() {
            System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtdeduction = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "txtdeduction";
            __ctrl.Height = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.ReadOnly = true;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: \'Book Antiqua\';\r\n                        margin-bottom: 0px;");
            __ctrl.CssClass = "Dropdown_Txt_Box";
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Text = "---Select---";
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkdeduc() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkdeduc = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "chkdeduc";
            __ctrl.AutoPostBack = true;
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Text = "Select All";
            __ctrl.Checked = true;
            __ctrl.CheckedChanged += new System.EventHandler(this.chkdeduc_CheckedChanged);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBoxList __BuildControlcbldeduction() {
            System.Web.UI.WebControls.CheckBoxList __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBoxList();
            this.cbldeduction = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "cbldeduction";
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.AutoPostBack = true;
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.SelectedIndexChanged += new System.EventHandler(this.cbldeduction_SelectedIndexChanged);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlPdeduction() {
            System.Web.UI.WebControls.Panel __ctrl;
            __ctrl = new System.Web.UI.WebControls.Panel();
            this.Pdeduction = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Pdeduction";
            __ctrl.CssClass = "multxtpanel";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor __parser;
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBox __ctrl1;
            __ctrl1 = this.__BuildControlchkdeduc();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CheckBoxList __ctrl2;
            __ctrl2 = this.__BuildControlcbldeduction();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.PopupControlExtender __BuildControlPopupControlExtender3() {
            AjaxControlToolkit.PopupControlExtender __ctrl;
            __ctrl = new AjaxControlToolkit.PopupControlExtender();
            this.PopupControlExtender3 = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "PopupControlExtender3";
            __ctrl.TargetControlID = "txtdeduction";
            __ctrl.PopupControlID = "Pdeduction";
            __ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblorder() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            this.lblorder = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblorder";
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Text = "Order by";
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control68() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Text = "Dept & Staff Code";
            
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control69() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Text = "Priority";
            
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control70() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Text = "Print Priority-1";
            
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control71() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Text = "Print Priority-2";
            
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control72() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Text = "Account No";
            
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control73() {
            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            
            __ctrl.Text = "Staff Wise Priority";
            
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control67(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control68();
            
            __ctrl.Add(__ctrl1);
            
            System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control69();
            
            __ctrl.Add(__ctrl2);
            
            System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control70();
            
            __ctrl.Add(__ctrl3);
            
            System.Web.UI.WebControls.ListItem __ctrl4 = this.__BuildControl__control71();
            
            __ctrl.Add(__ctrl4);
            
            System.Web.UI.WebControls.ListItem __ctrl5 = this.__BuildControl__control72();
            
            __ctrl.Add(__ctrl5);
            
            System.Web.UI.WebControls.ListItem __ctrl6 = this.__BuildControl__control73();
            
            __ctrl.Add(__ctrl6);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlorder() {
            System.Web.UI.WebControls.DropDownList __ctrl;
            __ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlorder = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "ddlorder";
            __ctrl.Font.Bold = true;
            // Bold and size are set before the family names here, the reverse of the other
            // controls. The order is harmless because each line sets a separate font property.
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            // The options are added straight into the dropdown's own Items collection through the
            // filling helper.
            System.Web.UI.WebControls.ListItemCollection __ctrl1 = __ctrl.Items;
            this.__BuildControl__control67(__ctrl1);
            return __ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchksms() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chksms = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "chksms";
            __ctrl.Font.Bold = true;
            System.Web.UI.WebControls.FontInfo __fi;
            __fi = __ctrl.Font;
            string[] __fin;
            __fin = new string[] {
                    "Book Antiqua"};
            __fi.Names = __fin;
            __ctrl.Visible = false;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Text = "SMS";
            // Once visible, toggling it posts the page back immediately.
            __ctrl.AutoPostBack = true;
            return __ctrl;
        }
    }
}
