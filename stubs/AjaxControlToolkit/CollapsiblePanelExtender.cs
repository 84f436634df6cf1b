// Stand-in for AjaxControlToolkit.CollapsiblePanelExtender: shows or hides the target panel; a click
// on CollapseControlID / ExpandControlID toggles it in the browser. The state ("true" = collapsed)
// goes back and forth in a hidden field named after the extender (ClientState); when ClientState is
// empty, Collapsed gives the state.
using System;
using System.Collections.Specialized;
using System.Text;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CollapsiblePanelExtender : ExtenderBase, IPostBackDataHandler
    {
        public bool Collapsed
        {
            get { object o = ViewState["Collapsed"]; return o != null && (bool)o; }
            set { ViewState["Collapsed"] = value; }
        }

        public string ClientState
        {
            get { return (string)ViewState["ClientState"] ?? string.Empty; }
            set { ViewState["ClientState"] = value; }
        }

        public string CollapseControlID
        {
            get { return (string)ViewState["CollapseControlID"] ?? string.Empty; }
            set { ViewState["CollapseControlID"] = value; }
        }

        public string ExpandControlID
        {
            get { return (string)ViewState["ExpandControlID"] ?? string.Empty; }
            set { ViewState["ExpandControlID"] = value; }
        }

        public string TextLabelID
        {
            get { return (string)ViewState["TextLabelID"] ?? string.Empty; }
            set { ViewState["TextLabelID"] = value; }
        }

        public string CollapsedText
        {
            get { return (string)ViewState["CollapsedText"] ?? string.Empty; }
            set { ViewState["CollapsedText"] = value; }
        }

        public string ExpandedText
        {
            get { return (string)ViewState["ExpandedText"] ?? string.Empty; }
            set { ViewState["ExpandedText"] = value; }
        }

        public string ImageControlID
        {
            get { return (string)ViewState["ImageControlID"] ?? string.Empty; }
            set { ViewState["ImageControlID"] = value; }
        }

        public string CollapsedImage
        {
            get { return (string)ViewState["CollapsedImage"] ?? string.Empty; }
            set { ViewState["CollapsedImage"] = value; }
        }

        public string ExpandedImage
        {
            get { return (string)ViewState["ExpandedImage"] ?? string.Empty; }
            set { ViewState["ExpandedImage"] = value; }
        }

        public bool SuppressPostBack
        {
            get { object o = ViewState["SuppressPostBack"]; return o != null && (bool)o; }
            set { ViewState["SuppressPostBack"] = value; }
        }

        // Accepted from markup; the panel is simply shown or hidden.
        public string CollapsedSize { get; set; }
        public string ExpandedSize { get; set; }
        public string ExpandDirection { get; set; }
        public bool AutoCollapse { get; set; }
        public bool AutoExpand { get; set; }
        public bool ScrollContents { get; set; }

        private bool IsCollapsed
        {
            get
            {
                bool state;
                return bool.TryParse(ClientState, out state) ? state : Collapsed;
            }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string value = postCollection[postDataKey];
            if (value != null)
            {
                ClientState = value;
            }
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled)
            {
                return;
            }
            StringBuilder s = new StringBuilder();
            s.Append("(function(){");
            s.Append("var t=document.getElementById(").Append(JsString(ResolveClientID(TargetControlID))).Append(");");
            s.Append("var h=document.getElementById(").Append(JsString(ClientID)).Append(");");
            s.Append("var l=document.getElementById(").Append(JsString(ResolveClientID(TextLabelID))).Append(");");
            s.Append("var im=document.getElementById(").Append(JsString(ResolveClientID(ImageControlID))).Append(");");
            s.Append("var ct=").Append(JsString(CollapsedText)).Append(",et=").Append(JsString(ExpandedText)).Append(";");
            s.Append("var ci=").Append(JsString(CollapsedImage == string.Empty ? string.Empty : ResolveUrl(CollapsedImage)))
             .Append(",ei=").Append(JsString(ExpandedImage == string.Empty ? string.Empty : ResolveUrl(ExpandedImage))).Append(";");
            // The target is hidden at once with display:none, while the toolkit's
            // CollapsiblePanelExtender animates the target's size between CollapsedSize and
            // ExpandedSize.
            s.Append("function set(c){if(h)h.value=c?'true':'false';if(t)t.style.display=c?'none':'';");
            s.Append("if(l&&(c?ct:et))l.innerHTML=c?ct:et;if(im&&(c?ci:ei))im.src=c?ci:ei;}");
            s.Append("var sp=").Append(SuppressPostBack ? "true" : "false").Append(";");
            s.Append("function hook(id,f){var e=document.getElementById(id);if(!e)return;");
            s.Append("e.onclick=function(ev){f();if(sp){if(ev&&ev.preventDefault)ev.preventDefault();return false;}};}");
            string collapseId = ResolveClientID(CollapseControlID);
            string expandId = ResolveClientID(ExpandControlID);
            if (collapseId == expandId)
            {
                s.Append("hook(").Append(JsString(collapseId)).Append(",function(){set(!(h&&h.value=='true'));});");
            }
            else
            {
                s.Append("hook(").Append(JsString(collapseId)).Append(",function(){set(true);});");
                s.Append("hook(").Append(JsString(expandId)).Append(",function(){set(false);});");
            }
            s.Append("set(").Append(IsCollapsed ? "true" : "false").Append(");");
            s.Append("})();");
            RegisterStartupScript(s.ToString());
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, IsCollapsed ? "true" : "false");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }
}
