/*
 * Lists the application's databases in a grid and lets the user open, export, delete, create or
 * import one. Grid cells get client-side click scripts that put the chosen database name into
 * txtSelectedRowValue and trigger hidden buttons, so the server handlers read their target from
 * that text box. Export writes a file to the application temp folder, stores its path in the same
 * text box and triggers bDownload, which sends the file only if the path lies inside that folder.
 * Opening, creating and importing are handed to the host through events.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using zenneNor.Business;

namespace zenneNor
{
    public partial class DirectorAppStart : System.Web.UI.UserControl
    {
        public event EventHandler CreateDatabase;
        public event GenericEventHandler OpenDatabase;
        public event EventHandler ImportDatabase;

        #region Page custom methods
        internal void InitLanguage()
        {
            this.lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1"));
            this.bNewDatabase.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"));
            this.bImport.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bImport.ID, true));

            this.ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("38")));

            this.gvDatabases.EmptyDataText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lEmptyData", true));
            this.gvDatabases.Columns[0].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"));
           
            // Every language initialisation also rebinds the grid from the list already held,
            // without forcing a refresh.
            this.BindData(false);
        }

        internal void BindData(bool refreshAppDatabasesList)
        {
            if (refreshAppDatabasesList)
            {
                // Clearing the application-level list is how a refresh is requested before
                // rebinding; with false the list already held is bound as it is.
                EnvironmentHelper.Application.CurrentDirectorAppDatabases = null;
            }
            this.gvDatabases.DataSource = EnvironmentHelper.Application.CurrentDirectorAppDatabases;
            this.gvDatabases.DataBind();
        }

        internal void CompleteImport()
        {
            // Called after an import so the new database appears: the list is refreshed before the
            // confirmation is shown.
            this.BindData(true);
            Dialog.InfoBox(this.Page, LanguageKeys.FormatMessageKey("158", true));
        }

        private static bool IsInsideFolder(string filePath, string folderPath)
        {
            // Both paths are made absolute and the folder gets exactly one trailing separator, so
            // a sibling with a longer name is not matched: with folder C:\temp, C:\temp2\a.zip
            // fails the test while C:\temp\a.zip passes. An empty folder means the current
            // directory, and the comparison ignores case.
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folderPath) ? "." : folderPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fileFull = Path.GetFullPath(filePath);
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Web form events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Set only on the first load; the export button is triggered from the grid's menu
                // script and shows the in-progress panel while it runs.
                this.bDoExport.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(this.divInProgress.ClientID, this.mainBodyContent.ClientID);
            }
        }

        protected void bNewDatabase_Click(object sender, EventArgs e)
        {
            if (CreateDatabase != null)
            {
                CreateDatabase.Invoke(this, new EventArgs());
            }
        }

        protected void gvDatabases_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    BaseLNSDBInfo rowInfo = e.Row.DataItem as BaseLNSDBInfo;
                    if (rowInfo != null)
                    {
                        //info click event
                        Label lDBName = e.Row.FindControl("lDatabaseName") as Label;
                        // Clicking the name stores it in txtSelectedRowValue and triggers
                        // bDoGridViewAction, which raises OpenDatabase with it.
                        lDBName.Attributes.Add("onclick", WebUtilities.GetStartAsyncActionMethodWithParams(this.bDoGridViewAction.ClientID, this.txtSelectedRowValue.ClientID, rowInfo.DatabaseName));

                        //menu items
                        HtmlGenericControl divMenuEvent = e.Row.FindControl("divMenuEvent") as HtmlGenericControl;
                        HtmlGenericControl divMenu = e.Row.FindControl("divMenu") as HtmlGenericControl;
                        if (divMenuEvent != null && divMenu != null)
                        {
                            HtmlGenericControl divMneuItem = e.Row.FindControl("divExport") as HtmlGenericControl;
                            if (divMneuItem != null)
                            {
                                divMneuItem.Attributes.Add("onclick", WebUtilities.GetStartAsyncActionMethodWithParams(this.bDoExport.ClientID, this.txtSelectedRowValue.ClientID, rowInfo.DatabaseName));
                                WebUtilities.InitLanguageGridMenuItem(divMneuItem);
                            }

                            divMneuItem = e.Row.FindControl("divDelete") as HtmlGenericControl;
                            if (divMneuItem != null)
                            {
                                // The delete item only stores the name, passing no button to
                                // trigger, and then adds a confirmation box wired to bDoDelete.
                                divMneuItem.Attributes.Add("onclick", WebUtilities.GetStartAsyncActionMethodWithParams(string.Empty, this.txtSelectedRowValue.ClientID, rowInfo.DatabaseName) +
                                    Dialog.ConfirmBoxScript(this.Page, LanguageKeys.FormatMessageKey("29"), this.bDoDelete.ClientID));
                                WebUtilities.InitLanguageGridMenuItem(divMneuItem, MessagesFile.mDevicesActions);
                            }

                            string divMenuShow = WebUtilities.GetGridViewMenuHighlightMethodWithParams(divMenu.ClientID);
                            divMenuEvent.Attributes.Add("onmouseover", divMenuShow);
                            divMenuEvent.Attributes.Add("onmouseout", divMenuShow);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }

        protected void bDoGridViewAction_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed rebind only shows its message; OpenDatabase is still raised with the
                // selected name.
                this.BindData(false);
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }

            if (this.OpenDatabase != null)
            {
                this.OpenDatabase.Invoke(this, new GenericEventArgs(txtSelectedRowValue.Text));
            }
        }

        protected void bDoDelete_Click(object sender, EventArgs e)
        {
            try
            {
                var compositeObj = EnvironmentHelper.Application.CurrentBaseTechApplication;
                // The application object is passed by reference and written back, so any object
                // Delete assigns to it becomes the application's current one.
                BaseLNSDatabase.Delete(this.txtSelectedRowValue.Text, ref compositeObj);
                EnvironmentHelper.Application.CurrentBaseTechApplication = compositeObj;

                // The held list is trimmed and the selection cleared in place instead of being
                // reloaded, then rebound.
                EnvironmentHelper.Application.CurrentDirectorAppDatabases.Remove(this.txtSelectedRowValue.Text);
                this.txtSelectedRowValue.Text = string.Empty;
                this.BindData(false);
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }

        protected void bDoExport_Click(object sender, EventArgs e)
        {
            try
            {
                var compositeObj = EnvironmentHelper.Application.CurrentBaseTechApplication;
                // The text box switches meaning here: it goes in holding the database name and
                // comes out holding the exported file path that bDownload reads.
                this.txtSelectedRowValue.Text = BaseLNSDatabase.GetCylenorDLDatabase(this.txtSelectedRowValue.Text, ref compositeObj)
                    .Export(EnvironmentHelper.Application.AppTempFolderPath);
                EnvironmentHelper.Application.CurrentBaseTechApplication = compositeObj;
                // The download runs as a separate triggered postback rather than in this one.
                WebUtilities.RunAsyncAction(this.Page, this.bDownload.ClientID);
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }

        protected void bDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // The path comes from a text box the browser can change, so it is checked against
                // the temp folder first; a path outside it throws and only the message is shown.
                if (!IsInsideFolder(this.txtSelectedRowValue.Text, EnvironmentHelper.Application.AppTempFolderPath))
                {
                    throw new UnauthorizedAccessException();
                }
                WebUtilities.DownloadFile(this.Page.Response, this.txtSelectedRowValue.Text);
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }

        protected void bImport_Click(object sender, EventArgs e)
        {
            if (this.ImportDatabase != null)
            {
                this.ImportDatabase.Invoke(this, new EventArgs());
            }
        }
        #endregion

    }
}
