namespace zenneNor
{
    public partial class DirectorAppReplaceDevice
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInProgress;
        protected global::zenneNor.InProgress ucInProgress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::System.Web.UI.WebControls.Label lInfo;
        protected global::System.Web.UI.WebControls.Label lInputTypeDeviceID;
        protected global::System.Web.UI.WebControls.RadioButtonList rblInputTypeDeviceID;
        protected global::System.Web.UI.WebControls.Label lOldDeviceID;
        protected global::System.Web.UI.WebControls.TextBox txtOldDeviceID;
        protected global::AjaxControlToolkit.MaskedEditExtender meeOldDeviceID;
        protected global::System.Web.UI.WebControls.Label lDeviceID;
        protected global::System.Web.UI.WebControls.TextBox txtDeviceID;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDeviceID;
        protected global::zenneNor.Polling ucPolling;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divServicePin;
        protected global::System.Web.UI.WebControls.Button bCancel;
        protected global::System.Web.UI.WebControls.Button bReplace;
        protected global::System.Web.UI.WebControls.Button bDoReplace;
    }
}
