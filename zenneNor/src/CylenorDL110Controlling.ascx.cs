/*
 * Shows a grid of controlling channels for the session's current business object and lets the user
 * switch controlling on or off and send a per-row action to the device. BindData loads and filters
 * the entries and binds the grid. Each row's buttons get a client click that writes an encoded
 * action into txtSelectedID and triggers bDoControllingAction, whose handler passes that text to
 * the Controlling object. That object is shared through
 * EnvironmentHelper.Session.CurrentControlling: it is created when missing and stored back after
 * each change. Polling timeouts rebind without language init, so an active controlling state is
 * re-sent on each tick.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using zenneNor.Business;
using System.Linq;

namespace zenneNor
{
    public partial class CylenorDL110Controlling : UserControl
    {
        internal void InitLanguage()
        {
            // The label gets its translated text followed by two non-breaking spaces, which
            // separate it from the content beside it.
            lGruppvalteVelling.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lGruppvalteVelling.ID, true), "");
            lGruppvalteVelling.Text += "&nbsp;&nbsp;";

            LanguageManager.InitLanguageOfControl(tcMainControlling, true);

            cbControllingActivated.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("196", true), "");
            ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("197", true), ""));

            gvControlling.EmptyDataText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lEmptyDataControlling", true), "");
            // Headers are set by column position, so columns 3 to 6 must keep their order in the
            // grid or the texts land on the wrong columns.
            gvControlling.Columns[3].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5", true), "");
            gvControlling.Columns[4].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("193", true), "");
            gvControlling.Columns[5].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("57", true), "");
            gvControlling.Columns[6].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("195", true), "");
        }

        internal void BindData(bool initLanguage)
        {
            if (initLanguage)
            {
                InitLanguage();
            }

            // Entries come from the session's tech type, tech session and business object plus the
            // application's controlling index file, and are reloaded on every bind.
            ControllingEntityListe allKeys = ControllingEntityListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession,
                EnvironmentHelper.Application.CurrentPlugInControllingNVsIndexFile, EnvironmentHelper.Session.CurrentBusinessObject);
            // Language ggf. erst hier ersetzen
            allKeys.ForEach(k => k.Channel = LanguageManager.ProcessMessage(k.Channel, ""));

            // If no entry has a non-blank Value the grid is bound to null and shows EmptyDataText;
            // otherwise only Available entries are bound. With three entries where one has a Value
            // but none is Available, the grid binds an empty sequence.
            gvControlling.DataSource = allKeys.Any(k => !string.IsNullOrWhiteSpace(k.Value)) ?
                allKeys.Where(k => k.Available) : null;
            gvControlling.DataBind();

            // With language init the checkbox's current state is applied to the grid without
            // contacting the device; on a polling rebind, an activated state is sent to the device
            // again and the state it returns is shown.
            if (initLanguage)
            {
                BindControllingState(cbControllingActivated.Checked);
            }
            else if (cbControllingActivated.Checked)
            {
                Controlling controlling = EnvironmentHelper.Session.CurrentControlling;
                if (controlling != null)
                {
                    // On any exception the checkbox is disabled so the user can't toggle it; a
                    // later successful call re-enables it.
                    try
                    {
                        BindControllingState(controlling.SetActivationState(EnvironmentHelper.Session.CurrentBaseTechSession, true));
                        cbControllingActivated.Enabled = true;
                    }
                    catch
                    {
                        gvControlling.DataSource = null;
                        cbControllingActivated.Enabled = false;
                    }
                }
            }

            // Polling is restarted on every bind, so each timeout that rebinds schedules the next
            // one.
            StartPolling();
        }

        /// <summary>
        /// Wires one action button in a row, only for rows whose channel label starts with
        /// "nvoHvValue_" and where all four controls are found. The index comes from the ID with
        /// "b" removed: "b2" gives "2". Buttons 0 and 1 are shown; the button equal to the stage
        /// count is shown; button 2 is also shown when the stage count is 3. Stage count "3" shows
        /// b0 to b3, "1" shows b0 and b1; Visible is left untouched on the rest. The onclick is
        /// added whether or not the button is shown.
        /// </summary>
        private void BindControllingActionButton(GridViewRow row, string buttonID)
        {
            Button controllingActionButton = row.FindControl(buttonID) as Button;
            Label lObjectIndex = row.FindControl("lObjectIndex") as Label;
            Label lStageCount = row.FindControl("lStageCount") as Label;
            Label lChannelNV = row.FindControl("lChannelNV") as Label;
            if ((controllingActionButton != null) && (lObjectIndex != null) && (lStageCount != null) && (lChannelNV != null) && lChannelNV.Text.StartsWith("nvoHvValue_"))
            {
                string buttonIndexText = buttonID.Replace("b", "");
                if (buttonIndexText.Equals("0") || buttonIndexText.Equals("1"))
                {
                    controllingActionButton.Visible = true;
                }
                else if (buttonIndexText.Equals(lStageCount.Text))
                {
                    controllingActionButton.Visible = true;
                }
                else if (lStageCount.Text.Equals("3") && buttonIndexText.Equals("2"))
                {
                    controllingActionButton.Visible = true;
                }

                controllingActionButton.Attributes.Add("onclick", WebUtilities.GetGridViewMenuItemClickMethodWithParams(txtSelectedID, 
                    Controlling.ConvertToControllingAction(lObjectIndex.Text, buttonIndexText, lStageCount.Text, lChannelNV.Text), bDoControllingAction));
            }
        }

        private void BindControllingState(bool activated)
        {
            // The chained assignment sets the checkbox and the last grid column's visibility from
            // the same value, so the action column appears only while controlling is active.
            gvControlling.Columns[gvControlling.Columns.Count - 1].Visible = cbControllingActivated.Checked = activated;
        }

        /// <summary>
        /// Switches controlling off on the device and stores the object back; any exception is
        /// swallowed, so callers that close or change view always proceed.
        /// </summary>
        internal void Deactivate()
        {
            try
            {
                Controlling controlling = EnvironmentHelper.Session.CurrentControlling;
                if (controlling != null)
                {
                    controlling.SetActivationState(EnvironmentHelper.Session.CurrentBaseTechSession, false);
                    EnvironmentHelper.Session.CurrentControlling = controlling;
                }
            }
            catch
            {
            }
        }

        private void StartPolling()
        {
            ucPolling.StartPolling();
        }

        internal void StopPolling()
        {
            ucPolling.StopPolling();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Attributes of a WebControl are kept in view state, so adding the in-progress
                // handler on the first request is enough across postbacks.
                cbControllingActivated.Attributes.Add("onclick", WebUtilities.GetShowInProgressMethodWithParams(divInProgress.ClientID, divProgressAdditional.ClientID));
            }
        }

        protected void ucPolling_Timeout(object sender, EventArgs e)
        {
            try
            {
                // Errors during a polling rebind are shown as an info box rather than propagating.
                BindData(false);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void gvControlling_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // One call per button b0 to b3, each applying the visibility rules above.
                    BindControllingActionButton(e.Row, "b0");
                    BindControllingActionButton(e.Row, "b1");
                    BindControllingActionButton(e.Row, "b2");
                    BindControllingActionButton(e.Row, "b3");
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void bDoControllingAction_Click(object sender, EventArgs e)
        {
            try
            {
                Controlling controlling = EnvironmentHelper.Session.CurrentControlling;
                if (controlling == null)
                {
                    // A Controlling object is created on first use when the session holds none.
                    controlling = Controlling.Create(EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInControllingNVsIndexFile);
                }

                // txtSelectedID holds the encoded action written by the row button's client click.
                BindControllingState(controlling.SetControllingAction(EnvironmentHelper.Session.CurrentBaseTechSession, txtSelectedID.Text,
                    EnvironmentHelper.Session.CurrentBusinessObject));

                // Stored back so later postbacks, polling and Deactivate work on the same object.
                EnvironmentHelper.Session.CurrentControlling = controlling;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void cbControllingActivated_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Controlling controlling = EnvironmentHelper.Session.CurrentControlling;
                if (controlling == null)
                {
                    controlling = Controlling.Create(EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInControllingNVsIndexFile);
                }

                // The state returned by the device is what gets shown, so the checkbox can end up
                // different from what the user clicked.
                BindControllingState(controlling.SetActivationState(EnvironmentHelper.Session.CurrentBaseTechSession, cbControllingActivated.Checked));

                EnvironmentHelper.Session.CurrentControlling = controlling;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
