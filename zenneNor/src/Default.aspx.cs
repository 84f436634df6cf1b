/*
 * Entry page that picks one plug-in control and binds it. On a first request, while the session's
 * plug-in init is not done, it checks the browser. A supported browser leads to environment setup
 * from the query string and to the control matching the session's plug-in type; otherwise the
 * browser capabilities control is shown. Every request, postbacks included, sets the title from
 * the plug-in type.
 */
using zenneNor.Business;
using System;
using System.Collections.Specialized;
using System.Web.UI;

namespace zenneNor
{
  /// <summary>
  /// </summary>
  public partial class Default : System.Web.UI.Page
  {
    #region Visualisation 

    /// <summary>
    /// Each case makes exactly one control visible and binds it; a type with no case only gets
    /// message key 40.
    /// </summary>
    private void LoadPlugIn(BusinessEnums.PlugInType plugInType)
    {
      switch (plugInType)
      {
        case BusinessEnums.PlugInType.Switch:
          this.ucSwitch.Visible = true;
          this.ucSwitch.BindData();
          break;
        case BusinessEnums.PlugInType.LightSensor:
          this.ucLightSensor.Visible = true;
          this.ucLightSensor.BindData();
          break;
        case BusinessEnums.PlugInType.TempSensor:
          this.ucTempSensor.Visible = true;
          this.ucTempSensor.BindData();
          break;
        case BusinessEnums.PlugInType.OccupancySensor:
          this.ucOccupancySensor.Visible = true;
          this.ucOccupancySensor.BindData();
          break;
        case BusinessEnums.PlugInType.RelativeHumiditySensor:
          this.ucRelativeHumiditySensor.Visible = true;
          this.ucRelativeHumiditySensor.BindData();
          break;
        case BusinessEnums.PlugInType.AirQualitySensor:
          this.ucAirQualitySensor.Visible = true;
          this.ucAirQualitySensor.BindData();
          break;
        case BusinessEnums.PlugInType.CommandModule:
          this.ucCommandModule.Visible = true;
          this.ucCommandModule.BindData();
          break;
        case BusinessEnums.PlugInType.BinaryInput:
          this.ucBinaryInput.Visible = true;
          this.ucBinaryInput.BindData();
          break;
        case BusinessEnums.PlugInType.SpaceComfortController:
          this.ucSpaceComfortController.Visible = true;
          this.ucSpaceComfortController.BindData();
          break;
        case BusinessEnums.PlugInType.OccupancyController:
          this.ucOccupancyController.Visible = true;
          this.ucOccupancyController.BindData();
          break;
        case BusinessEnums.PlugInType.HvacActuator:
          this.ucHvacActuator.Visible = true;
          this.ucHvacActuator.BindData();
          break;
        case BusinessEnums.PlugInType.ThermoController:
          this.ucThermoController.Visible = true;
          this.ucThermoController.BindData();
          break;
        case BusinessEnums.PlugInType.DewPointCalculator:
          this.ucDewPointCalculator.Visible = true;
          this.ucDewPointCalculator.BindData();
          break;
        case BusinessEnums.PlugInType.ScenePanel:
          this.ucScenePanel.Visible = true;
          this.ucScenePanel.BindData();
          break;
        case BusinessEnums.PlugInType.ConstantLightController:
          this.ucConstantLightController.Visible = true;
          this.ucConstantLightController.BindData();
          break;
        case BusinessEnums.PlugInType.GroupController:
          this.ucGroupController.Visible = true;
          this.ucGroupController.BindData();
          break;
        case BusinessEnums.PlugInType.LampActuator:
          this.ucLampActuator.Visible = true;
          this.ucLampActuator.BindData();
          break;
        case BusinessEnums.PlugInType.cylenorDL110:
          this.ucCylenorDL110.Visible = true;
          this.ucCylenorDL110.BindData();
          break;
        case BusinessEnums.PlugInType.cylenorDL110MR:
          this.ucCylenorDL110MR.Visible = true;
          this.ucCylenorDL110MR.BindData();
          break;
        default:
          Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("40", true), ""));
          break;
      }
    }

    private void LoadPlugIn(NameValueCollection initParams)
    {
      // Init failure shows key 43 and loads no control.
      if (EnvironmentHelper.InitPlugInEnvironment(initParams))
      {
        BusinessEnums.PlugInType plugInType = default(BusinessEnums.PlugInType);
        // A failing read is swallowed and the enum's default value is used, which reaches
        // whichever case matches it, or else the default branch.
        try { plugInType = EnvironmentHelper.Session.CurrentPlugInType; }
        catch { }
        this.LoadPlugIn(plugInType);
      }
      else
      {
        Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("43", true), ""));
      }
    }

    #endregion

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
      // Skipped on postbacks and whenever the session already reports init as done.
      if (!this.IsPostBack && !EnvironmentHelper.Session.CurrentPlugInInitDone)
      {
        try
        {
          if (WebUtilities.CheckBrowserCapabilities(this.Request.Browser))
          {
            this.LoadPlugIn(this.Request.QueryString);
          }
          else
          {
            this.ucBrowserCapabilities.Visible = true;
            this.ucBrowserCapabilities.BindData(this.Request.QueryString, this.Request.Browser);
          }
        }
        catch (Exception ex)
        {
          Dialog.InfoBox(this.Page, ex.Message);
        }
      }

      // Title
      BusinessEnums.PlugInType plugInType = default(BusinessEnums.PlugInType);
      // Swallowed here as well, so the title is still set when the plug-in type cannot be read.
      try { plugInType = EnvironmentHelper.Session.CurrentPlugInType; }
      catch { }
      this.Title = BusinessEnums.ToInfoString(plugInType);
    }

    #endregion
  }
}
