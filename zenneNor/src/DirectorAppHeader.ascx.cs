/*
 * Lets the user pick a language from a drop-down in the header. The choice is saved to the
 * session, the drop-down is re-initialized, and LanguageChanged is raised so the host page can
 * refresh. Any exception is shown in an info box on the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace zenneNor
{
    public partial class DirectorAppHeader : System.Web.UI.UserControl
    {
        #region LanguageChanged
        public event EventHandler LanguageChanged;
        #endregion LanguageChanged

        internal void InitLanguage()
        {
            LanguageManager.InitLanguageOfControl(ddlLanguage, false);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void ddlLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EnvironmentHelper.Session.CurrentLanguage = Enums.ToLanguage(ddlLanguage.SelectedValue);

                // Runs after the session update, so the re-initialization sees the new language.
                InitLanguage();

                // With no subscribers, the event is skipped.
                if (LanguageChanged != null)
                {
                    LanguageChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page,ex.Message);
            }
        }
    }
}
