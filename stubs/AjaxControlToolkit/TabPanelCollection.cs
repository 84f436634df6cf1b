// Stand-in for AjaxControlToolkit.TabPanelCollection: the TabContainer's child controls,
// indexed and enumerated as TabPanels.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class TabPanelCollection : ControlCollection
    {
        public TabPanelCollection(Control owner) : base(owner)
        {
        }

        public new TabPanel this[int index]
        {
            get { return (TabPanel)base[index]; }
        }
    }
}
