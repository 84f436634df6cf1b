/*
 * Grid control for the session's protocol entries, with paging and per-row status styling.
 * InitLanguage sets the caption and four localized headers, and BindData binds CurrentProtocol.
 * Each data row then converts its raw status label into display text and a CSS class on its status
 * div.
 */
using System;
using System.Web.UI.WebControls;
using valtevel = zenneNor.Business;

namespace zenneNor
{
    public partial class Protocol : System.Web.UI.UserControl
    {
        #region Logic

        /// <summary>
        /// The caption is used exactly as given. Headers come from messages 36 to 39, so the grid
        /// needs at least four columns.
        /// </summary>
        internal void InitLanguage(string headerCaption)
        {
            lGruppeProtocol.Text = headerCaption;
            gvProtocol.EmptyDataText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("lEmptyData", true));
            gvProtocol.Columns[0].HeaderText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("36", true));
            gvProtocol.Columns[1].HeaderText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("37", true));
            gvProtocol.Columns[2].HeaderText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("38", true));
            gvProtocol.Columns[3].HeaderText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("39", true));
        }

        internal void BindData()
        {
            // Each bind reads the session list again, so every page reflects its current contents.
            gvProtocol.DataSource = EnvironmentHelper.Session.CurrentProtocol;
            gvProtocol.DataBind();
        }
        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e)
        { }

        protected void gvProtocol_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Rows are styled only when both lStatus and lStatusText are found.
                    // divStatusImg is optional and styled only when present.
                    Label lStatus = e.Row.FindControl("lStatus") as Label, l = e.Row.FindControl("lStatusText") as Label;
                    System.Web.UI.HtmlControls.HtmlGenericControl da = e.Row.FindControl("divStatusImg") as System.Web.UI.HtmlControls.HtmlGenericControl;
                    if (lStatus != null && l != null)
                    {
                        // The raw status text is parsed into a ProtocolStatus, and the visible
                        // label shows its display string instead.
                        Enums.ProtocolStatus status = Enums.ToProtocolStatus(lStatus.Text);
                        l.Text = Enums.ToProtocolStatusString(status);
                        if(da != null)
                        {
                            // A status other than Info, OK, Warning or Error leaves the div's
                            // class unchanged.
                            switch (status)
                            {
                                case Enums.ProtocolStatus.Info:
                                    da.Attributes["class"] = "protocolStatus protocolStatusInfo"; break;
                                case Enums.ProtocolStatus.OK:
                                    da.Attributes["class"] = "protocolStatus protocolStatusOK"; break;
                                case Enums.ProtocolStatus.Warning:
                                    da.Attributes["class"] = "protocolStatus protocolStatusWarning"; break;
                                case Enums.ProtocolStatus.Error:
                                    da.Attributes["class"] = "protocolStatus protocolStatusError"; break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in one row shows a message box, but the grid still binds the remaining
                // rows.
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void gvProtocol_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The new page index must be set before rebinding, because the grid shows the new
                // page only after BindData runs again.
                gvProtocol.PageIndex = e.NewPageIndex;
                BindData();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        #endregion
    }
}
