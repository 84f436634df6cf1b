namespace zenneNor
{
    public partial class LightSensorCalibration
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;

        protected global::AjaxControlToolkit.TabContainer tcMain_LightSensorCalibration;

        protected global::AjaxControlToolkit.TabPanel t1;

        protected global::System.Web.UI.WebControls.Label lGruppeKalibrierung_LightSensorCalibration;

        protected global::System.Web.UI.WebControls.Label lInfo_LightSensorCalibration;

        protected global::zenneNor.CalibrationValue ucCalibrationValue;

        protected global::System.Web.UI.WebControls.Label lHelligkeit_LightSensorCalibration;

        protected global::System.Web.UI.WebControls.TextBox txtHelligkeit;

        protected global::System.Web.UI.WebControls.Label lHelligkeitSufix;

        protected global::System.Web.UI.WebControls.Button bCalibrate;
    }
}
