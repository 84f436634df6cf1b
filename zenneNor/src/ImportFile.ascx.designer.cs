namespace zenneNor
{
    public partial class ImportFile
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::AjaxControlToolkit.TabContainer tcMain_ImportFile;
        protected global::AjaxControlToolkit.TabPanel t1;
        protected global::System.Web.UI.UpdatePanel upImport;
        protected global::System.Web.UI.WebControls.FileUpload fuImport;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAsyncImporter;
        protected global::System.Web.UI.WebControls.Label lAsyncImporter;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblImportEntireDevice;
        protected global::System.Web.UI.WebControls.Label lGruppeImportEntireDevice;
        protected global::System.Web.UI.WebControls.Label lImportEntireDevice;
        protected global::System.Web.UI.WebControls.CheckBox cbImportNameLMOs;
        protected global::System.Web.UI.WebControls.Button bImportEntireDevice;
        protected global::System.Web.UI.WebControls.Button bCancelImportEntireDevice;
        protected global::System.Web.UI.WebControls.Button bImport;
        protected global::System.Web.UI.WebControls.Button bCancel;
    }
}
