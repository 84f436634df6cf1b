/*
 * Lets a user set up the software objects of one device: choose a function for each object,
 * optionally create automatic bindings, and edit each object's settings on the sensor, controller
 * and actuator tabs. Two session values are shared by every method: the current business object
 * and the software configuration object list. BindData loads a fresh list from the base tech
 * session, stores it in the session and binds one editor per list item. Save writes the editors
 * back into that same session list, so BindData must run first. Save then persists the list and
 * rebinds. SaveStatePreconfiguration copies the function choices into the business object and
 * switches each object to its chosen function.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;

using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Web Forms user control for the software objects of a CylenorDL110 device. It has a
    /// preconfiguration tab that assigns a function to each object and can bind them automatically,
    /// plus sensor, controller and actuator tabs that edit each object's settings. It reads and
    /// writes the business object and the software configuration object list held in the session,
    /// so it only works after the surrounding page has set both up.
    /// </summary>
    public class CylenorDL110ConfigurationSW : System.Web.UI.UserControl
    {
        #region Controls
        /// <summary>
        /// Server-side references to the markup controls; each row/control pair below is shown or
        /// hidden by BindData or BindFunctionRelatedData.
        /// </summary>
        protected HtmlGenericControl mainBodyContent;
        protected AjaxControlToolkit.TabContainer tcSWMain;
        protected AjaxControlToolkit.TabPanel tSWPreConfiguration;
        /// <summary>
        /// Function selector whose SelectedValue and IsAirQualityUsed drive the function dropdowns,
        /// the graphic, the preconfiguration and the automatic bindings; its UserDefined value
        /// turns the function rows off.
        /// </summary>
        protected ValteVelSystem ucValteVelSystemSCC;
        /// <summary>
        /// Table holding the function rows; BindFunctionRelatedData hides every row in it that has
        /// a non-blank ID when UserDefined is selected.
        /// </summary>
        protected HtmlTable tblSWObjects;
        protected HtmlTableRow trFunctionOccupancyController;
        protected Label lFunctionOccupancyController;
        protected DropDownList ddlFunctionOccupancyController;
        protected HtmlTableRow trFunctionDewPointCalculator;
        protected Label lFunctionDewPointCalculator;
        protected DropDownList ddlFunctionDewPointCalculator;
        protected HtmlTableRow trFunctionThermoController;
        protected Label lFunctionThermoController;
        protected DropDownList ddlFunctionThermoController;
        protected HtmlTableRow trFunctionInputs;
        protected Label lFunctionInputs;
        protected HtmlTableRow trFunctionOccupancySensor;
        protected Label lFunctionOccupancySensor;
        protected DropDownList ddlFunctionOccupancySensor;
        /// <summary>
        /// The function rows count from 0 while the editor rows count from 1: trFunctionTempSensor0
        /// belongs to the same object as trTempSensor1, and the same offset holds for the binary
        /// inputs and HVAC actuators.
        /// </summary>
        protected HtmlTableRow trFunctionTempSensor0;
        protected Label lFunctionTempSensor0;
        protected DropDownList ddlFunctionTempSensor0;
        protected HtmlTableRow trFunctionTempSensor1;
        protected Label lFunctionTempSensor1;
        protected DropDownList ddlFunctionTempSensor1;
        protected HtmlTableRow trFunctionAirQualitySensor;
        protected Label lFunctionAirQualitySensor;
        protected DropDownList ddlFunctionAirQualitySensor;
        protected HtmlTableRow trFunctionRelativeHumiditySensor;
        protected Label lFunctionRelativeHumiditySensor;
        protected DropDownList ddlFunctionRelativeHumiditySensor;
        protected HtmlTableRow trFunctionCommandModule;
        protected Label lFunctionCommandModule;
        protected DropDownList ddlFunctionCommandModule;
        protected HtmlTableRow trFunctionBinaryInput0;
        protected Label lFunctionBinaryInput0;
        protected DropDownList ddlFunctionBinaryInput0;
        protected HtmlTableRow trFunctionBinaryInput1;
        protected Label lFunctionBinaryInput1;
        protected DropDownList ddlFunctionBinaryInput1;
        protected HtmlTableRow trFunctionBinaryInput2;
        protected Label lFunctionBinaryInput2;
        protected DropDownList ddlFunctionBinaryInput2;
        protected HtmlTableRow trFunctionBinaryInput3;
        protected Label lFunctionBinaryInput3;
        protected DropDownList ddlFunctionBinaryInput3;
        protected HtmlTableRow trFunctionOutputs;
        protected Label lFunctionOutputs;
        protected HtmlTableRow trFunctionHvacActuator0;
        protected Label lFunctionHvacActuator0;
        protected DropDownList ddlFunctionHvacActuator0;
        protected HtmlTableRow trFunctionHvacActuator1;
        protected Label lFunctionHvacActuator1;
        protected DropDownList ddlFunctionHvacActuator1;
        protected HtmlTableRow trFunctionHvacActuator2;
        protected Label lFunctionHvacActuator2;
        protected DropDownList ddlFunctionHvacActuator2;
        protected HtmlTableRow trFunctionHvacActuator3;
        protected Label lFunctionHvacActuator3;
        protected DropDownList ddlFunctionHvacActuator3;
        protected HtmlTableRow trFunctionHvacActuator4;
        protected Label lFunctionHvacActuator4;
        protected DropDownList ddlFunctionHvacActuator4;
        protected HtmlTableRow trFunctionHvacActuator5;
        protected Label lFunctionHvacActuator5;
        protected DropDownList ddlFunctionHvacActuator5;
        protected HtmlTableRow trFunctionHvacActuator6;
        protected Label lFunctionHvacActuator6;
        protected DropDownList ddlFunctionHvacActuator6;
        protected HtmlTableRow trFunctionHvacActuator7;
        protected Label lFunctionHvacActuator7;
        protected DropDownList ddlFunctionHvacActuator7;
        protected HtmlTableRow trFunctionBindings;
        protected Label lDoBindings;
        /// <summary>
        /// Its state is stored in the business object and, together with a non-UserDefined
        /// function, decides whether DoPreconfiguration replaces the automatic bindings.
        /// </summary>
        protected CheckBox cbDoBindings;
        protected HtmlTableRow trFunctionBindingsDelete;
        /// <summary>
        /// Handled by bDeleteBindings_Click, which removes the last automatic bindings without
        /// touching the function choices.
        /// </summary>
        protected Button bDeleteBindings;
        /// <summary>
        /// Graphic redrawn from the selected function and the air-quality flag whenever either of
        /// them changes.
        /// </summary>
        protected GraphicsValteVelFunctionsSCC ucGraphicsValteVelFunctionsSCC;
        protected AjaxControlToolkit.TabPanel tSWSensors;
        /// <summary>
        /// Each tr/uc pair below is one object editor; BindData binds the editor and shows the row
        /// only when its list item exists and, for most sensors and actuators, the business object
        /// reports the object as available.
        /// </summary>
        protected HtmlTableRow trLightSensor;
        protected SoftwareConfigurationObject ucLightSensor;
        protected HtmlTableRow trOccupancySensor;
        protected SoftwareConfigurationObject ucOccupancySensor;
        protected HtmlTableRow trTempSensor1;
        protected SoftwareConfigurationObject ucTempSensor1;
        protected HtmlTableRow trTempSensor2;
        protected SoftwareConfigurationObject ucTempSensor2;
        protected HtmlTableRow trAirQualitySensor;
        protected SoftwareConfigurationObject ucAirQualitySensor;
        protected HtmlTableRow trRelativeHumiditySensor;
        protected SoftwareConfigurationObject ucRelativeHumiditySensor;
        protected HtmlTableRow trCommandModule;
        protected SoftwareConfigurationObject ucCommandModule;
        protected HtmlTableRow trBinaryInput1;
        protected SoftwareConfigurationObject ucBinaryInput1;
        protected HtmlTableRow trBinaryInput2;
        protected SoftwareConfigurationObject ucBinaryInput2;
        protected HtmlTableRow trBinaryInput3;
        protected SoftwareConfigurationObject ucBinaryInput3;
        protected HtmlTableRow trBinaryInput4;
        protected SoftwareConfigurationObject ucBinaryInput4;
        protected HtmlTableRow trSwitch1;
        protected SoftwareConfigurationObject ucSwitch1;
        protected HtmlTableRow trSwitch2;
        protected SoftwareConfigurationObject ucSwitch2;
        protected HtmlTableRow trSwitch3;
        protected SoftwareConfigurationObject ucSwitch3;
        protected HtmlTableRow trSwitch4;
        protected SoftwareConfigurationObject ucSwitch4;
        protected HtmlTableRow trSwitch5;
        protected SoftwareConfigurationObject ucSwitch5;
        protected HtmlTableRow trSwitch6;
        protected SoftwareConfigurationObject ucSwitch6;
        protected HtmlTableRow trSwitch7;
        protected SoftwareConfigurationObject ucSwitch7;
        protected HtmlTableRow trSwitch8;
        protected SoftwareConfigurationObject ucSwitch8;
        protected HtmlTableRow trScenePanel;
        protected SoftwareConfigurationObject ucScenePanel;
        protected AjaxControlToolkit.TabPanel tSWControllers;
        protected HtmlTableRow trOccupancyController;
        protected SoftwareConfigurationObject ucOccupancyController;
        protected HtmlTableRow trDewPointCalculator;
        protected SoftwareConfigurationObject ucDewPointCalculator;
        protected HtmlTableRow trSpaceComfortController;
        protected SoftwareConfigurationObject ucSpaceComfortController;
        protected HtmlTableRow trThermoController;
        protected SoftwareConfigurationObject ucThermoController;
        protected AjaxControlToolkit.TabPanel tSWActuators;
        protected HtmlTableRow trHvacActuator1;
        protected SoftwareConfigurationObject ucHvacActuator1;
        protected HtmlTableRow trHvacActuator2;
        protected SoftwareConfigurationObject ucHvacActuator2;
        protected HtmlTableRow trHvacActuator3;
        protected SoftwareConfigurationObject ucHvacActuator3;
        protected HtmlTableRow trHvacActuator4;
        protected SoftwareConfigurationObject ucHvacActuator4;
        protected HtmlTableRow trHvacActuator5;
        protected SoftwareConfigurationObject ucHvacActuator5;
        protected HtmlTableRow trHvacActuator6;
        protected SoftwareConfigurationObject ucHvacActuator6;
        protected HtmlTableRow trHvacActuator7;
        protected SoftwareConfigurationObject ucHvacActuator7;
        protected HtmlTableRow trHvacActuator8;
        protected SoftwareConfigurationObject ucHvacActuator8;
        #endregion

        #region Private methods
        /// <summary>
        /// Sets the text of every function label and the tab and selector headers. Some labels
        /// depend on the business object's input and module settings. With bindData true it then
        /// calls BindData(false, false), which calls back in with false, so the two methods never
        /// loop.
        /// </summary>
        internal void InitLanguage(bool bindData)
        {
            // Translates the tab container and, by its second argument, its children before the
            // labels below are set one by one.
            LanguageManager.InitLanguageOfControl(this.tcSWMain, true);
            this.ucValteVelSystemSCC.InitLanguage(this.tSWPreConfiguration.HeaderText, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.SCC_FUNCTION_TITLE)));

            // The "as" cast yields null when the session holds another business object type, and
            // the first property read below would then throw. This control assumes the page stored
            // a CylenorDL110ConfigurationBusiness.
            CylenorDL110ConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;

            // Group headings for the input rows and the output rows of the function table.
            lFunctionInputs.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.INPUTS));
            lFunctionOutputs.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.OUTPUTS));

            lFunctionOccupancyController.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.OCCUPANCY_CONTROLLER_NAME));
            lFunctionDewPointCalculator.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.DEWPOINT_CALCULATION_NAME));
            lFunctionThermoController.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.THERMO_CONTROLLER_NAME));

            lFunctionOccupancySensor.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.OCCUPANCY_SENSOR_NAME));
            // Sensor, binary input and actuator labels share one message key; the last argument is
            // the suffix shown after the prefix, such as "1" or "K1".
            lFunctionTempSensor0.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.TEMPERATURE_SENSOR_NAME_PREFIX, false, "1"));
            // When the analog input is configured as a temperature sensor, the second temperature
            // sensor row is labelled unused; otherwise it gets the numbered name "2".
            if (BaseLNSEnums.IsEqualTo(currentBO.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_TEMP_SENSOR))
            {
                lFunctionTempSensor1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.UNUSED));
            }
            else
            {
                lFunctionTempSensor1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.TEMPERATURE_SENSOR_NAME_PREFIX, false, "2"));
            }
            // The air quality row is labelled unused in every case, whatever the device settings.
            lFunctionAirQualitySensor.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.UNUSED));
            // An analog input set to 0–10 V marks the humidity row as unused; any other type shows
            // the humidity sensor name.
            if (BaseLNSEnums.IsEqualTo(currentBO.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.Voltage0_10V))
            {
                lFunctionRelativeHumiditySensor.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.UNUSED));
            }
            else
            {
                lFunctionRelativeHumiditySensor.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.HUMIDITY_SENSOR_NAME));
            }

            // True for any one of four wall module types; combined with the two flags below it
            // picks the command module label.
            bool hasWms = BusinessEnums.IsEqualTo(currentBO.WallModuleType, BusinessEnums.WallModuleType.DWM11rH) ||
                          BusinessEnums.IsEqualTo(currentBO.WallModuleType, BusinessEnums.WallModuleType.DWM20) ||
                          BusinessEnums.IsEqualTo(currentBO.WallModuleType, BusinessEnums.WallModuleType.DWM21) ||
                          BusinessEnums.IsEqualTo(currentBO.WallModuleType, BusinessEnums.WallModuleType.DWM21rH);

            bool hasOpenSenseMulti = BusinessEnums.IsEqualTo(currentBO.MultisensorType, BusinessEnums.MultisensorType.DMS20IR);
            bool hasAnalogInput4 = BaseLNSEnums.IsEqualTo(currentBO.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY);

            // The first matching branch wins. Example: wall module and humidity input but no
            // multisensor gives CMV_WMS_RH_NAME; humidity input alone gives the unused label; a
            // multisensor alone matches no combined branch and falls through to CMV_NAME.
            if (hasWms && hasOpenSenseMulti && hasAnalogInput4) { lFunctionCommandModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.CMV_WMS_OSM_RH_NAME)); }
            else if (hasWms && hasOpenSenseMulti) { lFunctionCommandModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.CMV_WMS_OSM_NAME)); }
            else if (hasWms && hasAnalogInput4) { lFunctionCommandModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.CMV_WMS_RH_NAME)); }
            else if (hasOpenSenseMulti && hasAnalogInput4) { lFunctionCommandModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.CMV_OSM_RH_NAME)); }
            else if (hasWms) { lFunctionCommandModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.CMV_WMS_NAME)); }
            else if (hasAnalogInput4) { lFunctionCommandModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.UNUSED)); }
            else { lFunctionCommandModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.CMV_NAME)); }

            // The four binary inputs are numbered 1 to 4 in their labels, one above their control
            // suffixes 0 to 3.
            lFunctionBinaryInput0.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.BINARY_INPUT_NAME_PREFIX, false, "1"));
            lFunctionBinaryInput1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.BINARY_INPUT_NAME_PREFIX, false, "2"));
            lFunctionBinaryInput2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.BINARY_INPUT_NAME_PREFIX, false, "3"));
            lFunctionBinaryInput3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.BINARY_INPUT_NAME_PREFIX, false, "4"));

            // The eight actuator labels carry the output names K1, F1–F3 and Y1–Y4 in place of a
            // number; ddlFunctionHvacActuator0 is therefore the K1 output.
            lFunctionHvacActuator0.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.HVAC_ACTUATOR_NAME_PREFIX, false, "K1"));
            lFunctionHvacActuator1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.HVAC_ACTUATOR_NAME_PREFIX, false, "F1"));
            lFunctionHvacActuator2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.HVAC_ACTUATOR_NAME_PREFIX, false, "F2"));
            lFunctionHvacActuator3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.HVAC_ACTUATOR_NAME_PREFIX, false, "F3"));
            lFunctionHvacActuator4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.HVAC_ACTUATOR_NAME_PREFIX, false, "Y1"));
            lFunctionHvacActuator5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.BACNET.CNV.HVAC_ACTUATOR_NAME_PREFIX, false, "Y2"));
            lFunctionHvacActuator6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45", false, "Y3"));
            lFunctionHvacActuator7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45", false, "Y4"));

            // Checkbox and button captions for creating and deleting the automatic bindings.
            lDoBindings.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.DO_BINDINGS));
            bDeleteBindings.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.DELETE_OBJECT_BINDINGS));

            // Passes false for both flags, so the function dropdowns are refilled but keep no
            // stored preconfiguration selection, and the selector is not rebound.
            if (bindData)
            {
                this.BindData(false, false);
            }
        }

        /// <summary>
        /// Refreshes labels and function dropdowns, reloads the object list and binds every editor.
        /// With bindPreconfiguration true it also rebinds the function selector and restores the
        /// stored dropdown selections. bindAfterDeviceSave is only passed on to the selector.
        /// </summary>
        internal void BindData(bool bindPreconfiguration, bool bindAfterDeviceSave)
        {
            // Passing false keeps InitLanguage from calling back into BindData.
            this.InitLanguage(false);

            // Built anew on every call from the session's tech type, base tech session, language
            // file and filter.
            SoftwareConfigurationObjectListe currentSCOL = SoftwareConfigurationObjectListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentLanguageFile, EnvironmentHelper.Session.CurrentFilter);

            // Save reads this session copy later, so each editor saves into the same item it was
            // bound to here.
            EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe = currentSCOL;

            // Reused cursor: GetItem finds the first item of a plug-in type and each GetNextItem
            // call steps to the next instance of it.
            SoftwareConfigurationObjectInfo currentSCOI = null;

            CylenorDL110ConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;

            // The selector must be bound before BindFunctionRelatedData, because that method reads
            // the selector's SelectedValue to choose which function elements fill the dropdowns.
            if (bindPreconfiguration)
            {
                // Restores the stored space comfort function; SaveStatePreconfiguration stores
                // UserDefined as an empty string.
                this.ucValteVelSystemSCC.BindData(currentBO.PreconfigurationSpaceComfortController, bindAfterDeviceSave);
            }
            // Fills and shows the function dropdowns for the current selector value.
            this.BindFunctionRelatedData(bindPreconfiguration);

            // Sensors

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.LightSensor);
            // The editor is bound even when the item is null; only the row's visibility depends on
            // that null check.
            this.ucLightSensor.BindData(currentSCOI);
            // Shown only when the list has the item and the business object offers the multisensor
            // as a software object.
            WebUtilities.InitControlInternalDependencies(this.trLightSensor, currentSCOI != null && currentBO.MultisensorType_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.OccupancySensor);
            this.ucOccupancySensor.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trOccupancySensor, currentSCOI != null && currentBO.MultisensorType_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.TempSensor);
            // First temperature sensor item; the next GetNextItem call moves to the second one.
            this.ucTempSensor1.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trTempSensor1, currentSCOI != null && currentBO.UCPTtempSensType1_IsAvailableAsSWObject);

            // Second temperature sensor: the item after the first one, gated by the second
            // sensor's availability flag.
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucTempSensor2.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trTempSensor2, currentSCOI != null && currentBO.UCPTtempSensType2_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.AirQualitySensor);
            this.ucAirQualitySensor.BindData(currentSCOI);
            // Air quality row depends on the analog input configuration flag rather than a flag of
            // its own.
            WebUtilities.InitControlInternalDependencies(this.trAirQualitySensor, currentSCOI != null && currentBO.UCPTanalogInputConfig_Io_Type_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.RelativeHumiditySensor);
            this.ucRelativeHumiditySensor.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trRelativeHumiditySensor, currentSCOI != null && currentBO.RelativeHumiditySensor_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.CommandModule);
            this.ucCommandModule.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trCommandModule, currentSCOI != null && currentBO.CommandModule_IsAvailableAsSWObject);

            // Binary inputs 1–4 are walked in list order, each gated by the matching
            // UCPTbinaryInputConfig flag.
            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.BinaryInput);
            this.ucBinaryInput1.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trBinaryInput1, currentSCOI != null && currentBO.UCPTbinaryInputConfig1_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucBinaryInput2.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trBinaryInput2, currentSCOI != null && currentBO.UCPTbinaryInputConfig2_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucBinaryInput3.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trBinaryInput3, currentSCOI != null && currentBO.UCPTbinaryInputConfig3_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucBinaryInput4.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trBinaryInput4, currentSCOI != null && currentBO.UCPTbinaryInputConfig4_IsAvailableAsSWObject);

            // One flag gates all eight switch rows and the scene panel row.
            bool hasScenePanel = currentBO.ScenePanel_IsAvailableAsSWObject;
            // The first switch item; switches 2 to 8 follow by GetNextItem, so their order in the
            // list decides which editor shows which switch.
            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.Switch);
            this.ucSwitch1.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch1, currentSCOI != null && hasScenePanel);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch2.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch2, currentSCOI != null && hasScenePanel);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch3.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch3, currentSCOI != null && hasScenePanel);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch4.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch4, currentSCOI != null && hasScenePanel);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch5.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch5, currentSCOI != null && hasScenePanel);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch6.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch6, currentSCOI != null && hasScenePanel);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch7.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch7, currentSCOI != null && hasScenePanel);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch8.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSwitch8, currentSCOI != null && hasScenePanel);

            // The scene panel is looked up by type rather than by stepping from the last switch.
            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.ScenePanel);
            this.ucScenePanel.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trScenePanel, currentSCOI != null && hasScenePanel);

            // Controllers

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.OccupancyController);
            // Controller rows need no business flag: each is shown whenever the list contains its
            // item.
            this.ucOccupancyController.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trOccupancyController, currentSCOI != null);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.DewPointCalculator);
            this.ucDewPointCalculator.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trDewPointCalculator, currentSCOI != null);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.SpaceComfortController);
            this.ucSpaceComfortController.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trSpaceComfortController, currentSCOI != null);

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.ThermoController);
            this.ucThermoController.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trThermoController, currentSCOI != null);

            // Actuators

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.HvacActuator);
            this.ucHvacActuator1.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator1, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type1_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator2.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator2, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type2_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator3.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator3, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type3_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator4.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator4, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type4_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator5.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator5, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type5_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator6.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator6, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type6_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator7.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator7, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type7_IsAvailableAsSWObject);

            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator8.BindData(currentSCOI);
            WebUtilities.InitControlInternalDependencies(this.trHvacActuator8, currentSCOI != null && currentBO.UCPThvacOutConfig_Output_Type8_IsAvailableAsSWObject);
        }

        /// <summary>
        /// Shows or hides the function rows, redraws the graphic and refills every function
        /// dropdown from the selected function's elements. With bindPreconfiguration true it then
        /// selects the values stored in the business object. Refilling comes first because a value
        /// can only be selected once the list holds it.
        /// </summary>
        private void BindFunctionRelatedData(bool bindPreconfiguration)
        {
            // isNone is true when the selector is on UserDefined, the case where no device
            // function is preconfigured.
            bool isNone = BusinessEnums.IsEqualTo(this.ucValteVelSystemSCC.SelectedValue, BusinessEnums.SpaceComfortControllerFunction.UserDefined);
            // Function control
            foreach (System.Web.UI.HtmlControls.HtmlTableRow tr in this.tblSWObjects.Rows)
            {
                // Rows without an ID keep their visibility, so only identified rows follow the
                // selector.
                if (!string.IsNullOrWhiteSpace(tr.ID)) { tr.Visible = !isNone; }
            }
            // The graphic reflects both the chosen function and the air-quality flag;
            // ucValteVelSystemSCC_AirQualityUsedChanged redraws it with the same call.
            this.ucGraphicsValteVelFunctionsSCC.BindData(this.ucValteVelSystemSCC.SelectedValue.ToString(), this.ucValteVelSystemSCC.IsAirQualityUsed);

            // Update dropdown lists
            CylenorDL110ConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
            // The function elements depend only on the selector's current value; all dropdowns
            // below are filled from the same set.
            IEnumerable<XElement> functionRelatedElements = EnvironmentHelper.Application.GetCurrentFunctionElements(this.ucValteVelSystemSCC.SelectedValue.ToString());
            // Controller dropdowns are filled with no availability check, matching the controller
            // rows in BindData.
            LanguageManager.InitLanguageOfControl(ddlFunctionOccupancyController, BusinessEnums.PlugInType.OccupancyController, functionRelatedElements, false);
            LanguageManager.InitLanguageOfControl(ddlFunctionDewPointCalculator, BusinessEnums.PlugInType.DewPointCalculator, functionRelatedElements, false);
            LanguageManager.InitLanguageOfControl(ddlFunctionThermoController, BusinessEnums.PlugInType.ThermoController, functionRelatedElements, false);

            LanguageManager.InitLanguageOfControl(ddlFunctionOccupancySensor, BusinessEnums.PlugInType.OccupancySensor, functionRelatedElements, false);
            WebUtilities.InitControlInternalDependencies(this.trFunctionOccupancySensor, currentBO.MultisensorType_IsAvailableAsSWObject);
            // The trailing flag is true only for the temperature sensor and binary input lists.
            LanguageManager.InitLanguageOfControl(ddlFunctionTempSensor0, BusinessEnums.PlugInType.TempSensor, functionRelatedElements, true);
            // Each function row uses the same availability flag as its editor row in BindData, so
            // a function can be chosen only for objects shown on the other tabs.
            WebUtilities.InitControlInternalDependencies(this.trFunctionTempSensor0, currentBO.UCPTtempSensType1_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionTempSensor1, BusinessEnums.PlugInType.TempSensor, functionRelatedElements, true);
            WebUtilities.InitControlInternalDependencies(this.trFunctionTempSensor1, currentBO.UCPTtempSensType2_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionAirQualitySensor, BusinessEnums.PlugInType.AirQualitySensor, functionRelatedElements, false);
            WebUtilities.InitControlInternalDependencies(this.trFunctionAirQualitySensor, currentBO.UCPTanalogInputConfig_Io_Type_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionRelativeHumiditySensor, BusinessEnums.PlugInType.RelativeHumiditySensor, functionRelatedElements, false);
            WebUtilities.InitControlInternalDependencies(this.trFunctionRelativeHumiditySensor, currentBO.RelativeHumiditySensor_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionCommandModule, BusinessEnums.PlugInType.CommandModule, functionRelatedElements, false);
            WebUtilities.InitControlInternalDependencies(this.trFunctionCommandModule, currentBO.CommandModule_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionBinaryInput0, BusinessEnums.PlugInType.BinaryInput, functionRelatedElements, true);
            WebUtilities.InitControlInternalDependencies(this.trFunctionBinaryInput0, currentBO.UCPTbinaryInputConfig1_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionBinaryInput1, BusinessEnums.PlugInType.BinaryInput, functionRelatedElements, true);
            WebUtilities.InitControlInternalDependencies(this.trFunctionBinaryInput1, currentBO.UCPTbinaryInputConfig2_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionBinaryInput2, BusinessEnums.PlugInType.BinaryInput, functionRelatedElements, true);
            WebUtilities.InitControlInternalDependencies(this.trFunctionBinaryInput2, currentBO.UCPTbinaryInputConfig3_IsAvailableAsSWObject);
            LanguageManager.InitLanguageOfControl(ddlFunctionBinaryInput3, BusinessEnums.PlugInType.BinaryInput, functionRelatedElements, true);
            WebUtilities.InitControlInternalDependencies(this.trFunctionBinaryInput3, currentBO.UCPTbinaryInputConfig4_IsAvailableAsSWObject);

            // Actuator lists are filled by a separate method so the air-quality event can refresh
            // them alone.
            this.BindFunctionRelatedData_HvacActuator(currentBO, functionRelatedElements, bindPreconfiguration);

            // Selections are restored only after every dropdown, actuators included, has been
            // refilled.
            if (bindPreconfiguration)
            {
                WebUtilities.SelectValue(ddlFunctionOccupancyController, currentBO.PreconfigurationOccupancyController);
                WebUtilities.SelectValue(ddlFunctionDewPointCalculator, currentBO.PreconfigurationDewPointCalculator);
                WebUtilities.SelectValue(ddlFunctionThermoController, currentBO.PreconfigurationThermoController);

                WebUtilities.SelectValue(ddlFunctionOccupancySensor, currentBO.PreconfigurationOccupancySensor);

                WebUtilities.SelectValue(ddlFunctionTempSensor0, currentBO.PreconfigurationTempSensor0);
                WebUtilities.SelectValue(ddlFunctionTempSensor1, currentBO.PreconfigurationTempSensor1);

                WebUtilities.SelectValue(ddlFunctionAirQualitySensor, currentBO.PreconfigurationAirQualitySensor);
                WebUtilities.SelectValue(ddlFunctionRelativeHumiditySensor, currentBO.PreconfigurationRelativeHumiditySensor);

                WebUtilities.SelectValue(ddlFunctionCommandModule, currentBO.PreconfigurationCommandModule);

                WebUtilities.SelectValue(ddlFunctionBinaryInput0, currentBO.PreconfigurationBinaryInput0);
                WebUtilities.SelectValue(ddlFunctionBinaryInput1, currentBO.PreconfigurationBinaryInput1);
                WebUtilities.SelectValue(ddlFunctionBinaryInput2, currentBO.PreconfigurationBinaryInput2);
                WebUtilities.SelectValue(ddlFunctionBinaryInput3, currentBO.PreconfigurationBinaryInput3);

                // The checkbox is restored from the same stored flag that
                // SaveStatePreconfiguration writes.
                this.cbDoBindings.Checked = currentBO.PreconfigurationDoBindings;
            }
        }

        /// <summary>
        /// Fills the eight actuator dropdowns, passing each output's configured type and, when air
        /// quality is in use, an extra message set. Each row is shown by its output's availability
        /// flag. With bindPreconfiguration true it then selects the stored actuator functions.
        /// </summary>
        private void BindFunctionRelatedData_HvacActuator(CylenorDL110ConfigurationBusiness currentBO, IEnumerable<XElement> functionRelatedElements, bool bindPreconfiguration)
        {
            // A null element set comes from the air-quality event; the elements are then loaded
            // here for the selector's current value.
            if (functionRelatedElements == null) { functionRelatedElements = EnvironmentHelper.Application.GetCurrentFunctionElements(this.ucValteVelSystemSCC.SelectedValue.ToString()); }

            Dictionary<string, string> messages = null;
            if (this.ucValteVelSystemSCC.IsAirQualityUsed)
            {
                // Drops the last character of the control ID to get a shared prefix:
                // "ddlFunctionHvacActuator0" becomes "ddlFunctionHvacActuator". The same message
                // set is then used for all eight lists.
                messages = LanguageManager.GetMessageCollectionHvacActuatorVentilationDamperVavDamper(this.ddlFunctionHvacActuator0.ID.Substring(0, this.ddlFunctionHvacActuator0.ID.Length - 1));
            }

            // Output type 1 belongs to dropdown 0 (K1); each dropdown index n uses output type n +
            // 1 and its availability flag.
            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator0, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type1.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator0, currentBO.UCPThvacOutConfig_Output_Type1_IsAvailableAsSWObject);

            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator1, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type2.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator1, currentBO.UCPThvacOutConfig_Output_Type2_IsAvailableAsSWObject);

            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator2, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type3.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator2, currentBO.UCPThvacOutConfig_Output_Type3_IsAvailableAsSWObject);

            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator3, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type4.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator3, currentBO.UCPThvacOutConfig_Output_Type4_IsAvailableAsSWObject);

            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator4, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type5.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator4, currentBO.UCPThvacOutConfig_Output_Type5_IsAvailableAsSWObject);

            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator5, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type6.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator5, currentBO.UCPThvacOutConfig_Output_Type6_IsAvailableAsSWObject);

            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator6, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type7.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator6, currentBO.UCPThvacOutConfig_Output_Type7_IsAvailableAsSWObject);

            LanguageManager.InitLanguageOfControl(ddlFunctionHvacActuator7, BusinessEnums.PlugInType.HvacActuator, functionRelatedElements, currentBO.UCPThvacOutConfig_Output_Type8.ToString(), messages);
            WebUtilities.InitControlInternalDependencies(this.trFunctionHvacActuator7, currentBO.UCPThvacOutConfig_Output_Type8_IsAvailableAsSWObject);

            // Applied after all eight lists are filled so every stored value can be found.
            if (bindPreconfiguration)
            {
                WebUtilities.SelectValue(ddlFunctionHvacActuator0, currentBO.PreconfigurationHvacActuator0);
                WebUtilities.SelectValue(ddlFunctionHvacActuator1, currentBO.PreconfigurationHvacActuator1);
                WebUtilities.SelectValue(ddlFunctionHvacActuator2, currentBO.PreconfigurationHvacActuator2);
                WebUtilities.SelectValue(ddlFunctionHvacActuator3, currentBO.PreconfigurationHvacActuator3);
                WebUtilities.SelectValue(ddlFunctionHvacActuator4, currentBO.PreconfigurationHvacActuator4);
                WebUtilities.SelectValue(ddlFunctionHvacActuator5, currentBO.PreconfigurationHvacActuator5);
                WebUtilities.SelectValue(ddlFunctionHvacActuator6, currentBO.PreconfigurationHvacActuator6);
                WebUtilities.SelectValue(ddlFunctionHvacActuator7, currentBO.PreconfigurationHvacActuator7);
            }
        }

        /// <summary>
        /// Writes each editor's values back into the session object list, persists the list through
        /// the base tech session and rebinds the control. It walks the list in the same
        /// GetItem/GetNextItem order as BindData, so each editor saves into the item it displayed.
        /// It needs a list that BindData has already stored in the session.
        /// </summary>
        internal void Save()
        {
            SoftwareConfigurationObjectListe currentSCOL = EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe;
            // A direct cast, unlike the "as" casts elsewhere: a business object of another type
            // throws InvalidCastException here.
            CylenorDL110ConfigurationBusiness currentBO = (CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            this.ucLightSensor.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.LightSensor));
            this.ucOccupancySensor.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.OccupancySensor));
            // Temperature sensor 2 saves into the item after sensor 1's, mirroring BindData.
            SoftwareConfigurationObjectInfo currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.TempSensor);
            this.ucTempSensor1.Save(currentSCOI);
            this.ucTempSensor2.Save(currentSCOL.GetNextItem(currentSCOI));
            this.ucAirQualitySensor.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.AirQualitySensor));
            this.ucRelativeHumiditySensor.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.RelativeHumiditySensor));
            this.ucCommandModule.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.CommandModule));
            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.BinaryInput);
            this.ucBinaryInput1.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucBinaryInput2.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucBinaryInput3.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucBinaryInput4.Save(currentSCOI);
            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.Switch);
            this.ucSwitch1.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch2.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch3.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch4.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch5.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch6.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch7.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucSwitch8.Save(currentSCOI);
            this.ucScenePanel.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.ScenePanel));

            this.ucOccupancyController.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.OccupancyController));
            this.ucDewPointCalculator.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.DewPointCalculator));
            this.ucSpaceComfortController.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.SpaceComfortController));
            this.ucThermoController.Save(currentSCOL.GetItem(BusinessEnums.PlugInType.ThermoController));

            currentSCOI = currentSCOL.GetItem(BusinessEnums.PlugInType.HvacActuator);
            this.ucHvacActuator1.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator2.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator3.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator4.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator5.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator6.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator7.Save(currentSCOI);
            currentSCOI = currentSCOL.GetNextItem(currentSCOI);
            this.ucHvacActuator8.Save(currentSCOI);

            // Copied into a local because a property cannot be passed as a ref argument.
            object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            currentSCOL.Save(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession);
            // Stores the persisted list back so later reads of the session see it.
            EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe = currentSCOL;

            // Rebinds with the stored preconfiguration and the after-save flag. This also reloads
            // a fresh object list into the session.
            this.BindData(true, true);
        }

        /// <summary>
        /// Copies the selector, the function dropdowns and the bindings checkbox into the business
        /// object's preconfiguration properties, then applies them. Bindings are requested only
        /// when the checkbox is checked and the selector is not on UserDefined.
        /// </summary>
        internal void SaveStatePreconfiguration()
        {
            CylenorDL110ConfigurationBusiness currentBO = (CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            // UserDefined is stored as an empty string, every other function as its string form.
            currentBO.PreconfigurationSpaceComfortController = BusinessEnums.IsEqualTo(this.ucValteVelSystemSCC.SelectedValue, BusinessEnums.SpaceComfortControllerFunction.UserDefined) ? string.Empty : this.ucValteVelSystemSCC.SelectedValue.ToString();

            // Hidden rows are stored too, with whatever their dropdown currently selects.
            currentBO.PreconfigurationOccupancyController = ddlFunctionOccupancyController.SelectedValue;
            currentBO.PreconfigurationDewPointCalculator = ddlFunctionDewPointCalculator.SelectedValue;
            currentBO.PreconfigurationThermoController = ddlFunctionThermoController.SelectedValue;

            currentBO.PreconfigurationOccupancySensor = ddlFunctionOccupancySensor.SelectedValue;

            currentBO.PreconfigurationTempSensor0 = ddlFunctionTempSensor0.SelectedValue;
            currentBO.PreconfigurationTempSensor1 = ddlFunctionTempSensor1.SelectedValue;

            currentBO.PreconfigurationAirQualitySensor = ddlFunctionAirQualitySensor.SelectedValue;
            currentBO.PreconfigurationRelativeHumiditySensor = ddlFunctionRelativeHumiditySensor.SelectedValue;

            currentBO.PreconfigurationCommandModule = ddlFunctionCommandModule.SelectedValue;

            currentBO.PreconfigurationBinaryInput0 = ddlFunctionBinaryInput0.SelectedValue;
            currentBO.PreconfigurationBinaryInput1 = ddlFunctionBinaryInput1.SelectedValue;
            currentBO.PreconfigurationBinaryInput2 = ddlFunctionBinaryInput2.SelectedValue;
            currentBO.PreconfigurationBinaryInput3 = ddlFunctionBinaryInput3.SelectedValue;

            currentBO.PreconfigurationHvacActuator0 = ddlFunctionHvacActuator0.SelectedValue;
            currentBO.PreconfigurationHvacActuator1 = ddlFunctionHvacActuator1.SelectedValue;
            currentBO.PreconfigurationHvacActuator2 = ddlFunctionHvacActuator2.SelectedValue;
            currentBO.PreconfigurationHvacActuator3 = ddlFunctionHvacActuator3.SelectedValue;
            currentBO.PreconfigurationHvacActuator4 = ddlFunctionHvacActuator4.SelectedValue;
            currentBO.PreconfigurationHvacActuator5 = ddlFunctionHvacActuator5.SelectedValue;
            currentBO.PreconfigurationHvacActuator6 = ddlFunctionHvacActuator6.SelectedValue;
            currentBO.PreconfigurationHvacActuator7 = ddlFunctionHvacActuator7.SelectedValue;

            // The stored flag keeps the checkbox state even when UserDefined keeps bindings from
            // being made.
            currentBO.PreconfigurationDoBindings = this.cbDoBindings.Checked;
            this.DoPreconfiguration(currentBO, this.cbDoBindings.Checked && !BusinessEnums.IsEqualTo(this.ucValteVelSystemSCC.SelectedValue, BusinessEnums.SpaceComfortControllerFunction.UserDefined));
        }

        /// <summary>
        /// Switches each software object to its chosen function. Order matters when doBindings is
        /// true: the last automatic bindings are removed first, the objects are switched, and new
        /// bindings are created from the device function list at the end.
        /// </summary>
        private void DoPreconfiguration(CylenorDL110ConfigurationBusiness currentBO, bool doBindings)
        {
            if (doBindings)
            {
                // Removed before any object changes function, so the old bindings go before the
                // new functions are applied.
                BusinessUtilities.RemoveLastAutomBindings(EnvironmentHelper.Session.CurrentBaseTechSession);
            }

            // A fresh object list is loaded for the switch calls rather than the session copy.
            SoftwareConfigurationObjectListe sclo = SoftwareConfigurationObjectListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentLanguageFile, EnvironmentHelper.Session.CurrentFilter);

            // The space comfort controller uses its own overload with -1 and the selector control,
            // and is always switched first.
            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.SpaceComfortController, -1, this.ucValteVelSystemSCC.SelectedValue.ToString(), this.ucValteVelSystemSCC);

            // Controllers, the occupancy sensor, the air quality sensor, the humidity sensor and
            // the command module are switched unconditionally; temperature sensors, binary inputs
            // and actuators are gated by their availability flags below.
            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.OccupancyController, ddlFunctionOccupancyController.SelectedValue);
            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.DewPointCalculator, ddlFunctionDewPointCalculator.SelectedValue);
            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.ThermoController, ddlFunctionThermoController.SelectedValue);

            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.OccupancySensor, ddlFunctionOccupancySensor.SelectedValue);
            if (currentBO.UCPTtempSensType1_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.TempSensor, ddlFunctionTempSensor0.SelectedValue);
            }
            if (currentBO.UCPTtempSensType2_IsAvailableAsSWObject)
            {
                // The second instance of a type is addressed by index 1; the first instance uses
                // the overload without an index.
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.TempSensor, 1, ddlFunctionTempSensor1.SelectedValue);
            }
            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.AirQualitySensor, ddlFunctionAirQualitySensor.SelectedValue);
            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.RelativeHumiditySensor, ddlFunctionRelativeHumiditySensor.SelectedValue);

            EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.CommandModule, ddlFunctionCommandModule.SelectedValue);

            if (currentBO.UCPTbinaryInputConfig1_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.BinaryInput, ddlFunctionBinaryInput0.SelectedValue);
            }
            if (currentBO.UCPTbinaryInputConfig2_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.BinaryInput, 1, ddlFunctionBinaryInput1.SelectedValue);
            }
            if (currentBO.UCPTbinaryInputConfig3_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.BinaryInput, 2, ddlFunctionBinaryInput2.SelectedValue);
            }
            if (currentBO.UCPTbinaryInputConfig4_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.BinaryInput, 3, ddlFunctionBinaryInput3.SelectedValue);
            }

            // Worked mapping: ddlFunctionHvacActuator3 is switched at index 3 when Output_Type4 is
            // available, and appears as "4" in GetDeviceFunctions.
            if (currentBO.UCPThvacOutConfig_Output_Type1_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator0.SelectedValue);
            }
            if (currentBO.UCPThvacOutConfig_Output_Type2_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, 1, ddlFunctionHvacActuator1.SelectedValue);
            }
            if (currentBO.UCPThvacOutConfig_Output_Type3_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, 2, ddlFunctionHvacActuator2.SelectedValue);
            }
            if (currentBO.UCPThvacOutConfig_Output_Type4_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, 3, ddlFunctionHvacActuator3.SelectedValue);
            }
            if (currentBO.UCPThvacOutConfig_Output_Type5_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, 4, ddlFunctionHvacActuator4.SelectedValue);
            }
            if (currentBO.UCPThvacOutConfig_Output_Type6_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, 5, ddlFunctionHvacActuator5.SelectedValue);
            }
            if (currentBO.UCPThvacOutConfig_Output_Type7_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, 6, ddlFunctionHvacActuator6.SelectedValue);
            }
            if (currentBO.UCPThvacOutConfig_Output_Type8_IsAvailableAsSWObject)
            {
                EnvironmentHelper.SwitchBusinessObjectToFunction(sclo, BusinessEnums.PlugInType.HvacActuator, 7, ddlFunctionHvacActuator7.SelectedValue);
            }

            if (doBindings)
            {
                // GetDeviceFunctions returns a list here, because doBindings is only true when the
                // selector is not on UserDefined.
                BusinessUtilities.CreateBindings(EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInBindingsFile, EnvironmentHelper.Application.CurrentPlugInNVsIndexFile, EnvironmentHelper.Session.CurrentFilter, this.GetDeviceFunctions(), EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe);
            }
        }

        /// <summary>
        /// Builds the device function list used for automatic bindings: the space comfort function
        /// first, then one entry per non-blank dropdown selection. Instances are numbered from "1"
        /// (temperature sensors 1–2, binary inputs 1–4, actuators 1–8), one above the dropdown
        /// suffix. With UserDefined selected it returns null.
        /// </summary>
        private DeviceFunctionListe GetDeviceFunctions()
        {
            DeviceFunctionListe result = null;

            if (!BusinessEnums.IsEqualTo(this.ucValteVelSystemSCC.SelectedValue, BusinessEnums.SpaceComfortControllerFunction.UserDefined))
            {
                result = DeviceFunctionListe.Create(BusinessEnums.PlugInType.SpaceComfortController, this.ucValteVelSystemSCC.SelectedValue.ToString());
                // Blank or whitespace selections add no entry, so those objects get no automatic
                // bindings.
                if (!string.IsNullOrWhiteSpace(ddlFunctionOccupancyController.SelectedValue)) { result.Add(BusinessEnums.PlugInType.OccupancyController, ddlFunctionOccupancyController.SelectedValue); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionDewPointCalculator.SelectedValue)) { result.Add(BusinessEnums.PlugInType.DewPointCalculator, ddlFunctionDewPointCalculator.SelectedValue); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionThermoController.SelectedValue)) { result.Add(BusinessEnums.PlugInType.ThermoController, ddlFunctionThermoController.SelectedValue); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionOccupancySensor.SelectedValue)) { result.Add(BusinessEnums.PlugInType.OccupancySensor, ddlFunctionOccupancySensor.SelectedValue); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionTempSensor0.SelectedValue)) { result.Add(BusinessEnums.PlugInType.TempSensor, ddlFunctionTempSensor0.SelectedValue, "1"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionTempSensor1.SelectedValue)) { result.Add(BusinessEnums.PlugInType.TempSensor, ddlFunctionTempSensor1.SelectedValue, "2"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionAirQualitySensor.SelectedValue)) { result.Add(BusinessEnums.PlugInType.AirQualitySensor, ddlFunctionAirQualitySensor.SelectedValue); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionRelativeHumiditySensor.SelectedValue)) { result.Add(BusinessEnums.PlugInType.RelativeHumiditySensor, ddlFunctionRelativeHumiditySensor.SelectedValue); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionCommandModule.SelectedValue)) { result.Add(BusinessEnums.PlugInType.CommandModule, ddlFunctionCommandModule.SelectedValue); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionBinaryInput0.SelectedValue)) { result.Add(BusinessEnums.PlugInType.BinaryInput, ddlFunctionBinaryInput0.SelectedValue, "1"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionBinaryInput1.SelectedValue)) { result.Add(BusinessEnums.PlugInType.BinaryInput, ddlFunctionBinaryInput1.SelectedValue, "2"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionBinaryInput2.SelectedValue)) { result.Add(BusinessEnums.PlugInType.BinaryInput, ddlFunctionBinaryInput2.SelectedValue, "3"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionBinaryInput3.SelectedValue)) { result.Add(BusinessEnums.PlugInType.BinaryInput, ddlFunctionBinaryInput3.SelectedValue, "4"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator0.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator0.SelectedValue, "1"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator1.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator1.SelectedValue, "2"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator2.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator2.SelectedValue, "3"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator3.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator3.SelectedValue, "4"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator4.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator4.SelectedValue, "5"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator5.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator5.SelectedValue, "6"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator6.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator6.SelectedValue, "7"); }
                if (!string.IsNullOrWhiteSpace(ddlFunctionHvacActuator7.SelectedValue)) { result.Add(BusinessEnums.PlugInType.HvacActuator, ddlFunctionHvacActuator7.SelectedValue, "8"); }
            }
            return result;
        }
        #endregion

        #region Events
        /// <summary>
        /// No binding happens on load; the control shows data only after InitLanguage(true),
        /// BindData or Save is called.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Do nothing
        }

        /// <summary>
        /// A new function reloads the function dropdowns and restores the selections stored in the
        /// business object; any failure is shown in an info box rather than thrown.
        /// </summary>
        protected void ucValteVelSystemSCC_SelectedSystemChanged(object sender, EventArgs e)
        {
            try
            {
                // Update dropdown lists
                this.BindFunctionRelatedData(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Only the graphic and the actuator lists depend on the air-quality flag, so only they are
        /// refreshed; null makes the helper load the function elements itself.
        /// </summary>
        protected void ucValteVelSystemSCC_AirQualityUsedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ucGraphicsValteVelFunctionsSCC.BindData(this.ucValteVelSystemSCC.SelectedValue.ToString(), this.ucValteVelSystemSCC.IsAirQualityUsed);
                // Passing true reselects the stored actuator functions in the refilled lists.
                this.BindFunctionRelatedData_HvacActuator(EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness, null, true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Deletes the last automatic bindings and their extension on the base tech session and
        /// reports success; no function choice or object setting is changed.
        /// </summary>
        protected void bDeleteBindings_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete last created bindings
                BusinessUtilities.RemoveLastAutomBindings(EnvironmentHelper.Session.CurrentBaseTechSession);
                // Runs after the bindings themselves are removed.
                BusinessUtilities.RemoveExtensionOfLastAutomBindings(EnvironmentHelper.Session.CurrentBaseTechSession);
                Dialog.InfoBox(this.Page, LanguageKeys.FormatMessageKey(LanguageKeys.DEFAULT.MSG_BINDINGS_REMOVED));
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        #endregion
    }
}
