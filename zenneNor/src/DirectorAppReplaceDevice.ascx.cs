/*
 * Replaces the device selected in the session's current database with a new device ID, typed by
 * the user or filled in from a service-pin ID picked up while polling. BindData must run first: it
 * sets the texts, shows the old ID, begins the service-pin event on the database and sets the
 * input mode, which starts or stops polling. Replace stops polling and triggers the hidden
 * bDoReplace button, which does the work and ends the event; Cancel also ends it. The host hears
 * of both through the Replace and Cancel events.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using zenneNor.Business;

namespace zenneNor
{
    public partial class DirectorAppReplaceDevice : System.Web.UI.UserControl
    {
        /// <summary>
        /// Raised with true after a replace that threw nothing; Cancel is raised with false.
        /// </summary>
        public event GenericEventHandler Replace;
        public event GenericEventHandler Cancel;

        #region Page custom methods
        internal void InitLanguage()
        {
            bReplace.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("divReplace"), MessagesFile.mDevicesActions);
            bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCancel.ID, true));
            // The name stays empty when the session object is not a BaseLNSDatabase, so the info
            // text is then formatted with an empty name.
            string deviceName = string.Empty;
            BaseLNSDatabase currentDB = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            if (currentDB != null)
            {
                deviceName = currentDB.SelectedCylenorDLDevice;
            }
            lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", false, deviceName));
            lInputTypeDeviceID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("59"));
            LanguageManager.InitLanguageOfControl(rblInputTypeDeviceID);
            lOldDeviceID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("62"));
            lDeviceID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("63"));
            ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("61")));
        }

        internal void BindData()
        {
            this.InitLanguage();
            // Both boxes start at twelve zeros; the old ID is overwritten only when a database is
            // present, and the new ID keeps the zeros until typed or filled by polling.
            this.txtDeviceID.Text = this.txtOldDeviceID.Text = "000000000000";
            BaseLNSDatabase currentDB = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            if (currentDB != null)
            {
                this.txtOldDeviceID.Text = currentDB.SelectedCylenorDLDeviceID;
                // The service-pin event begun here is ended in bDoReplace_Click or bCancel_Click,
                // so each way out of this control goes through one of them.
                currentDB.BeginServicePinEvent(EnvironmentHelper.Application.CurrentBaseTechApplication);
            }
            WebUtilities.SelectValue(this.rblInputTypeDeviceID, false.ToString().ToLower());
            BindInputTypeDeviceID();
        }

        private void BindInputTypeDeviceID()
        {
            // The selected radio value must parse as a Boolean: true enables typing the ID and
            // stops polling, false disables the box, shows the service-pin section and polls for a
            // reported ID.
            this.txtDeviceID.Enabled = Convert.ToBoolean(rblInputTypeDeviceID.SelectedValue);
            if (!this.txtDeviceID.Enabled)
            {
                this.divServicePin.Visible = true;
                ucPolling.StartPolling(2);
            }
            else
            {
                this.divServicePin.Visible = false;
                ucPolling.StopPolling();
            }
        }
        #endregion

        #region Web form events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                this.bDoReplace.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(this.divInProgress.ClientID, this.mainBodyContent.ClientID);
            }
        }

        protected void bReplace_Click(object sender, EventArgs e)
        {
            try
            {
                // Polling stops first so no later timeout changes txtDeviceID; the replace itself
                // runs by triggering bDoReplace, whose client click shows the in-progress panel.
                ucPolling.StopPolling();
                WebUtilities.RunAsyncAction(this.Page, this.bDoReplace.ClientID);
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }

        protected void bDoReplace_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLNSDatabase currentDB = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
                if (currentDB != null)
                {
                    // The session plug-in type is switched only for the duration of
                    // ReplaceCylenorDLDevice and restored in the finally block, so a failing
                    // replace does not leave the session on the switched type.
                    var tipo = EnvironmentHelper.Session.CurrentPlugInType;
                    EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.cylenorDL110; //no ev.carga
                    try
                    {
                        currentDB.ReplaceCylenorDLDevice(this.txtDeviceID.Text, EnvironmentHelper.Application.DirectorAppFilePathAppCylenorDL110, 
                            EnvironmentHelper.Application.CurrentPlugInResourceFileScopes, EnvironmentHelper.Application.CurrentConfigDevicesFile);
                    }
                    finally
                    {
                        EnvironmentHelper.Session.CurrentPlugInType = tipo;
                    }

                    //end servicePin Event
                    try
                    {
                        // An error while ending the service-pin event is ignored, so it neither
                        // blocks the Replace event nor reaches the dialog.
                        currentDB.EndServicePinEvent();
                    }
                    catch
                    { }
                }

                // Raised even when no database is in the session, as long as nothing above threw;
                // an exception skips it and only shows its message.
                if (Replace != null)
                {
                    Replace.Invoke(this, new GenericEventArgs(true));
                }
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }

        protected void bCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ucPolling.StopPolling();
                BaseLNSDatabase currentDB = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
                if (currentDB != null)
                {
                    currentDB.EndServicePinEvent();
                }
            }
            catch
            { }

            if (Cancel != null)
            {
                Cancel.Invoke(this, new GenericEventArgs(false));
            }
        }

        protected void ucPolling_Timeout(object sender, EventArgs e)
        {
            try
            {
                BaseLNSDatabase currentDB = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
                if (currentDB != null)
                {
                    // The reported ID is copied once and then cleared on the database, so a later
                    // timeout does not apply it again; a blank ID leaves txtDeviceID unchanged.
                    if (!string.IsNullOrWhiteSpace(currentDB.ServicePinNeuronId))
                    {
                        txtDeviceID.Text = currentDB.ServicePinNeuronId;
                        currentDB.ServicePinNeuronId = string.Empty;
                    }
                }
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }

        protected void rblInputTypeDeviceID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindInputTypeDeviceID();
            }
            catch (Exception Ex)
            {
                Dialog.InfoBox(this.Page, Ex.Message);
            }
        }
        #endregion
    }
}
