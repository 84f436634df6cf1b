/*
 * Hosts the thermo controller plug-in page: a menu, a bottom action bar and several child views,
 * of which SwitchView shows one at a time. Menu and bottom-bar events are routed here.
 * View-changing events call SwitchView, while Get and Save choose between the monitoring and
 * configuration controls from the command ID held in the session. That session command ID is
 * shared state: the Configuration and Monitoring menu actions set it before switching, and Get,
 * Save and SwitchView's default branch read it. Every event handler catches any exception and
 * shows its message in an info box instead of letting it propagate.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor {
  public partial class ThermoController : UserControl {

    /// <summary>
    /// Stores the chosen language in the session first, then rebinds the menu with the same
    /// arguments BindData uses. It then re-initializes the language of the bottom bar,
    /// configuration and monitoring controls, leaving the current view as it is.
    /// </summary>
    private void SwitchToLanguage(Enums.Language language) {
      EnvironmentHelper.Session.CurrentLanguage = language;
      ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.ThermoController, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
      this.ucBottomActionBar.InitLanguage();
      ucThermoControllerConfiguration.InitLanguage(true);
      this.ucMonitoring.InitLanguage();
    }

    /// <summary>
    /// Configuration data is loaded before the menu and bottom bar are bound, and the header is
    /// filled from the session's object header info. It ends with SwitchView(None), so the default
    /// branch decides which view is shown.
    /// </summary>
    internal void BindData() {
      this.ucThermoControllerConfiguration.BindDataMain();
      ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.ThermoController, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
      this.ucBottomActionBar.BindData();
      WebUtilities.InitHeader(this.lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
      this.SwitchView(BusinessEnums.MainMenuAction.None);
    }

    /// <summary>
    /// Every call hides all child views and stops monitoring polling, so leaving monitoring for any
    /// other view never leaves polling running. It then shows only the view for the given action,
    /// binding it as it becomes visible.
    /// </summary>
    private void SwitchView(BusinessEnums.MainMenuAction action) {
      this.ucMenu.Visible = false;
      ucBottomActionBar.Visible = false;
      this.ucDeviceInformation.Visible = false;
      this.ucImportFile.Visible = false;
      this.ucCopyData.Visible = false;
      this.ucAbout.Visible = false;
      this.ucAccessDeniedInfo.Visible = false;
      this.ucThermoControllerConfiguration.Visible = false;
      this.ucMonitoring.Visible = false;
      this.ucMonitoring.StopPolling();
      switch (action) {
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
          // The copy view receives the groups exposed by the configuration control, so copying
          // works on that control's current data.
          this.ucCopyData.BindData(ucThermoControllerConfiguration.CopyDataGroups);
          break;
        case BusinessEnums.MainMenuAction.About:
          this.ucAbout.Visible = true;
          this.ucAbout.BindData();
          break;
        default:
          // The && short-circuits: the monitoring call runs only when the configuration call
          // returns false. The access-denied notice is shown with NotSupportedCommandId only when
          // both calls return false.
          if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, this.ucThermoControllerConfiguration, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar)
            && !WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, this.ucMonitoring, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar)) {
            this.ucAccessDeniedInfo.Visible = true;
            this.ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
          }

          var currentCommand = EnvironmentHelper.Session.CurrentCommandID;
          // Polling was stopped above. When the session command is monitoring and the monitoring
          // control ended up visible, that control is rebound with true.
          if (currentCommand == ConstCommandIds.lcaCommandIdMonitor && this.ucMonitoring.Visible) {
            this.ucMonitoring.BindData(true);
          }
          break;
      }
    }

    /// <summary>
    /// Reads parameters. In monitoring mode the monitoring control is rebound; in any other mode
    /// the configuration control refreshes its data.
    /// </summary>
    private void Get() {
      var currentCommand = EnvironmentHelper.Session.CurrentCommandID;
      if (currentCommand == ConstCommandIds.lcaCommandIdMonitor) {
        this.ucMonitoring.BindData(true);
      }
      else {
        this.ucThermoControllerConfiguration.BindDataRefresh();
      }
    }

    private void Save() {
      var currentCommand = EnvironmentHelper.Session.CurrentCommandID;
      // Saving applies only to configuration. In monitoring mode, OK still closes the plug-in and
      // Apply does nothing.
      if (currentCommand != ConstCommandIds.lcaCommandIdMonitor) {
        this.ucThermoControllerConfiguration.Save();
      }
    }

    protected void Page_Load(object sender, EventArgs e) { }

    protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e) {
      try {
        switch (e.Action) {
          case BusinessEnums.BottomBarAction.OK:
            // If Save throws, ClosePlugIn is skipped and the catch shows the message, so the
            // plug-in stays open.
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
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucMenu_Action(object sender, MainMenuEventArgs e) {
      try {
        switch (e.Action) {
          case BusinessEnums.MainMenuAction.Import:
            SwitchView(BusinessEnums.MainMenuAction.Import);
            break;
          case BusinessEnums.MainMenuAction.Export:
            // Writes the session's current business object as XML into this page's response; the
            // view is not changed.
            XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
            break;
          case BusinessEnums.MainMenuAction.ReadParameters:
            this.Get();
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
            // The command ID is set before SwitchView(None), so the default branch and later Get
            // or Save calls see the new mode.
            EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
            SwitchView(BusinessEnums.MainMenuAction.None);
            break;
          case BusinessEnums.MainMenuAction.Monitoring:
            // Same pattern as Configuration, selecting monitoring mode before the view is
            // switched.
            EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
            SwitchView(BusinessEnums.MainMenuAction.None);
            break;
        }
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucDeviceInformation_Close(object sender, EventArgs e) {
      try {
        this.SwitchView(BusinessEnums.MainMenuAction.None);
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucImportFile_Import(object sender, ImportEventArgs e) {
      try {
        // The views are reset first, then the imported parameters are handed to the configuration
        // control.
        this.SwitchView(BusinessEnums.MainMenuAction.None);
        this.ucThermoControllerConfiguration.BindData(e.ImportParams);
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucImportFile_Cancel(object sender, EventArgs e) {
      try {
        this.SwitchView(BusinessEnums.MainMenuAction.None);
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucCopyData_Copy(object sender, CopyDataEventArgs e) {
      try {
        SwitchView(BusinessEnums.MainMenuAction.None);
        // Same order as import: switch back first, then apply the copied entities to the
        // configuration control.
        this.ucThermoControllerConfiguration.CompleteCopy(e.CopiedEntities);
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucCopyData_Cancel(object sender, EventArgs e) {
      try {
        SwitchView(BusinessEnums.MainMenuAction.None);
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucThermoControllerConfiguration_UpdateSavePermission(object sender, EventArgs e) {
      try {
        // Forwards the configuration control's permission-change event so the bottom bar updates
        // its save permission.
        this.ucBottomActionBar.UpdateSavePermission();
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucAbout_Close(object sender, EventArgs e) {
      try {
        SwitchView(BusinessEnums.MainMenuAction.None);
      }
      catch (Exception ex) {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }
  }
}
