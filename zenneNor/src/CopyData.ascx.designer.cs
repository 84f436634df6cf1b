namespace zenneNor
{
    public partial class CopyData
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::AjaxControlToolkit.TabContainer tcMain_CopyData;
        protected global::AjaxControlToolkit.TabPanel t1;
        protected global::System.Web.UI.WebControls.Panel pnlGroups;
        protected global::System.Web.UI.WebControls.Label lGroups;
        protected global::System.Web.UI.WebControls.Image imgGroups;
        protected global::System.Web.UI.WebControls.Panel pnlTargetGroups;
        protected global::System.Web.UI.WebControls.CheckBoxList cblGroups_CopyData;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpeGroups;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCopyEntireDevice;
        protected global::System.Web.UI.WebControls.RadioButtonList rblCopyEntireDevice;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCopyNameLMOs;
        protected global::System.Web.UI.WebControls.CheckBox cbCopyNameLMOs;
        protected global::System.Web.UI.WebControls.Label lFilter;
        protected global::System.Web.UI.WebControls.DropDownList ddlFilter;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trPath;
        protected global::System.Web.UI.WebControls.Label lPath;
        protected global::System.Web.UI.WebControls.TextBox txtPath;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAsyncLoader;
        protected global::System.Web.UI.WebControls.Label lAsyncLoader;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAsyncTransfer;
        protected global::System.Web.UI.WebControls.Label lAsyncTransfer;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProgressBarBorder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProgressBar;
        protected global::System.Web.UI.WebControls.Label lCopiedEntities;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divTargets;
        protected global::System.Web.UI.WebControls.TreeView tvTargets;
        protected global::System.Web.UI.WebControls.Label lEmptyData;
        protected global::System.Web.UI.WebControls.Button bCopy;
        protected global::System.Web.UI.WebControls.Button bCancel;
        protected global::System.Web.UI.WebControls.Button bPartialCopy;
    }
}
