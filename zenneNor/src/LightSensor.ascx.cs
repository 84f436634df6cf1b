/*
 * Hosts the light sensor plug-in page and routes menu, bottom-bar and child-control events to a
 * set of user controls, so that only the panel for the current action is shown. BindData fills the
 * configuration, menu, bottom bar and header, then calls SwitchView with no action. With no
 * action, SwitchView picks the configuration, calibration or monitoring panel from the session's
 * CurrentCommandID. The menu handler changes CurrentCommandID before switching view, and the
 * language, Get and Save paths read the same session value. Every event handler catches exceptions
 * and shows only the message in an info box.
 */
using System;
using System.Web.UI;
using System.IO.Compression;

namespace zenneNor
{
    public partial class LightSensor : System.Web.UI.UserControl
    {
        /// <summary>
        /// The session language is set first so that each InitLanguage call below reads the new
        /// value. The menu is then rebound with the bottom bar's status and loader IDs, as BindData
        /// does, so its entries are rebuilt in that language. The configuration control gets
        /// InitLanguage(true), while the calibration and monitoring controls take no argument.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, zenneNor.Business.BusinessEnums.PlugInType.LightSensor, zenneNor.Business.BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();

            ucLightSensorConfiguration.InitLanguage(true);
            ucLightSensorCalibration.InitLanguage();
            ucMonitoring.InitLanguage();
        }

        /// <summary>
        /// The configuration is bound here through BindDataMain because SwitchView's default branch
        /// only binds the calibration and monitoring controls. The final SwitchView with None then
        /// chooses the visible panel from the current command ID.
        /// </summary>
        internal void BindData()
        {
            ucLightSensorConfiguration.BindDataMain();
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, zenneNor.Business.BusinessEnums.PlugInType.LightSensor, zenneNor.Business.BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();
            WebUtilities.InitHeader(lHeader, zenneNor.Business.BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

            SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
        }

        /// <summary>
        /// Every panel is hidden and monitoring polling is stopped before the requested panel is
        /// shown, so at most one content panel is visible when no exception occurs. For the
        /// explicit DeviceInfo, Import, CopyParameters and About actions, the menu and bottom bar
        /// stay hidden. Only the default branch passes them on to SetCurrentVisibleUserControls.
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
            ucLightSensorConfiguration.Visible = false;
            ucLightSensorCalibration.Visible = false;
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
                    // The copy panel gets the configuration control's CopyDataGroups. The chosen
                    // groups come back through ucCopyData_Copy.
                    ucCopyData.BindData(ucLightSensorConfiguration.CopyDataGroups);
                    break;

                case zenneNor.Business.BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;

                default:
                    // The && chain stops at the first call that returns true, trying configure,
                    // then calibrate, then monitor. Access-denied is shown with
                    // NotSupportedCommandId only when all three return false.
                    if (!WebUtilities.SetCurrentVisibleUserControls(zenneNor.Business.ConstCommandIds.lcaCommandIdConfigure, zenneNor.Business.BusinessEnums.MainMenuAction.Configuration, ucLightSensorConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) && !WebUtilities.SetCurrentVisibleUserControls(zenneNor.Business.ConstCommandIds.lcaCommandIdCalibrate, zenneNor.Business.BusinessEnums.MainMenuAction.Calibration, ucLightSensorCalibration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) && !WebUtilities.SetCurrentVisibleUserControls(zenneNor.Business.ConstCommandIds.lcaCommandIdMonitor, zenneNor.Business.BusinessEnums.MainMenuAction.Monitoring, ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                    {
                        ucAccessDeniedInfo.Visible = true;
                        ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                    }

                    // Calibration is bound whether or not it was made visible above, while
                    // monitoring is bound only when visible. The configure command needs no
                    // binding here because BindData or BindDataRefresh handle it.
                    switch (EnvironmentHelper.Session.CurrentCommandID)
                    {
                        case zenneNor.Business.ConstCommandIds.lcaCommandIdCalibrate:
                            ucLightSensorCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
                            break;

                        case zenneNor.Business.ConstCommandIds.lcaCommandIdMonitor:
                            if (ucMonitoring.Visible)
                                ucMonitoring.BindData(true);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rereads data for the active command: calibration and monitoring are rebound, and any
        /// other command ID refreshes the configuration. Unlike SwitchView, monitoring is rebound
        /// here without a visibility check.
        /// </summary>
        private void Get()
        {
            switch (EnvironmentHelper.Session.CurrentCommandID)
            {
                case zenneNor.Business.ConstCommandIds.lcaCommandIdCalibrate:
                    ucLightSensorCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
                    break;

                case zenneNor.Business.ConstCommandIds.lcaCommandIdMonitor:
                    ucMonitoring.BindData(true);
                    break;

                default:
                    ucLightSensorConfiguration.BindDataRefresh();
                    break;
            }
        }

        /// <summary>
        /// Only the configuration is ever saved. Calibrate and monitor commands make Save a no-op,
        /// so OK and Apply write nothing in those views.
        /// </summary>
        private void Save()
        {
            switch (EnvironmentHelper.Session.CurrentCommandID)
            {
                case zenneNor.Business.ConstCommandIds.lcaCommandIdCalibrate:
                    break;

                case zenneNor.Business.ConstCommandIds.lcaCommandIdMonitor:
                    break;

                default:
                    ucLightSensorConfiguration.Save();
                    break;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For OK, Save runs before ClosePlugIn. If Save throws, control jumps to the catch, the
        /// plug-in stays open and the message is shown. Bottom-bar actions other than OK, Cancel
        /// and Apply fall through the switch and do nothing.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, zenneNor.Business.BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case zenneNor.Business.BusinessEnums.BottomBarAction.OK:
                        Save();
                        WebUtilities.ClosePlugIn(Page);
                        break;

                    case zenneNor.Business.BusinessEnums.BottomBarAction.Cancel:
                        WebUtilities.ClosePlugIn(Page);
                        break;

                    case zenneNor.Business.BusinessEnums.BottomBarAction.Apply:
                        Save();
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Menu actions not listed in the switch are ignored.
        /// </summary>
        protected void ucMenu_Action(object sender, zenneNor.Business.MainMenuEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case zenneNor.Business.BusinessEnums.MainMenuAction.Import:
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.Import);
                        break;

                    case zenneNor.Business.BusinessEnums.MainMenuAction.Export:
                        // Export writes the current business object as XML straight into the page
                        // response and does not change the view.
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, Page.Response);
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

                    case zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo:
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo);
                        break;

                    case zenneNor.Business.BusinessEnums.MainMenuAction.About:
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.About);
                        break;

                    case zenneNor.Business.BusinessEnums.MainMenuAction.Configuration:
                        // The command ID must be stored before SwitchView, because SwitchView's
                        // default branch picks the panel from CurrentCommandID. The same holds for
                        // the calibration and monitoring cases below.
                        EnvironmentHelper.Session.CurrentCommandID = zenneNor.Business.ConstCommandIds.lcaCommandIdConfigure;
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
                        break;

                    case zenneNor.Business.BusinessEnums.MainMenuAction.Calibration:
                        EnvironmentHelper.Session.CurrentCommandID = zenneNor.Business.ConstCommandIds.lcaCommandIdCalibrate;
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
                        break;

                    case zenneNor.Business.BusinessEnums.MainMenuAction.Monitoring:
                        EnvironmentHelper.Session.CurrentCommandID = zenneNor.Business.ConstCommandIds.lcaCommandIdMonitor;
                        SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucImportFile_Import(object sender, zenneNor.Business.ImportEventArgs e)
        {
            try
            {
                // The view is reset to the main panel first. The configuration control is then
                // rebound with the imported parameters.
                SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
                ucLightSensorConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucImportFile_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucCopyData_Copy(object sender, zenneNor.Business.CopyDataEventArgs e)
        {
            try
            {
                SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
                // After the view is reset, the configuration control receives the entities chosen
                // in the copy dialog, which were offered from its own CopyDataGroups.
                ucLightSensorConfiguration.CompleteCopy(e.CopiedEntities);

            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucCopyData_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucLightSensorConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                // Forwards the configuration control's notice to the bottom bar so it can
                // recompute whether saving is allowed.
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucAbout_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
    }
}
