namespace zenneNor
{
    public partial class CylenorDL110Controlling
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::zenneNor.Polling ucPolling;
        protected global::AjaxControlToolkit.TabContainer tcMainControlling;
        protected global::AjaxControlToolkit.TabPanel t1;
        protected global::System.Web.UI.WebControls.Label lGruppvalteVelling;
        protected global::System.Web.UI.WebControls.CheckBox cbControllingActivated;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInProgress;
        protected global::zenneNor.InProgress ucInProgress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProgressAdditional;
        protected global::System.Web.UI.WebControls.TextBox txtSelectedID;
        protected global::System.Web.UI.WebControls.Button bDoControllingAction;
        protected global::System.Web.UI.WebControls.GridView gvControlling;
    }
}
