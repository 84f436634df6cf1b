namespace zenneNor
{
    public partial class AirQualitySensor
    {
        protected global::System.Web.UI.UpdatePanel upMainContent;

        protected global::System.Web.UI.WebControls.Label lHeader;

        protected Menu ucMenu;

        protected KeepSessionAlive ucKeepSessionAlive;

        protected DeviceInformation ucDeviceInformation;

        protected ImportFile ucImportFile;

        protected CopyData ucCopyData;

        protected About ucAbout;

        protected AccessDeniedInfo ucAccessDeniedInfo;

        protected AirQualitySensorConfiguration ucAirQualitySensorConfiguration;

        protected AirQualitySensorCalibration ucAirQualitySensorCalibration;

        protected Monitoring ucMonitoring;

        protected BottomActionBar ucBottomActionBar;
    }
}
