namespace zenneNor
{
    public partial class MonitoringValues
    {
        protected global::System.Web.UI.WebControls.Label lGruppeMonitoring;
        protected global::System.Web.UI.WebControls.GridView gvMonitoring;
    }
}
