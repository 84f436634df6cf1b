/*
 * Fills an about panel and raises Close when its OK button is clicked. The host must call BindData
 * to fill the labels, because Page_Load does nothing. BindData builds a heading from a localized
 * firm-name text, the current plug-in type text and the product version. It also sets a base-tech
 * summary and localized contact HTML.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using zenneNor.Business;

namespace zenneNor
{
	public partial class About : System.Web.UI.UserControl
	{

		#region \\ ... [ public events ] ................................................................................... 

		public event System.EventHandler Close;

		#endregion \\ ... [ public events ] ................................................................................ 

		#region \\ ... [ internal methods ] ................................................................................ 

		internal void BindData()
		{
			string pluinTypeInfoString = BusinessEnums.ToInfoString(EnvironmentHelper.Session.CurrentPlugInType);
			// The three parts are joined with single spaces, for example firm name, then plug-in
			// type text, then version string.
			lGruppePlugInInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("PlugInAboutFirmName", true), "") + " " + pluinTypeInfoString + " " + WebUtilities.GetProductVersion();
			this.lInfoBaseTech.Text = BusinessUtilities.GetBaseTechSummary(EnvironmentHelper.Application.CurrentBaseTechApplication);
			// When the summary is null, empty or whitespace, the label is hidden so no blank line
			// shows.
			this.lInfoBaseTech.Visible = !string.IsNullOrWhiteSpace(this.lInfoBaseTech.Text);
			divPlugInAboutContactInfo.InnerHtml = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("PlugInAboutContactInfo", true), "");
		}
		#endregion \\ ... [ internal methods ] ............................................................................. 

		#region \\ ... [ event protected methods ] ......................................................................... 

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected void bOK_Click(object sender, System.EventArgs e)
		{
			// Close is raised only when a handler is attached, and the OK button's own EventArgs
			// are passed on.
			if (Close != null)
			{
				Close(this, e);
			}
		}
		#endregion \\ ... [ event protected methods ] ...................................................................... 

	}
}
