namespace zenneNor
{
    public partial class CommandModuleCalibration
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::AjaxControlToolkit.TabContainer tcMain_CommandModuleCalibration;
        protected global::AjaxControlToolkit.TabPanel t1;
        protected global::System.Web.UI.WebControls.Label lGruppeKalibrierung_CommandModuleCalibration;
        protected global::System.Web.UI.WebControls.Label lInfo_CommandModuleCalibration;
        protected global::zenneNor.CalibrationValue ucCalibrationValue;
        protected global::System.Web.UI.WebControls.Label lRaumtemperatur_CommandModuleCalibration;
        protected global::System.Web.UI.WebControls.TextBox txtRaumtemperatur;
        protected global::System.Web.UI.WebControls.Label lRaumtemperaturSufix;
        protected global::System.Web.UI.WebControls.Button bCalibrate;
    }
}
