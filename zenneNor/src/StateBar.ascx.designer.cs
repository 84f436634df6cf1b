namespace zenneNor
{
    public partial class StateBar
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEntitiesDiscrepanciesState;

        protected global::System.Web.UI.WebControls.Label lEntitiesDiscrepanciesState;
    }
}
