namespace zenneNor {
    
    
    public partial class Default {
        
        /// <summary>
        /// ucBrowserCapabilities control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.BrowserCapabilities ucBrowserCapabilities;
        
        /// <summary>
        /// ucSwitch control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.Switch ucSwitch;
        
        /// <summary>
        /// ucLightSensor control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.LightSensor ucLightSensor;
        
        /// <summary>
        /// ucTempSensor control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.TempSensor ucTempSensor;
        
        /// <summary>
        /// ucOccupancySensor control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.OccupancySensor ucOccupancySensor;
        
        /// <summary>
        /// ucRelativeHumiditySensor control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.RelativeHumiditySensor ucRelativeHumiditySensor;
        
        /// <summary>
        /// ucAirQualitySensor control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.AirQualitySensor ucAirQualitySensor;
        
        /// <summary>
        /// ucCommandModule control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.CommandModule ucCommandModule;
        
        /// <summary>
        /// ucBinaryInput control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.BinaryInput ucBinaryInput;
        
        /// <summary>
        /// ucSpaceComfortController control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.SpaceComfortController ucSpaceComfortController;
        
        /// <summary>
        /// ucOccupancyController control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.OccupancyController ucOccupancyController;
        
        /// <summary>
        /// ucHvacActuator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.HvacActuator ucHvacActuator;
        
        /// <summary>
        /// ucThermoController control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.ThermoController ucThermoController;
        
        /// <summary>
        /// ucDewPointCalculator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.DewPointCalculator ucDewPointCalculator;
        
        /// <summary>
        /// ucScenePanel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.ScenePanel ucScenePanel;
        
        /// <summary>
        /// ucConstantLightController control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.ConstantLightController ucConstantLightController;
        
        /// <summary>
        /// ucGroupController control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.GroupController ucGroupController;
        
        /// <summary>
        /// ucLampActuator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.LampActuator ucLampActuator;
        
        /// <summary>
        /// ucCylenorDL110 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.CylenorDL110 ucCylenorDL110;
        
        /// <summary>
        /// ucCylenorDL110MR control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::zenneNor.CylenorDL110MR ucCylenorDL110MR;
    }
}
