/*
 * Tab control that shows monitoring values for the session's tech type and session object,
 * refreshing them on each polling timeout. BindData loads a fresh MonitoringEntityListe, localizes
 * its names, binds the child grid and restarts polling. The timeout handler calls it without
 * setting the language again.
 */
using System;
using valtevel = zenneNor.Business;

namespace zenneNor
{
    public partial class Monitoring : System.Web.UI.UserControl
    {
        #region Logic

        internal void InitLanguage()
        {
            t1.HeaderText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("59", true));
            ucMonitoringValues.InitLanguage();
        }

        internal void BindData(bool initLanguage)
        {
            if (initLanguage)
                InitLanguage();
            valtevel.MonitoringEntityListe dataSource = valtevel.MonitoringEntityListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession);
            // Names are localized from the MonitoringNV-Name collection on every bind, because
            // each call loads a new list.
            dataSource.InitNVNameCollectionLanguage(LanguageManager.GetMessageCollection("MonitoringNV-Name", false));
            ucMonitoringValues.BindData(dataSource);
            StartPolling();
        }  

        private void StartPolling()
        {
            ucPolling.StartPolling();
        }

        internal void StopPolling()
        {
            ucPolling.StopPolling();
        }
        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e) { }

        protected void ucPolling_Timeout(object sender, EventArgs e)
        {
            try
            {
                BindData(false);
            }
            catch (Exception ex)
            {
                // When BindData throws, StartPolling is skipped and the error appears as a message
                // box.
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        #endregion
    }
}
