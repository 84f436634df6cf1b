/*
 * Shows the name of the device selected in the session's LNS database in an editable box and, on
 * Rename, passes the edited text to RenameCylenorDLDevices before raising Rename. Cancel raises
 * Cancel with false, and each button handler shows any exception in a dialog.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public class DirectorAppRenameDevice : System.Web.UI.UserControl
    {
        protected HtmlGenericControl divInProgress;
        protected InProgress ucInProgress;
        protected HtmlGenericControl mainBodyContent;
        protected Label lInfo;
        protected Label lDeviceName;
        protected TextBox txtDeviceName;
        protected Button bCancel;
        protected Button bRename;

        #region properties
        public event GenericEventHandler Rename;
        public event GenericEventHandler Cancel;
        #endregion

        #region langauge
        internal void InitLanguage()
        {
            // Uses the "lbRename" key rather than the button's ID, unlike bCancel.
            bRename.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lbRename", true));
            bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCancel.ID, true));
            lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("42", false, GetDeviceName()));
            lDeviceName.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("43"));
            ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("44")));
        }
        #endregion

        #region methods
        internal void BindData()
        {
            InitLanguage();
            txtDeviceName.Text = GetDeviceName();
        }

        /// <summary>
        /// Returns an empty string when no LNS database is in session, so both the info text and
        /// the box still bind.
        /// </summary>
        private string GetDeviceName()
        {
            BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            if (currentDatabase == null)
                return string.Empty;

            return currentDatabase.SelectedCylenorDLDevice;
        }
        #endregion

        #region events
        #region page
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Set only on the first request; the click script shows the in-progress element
                // and hides the main body by client ID.
                bRename.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(divInProgress.ClientID, mainBodyContent.ClientID);
            }
        }
        #endregion

        #region controls
        /// <summary>
        /// Uses a direct cast, so a session without a BaseLNSDatabase throws and the message is
        /// shown; Rename is raised only after the rename call succeeds.
        /// </summary>
        protected void bRename_Click(object sender, EventArgs e)
        {
            try
            {
                //change device description and name
                ((BaseLNSDatabase)EnvironmentHelper.Session.CurrentBusinessObject).RenameCylenorDLDevices(txtDeviceName.Text);

                if (Rename != null)
                {
                    Rename(this, new GenericEventArgs(true));
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (Cancel != null)
                {
                    Cancel(this, new GenericEventArgs(false));
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
