// Stand-in for AjaxControlToolkit.TabContainer (the AJAX Control Toolkit's tab control).
// Written from its callers in zenneNor: Tabs, ActiveTab, ActiveTabIndex, ActiveTabChanged.
// Renders one plain HTML header per visible tab; a click posts back and selects that tab.
// The active tab index lives in ViewState, so it survives postbacks.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class TabContainer : WebControl, IPostBackEventHandler
    {
        private static readonly object EventActiveTabChanged = new object();

        public TabContainer() : base(HtmlTextWriterTag.Div)
        {
        }

        public event EventHandler ActiveTabChanged
        {
            add { Events.AddHandler(EventActiveTabChanged, value); }
            remove { Events.RemoveHandler(EventActiveTabChanged, value); }
        }

        public TabPanelCollection Tabs
        {
            get { return (TabPanelCollection)Controls; }
        }

        [DefaultValue(0)]
        public int ActiveTabIndex
        {
            get
            {
                object o = ViewState["ActiveTabIndex"];
                return o == null ? 0 : (int)o;
            }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        public TabPanel ActiveTab
        {
            get
            {
                int i = ActiveTabIndex;
                return i >= 0 && i < Tabs.Count ? Tabs[i] : null;
            }
            set { ActiveTabIndex = value == null ? -1 : Tabs.IndexOf(value); }
        }

        // Headers always post back; kept so that markup may set it.
        public bool AutoPostBack
        {
            // When never set this reads true, unlike the toolkit's TabContainer, where
            // AutoPostBack defaults to false.
            get { object o = ViewState["AutoPostBack"]; return o == null || (bool)o; }
            set { ViewState["AutoPostBack"] = value; }
        }

        public ScrollBars ScrollBars
        {
            get { object o = ViewState["ScrollBars"]; return o == null ? ScrollBars.None : (ScrollBars)o; }
            set { ViewState["ScrollBars"] = value; }
        }

        protected virtual void OnActiveTabChanged(EventArgs e)
        {
            EventHandler handler = (EventHandler)Events[EventActiveTabChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override ControlCollection CreateControlCollection()
        {
            return new TabPanelCollection(this);
        }

        protected override void AddParsedSubObject(object obj)
        {
            // Only the tab panels are children; whitespace between them is dropped.
            TabPanel tab = obj as TabPanel;
            if (tab != null)
            {
                Controls.Add(tab);
            }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int index;
            if (int.TryParse(eventArgument, NumberStyles.Integer, CultureInfo.InvariantCulture, out index)
                && index >= 0 && index < Tabs.Count && index != ActiveTabIndex)
            {
                ActiveTabIndex = index;
                OnActiveTabChanged(EventArgs.Empty);
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (ScrollBars != ScrollBars.None)
            {
                Style["overflow"] = "auto";
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            TabPanel active = ActiveTab;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "tab_header");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < Tabs.Count; i++)
            {
                TabPanel tab = Tabs[i];
                if (!tab.Visible)
                {
                    continue;
                }
                bool isActive = tab == active;
                writer.AddAttribute(HtmlTextWriterAttribute.Id, tab.ClientID + "_tab");
                writer.AddAttribute(HtmlTextWriterAttribute.Class, isActive ? "tab tab_active" : "tab");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Padding, "2px 8px");
                if (isActive)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                // The header link always posts back with the tab's index and raises
                // ActiveTabChanged on the server, whereas the toolkit switches tabs in the browser
                // and posts back only when AutoPostBack is set.
                writer.AddAttribute(HtmlTextWriterAttribute.Href,
                    Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(CultureInfo.InvariantCulture), true));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(tab.HeaderText ?? string.Empty);
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "tab_body");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}
