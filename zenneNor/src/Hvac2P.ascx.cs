/*
 * Backs a user control that edits an IO_Spec drop-down, three text boxes and a check box that
 * switches a fourth text box on or off. The host calls InitLanguage to fill labels, BindData to
 * load values and SetEnabled to lock inputs, then reads results back through the internal
 * properties. BindData records one relation string per text box ID in a dictionary kept in view
 * state, so GenerateScriptsTextBoxes can run again from Page_Load on each postback with the same
 * relations. For the check box, that dictionary holds the value that marks the unset state instead
 * of a relation.
 */
using zenneNor.Business;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace zenneNor
{
    public partial class Hvac2P : UserControl
    {
        /// <summary>
        /// Maps a control ID to the relation string passed to BindData. It is created on first read
        /// and stored in view state at once, so later Add calls on the returned reference persist
        /// across postbacks without going through the setter.
        /// </summary>
        private Dictionary<string, string> DataRelations
        {
            get
            {
                if (!(ViewState["Hvac2P_DataRelations"] is Dictionary<string, string> dataRelations))
                {
                    dataRelations = new Dictionary<string, string>();
                    ViewState["Hvac2P_DataRelations"] = dataRelations;
                }

                return dataRelations;
            }
            set
            {
                // Assigning null removes the entry, so the next read starts with an empty map.
                if (value == null)
                    ViewState.Remove("Hvac2P_DataRelations");
                else
                    ViewState["Hvac2P_DataRelations"] = value;
            }
        }

        internal string IO_Spec => ddlIO_Spec.SelectedValue;

        internal string Pwm_Cycle_Time => txtPwm_Cycle_Time.Text;

        internal string Pwm_Cut_Off => txtPwm_Cut_Off.Text;

        /// <summary>
        /// When the box is cleared, the null marker stored by BindData is returned instead of the
        /// emptied text box, so an unset period reads back as the same value BindData compared
        /// against. If BindData never stored that key, this throws KeyNotFoundException.
        /// </summary>
        internal string Maint_Period => cbMaint_Period.Checked ? txtMaint_Period.Text : DataRelations[cbMaint_Period.ID];

        internal string Flush_Duration => txtFlush_Duration.Text;

        /// <summary>
        /// Sets the header text and fills each label from the language manager by message key. Some
        /// keys are shared; "47" supplies the suffix for both the cycle time and the flush
        /// duration.
        /// </summary>
        internal void InitLanguage(string header)
        {
            lGroups.Text = header;

            lGruppeIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("77", true), "");
            // Group headings get two non-breaking spaces appended as HTML, which the label renders
            // as markup rather than literal text.
            lGruppeIO_Spec.Text += "&nbsp;&nbsp;";

            lIO_SpecInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("79", true), "");

            lIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("78", true), "");
            LanguageManager.InitLanguageOfControl(ddlIO_Spec, true);

            lGruppePwm_Cycle_Time.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("83", true), "");
            lGruppePwm_Cycle_Time.Text += "&nbsp;&nbsp;";

            lPwm_Cycle_TimeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("84", true), "");

            lPwm_Cycle_Time.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("82", true), "");
            lPwm_Cycle_TimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

            lPwm_Cut_OffInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("85", true), "");

            lPwm_Cut_Off.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("87", true), "");
            lPwm_Cut_OffSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");

            lGruppeMaint_Period.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("92", true), "");
            lGruppeMaint_Period.Text += "&nbsp;&nbsp;";

            lMaint_PeriodInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("93", true), "");

            cbMaint_Period.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("89", true), "");
            lMaint_PeriodSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("94", true), "");

            lFlush_DurationInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("95", true), "");

            lFlush_Duration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("91", true), "");
            lFlush_DurationSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
        }

        /// <summary>
        /// Writes the given values into the inputs and records each text box's relation only once.
        /// An ID already in the map keeps its first relation, so a later bind in the same view
        /// state does not replace it. With setDefaultValues only the cycle time takes a fixed
        /// literal; every other input still takes the passed value.
        /// </summary>
        internal void BindData(
            string io_Spec,
            string pwm_Cycle_Time, string pwm_Cycle_Time__DataRelation,
            string pwm_Cut_Off, string pwm_Cut_Off__DataRelation,
            string maint_Period, string maint_Period__DataRelation, string maint_Period__NullValue,
            string flush_Duration, string flush_Duration__DataRelation,
            bool setDefaultValues)
        {
            WebUtilities.SelectValue(ddlIO_Spec, io_Spec);

            txtPwm_Cycle_Time.Text = setDefaultValues ? "900" : pwm_Cycle_Time;
            if (!DataRelations.ContainsKey(txtPwm_Cycle_Time.ID))
                DataRelations.Add(txtPwm_Cycle_Time.ID, pwm_Cycle_Time__DataRelation);
            txtPwm_Cut_Off.Text = pwm_Cut_Off;
            if (!DataRelations.ContainsKey(txtPwm_Cut_Off.ID))
                DataRelations.Add(txtPwm_Cut_Off.ID, pwm_Cut_Off__DataRelation);

            // The box is ticked whenever the period differs from the null marker. This must run
            // before BindMaint_Period, which reads the checked state, and maint_Period must not be
            // null because Equals is called on it.
            cbMaint_Period.Checked = !maint_Period.Equals(maint_Period__NullValue);
            BindMaint_Period(maint_Period);
            if (!DataRelations.ContainsKey(txtMaint_Period.ID))
                DataRelations.Add(txtMaint_Period.ID, maint_Period__DataRelation);
            if (!DataRelations.ContainsKey(cbMaint_Period.ID))
                DataRelations.Add(cbMaint_Period.ID, maint_Period__NullValue);

            txtFlush_Duration.Text = flush_Duration;
            if (!DataRelations.ContainsKey(txtFlush_Duration.ID))
                DataRelations.Add(txtFlush_Duration.ID, flush_Duration__DataRelation);

            // Runs again here so the scripts use the relations just recorded, whether or not
            // Page_Load has already run in this request.
            GenerateScriptsTextBoxes();
        }

        /// <summary>
        /// Applies one flag to every input, the period text box included, without consulting the
        /// check box state.
        /// </summary>
        internal void SetEnabled(bool enabled)
        {
            ddlIO_Spec.Enabled =
            txtPwm_Cycle_Time.Enabled =
            txtPwm_Cut_Off.Enabled =
            cbMaint_Period.Enabled =
            txtMaint_Period.Enabled =
            txtFlush_Duration.Enabled =
                enabled;
        }

        /// <summary>
        /// Access permissions are applied first, and the check box can then only narrow the result:
        /// a text box the permission step left disabled stays disabled even when the box is ticked.
        /// </summary>
        private void BindMaint_Period(string value)
        {
            WebUtilities.InitControlAccessPermission(txtMaint_Period, cbMaint_Period);
            if (txtMaint_Period.Enabled)
                txtMaint_Period.Enabled = cbMaint_Period.Checked;

            // When unchecked the text is emptied, and Maint_Period then takes its value from the
            // stored null marker.
            txtMaint_Period.Text = cbMaint_Period.Checked ? value : string.Empty;
        }

        private void GenerateScriptsTextBoxes()
        {
            // Without a current business object in the session nothing is generated, and each text
            // box is handled only if its relation has been recorded.
            if (EnvironmentHelper.Session.CurrentBusinessObject == null)
                return;

            if (DataRelations.ContainsKey(txtPwm_Cycle_Time.ID))
                WebUtilities.GenerateScriptsTextBox(
                    txtPwm_Cycle_Time,
                    DataRelations[txtPwm_Cycle_Time.ID],
                    true,
                    Page,
                    EnvironmentHelper.Session.CurrentBusinessObject, true);

            if (DataRelations.ContainsKey(txtPwm_Cut_Off.ID))
                WebUtilities.GenerateScriptsTextBox(
                    txtPwm_Cut_Off,
                    DataRelations[txtPwm_Cut_Off.ID],
                    true,
                    Page,
                    EnvironmentHelper.Session.CurrentBusinessObject, true);

            if (DataRelations.ContainsKey(txtMaint_Period.ID))
                WebUtilities.GenerateScriptsTextBox(
                    txtMaint_Period,
                    DataRelations[txtMaint_Period.ID],
                    true,
                    Page,
                    EnvironmentHelper.Session.CurrentBusinessObject, true);

            if (DataRelations.ContainsKey(txtFlush_Duration.ID))
                WebUtilities.GenerateScriptsTextBox(
                    txtFlush_Duration,
                    DataRelations[txtFlush_Duration.ID],
                    true,
                    Page,
                    EnvironmentHelper.Session.CurrentBusinessObject, true);
        }

        /// <summary>
        /// Repeats script generation on every request using the relations restored from view state;
        /// any exception is shown in an info box instead of propagating.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                GenerateScriptsTextBoxes();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void cbMaint_Period_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking fills the period with the literal "7", and clearing empties it because
                // BindMaint_Period ignores the value when unchecked.
                BindMaint_Period("7");

                if (cbMaint_Period.Checked)
                {
                    // Ticking also overwrites the flush duration with a fixed literal; clearing
                    // leaves it unchanged.
                    txtFlush_Duration.Text = "300";
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
    }
}
