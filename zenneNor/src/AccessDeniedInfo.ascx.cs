/*
 * Shows an access-denied notice whose detail text is chosen from the reason passed to BindData. It
 * then keeps the session alive and unloads the plug-in.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using zenneNor.Business;

namespace zenneNor
{
	public partial class AccessDeniedInfo : System.Web.UI.UserControl
	{

		internal void BindData(Enums.AccessDeniedBy reason)
		{
			lGruppeAccessDeniedInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lGruppeAccessDeniedInfo.ID, true), "");
			// Any reason not listed leaves the detail label empty. The two command-related
			// messages embed the current command ID as text.
			switch (reason)
			{
				case Enums.AccessDeniedBy.Credentials: lAccessDeniedInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("41", true), ""); break;
				case Enums.AccessDeniedBy.NotSupportedCommandId: lAccessDeniedInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("42", true, BusinessEnums.ToString(EnvironmentHelper.Session.CurrentCommandID, false)), ""); break;
				case Enums.AccessDeniedBy.OffNetMode: lAccessDeniedInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("44", true, BusinessEnums.ToString(EnvironmentHelper.Session.CurrentCommandID, false)), ""); break;
				default: lAccessDeniedInfo.Text = string.Empty; break;
			}
			// This step and the unload run for every reason, including unlisted ones.
			WebUtilities.KeepSessionAlive(Page, true);
			EnvironmentHelper.UnloadPlugIn();
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

	}
}
