/*
 * Runs a decommission or an application load over the session's list of selected devices, one
 * device per asynchronous round-trip, and records each result in a session protocol list shown in
 * a grid. BindData sets the protocol to null, shows the progress control and triggers the hidden
 * bDoMultipleDevicesAction. Each handler round takes the first device, runs the action, appends an
 * OK or Error entry, removes the device and triggers itself again. When the list is empty it hides
 * the progress control, shows the OK button and a summary dialog; row binding turns each status
 * into text and a CSS class.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public class DirectorAppMultipleDevicesAction : System.Web.UI.UserControl
    {
        protected HtmlGenericControl mainBodyContent;
        protected Label lInfo;
        protected HtmlGenericControl divInProgress;
        protected InProgress ucInProgress;
        protected Button bDoMultipleDevicesAction;
        protected GridView gvProtocol;
        protected Button bOK;

        #region properties
        public event GenericEventHandler Close;
        #endregion

        #region langauge
        internal void InitLanguage()
        {
            bOK.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bOK.ID, true));
            // Decommission gets messages "56" and "55"; any other action gets the load texts "53"
            // and "51".
            if (EnvironmentHelper.Session.CurrentSelectedDevicesAction.Equals(Enums.MenuDevicesActions.Decommission))
            {
                lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("56"));
                ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55")));
            }
            else
            {
                lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53"));
                ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("51")));
            }
            gvProtocol.EmptyDataText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lEmptyData", true));
            // The grid markup must define at least three columns, since headers are set by index 0
            // to 2.
            gvProtocol.Columns[0].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("36", true));
            gvProtocol.Columns[1].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54"));
            gvProtocol.Columns[2].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("39", true));
        }
        #endregion

        #region methods
        internal void BindData()
        {
            InitLanguage();
            // The grid and OK button stay hidden until the first round binds the grid; OK appears
            // only after the last round.
            ucInProgress.Visible = true;
            bOK.Visible = gvProtocol.Visible = false;
            // Set before the first round, so only this run's results appear in the grid.
            EnvironmentHelper.Session.CurrentProtocolMultipleDevicesAction = null;

            //run async event "bDoMultipleDevicesAction_Click"
            WebUtilities.RunAsyncAction(this.Page, bDoMultipleDevicesAction.ClientID);
        }
        #endregion

        #region events
        #region page
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        #endregion
        #region controls
        protected void gvProtocol_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    //update status image and text
                    Label lDeviceStatus = e.Row.FindControl("lStatus") as Label;
                    Label lDeviceStatusText = e.Row.FindControl("lStatusText") as Label;
                    HtmlGenericControl imgDeviceStatus = e.Row.FindControl("divStatusImg") as HtmlGenericControl;
                    if (lDeviceStatus != null && lDeviceStatusText != null)
                    {
                        // The status comes from the text of the row's lStatus label; OK and Error
                        // set a CSS class, and any other status keeps the markup's class.
                        Enums.ProtocolStatus protocolStatus = Enums.ToProtocolStatus(lDeviceStatus.Text);
                        lDeviceStatusText.Text = Enums.ToProtocolStatusString(protocolStatus);
                        if (imgDeviceStatus != null)
                        {
                            switch (protocolStatus)
                            {
                                case Enums.ProtocolStatus.OK:
                                    imgDeviceStatus.Attributes["class"] = "protocolStatus protocolStatusOK";
                                    break;
                                case Enums.ProtocolStatus.Error:
                                    imgDeviceStatus.Attributes["class"] = "protocolStatus protocolStatusError";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bOK_Click(object sender, EventArgs e)
        {
            if (Close != null)
            {
                Close(this, new GenericEventArgs(true));
            }
        }

        /// <summary>
        /// Handles one device per call and triggers itself again, so three selected devices give
        /// three action rounds and a fourth round that shows the summary.
        /// </summary>
        protected void bDoMultipleDevicesAction_Click(object sender, EventArgs e)
        {
            string protocolKey;

            BaseLNSDatabase currentDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
            // The loop also stops when no LNS database is in session, in which case no action is
            // run.
            if (currentDatabase != null && EnvironmentHelper.Session.CurrentSelectedDevices.Count > 0)
            {
                //take next selected device
                string deviceName = EnvironmentHelper.Session.CurrentSelectedDevices[0];
                try
                {
                    // Decommission logs message "58" on success; any other action loads the
                    // CylenorDL110 application and logs "50".
                    if (EnvironmentHelper.Session.CurrentSelectedDevicesAction.Equals(Enums.MenuDevicesActions.Decommission))
                    {
                        currentDatabase.DecommissionCylenorDLDevice(deviceName);
                        protocolKey = "58";
                    }
                    else
                    {
                        currentDatabase.LoadAppCylenorDLDevice(deviceName, EnvironmentHelper.Application.DirectorAppFilePathAppCylenorDL110);
                        protocolKey = "50";
                    }

                    // A success entry is added only when the action returned without throwing.
                    EnvironmentHelper.Session.CurrentProtocolMultipleDevicesAction.Add(
                        ProtocolInfo.Create(
                            Enums.ProtocolStatus.OK,
                            deviceName,
                            LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(protocolKey))));
                }
                catch (Exception ex)
                {
                    //log error and continue with next device
                    EnvironmentHelper.Session.CurrentProtocolMultipleDevicesAction.Add(
                        ProtocolInfo.Create(
                            Enums.ProtocolStatus.Error,
                            deviceName,
                            LanguageManager.ProcessMessage(ex.Message)));
                }

                // Removal happens after success and after failure alike, so a failing device is
                // logged once and not retried.
                EnvironmentHelper.Session.CurrentSelectedDevices.RemoveAt(0);

                WebUtilities.RunAsyncAction(this.Page, bDoMultipleDevicesAction.ClientID);
            }
            else
            {
                ucInProgress.Visible = false;
                bOK.Visible = true;

                // Summary key "57" after decommissioning and "50" after loading, replaced by "49"
                // whenever any protocol entry has Error status.
                if (EnvironmentHelper.Session.CurrentSelectedDevicesAction.Equals(Enums.MenuDevicesActions.Decommission))
                {
                    protocolKey = "57";
                }
                else
                {
                    protocolKey = "50";
                }
                Dialog.InfoBox(Page, 
                    LanguageKeys.FormatMessageKey(EnvironmentHelper.Session.CurrentProtocolMultipleDevicesAction.ContainsErrorStatus ? "49" : protocolKey));
            }

            // The grid is rebound on every round, so the protocol grows on screen while the loop
            // runs.
            gvProtocol.Visible = true;
            gvProtocol.DataSource = EnvironmentHelper.Session.CurrentProtocolMultipleDevicesAction;
            gvProtocol.DataBind();
        }
        #endregion
        #endregion
    }
}
