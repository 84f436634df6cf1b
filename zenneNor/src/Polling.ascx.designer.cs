namespace zenneNor
{
    public partial class Polling
    {
        protected global::System.Web.UI.WebControls.HiddenField hfPollingInterval;
        protected global::System.Web.UI.WebControls.Button bPolling;
    }
}
