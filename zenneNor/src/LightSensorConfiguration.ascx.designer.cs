namespace zenneNor
{
    public partial class LightSensorConfiguration
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::zenneNor.StateBar ucStateBar;
        protected global::AjaxControlToolkit.TabContainer tcMain;
        protected global::AjaxControlToolkit.TabPanel tValteVelFunction;
        protected global::zenneNor.ValteVelFunction ucValteVelFunction;
        protected global::AjaxControlToolkit.TabPanel t2;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbl2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeNVSendeintervall1;
        protected global::System.Web.UI.WebControls.Label lGruppeNVSendeintervall;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeNVSendeintervall2;
        protected global::System.Web.UI.WebControls.CheckBox cbNVSendenNach;
        protected global::System.Web.UI.WebControls.TextBox txtNVSendenNach;
        protected global::System.Web.UI.WebControls.Button bNVSendenNachChanged;
        protected global::System.Web.UI.WebControls.Label lNVSendenNachSufix;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeNVSendeintervall3;
        protected global::System.Web.UI.WebControls.CheckBox cbNVNichtOefterSenden;
        protected global::System.Web.UI.WebControls.TextBox txtNVNichtOefterSenden;
        protected global::System.Web.UI.WebControls.Button bNVNichtOefterSendenChanged;
        protected global::System.Web.UI.WebControls.Label lNVNichtOefterSendenSufix;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeNVSendeintervall4;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeWertaenderungSenden1;
        protected global::System.Web.UI.WebControls.Label lGruppeWertaenderungSenden;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeWertaenderungSenden2;
        protected global::System.Web.UI.WebControls.Label lHelligkeitsdifferenz;
        protected global::System.Web.UI.WebControls.TextBox txtHelligkeitsdifferenz;
        protected global::System.Web.UI.WebControls.Label lHelligkeitsdifferenzSufix;
        protected global::AjaxControlToolkit.TabPanel tProtocol;
        protected global::zenneNor.Protocol ucProtocol;
    }
}
