namespace zenneNor
{
    public partial class BinaryInputConfiguration
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::zenneNor.StateBar ucStateBar;
        protected global::AjaxControlToolkit.TabContainer tcMain;
        protected global::AjaxControlToolkit.TabPanel tValteVelFunction;
        protected global::zenneNor.ValteVelFunction ucValteVelFunction;
        protected global::AjaxControlToolkit.TabPanel t2;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbl2;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeNVChange1;
        protected global::System.Web.UI.WebControls.Label lGruppeNVChange;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeNVChange2;
        protected global::System.Web.UI.WebControls.Label lNVTyp;
        protected global::System.Web.UI.WebControls.DropDownList ddlNVTyp;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeNVChange3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeKontaktfunktion1;
        protected global::System.Web.UI.WebControls.Label lGruppeKontaktfunktion;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeKontaktfunktion2;
        protected global::System.Web.UI.WebControls.Label lKontaktfunktion;
        protected global::System.Web.UI.WebControls.DropDownList ddlKontaktfunktion;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeKontaktfunktion3;
        protected global::System.Web.UI.WebControls.Label lFunktionGeoefffnetKontakt;
        protected global::System.Web.UI.WebControls.DropDownList ddlFunktionGeoefffnetKontakt;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeKontaktfunktion4;
        protected global::System.Web.UI.WebControls.Label lFunktionGeschlossenKontakt;
        protected global::System.Web.UI.WebControls.DropDownList ddlFunktionGeschlossenKontakt;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeKontaktfunktion5;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeHaltezeit1;
        protected global::System.Web.UI.WebControls.Label lGruppeHaltezeit;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGruppeHaltezeit2;
        protected global::System.Web.UI.WebControls.Label lHaltezeit;
        protected global::System.Web.UI.WebControls.TextBox txtHaltezeit;
        protected global::System.Web.UI.WebControls.Label lHaltezeitSufix;
        protected global::AjaxControlToolkit.TabPanel t3;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbl3;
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
        protected global::AjaxControlToolkit.TabPanel tProtocol;
        protected global::zenneNor.Protocol ucProtocol;
    }
}
