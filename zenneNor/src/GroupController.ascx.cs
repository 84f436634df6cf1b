/*
 * Runs a group controller plug-in page by hosting a menu, a bottom action bar and several child
 * views. BindData prepares the configuration control, menu, action bar and header, then calls
 * SwitchView with None. SwitchView hides every child control and then shows the view that was
 * chosen. With None, it picks configuration or monitoring from the session's CurrentCommandID.
 * That session value is the state shared by SwitchView, Get, Save and the menu handler, so it must
 * be set before any of them run. Each handler wired to a child control's event shows any exception
 * in an info box instead of letting it escape.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using zenneNor.Business;

namespace zenneNor
{
    public class GroupController : System.Web.UI.UserControl
    {
        #region controls

        protected System.Web.UI.UpdatePanel upMainContent;
        protected System.Web.UI.WebControls.Label lHeader;
        protected Menu ucMenu;
        protected KeepSessionAlive ucKeepSessionAlive;
        protected DeviceInformation ucDeviceInformation;
        protected ImportFile ucImportFile;
        protected CopyData ucCopyData;
        protected About ucAbout;
        protected AccessDeniedInfo ucAccessDeniedInfo;
        protected GroupControllerConfiguration ucGroupControllerConfiguration;
        protected Monitoring ucMonitoring;
        protected BottomActionBar ucBottomActionBar;

        #endregion  //controls

        #region methods

        /// <summary>
        /// Stores the new language in the session first, so the rebinding and InitLanguage calls
        /// that follow run after the session already holds it. The menu is rebound with the same
        /// arguments BindData uses, so its actions stay tied to the bottom bar's status and loader
        /// client IDs.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;
            this.ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID,
                this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.GroupController, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            this.ucBottomActionBar.InitLanguage();
            this.ucGroupControllerConfiguration.InitLanguage(true);
            this.ucMonitoring.InitLanguage();
        }

        /// <summary>
        /// Binds the configuration data before the menu, the bottom bar and the header. It ends
        /// with SwitchView(None), which hides the menu and bottom bar again. In this code, only the
        /// default branch of SwitchView passes them on so they can be shown.
        /// </summary>
        internal void BindData()
        {
            this.ucGroupControllerConfiguration.BindDataMain();

            this.ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID,
                this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.GroupController, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));

            this.ucBottomActionBar.BindData();
            WebUtilities.InitHeader(this.lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
            this.SwitchView(BusinessEnums.MainMenuAction.None);
        }

        /// <summary>
        /// Starts by hiding all nine child controls and stopping monitoring polling. Leaving the
        /// monitoring view therefore always ends polling, even when monitoring is picked again
        /// below.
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
            this.ucGroupControllerConfiguration.Visible = false;
            this.ucMonitoring.Visible = false;
            this.ucMonitoring.StopPolling();

            switch (action)
            {
                // DeviceInfo, Import, CopyParameters and About each show one control and bind it,
                // and the menu and bottom bar stay hidden.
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
                    // The copy view takes its groups from the configuration control, so that
                    // control must have been bound (see BindData) before copy is offered.
                    this.ucCopyData.BindData(this.ucGroupControllerConfiguration.CopyDataGroups);
                    break;
                case BusinessEnums.MainMenuAction.About:
                    this.ucAbout.Visible = true;
                    this.ucAbout.BindData();
                    break;
                default:
                    // The && short-circuits, so the monitoring check runs only when the
                    // configuration call returns false. When both return false, no main view was
                    // made visible, and the access-denied info is shown with
                    // NotSupportedCommandId.
                    if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, 
                        this.ucGroupControllerConfiguration, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar) &&
                        !WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, 
                        this.ucMonitoring, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar))
                    {
                        this.ucAccessDeniedInfo.Visible = true;
                        this.ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                    }

                    // Read again after the visibility checks, because polling was stopped above
                    // and must be restarted with initial data whenever the monitoring view is
                    // shown.
                    ConstCommandIds actionCommand = EnvironmentHelper.Session.CurrentCommandID;
                    // Only the monitor command needs extra work here. With the configure command
                    // or any other ID, nothing more happens after the visibility checks.
                    switch (actionCommand)
                    {
                        case ConstCommandIds.lcaCommandIdMonitor:
                            if (this.ucMonitoring.Visible)
                                this.ucMonitoring.BindData(true);
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Re-reads data for the mode in CurrentCommandID. In monitoring mode it rebinds monitoring
        /// with true; in every other mode it refreshes the configuration control.
        /// </summary>
        private void Get()
        {
            ConstCommandIds actionCommand = EnvironmentHelper.Session.CurrentCommandID;

            switch (actionCommand)
            {
                case ConstCommandIds.lcaCommandIdMonitor:
                    this.ucMonitoring.BindData(true);
                    break;
                default:
                    this.ucGroupControllerConfiguration.BindDataRefresh();
                    break;
            }
        }

        /// <summary>
        /// Monitoring has nothing to save. So in monitor mode, OK only closes the plug-in and Apply
        /// does nothing.
        /// </summary>
        private void Save()
        {
            ConstCommandIds actionCommand = EnvironmentHelper.Session.CurrentCommandID;

            switch (actionCommand)
            {
                case ConstCommandIds.lcaCommandIdMonitor:
                    break;
                default:
                    this.ucGroupControllerConfiguration.Save();
                    break;
            }
        }

        #endregion  //methods

        #region events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For OK, Save runs before ClosePlugIn. If Save throws, the close is never reached, the
        /// exception message is shown, and the plug-in stays open with the user's edits. Cancel
        /// closes without saving. Apply saves and stays open.
        /// </summary>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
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
        /// Routes menu choices: some switch the view, Export streams the business object's XML to
        /// the response, ReadParameters reloads data, and the language entries rebind in a new
        /// language. Actions not listed here are ignored.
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
                        // Export does not touch view visibility; it writes straight to the page's
                        // response.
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
                        // The command ID must be set before SwitchView(None), because its default
                        // branch, Get and Save all read it from the session to decide between
                        // configuration and monitoring.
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
        /// Closing device information returns to the main view, which the session's current command
        /// ID selects.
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

        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                // Returns to the main view first and then loads the imported parameters into the
                // configuration control. This happens even when the session command makes the
                // default branch show monitoring instead.
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                this.ucGroupControllerConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Cancelling the import drops nothing into the configuration control; it only returns to
        /// the main view.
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

        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                // The copied entities go back to the configuration control, the same control that
                // supplied CopyDataGroups to the copy view.
                this.ucGroupControllerConfiguration.CompleteCopy(e.CopiedEntities);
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
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Raised by the configuration control when whether saving is allowed may have changed, so
        /// the bottom bar can refresh its save state.
        /// </summary>
        protected void ucGroupControllerConfiguration_UpdateSavePermission(object sender, EventArgs e)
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
        /// Closing About returns to the same main view selection as every other close or cancel
        /// handler.
        /// </summary>
        protected void ucAbout_Close(object sender, EventArgs e)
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

        #endregion  //Events
    }
}
