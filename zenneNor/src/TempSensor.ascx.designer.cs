namespace zenneNor
{
	public partial class TempSensor
	{
		protected global::System.Web.UI.UpdatePanel upMainContent;
		protected global::System.Web.UI.WebControls.Label lHeader;
		protected global::zenneNor.Menu ucMenu;
		protected global::zenneNor.KeepSessionAlive ucKeepSessionAlive;
		protected global::zenneNor.DeviceInformation ucDeviceInformation;
		protected global::zenneNor.ImportFile ucImportFile;
		protected global::zenneNor.CopyData ucCopyData;
		protected global::zenneNor.About ucAbout;
		protected global::zenneNor.AccessDeniedInfo ucAccessDeniedInfo;
		protected global::zenneNor.TempSensorConfiguration ucTempSensorConfiguration;
		protected global::zenneNor.TempSensorCalibration ucTempSensorCalibration;
		protected global::zenneNor.Monitoring ucMonitoring;
		protected global::zenneNor.BottomActionBar ucBottomActionBar;
	}
}
