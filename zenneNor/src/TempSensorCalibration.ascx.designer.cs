namespace zenneNor
{
	public partial class TempSensorCalibration
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
		protected global::AjaxControlToolkit.TabContainer tcMain_TempSensorCalibration;
		protected global::AjaxControlToolkit.TabPanel t1;
		protected global::System.Web.UI.WebControls.Label lGruppeKalibrierung_TempSensorCalibration;
		protected global::System.Web.UI.WebControls.Label lInfo_TempSensorCalibration;
		protected global::zenneNor.CalibrationValue ucCalibrationValue;
		protected global::System.Web.UI.WebControls.Label lRaumtemperatur_TempSensorCalibration;
		protected global::System.Web.UI.WebControls.TextBox txtRaumtemperatur;
		protected global::System.Web.UI.WebControls.Label lRaumtemperaturSufix;
		protected global::System.Web.UI.WebControls.Button bCalibrate;
	}
}
