/*
 * Displays and edits the device's software configuration objects as rows, each pairing a table row
 * field with a child SoftwareConfigurationObject control. BindData loads a
 * SoftwareConfigurationObjectListe from session values and stores it back in the session. It then
 * walks the list type by type: GetItem returns the first entry of a plug-in type and GetNextItem
 * each following one. Each entry is bound to its child control, and the row gets a flag built from
 * the entry's presence and an availability property of the session's
 * CylenorDL110MRConfigurationBusiness. Save needs that stored list, so BindData must run first;
 * Save walks the list in the same order, persists it and rebinds.
 */
namespace zenneNor
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using zenneNor.Business;

    public partial class CylenorDL110MRConfigurationSW : System.Web.UI.UserControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;

        /// <summary>
        /// Root of the tab layout; InitLanguage passes this container to
        /// LanguageManager.InitLanguageOfControl, so localization starts from here rather than from
        /// the whole user control.
        /// </summary>
        protected global::AjaxControlToolkit.TabContainer tcSWMain;
        protected global::AjaxControlToolkit.TabPanel tSWSensors;

        /// <summary>
        /// Every sensor, input, switch, panel, controller and actuator below comes as a pair. The
        /// tr field is the row handed to WebUtilities.InitControlInternalDependencies together with
        /// a computed flag, and the uc field is the child control that binds and saves one list
        /// entry.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLightSensor1;
        /// <summary>
        /// The number suffix of a uc field is its position among the entries of its plug-in type.
        /// For example, ucLightSensor1 gets the first LightSensor entry and ucLightSensor2 the
        /// entry after it.
        /// </summary>
        protected global::zenneNor.SoftwareConfigurationObject ucLightSensor1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLightSensor2;
        protected global::zenneNor.SoftwareConfigurationObject ucLightSensor2;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trOccupancySensor1;
        protected global::zenneNor.SoftwareConfigurationObject ucOccupancySensor1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trOccupancySensor2;
        protected global::zenneNor.SoftwareConfigurationObject ucOccupancySensor2;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTempSensor1;
        protected global::zenneNor.SoftwareConfigurationObject ucTempSensor1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTempSensor2;
        protected global::zenneNor.SoftwareConfigurationObject ucTempSensor2;

        /// <summary>
        /// The only sensor kind with a single row; BindData and Save take just the first
        /// AirQualitySensor entry and never call GetNextItem for it.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trAirQualitySensor;
        protected global::zenneNor.SoftwareConfigurationObject ucAirQualitySensor;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trRelativeHumiditySensor1;
        protected global::zenneNor.SoftwareConfigurationObject ucRelativeHumiditySensor1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trRelativeHumiditySensor2;
        protected global::zenneNor.SoftwareConfigurationObject ucRelativeHumiditySensor2;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCommandModule1;
        protected global::zenneNor.SoftwareConfigurationObject ucCommandModule1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCommandModule2;
        protected global::zenneNor.SoftwareConfigurationObject ucCommandModule2;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBinaryInput1;
        protected global::zenneNor.SoftwareConfigurationObject ucBinaryInput1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBinaryInput2;
        protected global::zenneNor.SoftwareConfigurationObject ucBinaryInput2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBinaryInput3;
        protected global::zenneNor.SoftwareConfigurationObject ucBinaryInput3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBinaryInput4;
        protected global::zenneNor.SoftwareConfigurationObject ucBinaryInput4;

        /// <summary>
        /// Sixteen switch rows share one list cursor. In BindData, rows 1 to 8 are flagged with
        /// ScenePanel_IsAvailableAsSWObject and rows 9 to 16 with
        /// ScenePanel_B_IsAvailableAsSWObject, the same two flags that govern the two scene panel
        /// rows.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch1;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch2;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch3;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch4;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch4;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch5;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch5;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch6;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch6;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch7;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch7;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch8;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch8;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch9;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch9;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch10;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch10;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch11;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch11;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch12;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch12;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch13;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch13;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch14;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch14;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch15;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch15;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSwitch16;
        protected global::zenneNor.SoftwareConfigurationObject ucSwitch16;	

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trScenePanel1;
        protected global::zenneNor.SoftwareConfigurationObject ucScenePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trScenePanel2;
        protected global::zenneNor.SoftwareConfigurationObject ucScenePanel2;

		protected global::AjaxControlToolkit.TabPanel tSWControllers;
        /// <summary>
        /// Controller rows depend only on whether a list entry exists; BindData checks no
        /// availability property for them.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trOccupancyController1;
        protected global::zenneNor.SoftwareConfigurationObject ucOccupancyController1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trOccupancyController2;
        protected global::zenneNor.SoftwareConfigurationObject ucOccupancyController2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trConstantLightController1;
        protected global::zenneNor.SoftwareConfigurationObject ucConstantLightController1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trConstantLightController2;
        protected global::zenneNor.SoftwareConfigurationObject ucConstantLightController2;

		protected global::AjaxControlToolkit.TabPanel tSWActuators;
        /// <summary>
        /// Eight HVAC actuator rows, each flagged in BindData by its own numbered
        /// UCPThvacOutConfig_Output_Type property. The entries come from one chain of GetNextItem
        /// calls starting at the first HvacActuator entry.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator1;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator2;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator3;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator4;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator4;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator5;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator5;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator6;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator6;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator7;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator7;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trHvacActuator8;
        protected global::zenneNor.SoftwareConfigurationObject ucHvacActuator8;	

        #region public methods
        /// <summary>
        /// Localizes the tab container and, when asked, rebinds all rows. BindData itself calls
        /// back with false, so InitLanguage(true) applies the language twice: once here and once
        /// inside BindData. The false argument is what stops the two methods from calling each
        /// other forever.
        /// </summary>
        internal void InitLanguage(bool bindData)
        {
            LanguageManager.InitLanguageOfControl(tcSWMain, true);
            // Pass true when the rows should also be refilled; pass false when only the texts need
            // refreshing.
            if (bindData)
                this.BindData();
        }

        /// <summary>
        /// Rebuilds the whole row set from freshly loaded list data. Its steps run in a fixed
        /// order. It localizes first, then loads the list and caches it in the session, then binds
        /// each child control before passing the row and its flag to
        /// InitControlInternalDependencies. Save calls this at its end, so the rows show the list
        /// as it is after persisting.
        /// </summary>
        internal void BindData()
        {
            // Localizes here so that callers reaching BindData directly, such as Save, get the
            // language applied too. The false argument keeps InitLanguage from calling back into
            // BindData.
            this.InitLanguage(false);
            // The list depends on four session or application values: the tech type, the base tech
            // session, the language file and the current filter. Changing any of them changes
            // which entries the rows receive on the next bind.
            SoftwareConfigurationObjectListe softwareConfigurationObjectListe = SoftwareConfigurationObjectListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentLanguageFile, EnvironmentHelper.Session.CurrentFilter);
            // Save reads the list from this session slot rather than loading it again, so Save
            // works on exactly the entries the child controls were bound to.
            EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe = softwareConfigurationObjectListe;

            SoftwareConfigurationObjectInfo softwareConfigurationObjectInfo;
            // CurrentBusinessObject has to be a CylenorDL110MRConfigurationBusiness. The "as" cast
            // gives null for any other type. The null only shows up once a flag is read, and that
            // happens only when the list item before it is non-null, because && stops early.
            CylenorDL110MRConfigurationBusiness config = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110MRConfigurationBusiness;

            // GetItem starts a new group at the first entry of the given plug-in type. The child
            // control receives that value even when it is null, because the null check only takes
            // part in the row's flag.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.LightSensor);
            ucLightSensor1.BindData(softwareConfigurationObjectInfo);
            // The flag is true only when an entry exists and the business object marks this object
            // as available. For example, an existing entry with
            // MultisensorType_IsAvailableAsSWObject false still gives false here.
            WebUtilities.InitControlInternalDependencies(trLightSensor1, softwareConfigurationObjectInfo != null && config.MultisensorType_IsAvailableAsSWObject);
            // The cursor moves from the first LightSensor entry to the entry after it, which goes
            // to the second light sensor row. That row's flag uses the _B variant of the
            // multisensor property.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucLightSensor2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trLightSensor2, softwareConfigurationObjectInfo != null && config.MultisensorType_B_IsAvailableAsSWObject);

            // The occupancy sensors use the same pair of multisensor properties as the light
            // sensors. So one property value sets the flag on the first row of both groups, and
            // the _B value sets it on both second rows.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.OccupancySensor);
            ucOccupancySensor1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trOccupancySensor1, softwareConfigurationObjectInfo != null && config.MultisensorType_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucOccupancySensor2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trOccupancySensor2, softwareConfigurationObjectInfo != null && config.MultisensorType_B_IsAvailableAsSWObject);

            // Temperature sensor rows are flagged by the numbered UCPTtempSensType properties, 1
            // for the first entry and 2 for the second.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.TempSensor);
            ucTempSensor1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trTempSensor1, softwareConfigurationObjectInfo != null && config.UCPTtempSensType1_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucTempSensor2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trTempSensor2, softwareConfigurationObjectInfo != null && config.UCPTtempSensType2_IsAvailableAsSWObject);
            
            // A single row with no GetNextItem call; its flag comes from
            // UCPTanalogInputConfig_Io_Type_IsAvailableAsSWObject.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.AirQualitySensor);
            ucAirQualitySensor.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trAirQualitySensor, softwareConfigurationObjectInfo != null && config.UCPTanalogInputConfig_Io_Type_IsAvailableAsSWObject);

            // Same two-row pattern as the light sensors. The plain RelativeHumiditySensor property
            // flags the first entry and the _B property flags the second.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.RelativeHumiditySensor);
            ucRelativeHumiditySensor1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trRelativeHumiditySensor1, softwareConfigurationObjectInfo != null && config.RelativeHumiditySensor_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucRelativeHumiditySensor2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trRelativeHumiditySensor2, softwareConfigurationObjectInfo != null && config.RelativeHumiditySensor_B_IsAvailableAsSWObject); 
   
            // Command modules follow the same first-entry and next-entry pattern with the plain
            // and _B CommandModule properties.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.CommandModule);
            ucCommandModule1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trCommandModule1, softwareConfigurationObjectInfo != null && config.CommandModule_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucCommandModule2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trCommandModule2, softwareConfigurationObjectInfo != null && config.CommandModule_B_IsAvailableAsSWObject);

            // Four binary inputs come from one GetItem call followed by three GetNextItem calls.
            // Input n is flagged by UCPTbinaryInputConfig n, so the entry order in the list must
            // match the property numbering.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.BinaryInput);
            ucBinaryInput1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trBinaryInput1, softwareConfigurationObjectInfo != null && config.UCPTbinaryInputConfig1_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucBinaryInput2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trBinaryInput2, softwareConfigurationObjectInfo != null && config.UCPTbinaryInputConfig2_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucBinaryInput3.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trBinaryInput3, softwareConfigurationObjectInfo != null && config.UCPTbinaryInputConfig3_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucBinaryInput4.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trBinaryInput4, softwareConfigurationObjectInfo != null && config.UCPTbinaryInputConfig4_IsAvailableAsSWObject);

            // Unlike the other groups, this property is read once, before the Switch entries are
            // looked up and outside any && check. The read happens whatever the list holds, and
            // the value is reused for switches 1 through 8.
            bool isAvailableAsSWObject = config.ScenePanel_IsAvailableAsSWObject;
            // All sixteen switch rows hang off this one GetItem call. Each later row takes
            // GetNextItem of the previous row's entry, so the row number equals the entry's
            // position after the first Switch entry.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.Switch);
            ucSwitch1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch1, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch2, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch3.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch3, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch4.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch4, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch5.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch5, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch6.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch6, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch7.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch7, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch8.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch8, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);

            // From switch 9 on, the flag source changes to the _B scene panel property. The list
            // cursor is not restarted, so switch 9 gets the entry after switch 8's entry.
            isAvailableAsSWObject = config.ScenePanel_B_IsAvailableAsSWObject;
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch9.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch9, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch10.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch10, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);

            // Switches 11 to 16 still use the _B property set above. The gap in the code does not
            // start a new group.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch11.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch11, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch12.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch12, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch13.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch13, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch14.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch14, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch15.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch15, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucSwitch16.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trSwitch16, softwareConfigurationObjectInfo != null && isAvailableAsSWObject);
    
            // Scene panel rows read the same two ScenePanel properties as the switches. So when
            // the plain property is false, both the first scene panel row and switch rows 1 to 8
            // get a false flag.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.ScenePanel);
            ucScenePanel1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trScenePanel1, softwareConfigurationObjectInfo != null && config.ScenePanel_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucScenePanel2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trScenePanel2, softwareConfigurationObjectInfo != null && config.ScenePanel_B_IsAvailableAsSWObject);

            // Controller rows get a flag that is true exactly when the entry exists, with no
            // business object property involved.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.OccupancyController);
            ucOccupancyController1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trOccupancyController1, softwareConfigurationObjectInfo != null);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucOccupancyController2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trOccupancyController2, softwareConfigurationObjectInfo != null);

            // Same presence-only rule as the occupancy controllers, applied to the first and next
            // ConstantLightController entries.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.ConstantLightController);
            ucConstantLightController1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trConstantLightController1, softwareConfigurationObjectInfo != null);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucConstantLightController2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trConstantLightController2, softwareConfigurationObjectInfo != null);

            // Eight HVAC actuator rows are chained with GetNextItem, like the binary inputs.
            // Actuator n pairs with the numbered UCPThvacOutConfig_Output_Type n property.
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.HvacActuator);
            ucHvacActuator1.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator1, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type1_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucHvacActuator2.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator2, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type2_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucHvacActuator3.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator3, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type3_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucHvacActuator4.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator4, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type4_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucHvacActuator5.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator5, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type5_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucHvacActuator6.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator6, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type6_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucHvacActuator7.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator7, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type7_IsAvailableAsSWObject);
            softwareConfigurationObjectInfo = softwareConfigurationObjectListe.GetNextItem(softwareConfigurationObjectInfo);
            ucHvacActuator8.BindData(softwareConfigurationObjectInfo);
            WebUtilities.InitControlInternalDependencies(trHvacActuator8, softwareConfigurationObjectInfo != null && config.UCPThvacOutConfig_Output_Type8_IsAvailableAsSWObject);
        }

        /// <summary>
        /// Writes the child controls' values into the cached list entries, persists the list and
        /// then rebinds. It must visit entries in the same order as BindData, so each child control
        /// saves into the entry it was bound to. Reordering one method without the other would pair
        /// controls with the wrong entries.
        /// </summary>
        internal void Save()
        {
            // This is the list BindData stored in the session, not a fresh load. Save therefore
            // depends on BindData having run earlier in the same session.
            SoftwareConfigurationObjectListe softwareConfigurationObjectListe = EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe;
            // A direct cast, unlike the as cast in BindData, so a business object of another type
            // throws InvalidCastException here instead of yielding null.
            CylenorDL110MRConfigurationBusiness config = (CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            SoftwareConfigurationObjectInfo scObjectInfo;

            // Each child's Save gets the same entry its BindData got, found through the same
            // GetItem and GetNextItem steps.
            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.LightSensor);
            ucLightSensor1.Save(scObjectInfo);
            // The next entry is passed straight in without moving scObjectInfo. That is enough
            // because the next GetItem call restarts the cursor for the following group.
            ucLightSensor2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.OccupancySensor);
            ucOccupancySensor1.Save(scObjectInfo);
            ucOccupancySensor2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.TempSensor);
            ucTempSensor1.Save(scObjectInfo);
            ucTempSensor2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.AirQualitySensor);
            ucAirQualitySensor.Save(scObjectInfo);

            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.RelativeHumiditySensor);
            ucRelativeHumiditySensor1.Save(scObjectInfo);
            ucRelativeHumiditySensor2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.CommandModule);
            ucCommandModule1.Save(scObjectInfo);
            ucCommandModule2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            // The four binary input entries are walked with the cursor advanced after each save,
            // mirroring the chain used when binding.
            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.BinaryInput);
            ucBinaryInput1.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucBinaryInput2.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucBinaryInput3.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucBinaryInput4.Save(scObjectInfo);

            // One chain of sixteen Switch entries, as in BindData. No break is needed at switch 9
            // here, because Save reads no availability properties.
            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.Switch);
            ucSwitch1.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch2.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch3.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch4.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch5.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch6.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch7.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch8.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch9.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch10.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch11.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch12.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch13.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch14.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch15.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucSwitch16.Save(scObjectInfo);
      
            // Scene panels restart at their own first entry, independent of where the switch chain
            // ended.
            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.ScenePanel);
            ucScenePanel1.Save(scObjectInfo);
            ucScenePanel2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            // Controllers save into the first and next entries of their type, like the paired
            // sensor groups.
            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.OccupancyController);
            ucOccupancyController1.Save(scObjectInfo);
            ucOccupancyController2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.ConstantLightController);
            ucConstantLightController1.Save(scObjectInfo);
            ucConstantLightController2.Save(softwareConfigurationObjectListe.GetNextItem(scObjectInfo));

            // Hvac
            scObjectInfo = softwareConfigurationObjectListe.GetItem(Business.BusinessEnums.PlugInType.HvacActuator);
            // The eight HVAC entries are saved along the same cursor chain used to bind them.
            ucHvacActuator1.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucHvacActuator2.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucHvacActuator3.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucHvacActuator4.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucHvacActuator5.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucHvacActuator6.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucHvacActuator7.Save(scObjectInfo);
            scObjectInfo = softwareConfigurationObjectListe.GetNextItem(scObjectInfo);
            ucHvacActuator8.Save(scObjectInfo);

            // The session's base tech session object is the same value BindData passes to Get. It
            // is passed by reference so the list's Save can assign a new object to this local.
            object listGridViewState = EnvironmentHelper.Session.CurrentBaseTechSession;
            // Persists the whole list once, after every child control has written into its entry,
            // so one call covers all rows.
            softwareConfigurationObjectListe.Save(EnvironmentHelper.Session.CurrentTechType, ref listGridViewState);
            // Puts the saved list back in the session slot that Save reads from. The BindData call
            // that follows then replaces it with a freshly loaded list.
            EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe = softwareConfigurationObjectListe;

            // Reloads and rebinds after saving, so the rows and their flags reflect the persisted
            // list rather than the values just typed in.
            BindData();
        }
        #endregion  public methods

        /// <summary>
        /// Nothing happens on page load; the rows are filled only when InitLanguage(true) or
        /// BindData is called.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) { }
    }
}
