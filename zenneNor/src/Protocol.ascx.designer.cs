namespace zenneNor
{
    public partial class Protocol
    {
        protected global::System.Web.UI.WebControls.Label lGruppeProtocol;
        protected global::System.Web.UI.WebControls.GridView gvProtocol;
    }
}
