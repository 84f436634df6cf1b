/*
 * Hosts the occupancy sensor plug-in: a menu, a bottom action bar and a set of child views
 * (configuration, monitoring, device info, import, copy, about, access denied). BindData loads the
 * configuration first, then binds the menu, the bar and the header, and then picks the starting
 * view. Menu and bottom-bar events are routed to SwitchView, Get, Save or a language change. The
 * session's CurrentCommandID decides whether the main view is configuration or monitoring, and Get
 * and Save read it too. Each event handler catches exceptions and shows the message in an info
 * box.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using zenneNor.Business;

namespace zenneNor
{
    public class OccupancySensor : System.Web.UI.UserControl
    {
        protected UpdatePanel upMainContent;
        protected Label lHeader;
        protected Menu ucMenu;
        protected KeepSessionAlive ucKeepSessionAlive;
        protected DeviceInformation ucDeviceInformation;
        protected ImportFile ucImportFile;
        protected CopyData ucCopyData;
        protected About ucAbout;
        protected AccessDeniedInfo ucAccessDeniedInfo;
        protected OccupancySensorConfiguration ucOccupancySensorConfiguration;
        protected Monitoring ucMonitoring;
        protected BottomActionBar ucBottomActionBar;

        #region Event-Handler für den SwitchToLanguage

        /// <summary>
        /// Stores the language in the session before anything is rebound, so the menu, bottom bar,
        /// configuration and monitoring texts all render in the new language. Passing true to the
        /// configuration also rebinds its state bar and clears its cached copy groups.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {

            EnvironmentHelper.Session.CurrentLanguage = language;

            

            // MenÜ based
            this.ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.OccupancySensor, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));

            // BottomBar based
            this.ucBottomActionBar.InitLanguage();

            // Function based
            this.ucOccupancySensorConfiguration.InitLanguage(true);

            this.ucMonitoring.InitLanguage();

        }

        #endregion

        #region Interne Subs

        /// <summary>
        /// The order matters. BindDataMain reads the business object and writes
        /// CurrentBaseTechSession back to the session. The menu mode and the header info are both
        /// taken from that session object, so they must come after it. SwitchView(None) then picks
        /// the configuration or monitoring view from the current command ID.
        /// </summary>
        internal void BindData()
        {
            this.ucOccupancySensorConfiguration.BindDataMain();
            
            this.ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, Business.BusinessEnums.PlugInType.OccupancySensor, Business.BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            this.ucBottomActionBar.BindData();

            WebUtilities.InitHeader(this.lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

            this.SwitchView(BusinessEnums.MainMenuAction.None);
        }
        
        /// <summary>
        /// Hides all nine child controls and stops monitoring polling, then shows and binds the
        /// control for the action. None, and any action without its own case, falls to the default
        /// branch.
        /// </summary>
        private void SwitchView(BusinessEnums.MainMenuAction action)
        {
            this.ucMenu.Visible = false;
            this.ucBottomActionBar.Visible = false;
            this.ucDeviceInformation.Visible = false;
            this.ucImportFile.Visible = false;
            this.ucCopyData.Visible = false;
            this.ucAbout.Visible = false;
            this.ucAccessDeniedInfo.Visible = false;
            this.ucOccupancySensorConfiguration.Visible = false;
            this.ucMonitoring.Visible = false;

            // Runs on every switch, including one that returns to monitoring; the default branch
            // rebinds monitoring in that case.
            this.ucMonitoring.StopPolling(); // Polling-Thread("Monitoring") stoppen, wenn nicht in dieser Ansicht

            switch (action)
            {

                case BusinessEnums.MainMenuAction.DeviceInfo:
                    this.ucDeviceInformation.Visible = true;
                    this.ucDeviceInformation.BindData();
                    break;

                case BusinessEnums.MainMenuAction.Import:
                    this.ucImportFile.Visible = true;
                    this.ucImportFile.BindData();
                    break;

                case BusinessEnums.MainMenuAction.CopyParameters:
                    this.ucCopyData.Visible = true;
                    // The copy view receives the tab groups that the configuration caches in
                    // ViewState (see CopyDataGroups there).
                    this.ucCopyData.BindData(this.ucOccupancySensorConfiguration.CopyDataGroups);
                    break;

                case BusinessEnums.MainMenuAction.About:
                    this.ucAbout.Visible = true;
                    this.ucAbout.BindData();
                    break;

                default:

                    // The monitoring check only runs when the configure check returns false. If
                    // both return false, the access-denied view is shown with
                    // NotSupportedCommandId.
                    if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, this.ucOccupancySensorConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, this.ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        { 
                            this.ucAccessDeniedInfo.Visible = true;
                            ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                        }

                            // Binds only when the session command is the monitoring one and the
                            // monitoring view was shown above; this is what resumes live values
                            // after a view switch.
                            if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor && this.ucMonitoring.Visible)
                            {
                                this.ucMonitoring.BindData(true);
                            }

                    break;
            }

        }

        #endregion

        #region interne Subs für die Datenverwaltung

        /// <summary>
        /// Rereads the current data. Under the monitoring command it rebinds monitoring and
        /// returns. Otherwise the configuration reloads its business object through
        /// BindDataRefresh.
        /// </summary>
        private void Get()
        {

            if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor)
            {
                this.ucMonitoring.BindData(true);
                return;
            }            
            this.ucOccupancySensorConfiguration.BindDataRefresh();

        }

        /// <summary>
        /// Does nothing under the monitoring command. Exceptions from the configuration's Save
        /// (broken rules or a failed write) are not caught here; they reach the calling handler's
        /// info box.
        /// </summary>
        private void Save()
        {

            if (EnvironmentHelper.Session.CurrentCommandID != ConstCommandIds.lcaCommandIdMonitor)
            {
                this.ucOccupancySensorConfiguration.Save();
            }

        }
        #endregion

        #region Events der UserControls

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// If Save throws under OK, ClosePlugIn is never reached, so the plug-in stays open and the
        /// message is shown. Cancel closes without saving, and Apply saves without closing.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {

            try
            {
                // Leiste unter dem Hauptfenster
                switch (e.Action)
                {
                    case BusinessEnums.BottomBarAction.OK:
                        this.Save();
                        WebUtilities.ClosePlugIn(this.Page);
                        break;

                    case BusinessEnums.BottomBarAction.Cancel:
                        WebUtilities.ClosePlugIn(this.Page);
                        break;

                    case BusinessEnums.BottomBarAction.Apply:
                        this.Save();
                        break;
                }

            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }

        }

        /// <summary>
        /// Import, CopyParameters, DeviceInfo and About switch to their own views. Export writes
        /// the business object as XML to the page response. ReadParameters rereads the data in
        /// place without changing the view.
        /// </summary>
        protected void ucMenu_Action(object sender, MainMenuEventArgs e)
        {

            try
            {

                switch (e.Action)
                {

                    case BusinessEnums.MainMenuAction.Import:
                        this.SwitchView(BusinessEnums.MainMenuAction.Import);
                        break;

                    case BusinessEnums.MainMenuAction.Export:
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
                        break;

                    case BusinessEnums.MainMenuAction.ReadParameters:
                        this.Get();
                        break;

                    case BusinessEnums.MainMenuAction.CopyParameters:
                        this.SwitchView(BusinessEnums.MainMenuAction.CopyParameters);
                        break;

                    case BusinessEnums.MainMenuAction.LanguageEnglish:
                        this.SwitchToLanguage(Enums.Language.English);
                        break;

                    case BusinessEnums.MainMenuAction.LanguageGerman:
                        this.SwitchToLanguage(Enums.Language.German);
                        break;

                    case BusinessEnums.MainMenuAction.LanguageFrench:
                        this.SwitchToLanguage(Enums.Language.French);
                        break;

                    case BusinessEnums.MainMenuAction.DeviceInfo:
                        this.SwitchView(BusinessEnums.MainMenuAction.DeviceInfo);
                        break;

                    case BusinessEnums.MainMenuAction.About:
                        this.SwitchView(BusinessEnums.MainMenuAction.About);
                        break;

                    case BusinessEnums.MainMenuAction.Configuration:
                        // The command ID is set before SwitchView(None), because the default
                        // branch and later Get and Save calls decide by it.
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        this.SwitchView(BusinessEnums.MainMenuAction.None);
                        break;

                    case BusinessEnums.MainMenuAction.Monitoring:
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
                        this.SwitchView(BusinessEnums.MainMenuAction.None);
                        break;

                }

            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }

        }

        /// <summary>
        /// Returning with None shows the configuration or monitoring view again, according to the
        /// session command ID.
        /// </summary>
        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// The view is switched back first. BindData returns at once for null or empty import
        /// params; otherwise it loads them into the business object without saving.
        /// </summary>
        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {

            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                this.ucOccupancySensorConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
               Dialog.InfoBox(this.Page, ex.Message);
            }

        }

        /// <summary>
        /// Leaves the business object untouched and only returns to the main view.
        /// </summary>
        protected void ucImportFile_Cancel(object sender, EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// CompleteCopy writes the copy result to the protocol and shows a success or error
        /// message.
        /// </summary>
        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                this.ucOccupancySensorConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Returns to the main view without applying anything copied.
        /// </summary>
        protected void ucCopyData_Cancel(object sender, System.EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Passes the configuration's permission change to the bottom bar, which the configuration
        /// raises after each reload.
        /// </summary>
        protected void ucOccupancySensorConfiguration_UpdateSavePermission(object sender, System.EventArgs e)
        {
            try
            {
                this.ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        /// <summary>
        /// Same return path as the other close and cancel handlers.
        /// </summary>
        protected void ucAbout_Close(object sender, System.EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        #endregion
    }
}
