/*
 * Grid control that lists monitoring entries under a localized caption and column headers. Callers
 * set the language before they bind a list.
 */
using System;
using valtevel = zenneNor.Business;

namespace zenneNor
{
    public partial class MonitoringValues : System.Web.UI.UserControl
    {
        #region Logic

        internal void InitLanguage()
        {
            InitLanguage(string.Empty);
        }

        internal void InitLanguage(string headerText)
        {
            // An empty or whitespace header falls back to message 58. Two non-breaking spaces are
            // appended in either case.
            lGruppeMonitoring.Text = string.IsNullOrWhiteSpace(headerText) ? LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("58", true)) : headerText;
            lGruppeMonitoring.Text += "&nbsp;&nbsp;";
            gvMonitoring.EmptyDataText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("lEmptyData", true));
            // The grid must define at least two columns; their headers come from messages 7 and
            // 57.
            gvMonitoring.Columns[0].HeaderText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("7", true));
            gvMonitoring.Columns[1].HeaderText = LanguageManager.ProcessMessage(valtevel.LanguageKeys.FormatMessageKey("57", true));
        }


        internal void BindData(valtevel.MonitoringEntityListe dataSource)
        {
            // Binds the list the caller passes. An empty list shows the localized empty-data text.
            gvMonitoring.DataSource = dataSource;
            gvMonitoring.DataBind();
        }
        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e) { }
        #endregion
    }
}
