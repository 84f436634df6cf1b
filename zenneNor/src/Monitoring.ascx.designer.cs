namespace zenneNor
{
    public partial class Monitoring
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::zenneNor.Polling ucPolling;
        protected global::AjaxControlToolkit.TabContainer tcMain_Monitoring;
        protected global::AjaxControlToolkit.TabPanel t1;
        protected global::zenneNor.MonitoringValues ucMonitoringValues;
    }
}
