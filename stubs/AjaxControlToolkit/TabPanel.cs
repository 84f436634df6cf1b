// Stand-in for AjaxControlToolkit.TabPanel (one tab of the AJAX Control Toolkit's TabContainer).
// Its <ContentTemplate> is instantiated once into the panel (TemplateInstance.Single), so the
// controls inside are fields of the page or user control, as the designer files expect.
// Only the active tab's content is shown; the other tabs are sent hidden (display:none) so
// that their fields keep posting their values back.
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class TabPanel : WebControl
    {
        private ITemplate _contentTemplate;

        public TabPanel() : base(HtmlTextWriterTag.Div)
        {
        }

        [DefaultValue("")]
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? string.Empty; }
            set { ViewState["HeaderText"] = value; }
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate
        {
            get { return _contentTemplate; }
            set
            {
                _contentTemplate = value;
                Controls.Clear();
                if (value != null)
                {
                    value.InstantiateIn(this);
                }
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            TabContainer container = Parent as TabContainer;
            if (container != null && container.ActiveTab != this)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            }
            base.AddAttributesToRender(writer);
        }
    }
}
