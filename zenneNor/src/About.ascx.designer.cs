namespace zenneNor
{
	public partial class About
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
		protected global::System.Web.UI.WebControls.Label lGruppePlugInInfo;
		protected global::System.Web.UI.WebControls.Label lInfoBaseTech;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPlugInAboutContactInfo;
		protected global::System.Web.UI.WebControls.Button bOK;
	}
}
