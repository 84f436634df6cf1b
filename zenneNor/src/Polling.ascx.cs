/*
 * Drives periodic postbacks. StartPolling stores an interval in a hidden field and registers
 * client script that clicks a hidden button, and that click raises Timeout. The interval is fixed
 * on the first start, and later starts reuse the hidden field value, so an interval passed
 * afterwards has no effect.
 */
using System;

namespace zenneNor
{
    public partial class Polling : System.Web.UI.UserControl
    {
        #region Control-Events

        public event EventHandler Timeout;

        #endregion
        #region Logic

        private string GetPollingInterval()
        {
            // Converts seconds to milliseconds, so 5 gives "5000".
            return Convert.ToString(EnvironmentHelper.Application.PlugInPollingInterval * 1000);
        }

        internal void StartPolling()
        {
            if (string.IsNullOrEmpty(hfPollingInterval.Value))
            {
                hfPollingInterval.Value = GetPollingInterval();
            }
            WebUtilities.StartPolling(Page, bPolling.ClientID, hfPollingInterval.ClientID);
        }

        internal void StartPolling(byte pollingInterval)
        {
            if (string.IsNullOrEmpty(hfPollingInterval.Value))
            {
                // A byte caps the interval at 255 s, which is 255000 ms.
                hfPollingInterval.Value = Convert.ToString(pollingInterval * 1000);
            }
            WebUtilities.StartPolling(Page, bPolling.ClientID, hfPollingInterval.ClientID);
        }

        internal void StopPolling()
        {
            // Errors from the client stopPolling function are swallowed, including the case where
            // it is not defined.
            System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.GetType(), "RunStopPolling", " try { stopPolling(); } catch(e) {} ", true);
        }
        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e)
        { }

        protected void bPolling_Click(object sender, EventArgs e)
        {
            if (Timeout != null)
                Timeout(this, e);
        }
        #endregion
    }
}
