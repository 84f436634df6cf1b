/*
 * Uploads a zip archive into the application's temp folder and imports it as a database under the
 * name typed in txtDBName, then raises ImportDone. Page_Load registers, on the first request, the
 * in-progress script on the import button and a script that ties the file picker to the name box.
 * Uploads that are missing or not named .zip only show a message.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;


namespace zenneNor
{
    public class DirectorAppImportDatabase : System.Web.UI.UserControl
    {
        protected HtmlGenericControl divInProgress;
        protected InProgress ucInProgress;
        protected UpdatePanel upImport;
        protected HtmlGenericControl mainBodyContent;
        protected Label lInfo;
        protected Label lImport;
        protected FileUpload fuImport;
        protected Label lDBName;
        protected TextBox txtDBName;
        protected Button bCancel;
        protected Button bImport;

        #region properties

        public event EventHandler ImportDone;
        public new event EventHandler Cancel;
        #endregion

        #region langauge
        internal void InitLanguage()
        {
            bImport.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bImport.ID, true));
            bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCancel.ID, true));
            lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30"));
            lImport.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("31"));
            lDBName.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"));
            ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lAsyncImporter", true)));
        }
        #endregion

        #region methods
        /// <summary>
        /// Clears the name so each opening starts blank; the script registered in Page_Load can
        /// fill it from the chosen file.
        /// </summary>
        internal void BindData()
        {
            InitLanguage();
            txtDBName.Text = string.Empty;
        }
        #endregion

        #region events
        #region page
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                bImport.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(divInProgress.ClientID, mainBodyContent.ClientID);
                WebUtilities.GenerateScriptGetUploadFileName(fuImport, txtDBName);
            }
        }
        #endregion

        #region controls
        protected void bImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Path.GetFileName strips any directory part a browser sends with the file name,
                // e.g. "C:\data\site.zip" becomes "site.zip".
                string fileName = Path.GetFileName(fuImport.FileName);
                // HasFile is false when nothing was posted or the file is empty; the extension
                // test is case-insensitive through ToLower, so "SITE.ZIP" is accepted.
                if (fuImport.HasFile && fileName.ToLower().EndsWith(".zip"))
                {
                    // The archive keeps the client's file name inside AppTempFolderPath, and
                    // Import is given that folder and name to read it back.
                    fuImport.PostedFile.SaveAs(EnvironmentHelper.Application.AppTempFolderPath + "\\" + fileName);
                    
                    // Import takes the application object by reference and may replace it, so it
                    // is written back to application state afterwards.
                    object baseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
                    BaseLNSDatabase.Import(EnvironmentHelper.Application.DirectorAppRootPathDatabases, txtDBName.Text,
                                                        EnvironmentHelper.Application.AppTempFolderPath, fileName,
                                                        ref baseTechApplication);
                    EnvironmentHelper.Application.CurrentBaseTechApplication = baseTechApplication;

                    // ImportDone is raised only after both the save and the import succeed; any
                    // exception goes to the dialog instead.
                    if (ImportDone != null)
                    {
                        ImportDone(this, new EventArgs());
                    }
                }
                else
                {
                    Dialog.InfoBox(Page, LanguageKeys.FormatMessageKey("39"));
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bCancel_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(this, new EventArgs());
            }
        }
        #endregion
        #endregion
    }
}
