/*
 * Edits, in an ASP.NET user control, an IO specification and an IO range picked from drop-down
 * lists, an optional maintenance period with a flush duration, and two sequences that each have a
 * minimum and a maximum position. The host calls InitLanguage to fill the captions and BindData to
 * load the values, then reads the edited values back through the internal string properties.
 * BindData stores a data-relation string for each text box ID in a dictionary kept in ViewState.
 * GenerateScriptsTextBoxes uses those stored strings to attach client scripts again on each later
 * load. Four button handlers keep the sequence positions in ascending order after the user edits
 * one of them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using zenneNor.Business;

namespace zenneNor
{
	public class Hvac6W : UserControl
	{
		protected Panel pnlGroups;
		protected Label lGroups;
		protected Image imgGroups;
		protected Panel pnlTargetGroups;
		protected Label lGruppeIO_Spec;
		protected Label lIO_SpecInfo;
		protected Label lIO_Spec;
		protected DropDownList ddlIO_Spec6W;
		protected Label lGraphics_CylenorDL110_Hvac6W_X;
		protected Label lGraphics_CylenorDL110_Hvac6W_Y;
		protected Label lGraphics_CylenorDL110_Hvac6W_S1;
		protected Label lGraphics_CylenorDL110_Hvac6W_S2;
		protected TextBox txtSeq1_Min_Pos;
		/// <summary>
		/// Each of the four Changed buttons is passed to GenerateScriptsTextBox together with its
		/// text box, and its Click handler below corrects the order of the positions.
		/// </summary>
		protected Button bSeq1MinPosChanged;
		protected TextBox txtSeq1_Max_Pos;
		protected Button bSeq1MaxPosChanged;
		protected TextBox txtSeq2_Min_Pos;
		protected Button bSeq2MinPosChanged;
		protected TextBox txtSeq2_Max_Pos;
		protected Button bSeq2MaxPosChanged;
		protected Label lGruppeMaint_Period;
		protected Label lMaint_PeriodInfo;
		protected CheckBox cbMaint_Period;
		protected TextBox txtMaint_Period;
		protected Label lMaint_PeriodSufix;
		protected Label lFlush_DurationInfo;
		protected Label lFlush_Duration;
		protected TextBox txtFlush_Duration;
		protected Label lFlush_DurationSufix;
		protected Label lGruppeIO_Range;
		protected Label lIO_RangeInfo;
		protected Label lIO_Range;
		protected DropDownList ddlIO_Range;
		protected AjaxControlToolkit.CollapsiblePanelExtender cpeGroups;

		/// <summary>
		/// Maps a control ID to a stored string: the data relation for a text box, or, under the
		/// checkbox ID, the value that stands for no maintenance period. It lives in ViewState
		/// under a key specific to this control type, so it survives postbacks. The getter creates
		/// and stores an empty dictionary on first use, so callers never get null.
		/// </summary>
		private Dictionary<string, string> DataRelations
		{
			set
			{
				string dataRelationsKey = "Hvac6W_DataRelations";
				if (value == null)
				{
					ViewState.Remove(dataRelationsKey);
				}
				else
				{
					ViewState[dataRelationsKey] = value;
				}
			}
			get
			{
				string dataRelationsKey = "Hvac6W_DataRelations";
				Dictionary<string, string> dataRelations = this.ViewState[dataRelationsKey] as Dictionary<string, string>;
				if (dataRelations == null)
				{
					dataRelations = new Dictionary<string, string>();
					this.ViewState[dataRelationsKey] = dataRelations;
				}
				return dataRelations;
			}
		}

		internal string IO_Spec
		{
			get
			{
				return ddlIO_Spec6W.SelectedValue;
			}
		}

		/// <summary>
		/// When the box is unchecked, this returns the stored null value instead of the text. It
		/// therefore throws KeyNotFoundException if BindData has not yet registered the checkbox
		/// entry in this ViewState.
		/// </summary>
		internal string Maint_Period
		{
			get
			{
				if (cbMaint_Period.Checked)
				{
					return txtMaint_Period.Text;
				}
				else
				{
					return DataRelations[cbMaint_Period.ID];
				}
			}
		}

		internal string Flush_Duration
		{
			get
			{
				return txtFlush_Duration.Text;
			}
		}

		internal string IO_Range
		{
			get
			{
				return ddlIO_Range.SelectedValue;
			}
		}

		internal string Seq1_Min_Pos
		{
			get
			{
				return this.txtSeq1_Min_Pos.Text;
			}
		}

		internal string Seq1_Max_Pos
		{
			get
			{
				return this.txtSeq1_Max_Pos.Text;
			}
		}

		internal string Seq2_Min_Pos
		{
			get
			{
				return this.txtSeq2_Min_Pos.Text;
			}
		}

		internal string Seq2_Max_Pos
		{
			get
			{
				return this.txtSeq2_Max_Pos.Text;
			}
		}

		/// <summary>
		/// Fills every caption from message keys, and appends two non-breaking spaces to each of
		/// the three group headings after translation. lIO_Range reuses the key of the IO range
		/// group heading.
		/// </summary>
		internal void InitLanguage(string header)
		{
			lGroups.Text = header;
			lGruppeIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("77", true), "");
			lGruppeIO_Spec.Text += "&nbsp;&nbsp;";
			lIO_SpecInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("117", true), "");
			lIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("118", true), "");
			LanguageManager.InitLanguageOfControl(ddlIO_Spec6W, true);

			lGraphics_CylenorDL110_Hvac6W_X.Text = LanguageManager.ProcessMessage(
				LanguageKeys.FormatMessageKey("123", true), "");
			lGraphics_CylenorDL110_Hvac6W_Y.Text = LanguageManager.ProcessMessage(
				LanguageKeys.FormatMessageKey("124", true), "");
			lGraphics_CylenorDL110_Hvac6W_S1.Text = LanguageManager.ProcessMessage(
				LanguageKeys.FormatMessageKey("125", true), "");
			lGraphics_CylenorDL110_Hvac6W_S2.Text = LanguageManager.ProcessMessage(
				LanguageKeys.FormatMessageKey("126", true), "");

			lGruppeMaint_Period.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("92", true), "");
			lGruppeMaint_Period.Text += "&nbsp;&nbsp;";
			lMaint_PeriodInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("93", true), "");
			cbMaint_Period.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("89", true), "");
			lMaint_PeriodSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("94", true), "");

			lFlush_DurationInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("95", true), "");
			lFlush_Duration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("91", true), "");
			lFlush_DurationSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");

			lGruppeIO_Range.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("108", true), "");
			lGruppeIO_Range.Text += "&nbsp;&nbsp;";
			lIO_RangeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("109", true), "");
			lIO_Range.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("108", true), "");
			LanguageManager.InitLanguageOfControl(ddlIO_Range, true);
		}

		/// <summary>
		/// Loads values into the controls and registers their data relations. A relation is added
		/// only for an ID not yet present, so the first call's relations persist through ViewState
		/// and later calls change only the displayed values. maint_Period must not be null, because
		/// Equals is called on it.
		/// </summary>
		internal void BindData(string io_Spec, string maint_Period, string maint_Period__DataRelation, string maint_Period__NullValue, string flush_Duration, string flush_Duration__DataRelation, string io_Range, string seq1_Min_Pos, string seq1_Min_Pos__DataRelation, string seq1_Max_Pos, string seq1_Max_Pos__DataRelation, string seq2_Min_Pos, string seq2_Min_Pos__DataRelation, string seq2_Max_Pos, string seq2_Max_Pos__DataRelation, Boolean setDefaultValues)
		{
			WebUtilities.SelectValue(ddlIO_Spec6W, io_Spec);

			// Checked has to be set before BindMaint_Period, which reads it to choose the text and
			// the enabled state. A period equal to the null value leaves the box unchecked and the
			// text empty.
			cbMaint_Period.Checked = !maint_Period.Equals(maint_Period__NullValue);
			this.BindMaint_Period(maint_Period);
			if (!this.DataRelations.ContainsKey(txtMaint_Period.ID))
			{
				this.DataRelations.Add(txtMaint_Period.ID, maint_Period__DataRelation);
			}
			if (!DataRelations.ContainsKey(cbMaint_Period.ID))
			{
				this.DataRelations.Add(cbMaint_Period.ID, maint_Period__NullValue);
			}
			
			txtFlush_Duration.Text = flush_Duration;
			if (!DataRelations.ContainsKey(txtFlush_Duration.ID))
			{
				this.DataRelations.Add(txtFlush_Duration.ID, flush_Duration__DataRelation);
			}

			WebUtilities.SelectValue(ddlIO_Range, io_Range);

            // With setDefaultValues, the four positions become 0, 33, 67 and 100. That order
            // already passes every check in the Changed handlers. The passed-in values are then
            // ignored, but their relations are still registered.
            txtSeq1_Min_Pos.Text = setDefaultValues ? "0" : seq1_Min_Pos;
            if (!DataRelations.ContainsKey(txtSeq1_Min_Pos.ID))
			{
                this.DataRelations.Add(txtSeq1_Min_Pos.ID, seq1_Min_Pos__DataRelation);
			}
            txtSeq1_Max_Pos.Text = setDefaultValues ? "33" : seq1_Max_Pos;
            if (!DataRelations.ContainsKey(txtSeq1_Max_Pos.ID))
			{
                this.DataRelations.Add(txtSeq1_Max_Pos.ID, seq1_Max_Pos__DataRelation);
			}
            txtSeq2_Min_Pos.Text = setDefaultValues ? "67" : seq2_Min_Pos;
            if (!DataRelations.ContainsKey(txtSeq2_Min_Pos.ID))
			{
                this.DataRelations.Add(txtSeq2_Min_Pos.ID, seq2_Min_Pos__DataRelation);
			}
            txtSeq2_Max_Pos.Text = setDefaultValues ? "100" : seq2_Max_Pos;
            if (!DataRelations.ContainsKey(txtSeq2_Max_Pos.ID))
			{
                this.DataRelations.Add(txtSeq2_Max_Pos.ID, seq2_Max_Pos__DataRelation);
			}

            // Runs after all relations are registered, so each box with a relation gets its script
            // on the first bind.
            this.GenerateScriptsTextBoxes();
		}

		/// <summary>
		/// Switches all editable inputs in one chained assignment and leaves the Changed buttons as
		/// they are.
		/// </summary>
		internal void SetEnabled(Boolean enabled)
		{
			ddlIO_Spec6W.Enabled = cbMaint_Period.Enabled = txtMaint_Period.Enabled = txtFlush_Duration.Enabled = ddlIO_Range.Enabled = txtSeq1_Min_Pos.Enabled = txtSeq1_Max_Pos.Enabled = txtSeq2_Min_Pos.Enabled = txtSeq2_Max_Pos.Enabled = enabled;
		}

		/// <summary>
		/// The permission call runs first. After it, the checkbox can only turn Enabled off, never
		/// on, so a box that is already disabled at this point stays disabled. An unchecked box
		/// also has its text cleared.
		/// </summary>
		private void BindMaint_Period(string value)
		{
			WebUtilities.InitControlAccessPermission(this.txtMaint_Period, this.cbMaint_Period);
			if (this.txtMaint_Period.Enabled)
			{
				txtMaint_Period.Enabled = cbMaint_Period.Checked;
			}
			txtMaint_Period.Text = cbMaint_Period.Checked ? value : string.Empty;
		}

		/// <summary>
		/// Does nothing when the session has no current business object, and skips any box whose
		/// relation has not been registered. Each sequence box is passed along with its matching
		/// Changed button.
		/// </summary>
		private void GenerateScriptsTextBoxes()
		{
			if (EnvironmentHelper.Session.CurrentBusinessObject != null)
			{
				if (DataRelations.ContainsKey(this.txtMaint_Period.ID))
				{
					WebUtilities.GenerateScriptsTextBox(this.txtMaint_Period, DataRelations[this.txtMaint_Period.ID], true, this.Page, EnvironmentHelper.Session.CurrentBusinessObject);
				}
				if (DataRelations.ContainsKey(this.txtFlush_Duration.ID))
				{
					WebUtilities.GenerateScriptsTextBox(this.txtFlush_Duration, DataRelations[this.txtFlush_Duration.ID], true, this.Page, EnvironmentHelper.Session.CurrentBusinessObject, true);
				}
                if (DataRelations.ContainsKey(this.txtSeq1_Min_Pos.ID))
				{
					WebUtilities.GenerateScriptsTextBox(this.txtSeq1_Min_Pos, DataRelations[this.txtSeq1_Min_Pos.ID], true, this.Page, EnvironmentHelper.Session.CurrentBusinessObject, true, bSeq1MinPosChanged);
				}
                if (DataRelations.ContainsKey(this.txtSeq1_Max_Pos.ID))
				{
					WebUtilities.GenerateScriptsTextBox(this.txtSeq1_Max_Pos, DataRelations[this.txtSeq1_Max_Pos.ID], true, this.Page, EnvironmentHelper.Session.CurrentBusinessObject, true, bSeq1MaxPosChanged);
				}
                if (DataRelations.ContainsKey(this.txtSeq2_Min_Pos.ID))
				{
					WebUtilities.GenerateScriptsTextBox(this.txtSeq2_Min_Pos, DataRelations[this.txtSeq2_Min_Pos.ID], true, this.Page, EnvironmentHelper.Session.CurrentBusinessObject, true, bSeq2MinPosChanged);
				}
                if (DataRelations.ContainsKey(this.txtSeq2_Max_Pos.ID))
				{
					WebUtilities.GenerateScriptsTextBox(this.txtSeq2_Max_Pos, DataRelations[this.txtSeq2_Max_Pos.ID], true, this.Page, EnvironmentHelper.Session.CurrentBusinessObject, true, bSeq2MaxPosChanged);
				}
			}
		}

		#region [control events]
		/// <summary>
		/// Reattaches the scripts on every request, using the relations restored from ViewState.
		/// Any exception is shown in an info box instead of failing the page.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				GenerateScriptsTextBoxes();
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		/// <summary>
		/// Rebinds with "7" as the period. Checking the box therefore fills it with 7 and sets the
		/// flush duration to 300. Unchecking clears the box, disables it if it was enabled, and
		/// leaves the flush duration unchanged.
		/// </summary>
		protected void cbMaint_Period_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				BindMaint_Period("7");
				if (cbMaint_Period.Checked)
				{
					txtFlush_Duration.Text = "300";
				}
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		/// <summary>
		/// Convert.ToSingle parses using the current culture. Empty or non-numeric text throws, the
		/// error is reported in the info box, and the positions stay as typed.
		/// </summary>
		protected void bSeq1MinPosChanged_Click(object sender, EventArgs e)
		{
			try
			{
			    // Keeps Seq1 min below Seq1 max. For example, min 40 with max 33 makes the min 32.
			    if (Convert.ToSingle(txtSeq1_Min_Pos.Text) >= Convert.ToSingle(txtSeq1_Max_Pos.Text))
			    {
			        txtSeq1_Min_Pos.Text = Convert.ToString(Convert.ToSingle(txtSeq1_Max_Pos.Text) - 1);
			    }				
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void bSeq1MaxPosChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// First lifts max to one above min, then caps it at one below Seq2 min; the cap
				// runs last and wins. Example: min 10, max 5 and Seq2 min 67 give max 11, which
				// passes the cap.
				if (Convert.ToSingle(txtSeq1_Min_Pos.Text) >= Convert.ToSingle(txtSeq1_Max_Pos.Text))
				{
					txtSeq1_Max_Pos.Text = Convert.ToString(Convert.ToSingle(txtSeq1_Min_Pos.Text)+1);
				}
				if (Convert.ToSingle(txtSeq1_Max_Pos.Text) >= Convert.ToSingle(txtSeq2_Min_Pos.Text))
				{
					txtSeq1_Max_Pos.Text = Convert.ToString(Convert.ToSingle(txtSeq2_Min_Pos.Text)-1);
				}
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void bSeq2MinPosChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// Pushes Seq2 min above Seq1 max, then below Seq2 max. With Seq1 max 33 and Seq2
				// min 30 it becomes 34, which stays because 34 is below a Seq2 max of 100.
				if (Convert.ToSingle(txtSeq1_Max_Pos.Text) >= Convert.ToSingle(txtSeq2_Min_Pos.Text))
				{
					txtSeq2_Min_Pos.Text = Convert.ToString(Convert.ToSingle(txtSeq1_Max_Pos.Text)+1);
				}
				if (Convert.ToSingle(txtSeq2_Min_Pos.Text) >= Convert.ToSingle(txtSeq2_Max_Pos.Text))
				{
					txtSeq2_Min_Pos.Text = Convert.ToString(Convert.ToSingle(txtSeq2_Max_Pos.Text)-1);
				}
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void bSeq2MaxPosChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// Only ever raises Seq2 max. For example, Seq2 min 67 with max 50 makes the max
				// 68.
				if (Convert.ToSingle(txtSeq2_Min_Pos.Text) >= Convert.ToSingle(txtSeq2_Max_Pos.Text))
				{
					txtSeq2_Max_Pos.Text = Convert.ToString(Convert.ToSingle(txtSeq2_Min_Pos.Text)+1);
				}
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}
		#endregion
	}
}
