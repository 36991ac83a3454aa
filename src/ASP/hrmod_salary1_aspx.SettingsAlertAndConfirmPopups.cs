/*
 * Builds the control trees for several overlay dialogs on the salary page. These are a box with
 * two label/text-box/popup rows, a print-settings box for footer and certificate text, an alert
 * with an Ok button, and two Yes/No confirmation panels opened through ModalPopupExtender. Each
 * builder creates one control, stores it in the page field of the same name, sets its ID, style
 * and events, and returns it. Container builders call child builders in document order and append
 * each result between literal HTML fragments, so the fragments and children together form one
 * table layout. The three full-screen overlays start hidden, and the confirmation panels are tied
 * to their extenders only by ID strings.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using Farpoint = FarPoint.Web.Spread;
using System.Drawing.Imaging;
using System.Printing;
namespace ASP
{
    public partial class hrmod_salary1_aspx : global::salary1, System.Web.IHttpHandler
    {
        /// <summary>
        /// Builds the inner white box of alertpopwindow. It holds an opening markup block, then two
        /// rows, each with a label, a text box, a Panel and a PopupControlExtender, and then a save
        /// and an exit button. The inline literals close and open td, tr and table tags that the
        /// opening block starts, so moving or removing a child without its neighbouring literal
        /// breaks the table markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlGenericControl __BuildControlpnl2()
        {
            HtmlGenericControl __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            // Storing the instance in the page field before configuring it is what lets event
            // handlers and other page code reach this div later; every builder here does the same,
            // so each field is set only once its builder has run.
            this.pnl2 = __ctrl;
            __ctrl.ID = "pnl2";

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "table");

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "background-color: White; height: 170px;\r\n                        width: 425px; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA; margin-top: 200px;\r\n                        border-radius: 10px;");

            // AddParsedSubObject appends to the control's Controls collection, the same path used
            // when markup is parsed, so children render in exactly the order of the calls below.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // The first block of markup is read from the page's stored string resource instead of
            // an inline literal; the two arguments select that block and belong together.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5266, 263, true));


            System.Web.UI.WebControls.Label __ctrl1;

            // The first row starts here; the label is placed directly after the resource block,
            // inside the cell that block opens.
            __ctrl1 = this.__BuildControllblteachall();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                    </td>
                                    <td>
                                        
                                        "));


            System.Web.UI.WebControls.TextBox __ctrl2;

            // The text box sits in the second cell of the first row, followed by its Panel and
            // popup extender in the same cell.
            __ctrl2 = this.__BuildControltxtteachall();


            __parser.AddParsedSubObject(__ctrl2);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                        "));


            System.Web.UI.WebControls.Panel __ctrl3;

            __ctrl3 = this.__BuildControlpnltecall();


            __parser.AddParsedSubObject(__ctrl3);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                        "));


            AjaxControlToolkit.PopupControlExtender __ctrl4;

            // The extender is added as a child right after the Panel, so it renders inside the
            // same table cell as the text box and Panel it sits beside.
            __ctrl4 = this.__BuildControlpopuptecall();


            __parser.AddParsedSubObject(__ctrl4);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                        
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        "));


            System.Web.UI.WebControls.Label __ctrl5;

            // The second row repeats the first row's layout: label cell, then a cell with text
            // box, Panel and popup extender.
            __ctrl5 = this.__BuildControllblnonteachall();


            __parser.AddParsedSubObject(__ctrl5);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                    </td>
                                    <td>
                                        
                                        "));


            System.Web.UI.WebControls.TextBox __ctrl6;

            __ctrl6 = this.__BuildControltxtnonteachall();


            __parser.AddParsedSubObject(__ctrl6);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                        "));


            System.Web.UI.WebControls.Panel __ctrl7;

            __ctrl7 = this.__BuildControlpnlnontec();


            __parser.AddParsedSubObject(__ctrl7);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                        "));


            AjaxControlToolkit.PopupControlExtender __ctrl8;

            __ctrl8 = this.__BuildControlpopupnontecall();


            __parser.AddParsedSubObject(__ctrl8);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                        
                                    </td>
                                </tr>
                            </table>
                            <br />
                            "));


            System.Web.UI.WebControls.Button __ctrl9;

            // The buttons come after the table is closed and a line break, so they render below
            // both rows rather than inside a cell.
            __ctrl9 = this.__BuildControlbtnsavestfall();


            __parser.AddParsedSubObject(__ctrl9);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            "));


            System.Web.UI.WebControls.Button __ctrl10;

            __ctrl10 = this.__BuildControlbtnexitstffall();


            __parser.AddParsedSubObject(__ctrl10);

            // No opening center tag appears in this method's inline literals, so the tag closed
            // here must be matched by markup that comes before it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                        </center>
                    "));


            return __ctrl;
        }
        /// <summary>
        /// Builds the full-screen translucent overlay that wraps pnl2. Because Visible is false,
        /// neither the overlay nor anything inside it is written to the response until server code
        /// sets Visible to true, and client script cannot reveal it because it is absent from the
        /// HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlGenericControl __BuildControlalertpopwindow()
        {
            HtmlGenericControl __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            this.alertpopwindow = __ctrl;
            // Setting TemplateControl records this page as the owner of the control; the three
            // overlays and a few controls that live in templates or are targets set it explicitly
            // here.
            __ctrl.TemplateControl = this;
            __ctrl.ID = "alertpopwindow";
            __ctrl.Visible = false;

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "height: 100%; z-index: 1000;\r\n                width: 100%; background-color: rgba(54, 25, 25, .2); position: absolute; top: 0;\r\n                left: 0px;");

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                <center>
                    "));


            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;

            // pnl2 is created only through this call, so the pnl2 field and all its child fields
            // stay unset until this overlay is built.
            __ctrl1 = this.__BuildControlpnl2();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                </center>
            "));


            return __ctrl;
        }
        /// <summary>
        /// Creates the bold "Footer Name" caption used in the print-settings box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControllbl_print()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.lbl_print = __ctrl;
            // ApplyStyleSheetSkin applies the theme skin first, so the explicit Text, style and
            // font settings that follow take precedence over anything the skin sets.
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_print";
            __ctrl.Text = "Footer Name";

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "color: Black;\r\n                                            width: 165px;");
            __ctrl.Font.Bold = true;

            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            return __ctrl;
        }
        /// <summary>
        /// Creates the single-line footer text box; MaxLength is left at its default of 0, which
        /// means the control sets no length limit.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private TextBox __BuildControltxt_print()
        {
            TextBox __ctrl;

            __ctrl = new System.Web.UI.WebControls.TextBox();

            this.txt_print = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txt_print";
            __ctrl.CssClass = "textbox txtheight1";

            return __ctrl;
        }
        /// <summary>
        /// Creates the bold "Certificate Content" caption for the second row of the print-settings
        /// box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControllbl_certificate()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.lbl_certificate = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_certificate";
            __ctrl.Text = "Certificate Content";

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "color: Black;\r\n                                            width: 165px;");
            __ctrl.Font.Bold = true;

            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            return __ctrl;
        }
        /// <summary>
        /// Creates the certificate text area: MultiLine mode renders it as a textarea, 200 by 100
        /// pixels, in bold medium Book Antiqua, starting empty, with MaxLength set to 1000.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private TextBox __BuildControltxt_certificate()
        {
            TextBox __ctrl;

            __ctrl = new System.Web.UI.WebControls.TextBox();

            this.txt_certificate = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txt_certificate";
            __ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            __ctrl.Text = "";

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            // Font.Names takes an ordered list of family names; only one is given, so the browser
            // falls back to its default font if Book Antiqua is missing.
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Width = new System.Web.UI.WebControls.Unit(200.0, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Height = new System.Web.UI.WebControls.Unit(100.0, System.Web.UI.WebControls.UnitType.Pixel);

            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            __ctrl.Font.Bold = true;
            __ctrl.MaxLength = 1000;

            return __ctrl;
        }
        /// <summary>
        /// Creates the Save button of the print-settings box; its click runs btnsavePrint_Click,
        /// whose name differs from the button ID, so search by handler name when tracing the save.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Button __BuildControlbtn_printSave()
        {
            Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btn_printSave = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btn_printSave";
            __ctrl.CssClass = " textbox1 btn2";
            __ctrl.Text = "Save";
            // The handler is attached to the fresh instance each time the tree is built, so it
            // fires on the postback whose event target is this button.
            __ctrl.Click += new System.EventHandler(this.btnsavePrint_Click);

            return __ctrl;
        }
        /// <summary>
        /// Creates the Exit button of the print-settings box, wired to btnexitPrint_Click with the
        /// same CSS classes as the Save button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Button __BuildControlbtn_printexit()
        {
            Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btn_printexit = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btn_printexit";
            __ctrl.CssClass = " textbox1 btn2";
            __ctrl.Text = "Exit";
            __ctrl.Click += new System.EventHandler(this.btnexitPrint_Click);

            return __ctrl;
        }
        /// <summary>
        /// Builds the inner white box of printpopup: an opening resource block, a footer name row,
        /// a certificate content row, then Save and Exit buttons below the table. The box is 245
        /// pixels tall, taller than pnl2, to make room for the 100-pixel text area.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlGenericControl __BuildControlDiv5()
        {
            HtmlGenericControl __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            this.Div5 = __ctrl;
            __ctrl.ID = "Div5";

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "table");

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "background-color: White; height: 245px;\r\n                        width: 410px; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA; margin-top: 200px;\r\n                        border-radius: 10px;");

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // Second resource block, located by its own pair of arguments; it opens the table that
            // the later literals close.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5529, 263, true));


            System.Web.UI.WebControls.Label __ctrl1;

            __ctrl1 = this.__BuildControllbl_print();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                    </td>
                                    <td>
                                        "));


            System.Web.UI.WebControls.TextBox __ctrl2;

            __ctrl2 = this.__BuildControltxt_print();


            __parser.AddParsedSubObject(__ctrl2);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        "));


            System.Web.UI.WebControls.Label __ctrl3;

            __ctrl3 = this.__BuildControllbl_certificate();


            __parser.AddParsedSubObject(__ctrl3);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                    </td>
                                    <td>
                                        "));


            System.Web.UI.WebControls.TextBox __ctrl4;

            // The certificate text area is placed in the second cell of the second row, after the
            // caption built just above.
            __ctrl4 = this.__BuildControltxt_certificate();


            __parser.AddParsedSubObject(__ctrl4);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                    </td>
                                </tr>
                            </table>
                            <br />
                            "));


            System.Web.UI.WebControls.Button __ctrl5;

            // The buttons follow the closed table and a line break, so they sit below the two
            // rows.
            __ctrl5 = this.__BuildControlbtn_printSave();


            __parser.AddParsedSubObject(__ctrl5);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            "));


            System.Web.UI.WebControls.Button __ctrl6;

            __ctrl6 = this.__BuildControlbtn_printexit();


            __parser.AddParsedSubObject(__ctrl6);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                        </center>
                    "));


            return __ctrl;
        }
        /// <summary>
        /// Builds the hidden full-screen overlay for the print settings, wrapping Div5 in a center
        /// element; it follows the same Visible = false rule as alertpopwindow, so Div5 and its
        /// fields only exist in the output once server code shows this overlay.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlGenericControl __BuildControlprintpopup()
        {
            HtmlGenericControl __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            this.printpopup = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "printpopup";
            __ctrl.Visible = false;

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "height: 100%; z-index: 1000;\r\n                width: 100%; background-color: rgba(54, 25, 25, .2); position: absolute; top: 0;\r\n                left: 0px;");

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                <center>
                    "));


            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;

            // Div5 is built only here, so the print-setting fields are created through this
            // overlay builder.
            __ctrl1 = this.__BuildControlDiv5();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                </center>
            "));


            return __ctrl;
        }
        /// <summary>
        /// Creates the alert message label: bold, medium size and red, with empty text, so the
        /// alert shows no message unless code sets Text before the overlay is displayed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControllblsavealert()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.lblsavealert = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblsavealert";
            __ctrl.Text = "";

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "color: Red;");
            __ctrl.Font.Bold = true;

            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            return __ctrl;
        }
        /// <summary>
        /// Creates the 50-pixel Ok button of the alert box; clicking it posts back to
        /// btnerrclose_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Button __BuildControlbtnerrclose()
        {
            Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btnerrclose = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnerrclose";
            __ctrl.CssClass = "textbox textbox1 btn2";
            __ctrl.Text = "Ok";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(50.0, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Click += new System.EventHandler(this.btnerrclose_Click);

            return __ctrl;
        }
        /// <summary>
        /// Builds the alert box. Height is auto, unlike the fixed heights of pnl2 and Div5, so the
        /// box grows with the length of the message in lblsavealert. Two separate resource blocks
        /// surround the message label, and the final literal closes the centered table they open.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlGenericControl __BuildControlalertdiv()
        {
            HtmlGenericControl __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            this.alertdiv = __ctrl;
            __ctrl.ID = "alertdiv";

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "table");

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "background-color: White; height: auto;\r\n                        width: 300px; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA; margin-top: 200px;\r\n                        border-radius: 10px;");

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5792, 278, true));


            System.Web.UI.WebControls.Label __ctrl1;

            __ctrl1 = this.__BuildControllblsavealert();


            __parser.AddParsedSubObject(__ctrl1);

            // This second resource block sits between the message and the Ok button and carries
            // the markup that ends the message cell and starts the button cell.
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6070, 258, true));


            System.Web.UI.WebControls.Button __ctrl2;

            __ctrl2 = this.__BuildControlbtnerrclose();


            __parser.AddParsedSubObject(__ctrl2);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </center>\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n                        </center>\r\n                    "));


            return __ctrl;
        }
        /// <summary>
        /// Builds the hidden overlay that wraps alertdiv. Its height is a fixed 150em rather than
        /// the 100% used by the other two overlays, so it can extend past a short viewport, and
        /// like them it is only rendered once Visible is set to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlGenericControl __BuildControlimg_div1()
        {
            HtmlGenericControl __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

            this.img_div1 = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "img_div1";
            __ctrl.Visible = false;

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "height: 150em; z-index: 1000;\r\n                width: 100%; background-color: rgba(54, 25, 25, .2); position: absolute; top: 0;\r\n                left: 0px;");

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                <center>
                    "));


            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;

            // alertdiv, lblsavealert and btnerrclose are all created through this call.
            __ctrl1 = this.__BuildControlalertdiv();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                </center>
            "));


            return __ctrl;
        }
        /// <summary>
        /// Creates a hidden field whose only role in this code is to be the target control of
        /// modalpopupex1, named by its ID string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HiddenField __BuildControlhidden2()
        {
            HiddenField __ctrl;

            __ctrl = new System.Web.UI.WebControls.HiddenField();

            this.hidden2 = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "hidden2";

            return __ctrl;
        }
        /// <summary>
        /// Creates the extender that shows the telvoza panel as a modal popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ModalPopupExtender __BuildControlmodalpopupex1()
        {
            AjaxControlToolkit.ModalPopupExtender __ctrl;

            __ctrl = new AjaxControlToolkit.ModalPopupExtender();

            this.modalpopupex1 = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "modalpopupex1";
            // The extender finds both controls by these ID strings, not by reference. "hidden2"
            // must stay the ID of the hidden field and "telvoza" the ID of the confirmation
            // panel, or the popup has no target. A hidden field renders nothing that can be
            // clicked, so this popup never opens from a user click and has to be shown from server
            // code.
            __ctrl.TargetControlID = "hidden2";
            __ctrl.PopupControlID = "telvoza";

            return __ctrl;
        }
        /// <summary>
        /// Creates the large bold "Confirmation" title label for the telvoza panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControllblconformationmsg()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.lblconformationmsg = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblconformationmsg";
            __ctrl.Font.Bold = true;
            __ctrl.Text = "Confirmation";

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Large;

            return __ctrl;
        }
        /// <summary>
        /// Builds the title cell of the confirmation table. ColSpan 2 matches the two cells in the
        /// row below, the icon cell and the message cell, so the title stretches across both.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlTableCell __BuildControltd2()
        {
            HtmlTableCell __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            this.td2 = __ctrl;
            __ctrl.ColSpan = 2;
            __ctrl.Align = "left";
            __ctrl.ID = "td2";

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));


            System.Web.UI.WebControls.Label __ctrl1;

            __ctrl1 = this.__BuildControllblconformationmsg();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));


            return __ctrl;
        }
        /// <summary>
        /// Creates the info icon; the leading "~/" is resolved against the application root when
        /// the image renders, so the file must stay at the application root.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControlImage2()
        {
            System.Web.UI.WebControls.Image __ctrl;

            __ctrl = new System.Web.UI.WebControls.Image();

            this.Image2 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "Image2";
            __ctrl.ImageUrl = "~/Info-48x48.png";

            return __ctrl;
        }
        /// <summary>
        /// Creates the bold message label of the telvoza panel; it starts empty and is only created
        /// when UpdatePanel2 builds its template content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControllblsmstechmsg()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.lblsmstechmsg = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblsmstechmsg";
            __ctrl.Font.Bold = true;
            __ctrl.Text = "";

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            return __ctrl;
        }
        /// <summary>
        /// Template build method for UpdatePanel2: the panel calls it with its content container,
        /// and it adds the message label between whitespace literals. Because this is the only
        /// caller of the label builder, the lblsmstechmsg field stays unset until the template is
        /// built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control117(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));


            System.Web.UI.WebControls.Label __ctrl1;

            __ctrl1 = this.__BuildControllblsmstechmsg();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        /// <summary>
        /// Creates the UpdatePanel that holds the confirmation message, so an asynchronous postback
        /// can refresh the message text without reloading the whole page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private UpdatePanel __BuildControlUpdatePanel2()
        {
            UpdatePanel __ctrl;

            __ctrl = new System.Web.UI.UpdatePanel();

            this.UpdatePanel2 = __ctrl;
            // CompiledTemplateBuilder wraps the build method as an ITemplate, so the content is
            // created when the panel builds its template, not when this line runs.
            __ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control117));
            __ctrl.ID = "UpdatePanel2";

            return __ctrl;
        }
        /// <summary>
        /// Creates the Yes button of the telvoza panel, absolutely placed at left 170px and top
        /// 81px; a click posts back to btnsmsok_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Button __BuildControlbtnsmsok()
        {
            Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btnsmsok = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnsmsok";
            __ctrl.Text = "Yes";
            __ctrl.Font.Bold = true;

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "left: 170px; position: absolute;\r\n                        top: 81px;");
            __ctrl.Click += new System.EventHandler(this.btnsmsok_Click);

            return __ctrl;
        }
        /// <summary>
        /// Creates the No button, placed at left 232px, which is 62 pixels to the right of the Yes
        /// button on the same row; a click posts back to btnsmscancel_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Button __BuildControlbtnsmscancel()
        {
            Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btnsmscancel = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnsmscancel";
            __ctrl.Text = "No";
            __ctrl.Font.Bold = true;

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "left: 232px;\r\n                        position: absolute; top: 81px;");
            __ctrl.Click += new System.EventHandler(this.btnsmscancel_Click);

            return __ctrl;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private Panel __BuildControljairam()
        {
            Panel __ctrl;

            __ctrl = new System.Web.UI.WebControls.Panel();

            // The instance is stored in the telvoza field, and that field name matches the ID set
            // below, not the builder's name.
            this.telvoza = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            // The ID is "telvoza" even though the builder method has a different name.
            // modalpopupex1 refers to this ID string and the field this.telvoza holds the
            // instance, so change all three together.
            __ctrl.ID = "telvoza";
            // The inline display:none keeps the panel invisible when the page first loads, while
            // it still stays in the HTML so the modal extender has an element to show.
            __ctrl.CssClass = "pop";

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "display: none; height: 500;\r\n        width: 250;");
            // DefaultButton names the Yes button by its ID string, so pressing Enter inside the
            // panel triggers Yes; renaming btnsmsok requires changing this string as well.
            __ctrl.DefaultButton = "btnsmsok";

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            // The panel's content is a 350-pixel table whose first row has the topHandle class and
            // holds only the title cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <table width=\"350\">\r\n            <tr class=\"topHandle\">\r\n                "));


            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;

            __ctrl1 = this.__BuildControltd2();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </tr>\r\n            <tr>\r\n                <td style=\"width: 60px\" valign=\"middle\" align=\"center\">\r\n                    "));


            System.Web.UI.WebControls.Image __ctrl2;

            __ctrl2 = this.__BuildControlImage2();


            __parser.AddParsedSubObject(__ctrl2);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n                <td valign=\"middle\" align=\"left\">\r\n                    "));


            System.Web.UI.UpdatePanel __ctrl3;

            // The message sits inside the UpdatePanel in the right-hand cell, next to the 60-pixel
            // icon cell.
            __ctrl3 = this.__BuildControlUpdatePanel2();


            __parser.AddParsedSubObject(__ctrl3);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td colspan=\"2\" align=\"right\">\r\n                    "));


            System.Web.UI.WebControls.Button __ctrl4;

            // The Yes and No buttons share one right-aligned cell spanning both columns, but their
            // absolute positions decide where they actually appear.
            __ctrl4 = this.__BuildControlbtnsmsok();


            __parser.AddParsedSubObject(__ctrl4);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));


            System.Web.UI.WebControls.Button __ctrl5;

            __ctrl5 = this.__BuildControlbtnsmscancel();


            __parser.AddParsedSubObject(__ctrl5);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    "));


            return __ctrl;
        }
        /// <summary>
        /// Creates the hidden field that acts only as the target control of modalpoppupemail.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HiddenField __BuildControlhidden3()
        {
            HiddenField __ctrl;

            __ctrl = new System.Web.UI.WebControls.HiddenField();

            this.hidden3 = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ID = "hidden3";

            return __ctrl;
        }
        /// <summary>
        /// Creates a second modal extender with the same arrangement as modalpopupex1. It targets
        /// hidden3 and shows the control whose ID is "panelsuper", so those two ID strings must
        /// stay in step with the controls that carry them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ModalPopupExtender __BuildControlmodalpoppupemail()
        {
            AjaxControlToolkit.ModalPopupExtender __ctrl;

            __ctrl = new AjaxControlToolkit.ModalPopupExtender();

            this.modalpoppupemail = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "modalpoppupemail";
            __ctrl.TargetControlID = "hidden3";
            __ctrl.PopupControlID = "panelsuper";

            return __ctrl;
        }
        /// <summary>
        /// Creates the large bold "Confirmation" title label for the second confirmation dialog,
        /// matching lblconformationmsg.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControlLabel1()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.Label1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "Label1";
            __ctrl.Font.Bold = true;
            __ctrl.Text = "Confirmation";

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Large;

            return __ctrl;
        }
        /// <summary>
        /// Builds the title cell for the second confirmation dialog; ColSpan 2 lets it span the
        /// icon column and the message column, the same as td2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private HtmlTableCell __BuildControltd1()
        {
            HtmlTableCell __ctrl;

            __ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            this.td1 = __ctrl;
            __ctrl.ColSpan = 2;
            __ctrl.Align = "left";
            __ctrl.ID = "td1";

            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));


            System.Web.UI.WebControls.Label __ctrl1;

            __ctrl1 = this.__BuildControlLabel1();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));


            return __ctrl;
        }
        /// <summary>
        /// Creates the second info icon, using the same root-relative image path as Image2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControlImage1()
        {
            System.Web.UI.WebControls.Image __ctrl;

            __ctrl = new System.Web.UI.WebControls.Image();

            this.Image1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "Image1";
            __ctrl.ImageUrl = "~/Info-48x48.png";

            return __ctrl;
        }
        /// <summary>
        /// Creates the empty bold message label of the second confirmation dialog; it is only
        /// created when UpdatePanel1 builds its template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControllblemailalart()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.lblemailalart = __ctrl;
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lblemailalart";
            __ctrl.Font.Bold = true;
            __ctrl.Text = "";

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            return __ctrl;
        }
        /// <summary>
        /// Template build method for UpdatePanel1. It adds the lblemailalart label, and because
        /// this is that label's only caller, the field stays unset until the template is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control118(System.Web.UI.Control __ctrl)
        {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));


            System.Web.UI.WebControls.Label __ctrl1;

            __ctrl1 = this.__BuildControllblemailalart();


            __parser.AddParsedSubObject(__ctrl1);

            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        }
        /// <summary>
        /// Creates the UpdatePanel holding the second dialog's message, so the message text can be
        /// changed on an asynchronous postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private UpdatePanel __BuildControlUpdatePanel1()
        {
            UpdatePanel __ctrl;

            __ctrl = new System.Web.UI.UpdatePanel();

            this.UpdatePanel1 = __ctrl;
            __ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control118));
            __ctrl.ID = "UpdatePanel1";

            return __ctrl;
        }
        /// <summary>
        /// Creates the Yes button of the second dialog, at the same absolute position as btnsmsok;
        /// a click posts back to btnemailok_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Button __BuildControlbtnemailok()
        {
            Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btnemailok = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnemailok";
            __ctrl.Text = "Yes";
            __ctrl.Font.Bold = true;

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "left: 170px;\r\n                        position: absolute; top: 81px;");
            __ctrl.Click += new System.EventHandler(this.btnemailok_Click);

            return __ctrl;
        }
        /// <summary>
        /// Creates the No button of the second dialog, at the same position as btnsmscancel; a
        /// click posts back to btnemailcancel_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Button __BuildControlbtnemailcancel()
        {
            Button __ctrl;

            __ctrl = new System.Web.UI.WebControls.Button();

            this.btnemailcancel = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btnemailcancel";
            __ctrl.Text = "No";
            __ctrl.Font.Bold = true;

            System.Web.UI.WebControls.FontInfo __fontInfo;

            __fontInfo = __ctrl.Font;
            string[] __keys = new string[1] { @"Book Antiqua" };
            __fontInfo.Names = __keys;
            __ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;

            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "left: 232px;\r\n                        position: absolute; top: 81px;");
            __ctrl.Click += new System.EventHandler(this.btnemailcancel_Click);

            return __ctrl;
        }
        /// <summary>
        /// Creates a plain Label with empty text and no styling. Nothing in this method adds it to
        /// a parent, so it appears only where its caller places it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Label __BuildControllopdatehidden()
        {
            Label __ctrl;

            __ctrl = new System.Web.UI.WebControls.Label();

            this.lopdatehidden = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lopdatehidden";
            __ctrl.Text = "";

            return __ctrl;
        }
    }
}
