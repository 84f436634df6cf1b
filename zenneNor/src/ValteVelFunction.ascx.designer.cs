namespace zenneNor
{
    public partial class ValteVelFunction
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable tblValteVelFunction;
        protected global::System.Web.UI.WebControls.Label lGruppeFunction;
        protected global::System.Web.UI.WebControls.Label lInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeFunction1;
        protected global::System.Web.UI.WebControls.DropDownList ddlValteVelFunction;
        protected global::System.Web.UI.WebControls.Label lInfoFunction;
    }
}
