using zenneNor.Business;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace zenneNor
{

    /// <summary>
    /// Class DewPointCalculator.
    /// Implements the <see cref="System.Web.UI.UserControl" />
    /// </summary>
    /// <seealso cref="System.Web.UI.UserControl" />
    public class DewPointCalculator : System.Web.UI.UserControl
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
        protected DewPointCalculatorConfiguration ucDewPointCalculatorConfiguration;
        protected Monitoring ucMonitoring;
        protected BottomActionBar ucBottomActionBar;

        /// <summary>
        /// Switches to language.
        /// </summary>
        /// <param name="language">The language.</param>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;

            // The menu is rebound, not only relabelled, because its items come from the session
            // language set just above. It gets the same arguments as in BindData, so the menu
            // after a language change matches the one from the first bind.
            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.DewPointCalculator, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.InitLanguage();
            // The child controls are refreshed in place and the current view is kept. SwitchView
            // is not called, so a dialog view such as About stays open.
            ucDewPointCalculatorConfiguration.InitLanguage(true);
            ucMonitoring.InitLanguage();
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        internal void BindData()
        {
            // The configuration is bound before the menu and action bar. The copy view and Save
            // both depend on the state it loads.
            ucDewPointCalculatorConfiguration.BindDataMain();

            ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.DewPointCalculator, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            ucBottomActionBar.BindData();
            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
            // UNDEFINED falls through to the default branch, so the first view shown is chosen
            // from the session's current command ID.
            SwitchView(BusinessEnums.MainMenuAction.None);
        }


        /// <summary>
        /// Switches the view.
        /// </summary>
        private void SwitchView(BusinessEnums.MainMenuAction action)
        {
            // Every child view and the menu and action bar are hidden first, so each case only has
            // to turn on what it needs. A view left out of this list would stay visible beside the
            // newly chosen one.
            ucMenu.Visible = false;
            ucBottomActionBar.Visible = false;
            ucDeviceInformation.Visible = false;
            ucImportFile.Visible = false;
            ucCopyData.Visible = false;
            ucAbout.Visible = false;
            ucAccessDeniedInfo.Visible = false;
            ucDewPointCalculatorConfiguration.Visible = false;
            ucMonitoring.Visible = false;
            // Polling is stopped on every switch, including a switch back to monitoring. The
            // monitoring branch below starts it again through BindData, so leaving monitoring
            // never leaves a poll running behind a hidden view.
            ucMonitoring.StopPolling();
           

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
                    // The copy view works on the groups held by the configuration control, so the
                    // configuration must already be bound. BindData binds it through BindDataMain
                    // before any menu action can reach this case.
                    ucCopyData.BindData(ucDewPointCalculatorConfiguration.CopyDataGroups);
                    break;
                case BusinessEnums.MainMenuAction.About:
                    ucAbout.Visible = true;
                    ucAbout.BindData();
                    break;
                default:
                    // The default branch is the main view. Configuration is tried first and
                    // monitoring only if it was not shown; the helper decides from the current
                    // command ID and access rights, and it also sets the menu, action bar and
                    // access-denied info. Access denied is shown here only when neither call shows
                    // anything.
                    if (!WebUtilities.SetCurrentVisibleUserControls((ConstCommandIds)Enums.CommandId.DewPointCalculatorConfiguration, BusinessEnums.MainMenuAction.Configuration,
                        ucDewPointCalculatorConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        if (!WebUtilities.SetCurrentVisibleUserControls((ConstCommandIds)Enums.CommandId.DewPointCalculatorMonitoring, BusinessEnums.MainMenuAction.Monitoring,
                         ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                        {
                            ucAccessDeniedInfo.Visible = true;
                            ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                        }
                    // This runs after the visibility calls, whichever of them succeeded. Only
                    // monitoring needs rebinding on each entry, because its polling was stopped
                    // above; configuration keeps the data it already bound.
                    switch (EnvironmentHelper.Session.CurrentCommandID)
                    {
                        case (ConstCommandIds)Enums.CommandId.DewPointCalculatorMonitoring:
                            if (ucMonitoring.Visible)
                                ucMonitoring.BindData(true);
                            break;
                        default:
                            break;
                    }
                    break;
            }     
        }


        /// <summary>
        /// Gets this instance.
        /// </summary>
        private void Get()
        {
            // Refresh acts on the main view named by the session command ID. Any ID other than
            // monitoring is treated as configuration, so an unexpected ID rebinds the
            // configuration.
            switch ((Enums.CommandId)EnvironmentHelper.Session.CurrentCommandID)
            {
                case Enums.CommandId.DewPointCalculatorMonitoring:
                    ucMonitoring.BindData(true);
                    break;
                default:
                    ucDewPointCalculatorConfiguration.BindDataRefresh();
                    break;
            }
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        private void Save()
        {
            // In monitoring there is nothing to save, so SAVE just closes and APPLY does nothing.
            // Every other command ID saves the configuration.
            switch ((Enums.CommandId)EnvironmentHelper.Session.CurrentCommandID)
            {
                case Enums.CommandId.DewPointCalculatorMonitoring:
                    break;
                default:
                    ucDewPointCalculatorConfiguration.Save();
                    break;
            }
        }

        #region EventHandlers

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Handles the Action event of the ucBottomActionBar control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BottomBarEventArgs" /> instance containing the event data.</param>
        protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case BusinessEnums.BottomBarAction.OK:
                        // Save runs before the plug-in closes. If it throws, the catch below shows
                        // the message and the plug-in stays open with the edits still in place.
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
            catch (Exception exc)
            {
                // Errors from every handler are shown as an info box and not rethrown, so a failed
                // action keeps the page in its current state instead of producing an error page.
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the Action event of the ucMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MainMenuEventArgs" /> instance containing the event data.</param>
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
                        // The export writes into the page response and does not change the view.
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
                        // The command ID is set before SwitchView because the default branch reads
                        // it to pick between configuration and monitoring. Swapping these two
                        // lines would show the previous view.
                        EnvironmentHelper.Session.CurrentCommandID = (ConstCommandIds)Enums.CommandId.DewPointCalculatorConfiguration;
                        this.SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                    case BusinessEnums.MainMenuAction.Monitoring:
                        EnvironmentHelper.Session.CurrentCommandID = (ConstCommandIds)Enums.CommandId.DewPointCalculatorMonitoring;
                        this.SwitchView(BusinessEnums.MainMenuAction.None);
                        break;
                }

            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the Close event of the ucDeviceInformation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the Import event of the ucImportFile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ImportEventArgs" /> instance containing the event data.</param>
        protected void ucImportFile_Import(object sender, ImportEventArgs e)
        {
            try
            {
                // The main view is restored before the imported values are bound. The
                // configuration control is then visible when it receives them, and polling is
                // already stopped.
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                this.ucDewPointCalculatorConfiguration.BindData(e.ImportParams);
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the Cancel event of the ucImportFile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void ucImportFile_Cancel(object sender, EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the Copy event of the ucCopyData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CopyDataEventArgs" /> instance containing the event data.</param>
        protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
        {
            try
            {
                // As with import, the view switches back first and the copied entities are then
                // merged into the configuration.
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                this.ucDewPointCalculatorConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the Cancel event of the ucCopyData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void ucCopyData_Cancel(object sender, EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the UpdateSavePermission event of the ucDewPointCalculatorConfiguration control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void ucDewPointCalculatorConfiguration_UpdateSavePermission(object sender, EventArgs e)
        {
            try
            {
                // The configuration raises this when its save rights change, so the action bar can
                // enable or disable its save buttons to match.
                this.ucBottomActionBar.UpdateSavePermission();
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        /// <summary>
        /// Handles the Close event of the ucAbout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void ucAbout_Close(object sender, EventArgs e)
        {
            try
            {
                this.SwitchView(BusinessEnums.MainMenuAction.None);
            }
            catch (Exception exc)
            {
                Dialog.InfoBox(this.Page, exc.Message);
            }
        }

        #endregion
    }
}
