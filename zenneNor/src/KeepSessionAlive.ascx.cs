/*
 * Registers a client-side keep-alive on each load unless the session's stop flag is set. The
 * interval is kept in a hidden field and stays just under the plug-in inactivity timeout.
 */
using System;

namespace zenneNor
{  
    public partial class KeepSessionAlive : System.Web.UI.UserControl
    {
        #region Logic

        private string GetKeepSessionAliveInterval()
        {
            // Converts minutes to milliseconds and subtracts five seconds. A 20-minute timeout
            // gives 20*60*1000-5000 = 1195000.
            return Convert.ToString((EnvironmentHelper.Application.PlugInNoActivityTimeout * 60 * 1000) - 5000);
        }
        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A refresh failure is ignored so that the keep-alive still registers.
                EnvironmentHelper.RefreshLoadedPlugIn();
            }
            catch { }

            if (!EnvironmentHelper.Session.CurrentPlugInStopKeepSessionAlive && string.IsNullOrEmpty(hfKeepSessionAliveInterval.Value))
            {
                hfKeepSessionAliveInterval.Value = GetKeepSessionAliveInterval();
            }
            WebUtilities.KeepSessionAlive(Page, EnvironmentHelper.Session.CurrentPlugInStopKeepSessionAlive);
        }

        protected void bKeepSessionAlive_Click(object sender, EventArgs e)
        { }
        
        #endregion
    }
}
