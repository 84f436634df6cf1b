/*
 * Lets the user commission the device selected in the session's LNS database, either by typing its
 * ID or by taking the ID that a service-pin event reports while a polling control runs. BindData
 * fills the ID box, may begin the service-pin event, and selects the "false" input type, which
 * disables the box and starts polling. Each polling timeout copies a pending neuron ID from the
 * database into the box. Commissioning takes two requests: the visible button stops polling and
 * triggers the hidden bDoCommission asynchronously, and that handler commissions, ends the
 * service-pin event and raises Commission.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public class DirectorAppCommissionDevice : System.Web.UI.UserControl
    {
        /// <summary>
        /// divInProgress and mainBodyContent are referenced by client ID in the show-in-progress
        /// script that Page_Load attaches to bDoCommission.
        /// </summary>
        protected HtmlGenericControl divInProgress;
        protected InProgress ucInProgress;
        protected HtmlGenericControl mainBodyContent;
        protected Label lInfo;
        protected Label lInputTypeDeviceID;
        protected RadioButtonList rblInputTypeDeviceID;
        protected Label lDeviceID;
        protected TextBox txtDeviceID;
        protected AjaxControlToolkit.MaskedEditExtender meeDeviceID;
        protected Polling ucPolling;
        protected HtmlGenericControl divServicePin;
        protected Button bCancel;
        protected Button bCommission;
        protected Button bDoCommission;

        #region properties
        /// <summary>
        /// Commission is raised with GenericEventArgs(true) after a commission call that did not
        /// throw; Cancel is raised with GenericEventArgs(false).
        /// </summary>
        public event GenericEventHandler Commission;
        public event GenericEventHandler Cancel;
        #endregion

        #region langauge
        internal void InitLanguage()
        {
            bCommission.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("divCommission"), "mDevicesActions");
            bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCancel.ID, true));
            // Starts empty so the info text can still be formatted when the current business
            // object is not a BaseLNSDatabase.
            string selectedCylenorDLDevice = string.Empty;
            BaseLNSDatabase ccurrentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            if (ccurrentDatabase != null)
            {
                selectedCylenorDLDevice = ccurrentDatabase.SelectedCylenorDLDevice;
            }
            lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("33", false, selectedCylenorDLDevice));
            lInputTypeDeviceID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("59"));
            LanguageManager.InitLanguageOfControl(rblInputTypeDeviceID);
            lDeviceID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("32"));
            ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("34")));
        }
        #endregion

        #region methods
        /// <summary>
        /// Sets the texts first, then the ID box, then the input type, so each bind leaves the box
        /// disabled and polling running.
        /// </summary>
        internal void BindData()
        {
            InitLanguage();
            BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            if (currentDatabase != null)
            {
                // The box shows the stored ID of the selected device; when that ID equals the
                // twelve-zero string, BeginServicePinEvent is called so that ucPolling_Timeout can
                // later pick up the reported ID.
                txtDeviceID.Text = currentDatabase.SelectedCylenorDLDeviceID;
                if (currentDatabase.SelectedCylenorDLDeviceID.Equals("000000000000"))
                {
                    currentDatabase.BeginServicePinEvent(EnvironmentHelper.Application.CurrentBaseTechApplication);
                }
            }
            else
            {
                // With no LNS database in session, the box gets the same twelve-zero string and no
                // service-pin event is begun.
                txtDeviceID.Text = "000000000000";
            }
            // Selects the item whose value is "false" (from false.ToString().ToLower()), which
            // BindInputTypeDeviceID turns into a disabled box with polling started.
            WebUtilities.SelectValue(rblInputTypeDeviceID, false.ToString().ToLower());
            BindInputTypeDeviceID();
        }

        private void BindInputTypeDeviceID()
        {
            // Convert.ToBoolean reads "true" or "false" without regard to case and throws
            // FormatException for other text; "true" enables typing, hides the service-pin section
            // and stops polling, "false" does the reverse.
            txtDeviceID.Enabled = Convert.ToBoolean(rblInputTypeDeviceID.SelectedValue);
            if (txtDeviceID.Enabled)
            {
                divServicePin.Visible = false;
                ucPolling.StopPolling();
            }
            else
            {
                divServicePin.Visible = true;
                ucPolling.StartPolling(2);
            }
        }
        #endregion

        #region events
        #region page
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Set only on the first request; the client click shows the in-progress element
                // and hides the main body by their client IDs.
                bDoCommission.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(divInProgress.ClientID, mainBodyContent.ClientID);
            }
        }
        #endregion

        #region controls
        /// <summary>
        /// Stops polling first so ucPolling_Timeout no longer changes the ID box, then has the page
        /// trigger bDoCommission's postback asynchronously.
        /// </summary>
        protected void bCommission_Click(object sender, EventArgs e)
        {
            try
            {
                ucPolling.StopPolling();
                WebUtilities.RunAsyncAction(this.Page, bDoCommission.ClientID);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Runs on the asynchronous postback started by bCommission_Click and does the actual
        /// commissioning with the text currently in txtDeviceID.
        /// </summary>
        protected void bDoCommission_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
                if (currentDatabase != null)
                {
                    // The session plug-in type is switched to cylenorDL110 only for the commission
                    // call; finally restores the saved value even if CommissionCylenorDLDevice
                    // throws.
                    BusinessEnums.PlugInType currentPlugInType = EnvironmentHelper.Session.CurrentPlugInType;
                    EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.cylenorDL110;
                    try
                    {
                        currentDatabase.CommissionCylenorDLDevice(txtDeviceID.Text, EnvironmentHelper.Application.DirectorAppFilePathAppCylenorDL110,
                            EnvironmentHelper.Application.CurrentPlugInResourceFileScopes,
                            EnvironmentHelper.Application.CurrentConfigDevicesFile);
                    }
                    finally
                    {
                        EnvironmentHelper.Session.CurrentPlugInType = currentPlugInType;
                    }

                    //if neccesary end servicepin event
                    try
                    {
                        // Failures here are swallowed so that a successful commission still raises
                        // Commission.
                        currentDatabase.EndServicePinEvent();
                    }
                    catch { }
                }
                // Sits outside the database check, so Commission is raised even when no LNS
                // database is in session; a commission exception skips it and shows the dialog.
                if (Commission != null)
                {
                    Commission(this, new GenericEventArgs(true));
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bCancel_Click(object sender, EventArgs e)
        {
            // Every failure in stopping polling or ending the service-pin event is swallowed, so
            // Cancel is always raised afterwards.
            try
            {
                ucPolling.StopPolling();
                
                BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
                if (currentDatabase != null)
                {
                    //if neccesary end servicepin event
                    currentDatabase.EndServicePinEvent();
                }
            }
            catch { }

            if (Cancel != null)
            {
                Cancel(this, new GenericEventArgs(false));
            }
        }

        /// <summary>
        /// Only a non-blank ServicePinNeuronId is taken; clearing it afterwards means each reported
        /// ID fills the box once and later ticks leave the user's edits alone.
        /// </summary>
        protected void ucPolling_Timeout(object sender, EventArgs e)
        {
            try
            {
                BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
                if (currentDatabase != null && !string.IsNullOrWhiteSpace(currentDatabase.ServicePinNeuronId))
                {
                    txtDeviceID.Text = currentDatabase.ServicePinNeuronId;
                    currentDatabase.ServicePinNeuronId = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Re-applies the enabled state and polling each time the user changes the input type.
        /// </summary>
        protected void rblInputTypeDeviceID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BindInputTypeDeviceID();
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
