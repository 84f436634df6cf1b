/*
 * Hosts a binary-input plug-in page and routes events from the menu and bottom bar to its child
 * user controls. SwitchView hides every child panel, stops monitoring polling, and then shows the
 * one panel the action picks. For None, the command ID in the session decides between
 * configuration and monitoring, and an access-denied notice is the fallback. Get and Save follow
 * the same command ID, so the monitor command rereads data but never saves. Every handler except
 * the empty Page_Load catches exceptions and shows the message in an info box.
 */
using zenneNor.Business;
using System;

namespace zenneNor
{
    public partial class BinaryInput : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stores the chosen language in the session, rebinds the menu with the same arguments
        /// BindData uses, and then re-initialises the texts of the bottom bar, configuration and
        /// monitoring controls; which view is visible does not change.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.BinaryInput, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();
            ucBinaryInputConfiguration.InitLanguage(true);
            ucMonitoring.InitLanguage();
        }

        /// <summary>
        /// Full bind: loads configuration data, binds the menu to the bottom bar's status ID and
        /// client IDs, binds the bottom bar, and sets the header from the current base tech
        /// session.
        /// </summary>
        internal void BindData()
        {
            ucBinaryInputConfiguration.BindDataMain();
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.BinaryInput, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();
            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
            // None selects the main window, which the session's command ID then resolves to
            // configuration or monitoring.
            SwitchView(BusinessEnums.MainMenuAction.None);
        }

        /// <summary>
        /// Starts by hiding every panel, menu and bottom bar included, so that only what the chosen
        /// case turns back on is shown.
        /// </summary>
        private void SwitchView(BusinessEnums.MainMenuAction action)
        {
            ucMenu.Visible = false;
            ucBottomActionBar.Visible = false;

            ucDeviceInformation.Visible = false;
            ucImportFile.Visible = false;
            ucCopyData.Visible = false;
            ucAbout.Visible = false;
            ucAccessDeniedInfo.Visible = false;

            // Main Window:
            // Configuration UCs
            ucBinaryInputConfiguration.Visible = false;

            // Monitoring UCs
            ucMonitoring.Visible = false;
            // Polling is stopped on every view change; only the monitoring branch in the default
            // case binds ucMonitoring again.
            ucMonitoring.StopPolling();

            // Example: DeviceInfo shows only ucDeviceInformation, and the menu and bottom bar stay
            // hidden because that case never turns them on.
            switch (action)
            {
                case BusinessEnums.MainMenuAction.DeviceInfo:
                    ucDeviceInformation.Visible = true;               
                    ucDeviceInformation.BindData();
                    break;
                case BusinessEnums.MainMenuAction.Import:
                    ucImportFile.Visible = true;
                    ucImportFile.BindData();
                    break;
                case BusinessEnums.MainMenuAction.CopyParameters:
                    ucCopyData.Visible = true;
                    // The copy view gets its groups from the configuration control, so that
                    // control must already be bound.
                    ucCopyData.BindData(ucBinaryInputConfiguration.CopyDataGroups);
                    break;
                case BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;
                // Handles None and any action that has no case of its own.
                default:
                    // Main window UCs
                    if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, ucBinaryInputConfiguration,
                                                                    ucAccessDeniedInfo, ucMenu, ucBottomActionBar) &&
                        !WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, ucMonitoring,
                                                                    ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                    {
                        // Reached only when both SetCurrentVisibleUserControls calls return false;
                        // the notice then reports an unsupported command ID.
                        ucAccessDeniedInfo.Visible = true;
                        ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                    }

                    // Monitoring data is bound only if the command ID is Monitor and the helper
                    // left ucMonitoring visible, so it is not bound while hidden.
                    ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;
                    if (commandId.Equals(ConstCommandIds.lcaCommandIdMonitor) && ucMonitoring.Visible)
                    {
                        ucMonitoring.BindData(true);
                    }

                    break;
            }
        }

        /// <summary>
        /// Read Parameters: reloads monitoring data under the monitor command, otherwise refreshes
        /// the configuration values.
        /// </summary>
        private void Get()
        {
            ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;
            if (commandId.Equals(ConstCommandIds.lcaCommandIdMonitor))
            {
                ucMonitoring.BindData(true);
            }
            else
            {
                ucBinaryInputConfiguration.BindDataRefresh();
            }
        }

        /// <summary>
        /// Saves only outside the monitor command; with that command, OK and Apply save nothing.
        /// </summary>
        private void Save()
        {
            ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;
            if (!commandId.Equals(ConstCommandIds.lcaCommandIdMonitor))
            {
                ucBinaryInputConfiguration.Save();
            }
        }

        #region Events
        // Main Controls events:
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For OK, Save runs before ClosePlugIn, so if Save throws, the catch skips the close: the
        /// plug-in stays open and the message is shown.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.BottomBarAction.OK:
                        Save();
                        WebUtilities.ClosePlugIn(this.Page);
                        break;
                    case BusinessEnums.BottomBarAction.Cancel:
                        WebUtilities.ClosePlugIn(this.Page);
                        break;
                    // Apply saves but leaves the plug-in open.
                    case BusinessEnums.BottomBarAction.Apply:
                        Save();
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Actions either switch the view, change the language, export, or reread data; an action
        /// without a case is ignored.
        /// </summary>
        protected void ucMenu_Action(object sender, MainMenuEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.MainMenuAction.Import:
                        SwitchView(BusinessEnums.MainMenuAction.Import);
                        break;
                    case BusinessEnums.MainMenuAction.Export:
                        // Export writes the session's business object into the page response and
                        // leaves the view as it is.
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
                        break;
                    case BusinessEnums.MainMenuAction.ReadParameters:
                        Get();
                        break;
                    case BusinessEnums.MainMenuAction.CopyParameters:
                        SwitchView(BusinessEnums.MainMenuAction.CopyParameters);
                        break;
                    // The language cases only change texts and bindings; they do not call
                    // SwitchView.
                    case BusinessEnums.MainMenuAction.LanguageEnglish:
                        SwitchToLanguage(Enums.Language.English);
                        break;
                    case BusinessEnums.MainMenuAction.LanguageGerman:
                        SwitchToLanguage(Enums.Language.German);
                        break;
                    case BusinessEnums.MainMenuAction.LanguageFrench:
                        SwitchToLanguage(Enums.Language.French);
                        break;
                    case BusinessEnums.MainMenuAction.DeviceInfo:
                        SwitchView(BusinessEnums.MainMenuAction.DeviceInfo);
                        break;
                    case BusinessEnums.MainMenuAction.About:
                        SwitchView(BusinessEnums.MainMenuAction.About);
                        break;
                    // The command ID must be written to the session before SwitchView(None),
                    // because its default case reads it to choose the main view.
                    case BusinessEnums.MainMenuAction.Configuration:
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
        /// Closing device information returns to the main view chosen by the current command ID.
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
        /// Returns to the main view first, then binds the imported parameters into the
        /// configuration control; this bind happens even when the command ID selects monitoring.
        /// </summary>
        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucBinaryInputConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Cancelling the import discards nothing in the configuration; it only returns to the main
        /// view.
        /// </summary>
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
        /// The copied entities are handed to the configuration control after the view switch, in
        /// the same way as an import.
        /// </summary>
        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                ucBinaryInputConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Cancelling the copy just returns to the main view without calling CompleteCopy.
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

        // UCs:
        protected void ucBinaryInputConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                // The configuration control raises this event, and the bottom bar recomputes
                // whether saving is allowed.
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Closing About returns to the main view, as the other close handlers do.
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

        #endregion Events

    }
}
