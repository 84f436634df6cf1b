namespace zenneNor
{
    public partial class DirectorAppHeader
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;

        protected global::System.Web.UI.WebControls.DropDownList ddlLanguage;
    }
}
