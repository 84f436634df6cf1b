/*
 * Handles application lifecycle events, and only shutdown does any work. On shutdown it passes the
 * object stored in Application state under the configured name to
 * BusinessUtilities.CloseApplication.
 */
using System;
using System.Web;
using valtevel = zenneNor.Business;

namespace zenneNor
{
    public class Global : System.Web.HttpApplication
    {
        #region Web-Implementation

        void Application_Start(object sender, EventArgs e)
        {  }

        void Application_End(object sender, EventArgs e)
        {
            // Any exception from closing is swallowed so that shutdown goes on. An empty
            // Application entry is passed to the call as it is.
            try
            {
                valtevel.BusinessUtilities.CloseApplication(Application[EnvironmentHelper.Application.CurrentBaseTechApplication_Name]);
            }
            catch { }
        }

        void Application_Error(object sender, EventArgs e)
        {}

        void Session_Start(object sender, EventArgs e)
        {}

        void Session_End(object sender, EventArgs e)
        {}

        #endregion
    }
}
