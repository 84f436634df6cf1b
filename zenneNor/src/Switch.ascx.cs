/*
 * Hosts the Switch plug-in screen and routes between its child user controls: a menu, a bottom
 * action bar, and panels for configuration, monitoring, device information, import, copy, about
 * and access denied. BindData prepares the children and shows the default view. Menu and panel
 * events then call SwitchView, which hides every panel, stops monitoring polling and shows one.
 * The session's current command ID decides between configuration and monitoring, and it also
 * decides what Get and Save act on. Every child-control event handler turns an exception into an
 * info box message.
 */
using zenneNor.Business;
using System;

namespace zenneNor
{
    #region Switch

    public partial class Switch : System.Web.UI.UserControl
    {
        #region Business methods

        /// <summary>
        /// Stores the chosen language in the session, then rebinds the menu and re-initializes
        /// language on the bottom bar, configuration and monitoring controls. The device, import,
        /// copy and about panels are not touched here, and the visible panel does not change.
        /// </summary>
        private void SwitchToLanguage(Enums.Language language)
        {
            EnvironmentHelper.Session.CurrentLanguage = language;

            ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.Switch, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            this.ucBottomActionBar.InitLanguage();
            this.ucSwitchConfiguration.InitLanguage(true);
            this.ucMonitoring.InitLanguage();
        }

        /// <summary>
        /// Order: the configuration control is bound first, then the menu, the bottom bar and the
        /// header text built from the session's tech session; the view is chosen last.
        /// </summary>
        internal void BindData()
        {
            // método responsável por chamar a rotina de BindData dos filhos
            // chamados pela página aspx
            this.ucSwitchConfiguration.BindDataMain();

            // Same menu arguments as in SwitchToLanguage: the bottom bar's status and async loader
            // IDs, the Switch plug-in type and the mode derived from the session.
            this.ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.Switch, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
            this.ucBottomActionBar.BindData();

            WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

            // seleção do primeiro Menu
            this.SwitchView(BusinessEnums.MainMenuAction.None);
        }

        /// <summary>
        /// Starts by hiding every child, the menu and bottom bar included, then shows the panel for
        /// the action. In the four explicit cases nothing here makes the menu or bottom bar visible
        /// again. Only the default branch passes them on to SetCurrentVisibleUserControls.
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
            this.ucSwitchConfiguration.Visible = false;
            this.ucMonitoring.Visible = false;

            // antes de mudar de janela, é necessário descansar a janela monitoração
            this.ucMonitoring.StopPolling();

            // Import, DeviceInfo, CopyParameters and About have their own panels; every other
            // action, None included, falls to the default branch.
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
                    // The copy panel is fed the groups exposed by the configuration control.
                    this.ucCopyData.BindData(this.ucSwitchConfiguration.CopyDataGroups);
                    break;
                case BusinessEnums.MainMenuAction.About:
                    this.ucAbout.Visible = true;
                    this.ucAbout.BindData();
                    break;
                default:
                    // Configuration is tried first. Because of the && short-circuit, monitoring is
                    // tried only when the configuration call returns false, and the access-denied
                    // panel is shown only when both return false.
                    if (!WebUtilities.SetCurrentVisibleUserControls(
                        ConstCommandIds.lcaCommandIdConfigure,
                        BusinessEnums.MainMenuAction.Configuration,
                        ucSwitchConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) &&
                        !WebUtilities.SetCurrentVisibleUserControls(
                        ConstCommandIds.lcaCommandIdMonitor,
                        BusinessEnums.MainMenuAction.Monitoring,
                        ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
                    {
                        // se não é uma ação válida, mostra janela informando
                        // de que se trata de uma ação inválida
                        ucAccessDeniedInfo.Visible = true;
                        ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
                    }

                    // redirecionando a chamada da tela para a monitoração, caso ela tenha sido acionada
                    if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor && ucMonitoring.Visible)
                    {
                        // Monitoring data is bound only once its panel is visible, with the same
                        // argument that Get uses.
                        ucMonitoring.BindData(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Re-reads data for the mode set by the session command ID: monitoring is rebound, and any
        /// other command refreshes the configuration. Unlike SwitchView, it does not check which
        /// panel is visible.
        /// </summary>
        private void Get()
        {
            if (EnvironmentHelper.Session.CurrentCommandID == ConstCommandIds.lcaCommandIdMonitor)
            {
                ucMonitoring.BindData(true); 
            }
            else
            {
				ucSwitchConfiguration.BindDataRefresh();
            }
        }

        /// <summary>
        /// Under the monitoring command this does nothing, so OK only closes the plug-in and Apply
        /// has no effect.
        /// </summary>
        private void Save()
        {
            // monitoração só deve atualizar a janela de monitoração
            if (EnvironmentHelper.Session.CurrentCommandID != ConstCommandIds.lcaCommandIdMonitor)
            {
                ucSwitchConfiguration.Save();                
            }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OK saves and then closes. If Save throws, ClosePlugIn is skipped, the message goes to an
        /// info box and the plug-in stays open. Apply saves without closing, Cancel closes without
        /// saving, and any other action is ignored.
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
        /// Import, CopyParameters, DeviceInfo and About switch panels. Export, ReadParameters and
        /// the language actions act without changing the visible panel.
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
                        // Writes the session's current business object as XML into the page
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
                        // The command ID is stored before SwitchView(None) so that its default
                        // branch, and later Get and Save calls, act on the configuration mode.
                        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
                        this.SwitchView(BusinessEnums.MainMenuAction.None);

                        break;
                    case BusinessEnums.MainMenuAction.Monitoring:
                        // Same as Configuration, but selects monitoring, so Save stops saving and
                        // Get rebinds monitoring.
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
        /// Closing device information returns to the default view, as the about, import-cancel and
        /// copy-cancel handlers do.
        /// </summary>
        protected void ucDeviceInformation_Close(object sender, System.EventArgs e)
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
                this.SwitchView(BusinessEnums.MainMenuAction.None);
                // The imported parameters are bound into the configuration control only after the
                // default view is restored; if SwitchView throws, they are not applied.
                ucSwitchConfiguration.BindData(e.ImportParams);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ucImportFile_Cancel(object sender, System.EventArgs e)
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
                // The copied entities reach the configuration control after the return to the
                // default view, in the same order as an import.
                ucSwitchConfiguration.CompleteCopy(e.CopiedEntities);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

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
        /// Forwards the configuration control's save-permission event to the bottom bar's
        /// UpdateSavePermission.
        /// </summary>
        protected void ucSwitchConfiguration_UpdateSavePermission(object sender, EventArgs e)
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

    #endregion
}
