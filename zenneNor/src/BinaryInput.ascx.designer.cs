namespace zenneNor
{
    public partial class BinaryInput
    {
        protected System.Web.UI.UpdatePanel upMainContent;

        protected System.Web.UI.WebControls.Label lHeader;

        protected Menu ucMenu;

        protected KeepSessionAlive ucKeepSessionAlive;

        protected DeviceInformation ucDeviceInformation;

        protected ImportFile ucImportFile;

        protected CopyData ucCopyData;

        protected About ucAbout;

        protected AccessDeniedInfo ucAccessDeniedInfo;

        protected BinaryInputConfiguration ucBinaryInputConfiguration;

        protected Monitoring ucMonitoring;

        protected BottomActionBar ucBottomActionBar;
    }
}
