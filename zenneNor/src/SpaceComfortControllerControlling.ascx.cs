/*
 * Shows monitoring values for the session's current tech session and refreshes them through
 * ucPolling. BindData can apply language texts, then loads a MonitoringEntityListe, binds it to
 * ucMonitoringValues and starts polling. ucPolling_Timeout calls BindData(false), so each timeout
 * reloads the list without redoing the language texts.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Business = zenneNor.Business;

namespace zenneNor
{
    public class SpaceComfortControllerControlling : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected Polling ucPolling;
        protected AjaxControlToolkit.TabContainer tcMain_SpaceComfortControllerControlling;
        protected AjaxControlToolkit.TabPanel t1;
        protected System.Web.UI.WebControls.Label lGruppeBedienung_SpaceComfortControllerControlling;
        protected MonitoringValues ucMonitoringValues;

        #region Language

        internal void InitLanguage()
        {
            // The label text comes from a message key built from the label's own ID; two &nbsp;
            // entities are then appended.
            lGruppeBedienung_SpaceComfortControllerControlling.Text = LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey(lGruppeBedienung_SpaceComfortControllerControlling.ID), "");
            lGruppeBedienung_SpaceComfortControllerControlling.Text += "&nbsp;&nbsp;";

            LanguageManager.InitLanguageOfControl(tcMain_SpaceComfortControllerControlling);

            // The monitoring caption uses a fixed key name rather than a control ID.
            ucMonitoringValues.InitLanguage(LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey("lGruppeUeberwachung_SpaceComfortControllerControlling"), ""));
        }

        #endregion

        #region Polling

        internal void BindData(bool initLanguage)
        {
            if (initLanguage)
            {
                InitLanguage();
            }

            // The list is built anew on every call, including each polling timeout.
            Business.MonitoringEntityListe monitoringEntityListe = Business.MonitoringEntityListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, LanguageManager.GetMessageCollection("MonitoringNV-Name", false));

            ucMonitoringValues.BindData(monitoringEntityListe);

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

        #region SaveState

        private void SaveState()
        {
        }

        internal void Save()
        {
            SaveState();
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// If BindData throws, the message is shown and StartPolling is not reached for that pass.
        /// </summary>
        protected void ucPolling_Timeout(object sender, EventArgs e)
        {
            try
            {
                BindData(false);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        
    }
}
