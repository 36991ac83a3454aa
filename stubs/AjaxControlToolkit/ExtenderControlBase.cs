// Stands in for the AjaxControlToolkit library (ToolkitScriptManager and the extenders' common part).
// Written from this program's callers (the compiled pages in src/ASP): only the members they set and call.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }

    // An extender renders nothing itself; it works on controls named by their server IDs.
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        // Looks the ID up in this control's naming container, then in the ones around it.
        internal Control FindNamed(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            for (Control container = NamingContainer; container != null; container = container.NamingContainer)
            {
                Control found = container.FindControl(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // Registered with the page's ScriptManager, so the script also runs after a partial postback
        // that renders the extender again.
        internal void RegisterScript(string script)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), ClientID, script, true);
        }
    }
}
