/*
 * Keeps a string-to-string map in this user control's view state so it survives postbacks,
 * building it on first read from the tcMain tabs through WebUtilities.ConvertTabsToDictionary; the
 * file also declares the UpdateSavePermission event.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;


namespace zenneNor
{
    /// <summary>
    /// Controller Configuration
    /// </summary>
    public partial class SpaceComfortControllerConfiguration : System.Web.UI.UserControl
    {
        public event EventHandler UpdateSavePermission;

        internal Dictionary<string, string> CopyDataGroups
        {
            get
            {
                string key = "SpaceComfortControllerConfiguration_CopyDataGroups";
                // The as cast yields null both when the key is absent and when the stored value
                // has another type, and either case rebuilds the map and stores it.
                var returnValue = this.ViewState[key] as Dictionary<string, string>;
                if (returnValue == null)
                {
                    returnValue = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
                    this.ViewState[key] = returnValue;
                }
                return returnValue;
            }
            set
            {
                string key = "SpaceComfortControllerConfiguration_CopyDataGroups";
                // Assigning null removes the entry rather than storing null, so the next read
                // rebuilds the map from the tabs.
                if (value == null)
                {
                    this.ViewState.Remove(key);
                    return;
                }
                this.ViewState[key] = value;
            }
        }
    }
}
