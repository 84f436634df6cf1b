/*
 * Hosts the lamp actuator plug-in screen, built from child user controls; SwitchView shows one
 * main view at a time. BindData does the first binding, then calls SwitchView(None), whose default
 * branch picks configuration or monitoring from the session's CurrentCommandID. Menu and bottom
 * bar events arrive in the handlers below: menu actions switch views, change language, export or
 * reread data, and OK, Apply and Cancel save and close. The import, copy, device information and
 * about dialogs return to the default view through their close, cancel or completion events.
 * Language, command ID and business object live in EnvironmentHelper.Session rather than in
 * fields, and each child-control event handler shows an exception's message in an info box instead
 * of letting it escape.
 */
using System;
using zenneNor.Business;

namespace zenneNor
{
    public class LampActuator : System.Web.UI.UserControl
    {
        /// <summary>
        /// BindData fills lHeader from the session's header info; SwitchView hides each uc field
        /// that follows on every call before it shows one.
        /// </summary>
        protected System.Web.UI.UpdatePanel upMainContent;
        protected System.Web.UI.WebControls.Label lHeader;
        protected Menu ucMenu;
        protected KeepSessionAlive ucKeepSessionAlive;
        protected DeviceInformation ucDeviceInformation;
        protected ImportFile ucImportFile;
        protected CopyData ucCopyData;
        protected About ucAbout;
        protected AccessDeniedInfo ucAccessDeniedInfo;
        protected LampActuatorConfiguration ucLampActuatorConfiguration;
        protected Monitoring ucMonitoring;
        protected BottomActionBar ucBottomActionBar;

        #region Events Methods

        #region PlugIn Header Action Methods

        /// <summary>
        /// Stores the new language in the session first. It then rebinds the menu with the same
        /// arguments BindData uses and reinitializes the bottom bar, configuration and monitoring
        /// controls. The device information, import, copy and about controls are not reinitialized
        /// here.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID,
                ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.LampActuator, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();
            ucLampActuatorConfiguration.InitLanguage(true);
            ucMonitoring.InitLanguage();

        }

        /// <summary>
        /// First bind, in this order: load the configuration data, bind the menu and bottom bar,
        /// and fill the header. SwitchView(None) then chooses configuration or monitoring from the
        /// current command ID.
        /// </summary>
        internal void BindData()
        {
            ucLampActuatorConfiguration.BindDataMain();
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID,
                ucBottomActionBar.ActionAsyncLoaderClientID,BusinessEnums.PlugInType.LampActuator,BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();
            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
            SwitchView(BusinessEnums.MainMenuAction.None);
        }

        /// <summary>
        /// Hides every child view and stops monitoring polling before showing the view for action,
        /// so any switch away from monitoring stops polling. For DeviceInfo, Import, CopyParameters
        /// and About, the menu and bottom bar stay hidden. Any other action, including None, takes
        /// the default branch.
        /// </summary>
        private void SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction action)
        {
            ucMenu.Visible = false;
            ucBottomActionBar.Visible = false;
            ucDeviceInformation.Visible = false;
            ucImportFile.Visible = false;
            ucCopyData.Visible = false;
            ucAbout.Visible = false;
            ucAccessDeniedInfo.Visible = false;
            ucLampActuatorConfiguration.Visible = false;
            ucMonitoring.Visible = false;
            ucMonitoring.StopPolling();

            switch (action)
            {
                case zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo:
                    ucDeviceInformation.Visible = true;
                    ucDeviceInformation.BindData();
                    break;
                case zenneNor.Business.BusinessEnums.MainMenuAction.Import:
                    ucImportFile.Visible = true;
                    ucImportFile.BindData();
                    break;
                case zenneNor.Business.BusinessEnums.MainMenuAction.CopyParameters:
                    ucCopyData.Visible = true;
                    // The copy dialog is fed the group list exposed by the configuration control.
                    ucCopyData.BindData(ucLampActuatorConfiguration.CopyDataGroups);
                    break;
                case zenneNor.Business.BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;
                default:
                    // Because of the short-circuit ||, the monitoring call runs only when the
                    // configuration call returns false. When both return false, the access-denied
                    // view is shown with NotSupportedCommandId.
                    if (!(WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure,
                            BusinessEnums.MainMenuAction.Configuration,ucLampActuatorConfiguration,ucAccessDeniedInfo,ucMenu,ucBottomActionBar )||
                     WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor,
                     BusinessEnums.MainMenuAction.Monitoring,ucMonitoring, ucAccessDeniedInfo,ucMenu,ucBottomActionBar)))
                    {
                        ucAccessDeniedInfo.Visible = true;
                        ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                    }

                    // Monitoring data is bound only when the monitor command is current and the
                    // monitoring view ended up visible after the checks above.
                    if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor && ucMonitoring.Visible)
                    {
                        ucMonitoring.BindData(true);
                    }

                    break;
            }
        }

        #endregion

        #region Bottom Bar Action Methods
        /// <summary>
        /// Serves the ReadParameters menu action. In monitor mode it rereads monitoring values;
        /// otherwise it refreshes the configuration control.
        /// </summary>
        private void Get()
        {
            if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor)
            {
                ucMonitoring.BindData(true);
            }
            else
            {
                ucLampActuatorConfiguration.BindDataRefresh();
            }
        }

        /// <summary>
        /// Saving happens only outside monitor mode, so there OK just closes the plug-in and Apply
        /// does nothing.
        /// </summary>
        private void Save()
        {
            if (EnvironmentHelper.Session.CurrentCommandID != ConstCommandIds.lcaCommandIdMonitor)
            {
                ucLampActuatorConfiguration.Save();
            }
        }
        #endregion

        #region Page events
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Bottom Bar Action Event
        /// <summary>
        /// OK saves before closing. If Save throws, ClosePlugIn is skipped and the message box is
        /// shown instead. Other BottomBarAction values are ignored.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case zenneNor.Business.BusinessEnums.BottomBarAction.OK:
                        Save();
                        WebUtilities.ClosePlugIn(this.Page);
                        break;

                    case zenneNor.Business.BusinessEnums.BottomBarAction.Cancel:
                        WebUtilities.ClosePlugIn(this.Page);
                        break;
                    case BusinessEnums.BottomBarAction.Apply:
                        Save();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and it is not rethrown, so the request
                // carries on with the current view.
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        #endregion

        #region Menu Action Event
        /// <summary>
        /// Routes menu picks. View actions go through SwitchView, and Export writes XML for the
        /// session's business object to the response without changing the view. Actions without a
        /// case are ignored.
        /// </summary>
        protected void ucMenu_Action(object sender, MainMenuEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo:
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo);
                        break;
                    case zenneNor.Business.BusinessEnums.MainMenuAction.Export:
                        // Export leaves the command ID and the visible controls untouched.
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
                        break;
                    case zenneNor.Business.BusinessEnums.MainMenuAction.ReadParameters:
                        Get();
                        break;
                    case zenneNor.Business.BusinessEnums.MainMenuAction.CopyParameters:
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.CopyParameters);
                        break;
                    case zenneNor.Business.BusinessEnums.MainMenuAction.LanguageEnglish:
                        SwitchToLanguage(Enums.Language.English);
                        break;
                    case zenneNor.Business.BusinessEnums.MainMenuAction.LanguageGerman:
                        SwitchToLanguage(Enums.Language.German);
                        break;
                    case zenneNor.Business.BusinessEnums.MainMenuAction.LanguageFrench:
                        SwitchToLanguage(Enums.Language.French);
                        break;
                    case BusinessEnums.MainMenuAction.Import:
                        SwitchView(BusinessEnums.MainMenuAction.Import);
                        break;
                    case BusinessEnums.MainMenuAction.About:
                        SwitchView(BusinessEnums.MainMenuAction.About);
                        break;
                    case BusinessEnums.MainMenuAction.Configuration:
                        // Configuration and Monitoring only set the session command ID. They rely
                        // on SwitchView's default branch to show the matching view, or access
                        // denied.
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                    case BusinessEnums.MainMenuAction.Monitoring:
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;


                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Closing device information goes back to whichever default view the current command ID
        /// selects.
        /// </summary>
        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Returns to the default view first, then loads the imported parameters into the
        /// configuration control. This load runs even when the default branch shows monitoring.
        /// </summary>
        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucLampActuatorConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucImportFile_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Same order as import: restore the default view, then hand the copied entities to the
        /// configuration control to finish the copy.
        /// </summary>
        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucLampActuatorConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Cancelling the copy only restores the default view and passes nothing to the
        /// configuration control.
        /// </summary>
        protected void ucCopyData_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Relays the configuration control's event to the bottom bar's UpdateSavePermission;
        /// errors are shown like in the other handlers.
        /// </summary>
        protected void ucLampActuatorConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Closing the about view goes back to the configuration or monitoring view chosen by the
        /// current command ID.
        /// </summary>
        protected void ucAbout_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        #endregion


        #endregion
    }
}
