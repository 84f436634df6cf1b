namespace zenneNor
{
    public partial class CylenorDL110MR
    {
        protected global::System.Web.UI.UpdatePanel upMainContent;
        protected global::System.Web.UI.WebControls.Label lHeader;
        protected global::zenneNor.Menu ucMenu;
        protected global::zenneNor.KeepSessionAlive ucKeepSessionAlive;
        protected global::System.Web.UI.WebControls.RadioButtonList rblConfigurationType;
        protected global::zenneNor.DeviceInformation ucDeviceInformation;
        protected global::zenneNor.ImportFile ucImportFile;
        protected global::zenneNor.CopyData ucCopyData;
        protected global::zenneNor.About ucAbout;
        protected global::zenneNor.AccessDeniedInfo ucAccessDeniedInfo;
        protected global::zenneNor.CylenorDL110MRConfiguration ucCylenorDL110MRConfiguration;
        protected global::zenneNor.CylenorDL110MRConfigurationSW ucCylenorDL110MRConfigurationSW;
        protected global::zenneNor.CylenorDL110Controlling ucCylenorDL110Controlling;
        protected global::zenneNor.BottomActionBar ucBottomActionBar;
        protected global::System.Web.UI.WebControls.Button bRefreshImport;
    }
}
