namespace zenneNor
{
    public partial class AirQualitySensorCalibration
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;

        protected global::AjaxControlToolkit.TabContainer tcMain_AirQualitySensorCalibration;

        protected global::AjaxControlToolkit.TabPanel t1;

        protected global::System.Web.UI.WebControls.Label lGruppeKalibrierung_AirQualitySensorCalibration;

        protected global::System.Web.UI.WebControls.Label lInfo_AirQualitySensorCalibration;

        protected CalibrationValue ucCalibrationValue;

        protected global::System.Web.UI.WebControls.Label lLuftqualitaet_AirQualitySensorCalibration;

        protected global::System.Web.UI.WebControls.TextBox txtLuftqualitaet;

        protected global::System.Web.UI.WebControls.Label lLuftqualitaetSufix;

        protected global::System.Web.UI.WebControls.Button bCalibrate;
    }
}
