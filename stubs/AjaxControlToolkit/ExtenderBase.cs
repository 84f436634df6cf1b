// Shared base of the stand-in extenders (CollapsiblePanelExtender, MaskedEditExtender), standing in
// for the AJAX Control Toolkit's extender base: a control that adds client behaviour to the control
// named by TargetControlID. It renders nothing of its own but a startup script.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderBase : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? string.Empty; }
            set { ViewState["TargetControlID"] = value; }
        }

        public string BehaviorID
        {
            get { return (string)ViewState["BehaviorID"] ?? string.Empty; }
            set { ViewState["BehaviorID"] = value; }
        }

        public bool Enabled
        {
            get { object o = ViewState["Enabled"]; return o == null || (bool)o; }
            set { ViewState["Enabled"] = value; }
        }

        // Client id of a control in the same naming container (or the id itself when none is found).
        protected string ResolveClientID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }
            Control c = NamingContainer == null ? null : NamingContainer.FindControl(id);
            return c == null ? id : c.ClientID;
        }

        protected static string JsString(string s)
        {
            return "'" + (s ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/") + "'";
        }

        protected void RegisterStartupScript(string script)
        {
            if (System.Web.UI.ScriptManager.GetCurrent(Page) != null)
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this, GetType(), ClientID, script, true);
            }
            else
            {
                Page.ClientScript.RegisterStartupScript(GetType(), ClientID, script, true);
            }
        }
    }
}
