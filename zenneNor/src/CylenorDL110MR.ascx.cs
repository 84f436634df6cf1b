/*
 * Hosts the device plug-in: a menu, a bottom action bar, hardware and software configuration
 * views, a controlling view and auxiliary views for device info, import, copy, about and access
 * denied. SwitchView is where visibility is decided: it hides everything and stops controlling
 * polling, then shows either a menu-chosen auxiliary view or, by the session's CurrentCommandID,
 * the configuration or controlling view. The menu's Configuration and Controlling actions set that
 * command ID, and Get and Save follow it. OK and Cancel deactivate controlling before closing the
 * plug-in.
 */
using System;
using zenneNor.Business;

namespace zenneNor
{
    public partial class CylenorDL110MR : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stores the language in the session and re-initializes the texts of the menu, bottom bar,
        /// radio list and child views; it doesn't reload their data.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;

            // The menu is given the bottom bar's status and loader IDs together with the plug-in
            // type and the mode of the current tech session.
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, 
                ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.cylenorDL110MR, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();

            LanguageManager.InitLanguageOfControl(rblConfigurationType, false);

            ucCylenorDL110MRConfiguration.InitLanguage(true);
            ucCylenorDL110MRConfigurationSW.InitLanguage(true);
            ucCylenorDL110Controlling.InitLanguage();
        }

        internal void BindData()
        {
            LanguageManager.InitLanguageOfControl(rblConfigurationType, false);
            // Every full bind resets the radio list to hardware configuration.
            WebUtilities.SelectValue(rblConfigurationType, Enums.ToString(Enums.ConfigurationType.HardwareConfiguration));

            ucCylenorDL110MRConfiguration.BindDataMain();
            ucCylenorDL110MRConfigurationSW.BindData();

            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, 
                ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.cylenorDL110MR, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();

            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

            // None means no auxiliary view, so the configuration or controlling view is chosen
            // from the session command ID.
            SwitchView(BusinessEnums.MainMenuAction.None);
        }

        private void SwitchView(BusinessEnums.MainMenuAction action)
        {
            // ALWAYS disable all controls first, than enable relevant views
            ucMenu.Visible = false;
            // Menu and bottom bar are hidden here too; only the configuration or controlling
            // branch below can show them again.
            ucBottomActionBar.Visible = false;
            ucDeviceInformation.Visible = false;
            ucImportFile.Visible = false;
            ucCopyData.Visible = false;
            ucAbout.Visible = false;
            ucAccessDeniedInfo.Visible = false;
            ucCylenorDL110MRConfiguration.Visible = false;
            ucCylenorDL110MRConfigurationSW.Visible = false;
            rblConfigurationType.Visible = false;
            ucCylenorDL110Controlling.Visible = false;
            // Polling stops on every view switch; it restarts only when the controlling view is
            // rebound.
            ucCylenorDL110Controlling.StopPolling();

            switch (action)
            {
                // Each auxiliary case returns early, so the configuration, controlling and
                // access-denied logic and the controlling rebind are skipped.
                case BusinessEnums.MainMenuAction.DeviceInfo:
                    ucDeviceInformation.Visible = true;
                    ucDeviceInformation.BindData();
                    return;
                case BusinessEnums.MainMenuAction.Import:
                    ucImportFile.Visible = true;
                    ucImportFile.BindData();
                    return;
                case BusinessEnums.MainMenuAction.CopyParameters:
                    ucCopyData.Visible = true;
                    ucCopyData.BindData(ucCylenorDL110MRConfiguration.CopyDataGroups);
                    return;
                case BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    return;
            }

            // show only if supported
            if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure,
                BusinessEnums.MainMenuAction.Configuration, ucCylenorDL110MRConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
            {
                if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdControl,
                    BusinessEnums.MainMenuAction.Controlling, ucCylenorDL110Controlling, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                {
                    ucAccessDeniedInfo.Visible = true;
                    ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                }
            }
            else
            {
                // Configuration became visible, so the radio list is shown and it decides between
                // hardware and software views.
                SwitchViewConfiguration();
            }

            // A controlling view is rebound with language init each time it is shown. This also
            // restarts polling and takes the checkbox state without contacting the device.
            ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;
            // Rebinding happens only in control mode with the controlling view visible.
            if (commandId == ConstCommandIds.lcaCommandIdControl && ucCylenorDL110Controlling.Visible)
            {
                // language has to be changed!
                ucCylenorDL110Controlling.BindData(true);
            }
        }

        private void SwitchViewConfiguration()
        {
            rblConfigurationType.Visible = true;
            // Any value other than SoftwareConfiguration, including no selection, shows the
            // hardware view.
            if (Enums.ToConfigurationType(rblConfigurationType.SelectedValue).Equals(Enums.ConfigurationType.SoftwareConfiguration))
            {
                ucCylenorDL110MRConfiguration.Visible = false;
                ucCylenorDL110MRConfigurationSW.Visible = true;
            }
            else
            {
                ucCylenorDL110MRConfiguration.Visible = true;
                ucCylenorDL110MRConfigurationSW.Visible = false;
            }
        }

        private void Get()
        {
            ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;
            
            // In control mode a read rebinds the controlling grid with language init; otherwise
            // both configuration views are refreshed from the device.
            if (commandId == ConstCommandIds.lcaCommandIdControl)
            {
                ucCylenorDL110Controlling.BindData(true);
            }
            else
            {
                ucCylenorDL110MRConfiguration.BindDataRefresh();
                ucCylenorDL110MRConfigurationSW.BindData();
            }
        }

        private void Save()
        {
            ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;

            // In control mode nothing is saved, so OK and Apply write no configuration there.
            if (commandId != ConstCommandIds.lcaCommandIdControl)
            {
                ucCylenorDL110MRConfiguration.Save();
                ucCylenorDL110MRConfigurationSW.Save();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    // Save runs before Deactivate; if Save throws, the message box is shown,
                    // controlling stays as it was and the plug-in stays open.
                    case BusinessEnums.BottomBarAction.OK:
                        this.Save();
                        ucCylenorDL110Controlling.Deactivate();
                        WebUtilities.ClosePlugIn(this.Page);
                        break;
                    case BusinessEnums.BottomBarAction.Cancel:
                        ucCylenorDL110Controlling.Deactivate();
                        WebUtilities.ClosePlugIn(this.Page);
                        break;
                    // Apply saves but neither deactivates controlling nor closes.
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
                        // Export writes the current business object's values to the response; the
                        // entire-device variant takes no business object.
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
                        break;
                    case BusinessEnums.MainMenuAction.ExportEntireDevice:
                        XmlUtilities.ExportXMLValues(this.Page.Response);
                        break;
                    case BusinessEnums.MainMenuAction.ReadParameters:
                        Get();
                        break;
                    case BusinessEnums.MainMenuAction.CopyParameters:
                        SwitchView(BusinessEnums.MainMenuAction.CopyParameters);
                        break;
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
                    case BusinessEnums.MainMenuAction.Configuration:
                        // Leaving controlling switches it off on the device first; choosing
                        // Controlling activates nothing, as activation is done through the view's
                        // checkbox.
                        ucCylenorDL110Controlling.Deactivate();
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                    case BusinessEnums.MainMenuAction.Controlling:
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdControl;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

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

        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                // The import parameters go to the hardware configuration view, then RunAsyncAction
                // is given bRefreshImport's client ID.
                ucCylenorDL110MRConfiguration.BindData(e.ImportParams, e.ImportEntireDevice, e.ImportNameLMOs);
                WebUtilities.RunAsyncAction(this.Page, bRefreshImport.ClientID);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Has an empty body; the button is used only as the target passed to RunAsyncAction in
        /// ucImportFile_Import.
        /// </summary>
        protected void bRefreshImport_Click(object sender, EventArgs e)
        {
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

        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
                // The view is switched back before the copied entities are handed to the hardware
                // configuration view.
                ucCylenorDL110MRConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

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

        protected void ucCylenorDL110MRConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                // Forwards the configuration view's save-permission change to the bottom bar.
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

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

        protected void rblConfigurationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SwitchViewConfiguration();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucCylenorDL110MRConfiguration_ImportCompleted(object sender, EventArgs e)
        {
            try
            {
                // After an import completes, data is read again by the current mode and message
                // 158 is shown.
                Get();
                Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("158", true), ""));
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
