namespace zenneNor
{
  public partial class ConstantLightControllerCalibration
  {
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;

    protected global::AjaxControlToolkit.TabContainer tcMain_ConstantLightControllerCalibration;

    protected global::AjaxControlToolkit.TabPanel t1;

    protected global::System.Web.UI.HtmlControls.HtmlTable tblMain;

    protected global::System.Web.UI.WebControls.Label lGruppeKalibrierung_ConstantLightControllerCalibration;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow trProgressBar1;

    protected global::System.Web.UI.WebControls.Label lProgressBarStep;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow trProgressBar2;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProgressBarBorder;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProgressBar;

    protected global::System.Web.UI.WebControls.Label lInfo_ConstantLightControllerCalibration1;

    protected global::System.Web.UI.WebControls.Label lInfo_ConstantLightControllerCalibration2;

    protected global::System.Web.UI.WebControls.Label lInfo_ConstantLightControllerCalibration3;

    protected global::zenneNor.CalibrationValue ucCalibrationValue;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow trHelligkeit;

    protected global::System.Web.UI.WebControls.Label lHelligkeit_ConstantLightControllerCalibration;

    protected global::System.Web.UI.WebControls.TextBox txtHelligkeit;

    protected global::System.Web.UI.WebControls.Label lHelligkeitSufix;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divError;

    protected global::System.Web.UI.WebControls.Label lError;

    protected global::System.Web.UI.WebControls.Button bCancel;

    protected global::System.Web.UI.WebControls.Button bBack;

    protected global::System.Web.UI.WebControls.Button bNext;
  }
}
