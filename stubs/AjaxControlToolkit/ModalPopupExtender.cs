// Stands in for the AjaxControlToolkit library (ModalPopupExtender).
// Written from this program's callers (the compiled pages in src/ASP, and the salary page's SMS and e-mail
// confirmations): only the members they set and call.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    // The popup panel starts hidden; when shown it sits in the middle of the window over a backdrop of
    // BackgroundCssClass. A click on the target shows it and a click on the cancel control hides it, without a
    // postback. It is not draggable.
    public class ModalPopupExtender : ExtenderControlBase
    {
        public string PopupControlID { get; set; }

        public string CancelControlID { get; set; }

        public string PopupDragHandleControlID { get; set; }

        public bool Drag { get; set; }

        public string BackgroundCssClass { get; set; }

        public void Hide()
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            WebControl popup = FindNamed(PopupControlID) as WebControl;
            if (popup == null)
            {
                return;
            }
            popup.Style["display"] = "none";
            Control target = FindNamed(TargetControlID);
            Control cancel = FindNamed(CancelControlID);
            RegisterScript("(function(){var p=document.getElementById('" + popup.ClientID + "'),t=document.getElementById('" + (target == null ? "" : target.ClientID)
                + "'),c=document.getElementById('" + (cancel == null ? "" : cancel.ClientID) + "');if(!p)return;"
                + "var b=document.getElementById(p.id+'_backgroundElement')||document.body.appendChild(document.createElement('div'));"
                + "b.id=p.id+'_backgroundElement';b.className='" + BackgroundCssClass + "';b.style.position='fixed';b.style.left='0';b.style.top='0';b.style.width='100%';b.style.height='100%';b.style.zIndex='10000';"
                + "p.style.position='fixed';p.style.left='50%';p.style.top='50%';p.style.transform='translate(-50%,-50%)';p.style.zIndex='10001';"
                + "function s(v){p.style.display=v?'block':'none';b.style.display=p.style.display;}s(false);"
                + "if(t)t.onclick=function(){s(true);return false;};if(c)c.onclick=function(){s(false);return false;};})();");
        }
    }
}
