namespace zenneNor
{
	public partial class GraphicsValteVelFunctionsSCC
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGraphicsValteVelFunction;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_1;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_2;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_3;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_4;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_5;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_6;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_7;
		protected global::System.Web.UI.WebControls.Label lGraphicsValteVelFunction_SCC_8;
	}
}
