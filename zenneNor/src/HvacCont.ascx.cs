/*
 * Edits, in an ASP.NET user control, an IO specification and an IO range picked from drop-down
 * lists, plus an optional maintenance period with a flush duration. InitLanguage sets the
 * captions, BindData loads the values and records each text box's data-relation string in
 * ViewState, and the internal properties read the edited values back. GenerateScriptsTextBoxes
 * uses those stored relations to attach client scripts both during BindData and on each Page_Load,
 * so the relations have to survive postbacks.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using zenneNor.Business;

namespace zenneNor
{
	public class HvacCont : UserControl
	{
		protected Panel pnlGroups;
		protected Label lGroups;
		protected Image imgGroups;
		protected Panel pnlTargetGroups;
		protected Label lGruppeIO_Spec;
		protected Label lIO_SpecInfo;
		protected Label lIO_Spec;
		protected DropDownList ddlIO_Spec;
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
		/// Holds, per control ID, the data relation of a text box, or the no-period value stored
		/// under the checkbox ID. Its ViewState key differs from Hvac6W's, so both controls can
		/// keep their own dictionary. The getter creates and stores an empty dictionary on first
		/// use.
		/// </summary>
		private Dictionary<string, string> DataRelations
		{
			set
			{
				string dataRelationsKey = "HvacCont_DataRelations";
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
				string dataRelationsKey = "HvacCont_DataRelations";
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
				return ddlIO_Spec.SelectedValue;
			}
		}

		/// <summary>
		/// When unchecked, this returns the stored null value and not the text. It throws
		/// KeyNotFoundException if BindData has not yet registered the checkbox entry.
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

		/// <summary>
		/// Translates all captions, appends two non-breaking spaces to each group heading, and uses
		/// the IO range heading key for lIO_Range too.
		/// </summary>
		internal void InitLanguage(string header)
		{
			lGroups.Text = header;
			lGruppeIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("77", true), "");
			lGruppeIO_Spec.Text += "&nbsp;&nbsp;";
			lIO_SpecInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("79", true), "");
			lIO_Spec.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("107", true), "");
			LanguageManager.InitLanguageOfControl(ddlIO_Spec, true);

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
		/// maint_Period must not be null, because Equals is called on it. Relations are added only
		/// for IDs not yet present, so the first call's relations are kept and later calls only
		/// change the displayed values.
		/// </summary>
		internal void BindData(string io_Spec, string maint_Period, string maint_Period__DataRelation, string maint_Period__NullValue, string flush_Duration, string flush_Duration__DataRelation, string io_Range)
		{
			WebUtilities.SelectValue(ddlIO_Spec, io_Spec);

			// Must come before BindMaint_Period, which reads Checked to decide the text and the
			// enabled state.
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

			this.GenerateScriptsTextBoxes();
		}

		/// <summary>
		/// Sets the enabled state of all five inputs in one chained assignment.
		/// </summary>
		internal void SetEnabled(Boolean enabled)
		{
			ddlIO_Spec.Enabled = cbMaint_Period.Enabled = txtMaint_Period.Enabled = txtFlush_Duration.Enabled = ddlIO_Range.Enabled = enabled;
		}

		/// <summary>
		/// After the permission call, an unchecked box can only disable the text box, never enable
		/// it, and an unchecked box also empties it.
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
		/// Skipped entirely when the session has no current business object, and skips each box
		/// that has no registered relation.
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
			}
		}

		#region [control events]
		/// <summary>
		/// Runs on each request with the relations restored from ViewState. Errors go to an info
		/// box instead of failing the page.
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
		/// Rebinding with "7" puts 7 in the box when checked and clears it when unchecked. The
		/// flush duration is set to 300 only on checking.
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
		#endregion
	}
}
