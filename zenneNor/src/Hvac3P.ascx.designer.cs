namespace zenneNor
{
    public partial class Hvac3P
    {
        protected global::System.Web.UI.WebControls.Panel pnlGroups;
        protected global::System.Web.UI.WebControls.Label lGroups;
        protected global::System.Web.UI.WebControls.Image imgGroups;
        protected global::System.Web.UI.WebControls.Panel pnlTargetGroups;
        protected global::System.Web.UI.WebControls.Label lGruppeIO_Spec;
        protected global::System.Web.UI.WebControls.Label lIO_SpecInfo;
        protected global::System.Web.UI.WebControls.Label lIO_Spec;
        protected global::System.Web.UI.WebControls.DropDownList ddlIO_Spec3P;
        protected global::System.Web.UI.WebControls.Label lGruppeMaint_Period;
        protected global::System.Web.UI.WebControls.Label lMaint_PeriodInfo;
        protected global::System.Web.UI.WebControls.CheckBox cbMaint_Period;
        protected global::System.Web.UI.WebControls.TextBox txtMaint_Period;
        protected global::System.Web.UI.WebControls.Label lMaint_PeriodSufix;
        protected global::System.Web.UI.WebControls.Label lFlush_DurationInfo;
        protected global::System.Web.UI.WebControls.Label lFlush_Duration;
        protected global::System.Web.UI.WebControls.TextBox txtFlush_Duration;
        protected global::System.Web.UI.WebControls.Button bFlushDurationChanged;
        protected global::System.Web.UI.WebControls.Label lFlush_DurationSufix;
        protected global::System.Web.UI.WebControls.Label lGruppeDrive_Time;
        protected global::System.Web.UI.WebControls.Label lDrive_TimeInfo;
        protected global::System.Web.UI.WebControls.Label lDrive_Time;
        protected global::System.Web.UI.WebControls.TextBox txtDrive_Time;
        protected global::System.Web.UI.WebControls.Button bDriveTimeChanged;
        protected global::System.Web.UI.WebControls.Label lDrive_TimeSufix;
        protected global::System.Web.UI.WebControls.Label lGruppeCalib_After_Cycle;
        protected global::System.Web.UI.WebControls.Label lCalib_After_CycleInfo;
        protected global::System.Web.UI.WebControls.Label lCalib_After_Cycle;
        protected global::System.Web.UI.WebControls.TextBox txtCalib_After_Cycle;
        protected global::System.Web.UI.WebControls.Label lCalib_After_CycleSufix;
        protected global::System.Web.UI.WebControls.Label lCalib_Function;
        protected global::System.Web.UI.WebControls.DropDownList ddlCalib_Function;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpeGroups;
    }
}
