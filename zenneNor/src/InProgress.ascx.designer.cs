namespace zenneNor
{
    public partial class InProgress
    {
        protected global::System.Web.UI.WebControls.Label lAsyncLoader;
    }
}
