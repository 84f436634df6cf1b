/*
 * Collects a name prefix, a device count and a BACnet choice, and adds that many devices to the
 * LNS database held as the session business object. BindData prefills the form from the database's
 * device collection and bounds the count by how many devices already exist. bNext passes
 * everything to CreateCylenorDLDevices in one call and raises Next, while bBack raises Back with
 * the database name.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public class DirectorAppCreateDevices : System.Web.UI.UserControl
    {
        protected HtmlGenericControl divInProgress;
        protected InProgress ucInProgress;
        protected HtmlGenericControl mainBodyContent;
        protected Label lInfo;
        protected Label lDeviceNamePrefix;
        protected TextBox txtDeviceNamePrefix;
        protected Label lDeviceNameSufix;
        protected Label lDeviceCount;
        protected TextBox txtDeviceCount;
        protected Label lBACnetConnection;
        protected CheckBox cbBACnetConnection;
        protected HtmlGenericControl divBACnet;
        protected Button bBack;
        protected Button bNext;

        #region properties
        public event GenericEventHandler Next;
        public event GenericEventHandler Back;
        #endregion

        #region langauge
        internal void InitLanguage()
        {
            bNext.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bNext.ID, true));
            bBack.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bBack.ID, true));
            lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7", false, GetDatabaseName()));
            lDeviceNamePrefix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"));
            lDeviceCount.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"));
            lBACnetConnection.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"));
            ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12")));
        }
        #endregion

        #region methods
        /// <summary>
        /// Requires a BaseLNSDatabase as the current business object; unlike GetDatabaseName it
        /// does not check for null.
        /// </summary>
        internal void BindData()
        {
            InitLanguage();
            BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            txtDeviceNamePrefix.Text = currentDatabase.CylenorDLDevices.NamePrefix;
            txtDeviceCount.Text = "1";
            // Passes 60 minus the existing device count where Page_Load passes 60; with 45 devices
            // already present the value becomes 15.
            WebUtilities.GenerateScriptsTextBox(txtDeviceCount, this.Page, false, 1, 60 - currentDatabase.CylenorDLDevices.Count, 1, true);
            cbBACnetConnection.Checked = currentDatabase.CylenorDLDevices.BACnetConnection;
            // Once the collection has a BACnet connection the box stays checked and cannot be
            // cleared; when unchecked it stays editable.
            cbBACnetConnection.Enabled = !cbBACnetConnection.Checked;
        }

        /// <summary>
        /// Returns an empty string when no LNS database is in session, so the info text and Back
        /// still work.
        /// </summary>
        private string GetDatabaseName()
        {
            BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            if (currentDatabase == null)
                return string.Empty;

            return currentDatabase.NetworkName;
        }
        #endregion

        #region events
        #region page
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, not only the first, and registers the box's script with 60 as
            // the bound.
            WebUtilities.GenerateScriptsTextBox(txtDeviceCount, this.Page, false, 1, 60, 1, true);
            if (!Page.IsPostBack)
            {
                bNext.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(divInProgress.ClientID, mainBodyContent.ClientID);
                // The surrounding div gets an onclick script built from the checkbox's client ID,
                // registered once on the first request.
                divBACnet.Attributes.Add("onclick", WebUtilities.GetCheckBoxItemClickedMethodWithParams(cbBACnetConnection.ClientID));
            }
        }
        #endregion

        #region controls
        /// <summary>
        /// Convert.ToInt32 throws for non-numeric count text, which lands in the dialog with no
        /// devices created; an unchecked BACnet box passes an empty path instead of the LGATE950
        /// file.
        /// </summary>
        protected void bNext_Click(object sender, EventArgs e)
        {
            try
            {
                ((BaseLNSDatabase)EnvironmentHelper.Session.CurrentBusinessObject).CreateCylenorDLDevices(
                    EnvironmentHelper.Application.DirectorAppFilePathXifCylenorDL110,
                    txtDeviceNamePrefix.Text,
                    Convert.ToInt32(txtDeviceCount.Text),
                    cbBACnetConnection.Checked ? EnvironmentHelper.Application.DirectorAppFilePathXifLGATE950_FT : string.Empty);
                if (Next != null)
                {
                    Next(this, new GenericEventArgs(true));
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Back carries the database name so its handler can reopen the database form for that
        /// name.
        /// </summary>
        protected void bBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (Back != null)
                {
                    Back(this, new GenericEventArgs(GetDatabaseName()));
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
