namespace zenneNor
{
    public partial class Menu
    {
        protected global::System.Web.UI.UpdatePanel upDownload;
        protected global::System.Web.UI.WebControls.Button bDownload;
        protected global::System.Web.UI.WebControls.Button bDoMainMenuAction;
        protected global::System.Web.UI.WebControls.Menu mMainMenu;
    }
}
