// Stands in for the AjaxControlToolkit library (PopupControlExtender, PopupControlPopupPosition).
// Written from this program's callers (the compiled pages in src/ASP): only the members they set and call.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public enum PopupControlPopupPosition
    {
        Bottom
    }

    // The popup panel starts hidden; a click on the target shows it just under the target, the next
    // click hides it again. What is ticked in it stays on the page and is posted with the form.
    public class PopupControlExtender : ExtenderControlBase
    {
        public string PopupControlID { get; set; }

        public PopupControlPopupPosition Position { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control target = FindNamed(TargetControlID);
            Control popup = FindNamed(PopupControlID);
            if (target == null || popup == null)
            {
                return;
            }
            RegisterScript("(function(){var t=document.getElementById('" + target.ClientID + "'),p=document.getElementById('" + popup.ClientID + "');"
                + "if(!t||!p)return;p.style.position='absolute';p.style.zIndex='1000';p.style.display='none';"
                + "t.onclick=function(){if(p.style.display!='none'){p.style.display='none';return;}"
                + "p.style.display='block';p.style.left='0';p.style.top='0';var o=p.getBoundingClientRect(),r=t.getBoundingClientRect();"
                + "p.style.left=(r.left-o.left)+'px';p.style.top=(r.bottom-o.top)+'px';};})();");
        }
    }
}
