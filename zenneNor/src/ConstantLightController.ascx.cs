/*
 * Hosts the constant light controller plug-in page and decides which child user control is shown.
 * Menu, bottom bar and child-control events all funnel into SwitchView, which first hides every
 * child, then shows either a one-off panel (device info, import, copy, about) or the view chosen
 * by the session's CurrentCommandID. State is shared through EnvironmentHelper.Session: the
 * command ID picks the view, and CurrentCalibrationObject holds an unfinished calibration that is
 * rolled back whenever the view changes. BindData is the entry point and must run before the user
 * interacts, since it binds the menu, bottom bar and header and selects the first view.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
  public partial class ConstantLightController : System.Web.UI.UserControl
  {
    /// <summary>
    /// Stores the new language in the session first, so the menu rebind and each child's
    /// InitLanguage read the new value. The menu is rebound with the same arguments as in BindData
    /// rather than given an InitLanguage call.
    /// </summary>
    private void SwitchToLanguage(Enums.Language language)
    {
      EnvironmentHelper.Session.CurrentLanguage = language;

      ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.ConstantLightController, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
      this.ucBottomActionBar.InitLanguage();
      this.ucConstantLightControllerConfiguration.InitLanguage(true);
      this.ucConstantLightControllerCalibration.InitLanguage();
      this.ucMonitoring.InitLanguage();
    }

    /// <summary>
    /// Binds the configuration data before anything else, so it is loaded even when the starting
    /// command ID shows calibration or monitoring. Ends with SwitchView(None), which shows the view
    /// for the session's current command ID.
    /// </summary>
    internal void BindData()
    {
      this.ucConstantLightControllerConfiguration.BindDataMain();

      this.ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.ConstantLightController, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
      this.ucBottomActionBar.BindData();

      WebUtilities.InitHeader(lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

      this.SwitchView(BusinessEnums.MainMenuAction.None);
    }

    /// <summary>
    /// Every path starts from the same cleared state: all children hidden, monitoring polling
    /// stopped, any open calibration rolled back. So no earlier view keeps running or leaves
    /// unsaved calibration changes on the device. The one-off actions return early. Other actions
    /// fall through to the command-ID logic.
    /// </summary>
    private void SwitchView(BusinessEnums.MainMenuAction action)
    {
      this.ucMenu.Visible = false;

      this.ucBottomActionBar.Visible = false;
      this.ucBottomActionBar.HideButtons(false);

      this.ucDeviceInformation.Visible = false;

      this.ucImportFile.Visible = false;
      this.ucCopyData.Visible = false;
      this.ucAbout.Visible = false;
      this.ucAccessDeniedInfo.Visible = false;

      this.ucConstantLightControllerConfiguration.Visible = false;
      this.ucConstantLightControllerCalibration.Visible = false;
      this.ucMonitoring.Visible = false;

      this.ucMonitoring.StopPolling();

      // Runs on every view change, so leaving the calibration wizard by any route restores the
      // cached values.
      this.CancelCalibration();

      switch (action)
      {
        case BusinessEnums.MainMenuAction.DeviceInfo:
          this.ucDeviceInformation.Visible = true;

          this.ucDeviceInformation.BindData();
          return;
        case BusinessEnums.MainMenuAction.Import:
          this.ucImportFile.Visible = true;

          this.ucImportFile.BindData();
          return;
        case BusinessEnums.MainMenuAction.CopyParameters:
          this.ucCopyData.Visible = true;

          this.ucCopyData.BindData(this.ucConstantLightControllerConfiguration.CopyDataGroups);
          return;
        case BusinessEnums.MainMenuAction.About:
          this.ucAbout.Visible = true;

          this.ucAbout.BindData();
          return;
      }

      // Standard cases
      if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, ucConstantLightControllerConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) &&
         !WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdCalibrate, BusinessEnums.MainMenuAction.Calibration, ucConstantLightControllerCalibration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar) &&
         !WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, ucMonitoring, ucAccessDeniedInfo, ucMenu, ucBottomActionBar))
      {
        // Reached only when none of the three calls above returns true, meaning the session's
        // command ID matched no supported view. The && chain stops at the first call that returns
        // true.
        ucAccessDeniedInfo.Visible = true;

        ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
      }

      // Runs after visibility is decided, so each view is bound for the command ID it belongs to.
      switch (EnvironmentHelper.Session.CurrentCommandID)
      {
        case ConstCommandIds.lcaCommandIdCalibrate:
          // Calibration is bound here even if access was denied above. Monitoring is bound only
          // when its control actually became visible.
          ucBottomActionBar.HideButtons(true);

          ucConstantLightControllerCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
          return;
        case ConstCommandIds.lcaCommandIdMonitor:
          if (ucMonitoring.Visible)
            ucMonitoring.BindData(true);
          return;
      }
    }

    /// <summary>
    /// Reloads the data of the current view. An open calibration is rolled back first, so the
    /// calibration wizard restarts from fresh device values.
    /// </summary>
    private void Get()
    {
      this.CancelCalibration();

      switch (EnvironmentHelper.Session.CurrentCommandID)
      {
        case ConstCommandIds.lcaCommandIdCalibrate:
          ucConstantLightControllerCalibration.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID);
          return;
        case ConstCommandIds.lcaCommandIdMonitor:
          ucMonitoring.BindData(true);
          return;
        default:
          this.ucConstantLightControllerConfiguration.BindDataRefresh();
          return;
      }
    }

    /// <summary>
    /// Only the configuration view has values to save. OK and Apply do nothing under the
    /// calibration and monitoring command IDs.
    /// </summary>
    private void Save()
    {
      switch (EnvironmentHelper.Session.CurrentCommandID)
      {
        case ConstCommandIds.lcaCommandIdCalibrate:
        case ConstCommandIds.lcaCommandIdMonitor:
          break;
        default:
          this.ucConstantLightControllerConfiguration.Save();
          break;
      }
    }

    /// <summary>
    /// Uses a type-checked cast, so a calibration object of another type is left alone. The session
    /// slot is cleared after restoring, so a second call does nothing.
    /// </summary>
    private void CancelCalibration()
    {
      ConstantLightControllerCalibrationBusiness currentCalibrationObject = EnvironmentHelper.Session.CurrentCalibrationObject as ConstantLightControllerCalibrationBusiness;

      if (currentCalibrationObject != null)
      {
        currentCalibrationObject.RestoreCache(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession);

        EnvironmentHelper.Session.CurrentCalibrationObject = null;
      }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// If Save throws on OK, ClosePlugIn is never reached. The catch shows the message and the
    /// plug-in stays open for correction.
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
    /// Configuration, Calibration and Monitoring only change the session command ID and then call
    /// SwitchView(None), which picks the view from that ID. Export writes the current business
    /// object as XML into the page response without changing the view.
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
            SwitchToLanguage(Enums.Language.English);
            break;
          case BusinessEnums.MainMenuAction.LanguageGerman:
            SwitchToLanguage(Enums.Language.German);
            break;
          case BusinessEnums.MainMenuAction.LanguageFrench:
            SwitchToLanguage(Enums.Language.French);
            break;
          case BusinessEnums.MainMenuAction.DeviceInfo:
            this.SwitchView(BusinessEnums.MainMenuAction.DeviceInfo);
            break;
          case BusinessEnums.MainMenuAction.About:
            this.SwitchView(BusinessEnums.MainMenuAction.About);
            break;
          case BusinessEnums.MainMenuAction.Configuration:
            EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;

            this.SwitchView(BusinessEnums.MainMenuAction.None);
            break;
          case BusinessEnums.MainMenuAction.Calibration:
            EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdCalibrate;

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

    #region UCDeviceInformation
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
    #endregion

    #region UCImportFile
    /// <summary>
    /// Switches back to the standard view first, then loads the imported parameters into the
    /// configuration control.
    /// </summary>
    protected void ucImportFile_Import(object sender, ImportEventArgs e)
    {
      try
      {
        this.SwitchView(BusinessEnums.MainMenuAction.None);

        this.ucConstantLightControllerConfiguration.BindData(e.ImportParams);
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
    #endregion

    #region UCCopyData
    /// <summary>
    /// Returns to the standard view, then hands the copied entities to the configuration control to
    /// finish the copy.
    /// </summary>
    protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
    {
      try
      {
        this.SwitchView(BusinessEnums.MainMenuAction.None);

        this.ucConstantLightControllerConfiguration.CompleteCopy(e.CopiedEntities);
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
    #endregion

    #region UCConstantLightControllerConfiguration
    /// <summary>
    /// Lets the bottom bar refresh its save button whenever the configuration control reports a
    /// change in save permission.
    /// </summary>
    protected void ucConstantLightControllerConfiguration_UpdateSavePermission(object sender, System.EventArgs e)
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
    #endregion

    #region UCAbout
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

    #region UCConstantLightControllerCalibration
    /// <summary>
    /// The wizard's cancel path has already restored the cache. Clearing the session object here
    /// keeps CancelCalibration inside SwitchView from restoring it a second time. The command ID is
    /// reset, so the configuration view is shown.
    /// </summary>
    protected void ucConstantLightControllerCalibration_Close(object sender, EventArgs e)
    {
      try
      {
        EnvironmentHelper.Session.CurrentCalibrationObject = null;

        EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;

        SwitchView(BusinessEnums.MainMenuAction.None);
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }
    #endregion
  }
}
