/*
 * Shows the session's entity discrepancies state as a localized, styled label inside a div, and
 * reports whether the bar should be visible. BindData reads the state from the session, fills the
 * label, and picks a CSS class pair for the div and the label by state. Page_Load does nothing.
 */
using zenneNor.Business;
using System.Web.UI;

namespace zenneNor
{
    public partial class StateBar : System.Web.UI.UserControl
    {
        #region BindData

        internal bool BindData()
        {
            bool isVisible = false;

            EntitiesDiscrepanciesState entitiesDiscrepanciesState = EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState;
            // The bar counts as visible only when the session holds a discrepancies state and the
            // plug-in configuration has secure mode on; otherwise false is returned and the label
            // and div are left as they were.
            if ((entitiesDiscrepanciesState != null) && (EnvironmentHelper.Application.CurrentPlugInConfigData.SecureMode))
            {
                isVisible = true;

                lEntitiesDiscrepanciesState.Text =
                    LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lEntitiesDiscrepanciesState.ID, true), BusinessEnums.ToString(entitiesDiscrepanciesState.State));
                switch (entitiesDiscrepanciesState.State)
                {
                    case BusinessEnums.DiscrepanciesState.Canceled:
                        this.divEntitiesDiscrepanciesState.Attributes["class"] = "discrepancies discrepanciesCanceled";
                        this.lEntitiesDiscrepanciesState.CssClass = "wrap discrepanciesCanceledLabel";
                        break;
                    case BusinessEnums.DiscrepanciesState.Found:
                        this.divEntitiesDiscrepanciesState.Attributes["class"] = "discrepancies discrepanciesFound";
                        this.lEntitiesDiscrepanciesState.CssClass = "wrap discrepanciesFoundLabel";
                        break;
                    // Any state other than Canceled or Found gets the NotFound styling.
                    default:
                        this.divEntitiesDiscrepanciesState.Attributes["class"] = "discrepancies discrepanciesNotFound";
                        this.lEntitiesDiscrepanciesState.CssClass = "wrap discrepanciesNotFoundLabel";
                        break;
                }
            }

            return isVisible;
        }

        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
