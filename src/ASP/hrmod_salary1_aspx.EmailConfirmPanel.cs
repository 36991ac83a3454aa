/*
 * Builds the e-mail confirmation panel as a Panel whose child controls are added in markup order.
 * Literal HTML table fragments alternate with controls from sibling builder methods: a header
 * cell, an image, an update panel, OK and Cancel buttons, and a label. The panel is stored in the
 * panelsuper field before its children are built, and the finished panel is returned to the
 * caller.
 */
namespace ASP {
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// The e-mail confirmation panel, panelsuper, that modalpoppupemail shows.
    /// </summary>
    public partial class hrmod_salary1_aspx : global::salary1, System.Web.IHttpHandler {
        
         [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlpanelsuper() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            
        #line 167 "..\..\hrmod/salary1.aspx"
            // The field is assigned before any child is built, so the sibling builders called
            // below already find panelsuper set.
            this.panelsuper = @__ctrl;
            
        #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            // The page's stylesheet skin is applied before the explicit ID, CssClass and style
            // below, so those explicit values take precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "panelsuper";
            @__ctrl.CssClass = "pop";
            // The display: none rule hides the panel when the page first renders.
            @__ctrl.Attributes["Style"] = "display: none; height: 500;\r\n        width: 250;";
            // Pressing Enter inside the panel activates btnemailok, so this ID must match the
            // button built below.
            @__ctrl.DefaultButton = "btnemailok";
            // Children are appended in call order, and that order is the render order. Each
            // literal opens or closes the table tags around its neighbouring control, so
            // reordering these calls breaks the table markup.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <table width=\"350\">\r\n            <tr class=\"topHandle\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControltd1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </tr>\r\n            <tr>\r\n                <td style=\"width: 60px\" valign=\"middle\" align=\"center\">\r\n                    "));
            System.Web.UI.WebControls.Image __ctrl2 = this.__BuildControlImage1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n                <td valign=\"middle\" align=\"left\">\r\n                    "));
            System.Web.UI.UpdatePanel __ctrl3 = this.__BuildControlUpdatePanel1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td colspan=\"2\" align=\"right\">\r\n                    "));
            System.Web.UI.WebControls.Button __ctrl4 = this.__BuildControlbtnemailok();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Button __ctrl5 = this.__BuildControlbtnemailcancel();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n        "));
            // The label goes after the closing table tag: outside the table but still inside the
            // panel.
            System.Web.UI.WebControls.Label __ctrl6 = this.__BuildControllopdatehidden();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
    }
}
