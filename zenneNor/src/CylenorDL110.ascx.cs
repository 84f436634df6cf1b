/*
 * Hosts a device plug-in page as a user control that shows one working view at a time and answers
 * menu and bottom-bar events. BindData must run first: it prepares the configuration choice list,
 * both configuration controls, the menu, the bottom bar and the header, then shows the default
 * view. The session's current command id picks the default view in SwitchView and decides what Get
 * and Save do, and the session language drives SwitchToLanguage. Side panels (import, copy, device
 * info, bindings, about) return to the default view through SwitchView(None) when they close, and
 * each event handler turns an exception into an info box.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public class CylenorDL110 : UserControl
    {
        #region Controls

        protected UpdatePanel upMainContent;
        protected Label lHeader;
        protected Menu ucMenu;
        protected KeepSessionAlive ucKeepSessionAlive;
        /// <summary>
        /// Choice between hardware and software configuration; its selected value alone decides
        /// which of the two configuration controls SwitchViewConfiguration shows.
        /// </summary>
        protected RadioButtonList rblConfigurationType;
        protected DeviceInformation ucDeviceInformation;
        protected ImportFile ucImportFile;
        protected CopyData ucCopyData;
        protected BindingsPool ucBindingsPool;
        protected About ucAbout;
        protected AccessDeniedInfo ucAccessDeniedInfo;
        /// <summary>
        /// Hardware configuration control; besides its own view it supplies the copy groups for the
        /// copy view and receives imported and copied data.
        /// </summary>
        protected CylenorDL110Configuration ucCylenorDL110Configuration;
        protected CylenorDL110ConfigurationSW ucCylenorDL110ConfigurationSW;
        protected CylenorDL110Controlling ucCylenorDL110Controlling;
        protected BottomActionBar ucBottomActionBar;
        /// <summary>
        /// Its ClientID is handed to RunAsyncAction after an import; its click handler does
        /// nothing.
        /// </summary>
        protected Button bRefreshImport;

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// The language is stored in the session before the menu, bottom bar, choice list and child
        /// controls are reinitialised, so that step runs after the session holds the new language.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;

            // Same menu binding as in BindData, repeated so the menu is rebuilt under the new
            // language.
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.cylenorDL110, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();
            LanguageManager.InitLanguageOfControl(rblConfigurationType, false);
            ucCylenorDL110Configuration.InitLanguage(true);
            ucCylenorDL110ConfigurationSW.InitLanguage(true);
            // Only the controlling control is initialised here without the boolean argument the
            // two configuration controls receive.
            ucCylenorDL110Controlling.InitLanguage();
        }

        /// <summary>
        /// Hides every view, the menu and the bottom bar, then makes one view visible. For the
        /// dedicated side actions the menu and bottom bar stay hidden. Every other action, None
        /// included, falls to the default branch, where visibility depends on the session command
        /// id.
        /// </summary>
        private void SwitchView(BusinessEnums.MainMenuAction action)
        {
            ucMenu.Visible = false;
            ucBottomActionBar.Visible = false;

            ucDeviceInformation.Visible = false;
            ucImportFile.Visible = false;
            ucCopyData.Visible = false;
            ucBindingsPool.Visible = false;
            ucAbout.Visible = false;
            ucAccessDeniedInfo.Visible = false;

            ucCylenorDL110Configuration.Visible = false;
            ucCylenorDL110ConfigurationSW.Visible = false;
            rblConfigurationType.Visible = false;

            ucCylenorDL110Controlling.Visible = false;
            // Runs on every switch, including one that ends on the controlling view again; in that
            // case the default branch below rebinds it with BindData(true).
            ucCylenorDL110Controlling.StopPolling();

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
                    // The copy view is filled from the hardware configuration control's groups,
                    // not from the software one.
                    ucCopyData.BindData(ucCylenorDL110Configuration.CopyDataGroups);
                    break;

                case BusinessEnums.MainMenuAction.Bindings:
                    ucBindingsPool.Visible = true;
                    ucBindingsPool.BindData();
                    break;

                case BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;

                default:
                    #region View does not depend on the currently selected menu item

                    // First test uses the configure command id. The helper also receives the menu,
                    // bottom bar and access-denied info, and a true result goes on to choose
                    // between hardware and software configuration.
                    if (WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, ucCylenorDL110Configuration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                    {
                        SwitchViewConfiguration();
                    }
                    else
                    {
                        // Second test uses the control command id. A true result needs no further
                        // step here; binding follows after these checks.
                        if (WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdControl, BusinessEnums.MainMenuAction.Controlling, ucCylenorDL110Controlling, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        {
                        }
                        else
                        {
                            // Reached when neither test returns true, for example when the session
                            // holds some other command id.
                            ucAccessDeniedInfo.Visible = true;
                            ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                        }
                    }

                    // The online-data view is bound only after the visibility checks, only for
                    // the online-data command id and only when the second check showed it, so
                    // it is not bound when the access-denied info is shown instead.
                    ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;

                    // Only the control command id has a case; for the configure id the
                    // configuration controls are not rebound on a view switch.
                    switch (commandId)
                    {
                        case ConstCommandIds.lcaCommandIdControl:
                            if (ucCylenorDL110Controlling.Visible)
                                ucCylenorDL110Controlling.BindData(true);
                            break;
                    }

                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Shows the choice list, then exactly one configuration control. Any selected value that
        /// does not map to SoftwareConfiguration, hardware or otherwise, shows the hardware
        /// control. Used by the default view and by a change of the choice list.
        /// </summary>
        private void SwitchViewConfiguration()
        {
            rblConfigurationType.Visible = true;

            if (Enums.ToConfigurationType(rblConfigurationType.SelectedValue).Equals(Enums.ConfigurationType.SoftwareConfiguration))
            {
                ucCylenorDL110Configuration.Visible = false;
                ucCylenorDL110ConfigurationSW.Visible = true;
            }
            else
            {
                ucCylenorDL110Configuration.Visible = true;
                ucCylenorDL110ConfigurationSW.Visible = false;
            }
        }

        /// <summary>
        /// Rereads data for the current command id. Under the control id only the controlling view
        /// is rebound. Under any other id both configuration controls are refreshed, even though
        /// only one is visible.
        /// </summary>
        private void Get()
        {
            ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;

            switch (commandId)
            {
                case ConstCommandIds.lcaCommandIdControl:
                    ucCylenorDL110Controlling.BindData(true);
                    break;

                default:
                    ucCylenorDL110Configuration.BindDataRefresh();
                    ucCylenorDL110ConfigurationSW.BindData(true, false);
                    break;
            }
        }

        /// <summary>
        /// Nothing is saved under the control id. Otherwise SaveStatePreconfiguration on the
        /// software control runs before both Save calls, and this order is kept.
        /// </summary>
        private void Save()
        {
            ConstCommandIds commandId = EnvironmentHelper.Session.CurrentCommandID;

            switch (commandId)
            {
                case ConstCommandIds.lcaCommandIdControl:
                    break;

                default:
                    ucCylenorDL110ConfigurationSW.SaveStatePreconfiguration();
                    ucCylenorDL110Configuration.Save();
                    ucCylenorDL110ConfigurationSW.Save();
                    break;
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Internal despite its region name; the host calls it to set the page up. The choice list
        /// is reset to HardwareConfiguration on each call, so the first configuration view is
        /// hardware. Its text is initialised before the value is selected.
        /// </summary>
        internal void BindData()
        {
            LanguageManager.InitLanguageOfControl(rblConfigurationType, false);
            WebUtilities.SelectValue(rblConfigurationType, Enums.ToString(Enums.ConfigurationType.HardwareConfiguration));
            ucCylenorDL110Configuration.BindDataMain();
            ucCylenorDL110ConfigurationSW.BindData(true, false);

            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.cylenorDL110, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();

            // Header text comes from the current session's object header info.
            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

            // Ends on the default view, so what appears first depends on the session command id.
            SwitchView(BusinessEnums.MainMenuAction.None);
        }

        #endregion

        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Empty; setup happens in BindData, not on load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region ucBottomActionBar

        /// <summary>
        /// OK saves, deactivates the controlling control and closes the plug-in. Cancel does the
        /// last two without saving. Apply only saves, and the plug-in stays open. If Save throws
        /// under OK, the close steps are skipped and the message is shown instead.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.BottomBarAction.OK:
                        {
                            Save();
                            ucCylenorDL110Controlling.Deactivate();
                            WebUtilities.ClosePlugIn(Page);
                        }
                        break;

                    case BusinessEnums.BottomBarAction.Cancel:
                        {
                            ucCylenorDL110Controlling.Deactivate();
                            WebUtilities.ClosePlugIn(Page);
                        }
                        break;

                    case BusinessEnums.BottomBarAction.Apply:
                        {
                            Save();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region ucMenu

        /// <summary>
        /// Maps each menu action to a view switch, an export, a reread or a language change;
        /// actions without a case are ignored.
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
                        // Exports only the session's current business object, while the next case
                        // exports the whole device.
                        XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, Page.Response);
                        break;

                    case BusinessEnums.MainMenuAction.ExportEntireDevice:
                        XmlUtilities.ExportXMLValues(Page.Response);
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
                        // Controlling is deactivated before the command id changes to configure.
                        // The Controlling case below deactivates nothing, since SwitchView's
                        // default branch rebinds the controlling view itself.
                        ucCylenorDL110Controlling.Deactivate();
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;

                    case BusinessEnums.MainMenuAction.Controlling:
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdControl;
                        // The view switch reads the command id just stored, so the id must be set
                        // first.
                        SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                    
                    case BusinessEnums.MainMenuAction.Bindings:
                        SwitchView(BusinessEnums.MainMenuAction.Bindings);
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region ucDeviceInformation

        /// <summary>
        /// Closing device info goes back to the default view picked by the command id.
        /// </summary>
        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region ucImportFile

        /// <summary>
        /// Switches back to the default view before the imported values reach the hardware
        /// configuration control. After that, the async action is run against the refresh button's
        /// client id.
        /// </summary>
        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);

                ucCylenorDL110Configuration.BindData(e.ImportParams, e.ImportEntireDevice, e.ImportNameLMOs);

                WebUtilities.RunAsyncAction(Page, bRefreshImport.ClientID);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bRefreshImport_Click(object sender, EventArgs e)
        {
            // If a usercontrol that is not directly placed within another usercontrol declared in ascx with
            // run="server" e. g. within a panel, then this button is needed as otherwise that user control
            // would not be able to do postbacks
        }

        /// <summary>
        /// Cancelling the import only returns to the default view; nothing is bound.
        /// </summary>
        protected void ucImportFile_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region ucCopyData

        /// <summary>
        /// Copied entities are handed to the hardware configuration control after the copy view is
        /// hidden.
        /// </summary>
        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);

                ucCylenorDL110Configuration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Cancel only leaves the copy view; no data is passed on.
        /// </summary>
        protected void ucCopyData_Cancel(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region ucBindingsPool

        /// <summary>
        /// Leaving the bindings view returns to the default view.
        /// </summary>
        protected void ucBindingsPool_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region ucCylenorDL110Configuration

        /// <summary>
        /// The configuration control raises this event, and the bottom bar is asked to update its
        /// save permission.
        /// </summary>
        protected void ucCylenorDL110Configuration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region ucAbout

        /// <summary>
        /// Leaving the about view returns to the default view.
        /// </summary>
        protected void ucAbout_Close(object sender, EventArgs e)
        {
            try
            {
                SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        #region Configuration

        /// <summary>
        /// A new choice only swaps which configuration control is visible; neither is rebound.
        /// </summary>
        protected void rblConfigurationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SwitchViewConfiguration();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Raised by the hardware configuration control once an import finishes. Get rereads data
        /// for the current command id, then a localised message from key "158" with an empty
        /// argument is shown. If Get throws, that message is not shown, and the exception text
        /// appears instead.
        /// </summary>
        protected void ucCylenorDL110Configuration_ImportCompleted(object sender, EventArgs e)
        {
            try
            {
                Get();
                Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("158", true), ""));
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        #endregion Event Handlers
    }
}
