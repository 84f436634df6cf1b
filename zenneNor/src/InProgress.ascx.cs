/*
 * User control whose label shows a progress message supplied by the caller. The text is set
 * exactly as given, not looked up by key.
 */
using System;
using System.Web.UI;

namespace zenneNor
{  
    public partial class InProgress : System.Web.UI.UserControl
    {
        #region Logic

        internal void InitLanguage(string inProgressMessage)
        {
            this.lAsyncLoader.Text = inProgressMessage;
        }
        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
