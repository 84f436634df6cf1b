namespace zenneNor
{
	public partial class AccessDeniedInfo
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
		protected global::System.Web.UI.WebControls.Label lGruppeAccessDeniedInfo;
		protected global::System.Web.UI.WebControls.Label lAccessDeniedInfo;
	}
}
