/*
 * Backs a user control that edits IO_Spec, Drive_Time, Calib_After_Cycle, Calib_Function and an
 * optional maintenance period with its flush duration. It follows the same flow as Hvac2P:
 * InitLanguage fills labels, BindData loads values and records per-text-box relation strings in a
 * view-state dictionary, GenerateScriptsTextBoxes reruns on each load, and the internal properties
 * read values back. While the period is ticked, three handlers keep the flush duration above twice
 * the drive time. Ticking the box sets the flush to exactly that bound plus one, and the two
 * button handlers correct the drive time or the flush when the flush is not above the bound.
 */
using zenneNor.Business;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace zenneNor
{
    public partial class Hvac3P : UserControl
    {
        /// <summary>
        /// Maps a control ID to its relation string under this control's own view-state key. It is
        /// created on first read and stored immediately, so later Add calls on the returned
        /// reference persist across postbacks.
        /// </summary>
        private Dictionary<string, string> DataRelations
        {
            get
            {
                if (!(ViewState["Hvac3P_DataRelations"] is Dictionary<string, string> dataRelations))
                {
                    dataRelations = new Dictionary<string, string>();
                    ViewState["Hvac3P_DataRelations"] = dataRelations;
                }

                return dataRelations;
            }
            set
            {
                if (value == null)
                    ViewState.Remove("Hvac3P_DataRelations");
                else
                    ViewState["Hvac3P_DataRelations"] = value;
            }
        }

        internal string IO_Spec => ddlIO_Spec3P.SelectedValue;

        internal string Drive_Time => txtDrive_Time.Text;

        internal string Calib_After_Cycle => txtCalib_After_Cycle.Text;

        internal string Calib_Function => ddlCalib_Function.SelectedValue;

        /// <summary>
        /// Returns the stored null marker when unchecked, which requires BindData to have stored it
        /// under the check box ID; otherwise the lookup throws KeyNotFoundException.
        /// </summary>
        internal string Maint_Period => cbMaint_Period.Checked ? txtMaint_Period.Text : DataRelations[cbMaint_Period.ID];

        internal string Flush_Duration => txtFlush_Duration.Text;

        /// <summary>
        /// Key "98" feeds both the drive time heading and its field label, and "47" supplies the
        /// suffix for both drive time and flush duration.
        /// </summary>
        internal void InitLanguage(string header)
        {
            lGroups.Text = header;

            lGruppeIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("77", true), "");
            lGruppeIO_Spec.Text += "&nbsp;&nbsp;";

            lIO_SpecInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("96", true), "");

            lIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("97", true), "");
            LanguageManager.InitLanguageOfControl(ddlIO_Spec3P, true);

            lGruppeMaint_Period.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("92", true), "");
            lGruppeMaint_Period.Text += "&nbsp;&nbsp;";

            lMaint_PeriodInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("93", true), "");

            cbMaint_Period.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("89", true), "");
            lMaint_PeriodSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("94", true), "");

            lFlush_DurationInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("95", true), "");

            lFlush_Duration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("91", true), "");
            lFlush_DurationSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

            lGruppeDrive_Time.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("98", true), "");
            lGruppeDrive_Time.Text += "&nbsp;&nbsp;";

            lDrive_TimeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("99", true), "");

            lDrive_Time.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("98", true), "");
            lDrive_TimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

            lGruppeCalib_After_Cycle.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("101", true), "");
            lGruppeCalib_After_Cycle.Text += "&nbsp;&nbsp;";

            lCalib_After_CycleInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("102", true), "");

            lCalib_After_Cycle.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("103", true), "");
            lCalib_After_CycleSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("105", true), "");

            lCalib_Function.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("106", true), "");
            LanguageManager.InitLanguageOfControl(ddlCalib_Function, true);
        }

        /// <summary>
        /// Binds values and records relations as in Hvac2P. setDefaultValues replaces only
        /// Drive_Time and Calib_After_Cycle with fixed literals, and the remaining inputs take the
        /// passed values. An ID already in the map keeps its first relation.
        /// </summary>
        internal void BindData(
            string io_Spec,
            string drive_Time, string drive_Time__DataRelation,
            string calib_After_Cycle, string calib_After_Cycle__DataRelation,
            string maint_Period, string maint_Period__DataRelation, string maint_Period__NullValue,
            string flush_Duration, string flush_Duration__DataRelation,
            string calib_Function,
            bool setDefaultValues)
        {
            WebUtilities.SelectValue(ddlIO_Spec3P, io_Spec);

            txtDrive_Time.Text = setDefaultValues ? "60" : drive_Time;
            if (!DataRelations.ContainsKey(txtDrive_Time.ID))
                DataRelations.Add(txtDrive_Time.ID, drive_Time__DataRelation);
            txtCalib_After_Cycle.Text = setDefaultValues ? "50" : calib_After_Cycle;
            if (!DataRelations.ContainsKey(txtCalib_After_Cycle.ID))
                DataRelations.Add(txtCalib_After_Cycle.ID, calib_After_Cycle__DataRelation);

            // The box is ticked unless the period equals the null marker. This must precede
            // BindMaint_Period, which reads the checked state, and maint_Period must not be null
            // because Equals is called on it.
            cbMaint_Period.Checked = !maint_Period.Equals(maint_Period__NullValue);
            BindMaint_Period(maint_Period);
            if (!DataRelations.ContainsKey(txtMaint_Period.ID))
                DataRelations.Add(txtMaint_Period.ID, maint_Period__DataRelation);
            if (!DataRelations.ContainsKey(cbMaint_Period.ID))
                DataRelations.Add(cbMaint_Period.ID, maint_Period__NullValue);

            txtFlush_Duration.Text = flush_Duration;
            if (!DataRelations.ContainsKey(txtFlush_Duration.ID))
                DataRelations.Add(txtFlush_Duration.ID, flush_Duration__DataRelation);

            WebUtilities.SelectValue(ddlCalib_Function, calib_Function);

            GenerateScriptsTextBoxes();
        }

        /// <summary>
        /// Applies one flag to every input, including both drop-downs and the period text box,
        /// regardless of the check box state.
        /// </summary>
        internal void SetEnabled(bool enabled)
        {
            ddlIO_Spec3P.Enabled =
            txtDrive_Time.Enabled =
            txtCalib_After_Cycle.Enabled =
            cbMaint_Period.Enabled =
            txtMaint_Period.Enabled =
            txtFlush_Duration.Enabled =
            ddlCalib_Function.Enabled =
                enabled;
        }

        /// <summary>
        /// Permissions are applied first, and the check box can only narrow them: a text box the
        /// permission step disabled stays disabled when ticked. Unchecked empties the text.
        /// </summary>
        private void BindMaint_Period(string value)
        {
            WebUtilities.InitControlAccessPermission(txtMaint_Period, cbMaint_Period);
            if (txtMaint_Period.Enabled)
                txtMaint_Period.Enabled = cbMaint_Period.Checked;

            txtMaint_Period.Text = cbMaint_Period.Checked ? value : string.Empty;
        }

        private void GenerateScriptsTextBoxes()
        {
            // Nothing is generated without a current business object, and each text box is handled
            // only once its relation has been recorded.
            if (EnvironmentHelper.Session.CurrentBusinessObject == null)
                return;

            // Drive time and flush duration also pass their companion buttons, whose click
            // handlers appear below; the other two boxes pass none.
            if (DataRelations.ContainsKey(txtDrive_Time.ID))
                WebUtilities.GenerateScriptsTextBox(
                    txtDrive_Time,
                    DataRelations[txtDrive_Time.ID],
                    true,
                    Page,
                    EnvironmentHelper.Session.CurrentBusinessObject, true, bDriveTimeChanged);

            if (DataRelations.ContainsKey(txtCalib_After_Cycle.ID))
                WebUtilities.GenerateScriptsTextBox(
                    txtCalib_After_Cycle,
                    DataRelations[txtCalib_After_Cycle.ID],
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
                    EnvironmentHelper.Session.CurrentBusinessObject, true, bFlushDurationChanged);
        }

        /// <summary>
        /// Regenerates scripts on every request from the view-state relations, and shows any
        /// exception in an info box.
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
                BindMaint_Period("7");

                if (cbMaint_Period.Checked)
                {
                    // Sets the flush to twice the drive time plus one, so a drive time of 60 gives
                    // 121. Parsing and formatting use the current culture. A non-numeric drive
                    // time throws after BindMaint_Period has already run, and the message goes to
                    // the info box.
                    txtFlush_Duration.Text = Convert.ToString(Convert.ToSingle(txtDrive_Time.Text) * 2 + 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// When the period is ticked and the flush is not above twice the drive time, the flush is
        /// raised to one past that bound. For example, a drive time of 60 and a flush of 100 gives
        /// 100 &lt;= 120, so the flush becomes 121. Unparsable text in either box throws, and the
        /// message is shown.
        /// </summary>
        protected void bFlushDurationChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbMaint_Period.Checked)
                {
                    float driveTime = Convert.ToSingle(txtDrive_Time.Text) * 2;

                    if (Convert.ToSingle(txtFlush_Duration.Text) <= driveTime)
                        txtFlush_Duration.Text = Convert.ToString(driveTime + 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Uses the same test but corrects the drive time instead, setting it to half the flush
        /// minus one. For example, a flush of 100 and a drive time of 60 gives a drive time of 49,
        /// and 2 × 49 = 98 is below 100 again. When the box is unticked, nothing is checked.
        /// </summary>
        protected void bDriveTimeChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbMaint_Period.Checked)
                {
                    float driveTime = Convert.ToSingle(txtDrive_Time.Text) * 2;

                    if (Convert.ToSingle(txtFlush_Duration.Text) <= driveTime)
                        txtDrive_Time.Text = Convert.ToString(Convert.ToSingle(txtFlush_Duration.Text) / 2 - 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
    }
}
