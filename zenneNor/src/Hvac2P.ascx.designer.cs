namespace zenneNor
{
    public partial class Hvac2P
    {
        protected global::System.Web.UI.WebControls.Panel pnlGroups;
        protected global::System.Web.UI.WebControls.Label lGroups;
        protected global::System.Web.UI.WebControls.Image imgGroups;
        protected global::System.Web.UI.WebControls.Panel pnlTargetGroups;
        protected global::System.Web.UI.WebControls.Label lGruppeIO_Spec;
        protected global::System.Web.UI.WebControls.Label lIO_SpecInfo;
        protected global::System.Web.UI.WebControls.Label lIO_Spec;
        protected global::System.Web.UI.WebControls.DropDownList ddlIO_Spec;
        protected global::System.Web.UI.WebControls.Label lGruppePwm_Cycle_Time;
        protected global::System.Web.UI.WebControls.Label lPwm_Cycle_TimeInfo;
        protected global::System.Web.UI.WebControls.Label lPwm_Cycle_Time;
        protected global::System.Web.UI.WebControls.TextBox txtPwm_Cycle_Time;
        protected global::System.Web.UI.WebControls.Label lPwm_Cycle_TimeSufix;
        protected global::System.Web.UI.WebControls.Label lPwm_Cut_OffInfo;
        protected global::System.Web.UI.WebControls.Label lPwm_Cut_Off;
        protected global::System.Web.UI.WebControls.TextBox txtPwm_Cut_Off;
        protected global::System.Web.UI.WebControls.Label lPwm_Cut_OffSufix;
        protected global::System.Web.UI.WebControls.Label lGruppeMaint_Period;
        protected global::System.Web.UI.WebControls.Label lMaint_PeriodInfo;
        protected global::System.Web.UI.WebControls.CheckBox cbMaint_Period;
        protected global::System.Web.UI.WebControls.TextBox txtMaint_Period;
        protected global::System.Web.UI.WebControls.Label lMaint_PeriodSufix;
        protected global::System.Web.UI.WebControls.Label lFlush_DurationInfo;
        protected global::System.Web.UI.WebControls.Label lFlush_Duration;
        protected global::System.Web.UI.WebControls.TextBox txtFlush_Duration;
        protected global::System.Web.UI.WebControls.Label lFlush_DurationSufix;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpeGroups;
    }
}
