namespace zenneNor
{
    public partial class Switch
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

        protected global::zenneNor.SwitchConfiguration ucSwitchConfiguration;

        protected global::zenneNor.Monitoring ucMonitoring;

        protected global::zenneNor.BottomActionBar ucBottomActionBar;
    }
}
