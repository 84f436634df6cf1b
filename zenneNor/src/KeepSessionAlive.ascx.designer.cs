namespace zenneNor
{
    public partial class KeepSessionAlive
    {
        protected global::System.Web.UI.WebControls.HiddenField hfKeepSessionAliveInterval;
        protected global::System.Web.UI.WebControls.Button bKeepSessionAlive;
    }
}
