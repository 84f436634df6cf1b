namespace zenneNor
{
	public partial class DirectorAppViewDevices
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInProgress;
		protected global::zenneNor.InProgress ucInProgress;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
		protected global::System.Web.UI.WebControls.Label lInfo;
		protected global::System.Web.UI.WebControls.Button bDeviceConfigure;
		protected global::System.Web.UI.WebControls.Button bUpdateView;
		protected global::System.Web.UI.WebControls.Button bAddDevices;
		protected global::System.Web.UI.WebControls.Button bDeviceDelete;
		protected global::System.Web.UI.WebControls.Button bDoDelete;
		protected global::System.Web.UI.WebControls.Button bRename;
		protected global::System.Web.UI.WebControls.Button bLoadApp;
		protected global::System.Web.UI.WebControls.Button bDeviceCommission;
		protected global::System.Web.UI.WebControls.Button bDecommission;
		protected global::System.Web.UI.WebControls.Button bDeviceInformation;
		protected global::System.Web.UI.WebControls.Button bReplace;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divButtonDevicesActions;
		protected global::System.Web.UI.WebControls.Menu mDevicesActions;
		protected global::System.Web.UI.WebControls.GridView gvDevices;
		protected global::System.Web.UI.WebControls.Button bCancel;
	}
}
