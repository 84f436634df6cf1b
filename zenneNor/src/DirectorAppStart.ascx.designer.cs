namespace zenneNor
{
    public partial class DirectorAppStart
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInProgress;
        protected global::zenneNor.InProgress ucInProgress;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::System.Web.UI.WebControls.Label lInfo;
        protected global::System.Web.UI.WebControls.GridView gvDatabases;
        protected global::System.Web.UI.WebControls.TextBox txtSelectedRowValue;
        protected global::System.Web.UI.WebControls.Button bDoGridViewAction;
        protected global::System.Web.UI.WebControls.Button bDoExport;
        protected global::System.Web.UI.WebControls.Button bDoDelete;
        protected global::System.Web.UI.UpdatePanel upDownload;
        protected global::System.Web.UI.WebControls.Button bDownload;
        protected global::System.Web.UI.WebControls.Button bNewDatabase;
        protected global::System.Web.UI.WebControls.Button bImport;
    }
}
