/*
 * Edits the settings of a staged fan: an optional startup peak (its stage and duration), a
 * per-stage option, a minimum stage time, and the upper limits of stage 1 and stage 2, alongside a
 * graphic laid out by stage count. BindData fills the controls from strings and records relation
 * strings, the no-peak value and the stage count in a view-state map keyed by control ID. The
 * read-only properties turn the controls back into strings using that map. Rows and graphic parts
 * appear only from two stages on, and the stage 2 limit only above two. Postback handlers rebind
 * the startup peak and keep stage 1's limit below stage 2's.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using zenneNor.Business;

namespace zenneNor
{
	public class HvacFan : UserControl
	{
		// declare controls for type 'Panel'
		protected Panel pnlGroups;

		// declare controls for type 'Label'
		protected Label lGroups;

		// declare controls for type 'Image'
		protected Image imgGroups;

		// declare controls for type 'Panel'
		protected Panel pnlTargetGroups;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStartup_Peak_Stage1;

		// declare controls for type 'Label'
		protected Label lGruppeStartup_Peak_Stage;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStartup_Peak_Stage2;

		// declare controls for type 'Label'
		protected Label lStartup_Peak_StageInfo;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStartup_Peak_Stage3;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStartup_Peak_Stage4;

		// declare controls for type 'CheckBox'
		protected CheckBox cbStartup_Peak_Stage;

		// declare controls for type 'DropDownList'
		protected DropDownList ddlStartup_Peak_Stage;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStartup_Peak_Stage5;

		// declare controls for type 'Label'
		protected Label lStartup_Peak_Duration;

		// declare controls for type 'TextBox'
		protected TextBox txtStartup_Peak_Duration;

		// declare controls for type 'Label'
		protected Label lStartup_Peak_DurationSufix;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStartup_Peak_Stage6;

		// declare controls for type 'Label'
		protected Label lGruppeStage_Per_Stage;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStage_Per_Stage1;

		// declare controls for type 'Label'
		protected Label lStage_Per_StageInfo;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStage_Per_Stage2;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeStage_Per_Stage3;

		// declare controls for type 'Label'
		protected Label lStage_Per_Stage;

		// declare controls for type 'DropDownList'
		protected DropDownList ddlStage_Per_Stage;

		// declare controls for type 'Label'
		protected Label lMin_Stage_TimeInfo;

		// declare controls for type 'Label'
		protected Label lMin_Stage_Time;

		// declare controls for type 'TextBox'
		protected TextBox txtMin_Stage_Time;

		// declare controls for type 'Label'
		protected Label lMin_Stage_TimeSufix;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeGraphics1;

		// declare controls for type 'Label'
		protected Label lStageInfo;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeGraphics2;

		// declare controls for type 'HtmlTableRow'
		protected HtmlTableRow trGruppeGraphics3;

		// declare controls for type 'HtmlGenericControl'
		protected HtmlGenericControl divGraphics;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_X;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_Y;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_S0;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_S1;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_S2;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_S3;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_X0;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_X05;

		// declare controls for type 'Label'
		protected Label lGraphics_CylenorDL110_HvacFan_X100;

		// declare controls for type 'HtmlGenericControl'
		protected HtmlGenericControl divStage1_Max;

		// declare controls for type 'TextBox'
		protected TextBox txtStage1_Max;

		// declare controls for type 'Button'
		protected Button bStage1MaxChanged;

		// declare controls for type 'TextBox'
		protected TextBox txtStage2_Max;

		// declare controls for type 'Button'
		protected Button bStage2MaxChanged;

		// declare controls for type 'CollapsiblePanelExtender'
		protected CollapsiblePanelExtender cpeGroups;

		/// <summary>
		/// Map kept in view state so entries recorded by BindData are still there on later
		/// postbacks. The getter creates and stores an empty map when none exists, so it never
		/// returns null, and entries added to the returned map land in the object view state holds.
		/// Assigning null removes the key. Keys are control IDs plus "HvacFan.Stage_Count".
		/// </summary>
		private Dictionary<string, string> DataRelations
		{
			get
			{
				string key = "HvacFan_DataRelations";
				Dictionary<string, string> res = this.ViewState[key] as Dictionary<string, string>;
				if ((res == null))
				{
					res = new Dictionary<string, string>();
					this.ViewState[key] = res;
				}
				return res;
			}
			set
			{
				string key = "HvacFan_DataRelations";
				if ((value == null))
				{
					this.ViewState.Remove(key);
				}
				else
				{
					this.ViewState[key] = value;
				}
			}
		}

		/// <summary>
		/// With the checkbox cleared, returns the no-peak value BindData stored under the checkbox
		/// ID; otherwise the selected stage. Reading it while cleared before that entry exists
		/// throws KeyNotFoundException, since the indexer is used.
		/// </summary>
		internal string Startup_Peak_Stage
		{
			get
			{
				if ((cbStartup_Peak_Stage.Checked == false))
				{
					return this.DataRelations[cbStartup_Peak_Stage.ID];
				}
				else
				{
					return ddlStartup_Peak_Stage.SelectedValue;
				}
			}
		}

		/// <summary>
		/// Returns the stored no-peak value when the checkbox is cleared or stage "0" is selected,
		/// otherwise the duration text. For example, ticked with "0" selected gives the no-peak
		/// value, and ticked with "2" gives the text box. The non-short-circuit | reads
		/// SelectedValue even when the box is cleared.
		/// </summary>
		internal string Startup_Peak_Duration
		{
			get
			{
				if ((cbStartup_Peak_Stage.Checked == false | ddlStartup_Peak_Stage.SelectedValue.Equals("0")))
				{
					return this.DataRelations[cbStartup_Peak_Stage.ID];
				}
				else
				{
					return txtStartup_Peak_Duration.Text;
				}
			}
		}

		/// <summary>
		/// Stage count as last bound by BindData, or 0 before any binding. A stored value that is
		/// not an integer string makes Convert.ToInt32 throw.
		/// </summary>
		private int Stage_Count
		{
			get
			{
				if (this.DataRelations.ContainsKey("HvacFan.Stage_Count") == false)
				{
					return 0;
				}
				else
				{
					return Convert.ToInt32(this.DataRelations["HvacFan.Stage_Count"]);
				}
			}
		}

		internal string Stage_Per_Stage
		{
			get
			{
				return ddlStage_Per_Stage.SelectedValue;
			}
		}

		internal string Min_Stage_Time
		{
			get
			{
				return txtMin_Stage_Time.Text;
			}
		}

		/// <summary>
		/// With no stages recorded, the fixed 127.5 is returned instead of the text box, formatted
		/// with the current culture by Convert.ToString.
		/// </summary>
		internal string Stage1_Max
		{
			get
			{
				if ((Stage_Count <= 0))
				{
					return Convert.ToString(127.5f);
				}
				else
				{
					return txtStage1_Max.Text;
				}
			}
		}

		/// <summary>
		/// Stage 2's box counts from two stages on. Below that, 127.5 is returned as for
		/// stage 1.
		/// </summary>
		internal string Stage2_Max
		{
			get
			{
				if ((Stage_Count <= 1))
				{
					return Convert.ToString(127.5f);
				}
				else
				{
					return txtStage2_Max.Text;
				}
			}
		}

		/// <summary>
		/// The header is shown as given; every other caption comes from LanguageManager by message
		/// key. Group headings get two non-breaking spaces appended as padding. Both drop-down
		/// lists are passed through InitLanguageOfControl.
		/// </summary>
		internal void InitLanguage(string header)
		{
			this.lGroups.Text = header;
			this.lGruppeStartup_Peak_Stage.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("110", true), "");
			this.lGruppeStartup_Peak_Stage.Text += "&nbsp;&nbsp;";
			this.lStartup_Peak_StageInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("127", true), "");
			this.cbStartup_Peak_Stage.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("128", true), "");
			LanguageManager.InitLanguageOfControl(this.ddlStartup_Peak_Stage, true);
			this.lStartup_Peak_Duration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("114", true), "");
			this.lStartup_Peak_DurationSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
			this.lGruppeStage_Per_Stage.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("129", true), "");
			this.lGruppeStage_Per_Stage.Text += "&nbsp;&nbsp;";
			this.lStage_Per_StageInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("130", true), "");
			this.lStage_Per_Stage.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("131", true), "");
			this.lStage_Per_Stage.Text += "&nbsp;&nbsp;";
			LanguageManager.InitLanguageOfControl(this.ddlStage_Per_Stage, true);
			this.lMin_Stage_TimeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("132", true), "");
			this.lMin_Stage_Time.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("133", true), "");
			this.lMin_Stage_TimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
			this.lStageInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("135", true), "");
			this.lGraphics_CylenorDL110_HvacFan_X.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("138", true), "");
			this.lGraphics_CylenorDL110_HvacFan_Y.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("139", true), "");
		}

		/// <summary>
		/// The startup checkbox is ticked when startup_Peak_Stage differs from the no-peak value,
		/// so startup_Peak_Stage must not be null. Relations and the no-peak value are added only
		/// when their key is missing, so on repeated calls the first binding's entries stay. Only
		/// the stage count is overwritten each time. stage_Count must parse as an integer, since it
		/// is converted three times.
		/// </summary>
		internal void BindData(string startup_Peak_Stage, string startup_Peak_Duration, string startup_Peak_Duration__DataRelation, string startup_Peak_Duration__NullValue, string stage_Count, string stage_Per_Stage, string min_Stage_Time, string min_Stage_Time__DataRelation, string stage1_Max, string stage1_Max__DataRelation, string stage2_Max, string stage2_Max__DataRelation, bool setDefaultValues)
		{
			// startup_Peak_Stage
			cbStartup_Peak_Stage.Checked = (startup_Peak_Stage.Equals(startup_Peak_Duration__NullValue) == false);
			// May clear the checkbox again when there are fewer than two stages, so the Checked
			// value set just above is not final.
			BindStartup_Peak_Stage_Duration(startup_Peak_Stage, startup_Peak_Duration, Convert.ToInt32(stage_Count));
			if ((DataRelations.ContainsKey(cbStartup_Peak_Stage.ID) == false))
			{
				DataRelations.Add(cbStartup_Peak_Stage.ID, startup_Peak_Duration__NullValue);
			}
			if ((DataRelations.ContainsKey(txtStartup_Peak_Duration.ID) == false))
			{
				DataRelations.Add(txtStartup_Peak_Duration.ID, startup_Peak_Duration__DataRelation);
			}
			// The count has to be stored before the defaults below, because Stage_Count reads it
			// from this map rather than from the parameter.
			if ((DataRelations.ContainsKey("HvacFan.Stage_Count") == false))
			{
				DataRelations.Add("HvacFan.Stage_Count", stage_Count);
			}
			else
			{
				DataRelations["HvacFan.Stage_Count"] = stage_Count;
			}
			BindStage_Per_Stage(stage_Per_Stage, Convert.ToInt32(stage_Count));

			// 'min_Stage_Time
			this.txtMin_Stage_Time.Text = min_Stage_Time;
			if ((DataRelations.ContainsKey(this.txtMin_Stage_Time.ID) == false))
			{
				DataRelations.Add(this.txtMin_Stage_Time.ID, min_Stage_Time__DataRelation);
			}

			// 'stage1_Max
			this.txtStage1_Max.Text = setDefaultValues ? (Stage_Count > 2 ? "33" : Stage_Count > 1 ? "50" : "100") : stage1_Max;
			if ((DataRelations.ContainsKey(txtStage1_Max.ID) == false))
			{
				DataRelations.Add(txtStage1_Max.ID, stage1_Max__DataRelation);
			}

			// 'stage2_Max
			this.txtStage2_Max.Text = setDefaultValues ? (Stage_Count > 2 ? "66,5" : "100") : stage2_Max;
			if ((DataRelations.ContainsKey(txtStage2_Max.ID) == false))
			{
				DataRelations.Add(txtStage2_Max.ID, stage2_Max__DataRelation);
			}

			// Runs after the text boxes are filled; it only shows, hides and restyles controls and
			// leaves their text alone.
			BindGraphics(Convert.ToInt32(stage_Count));

			// Called last so that every relation above is already in the map when scripts are
			// attached.
			GenerateScriptsTextBoxes();
		}

		/// <summary>
		/// One chained assignment sets the flag on all seven inputs. A later
		/// BindStartup_Peak_Stage_Duration can still disable the startup drop-down and duration box
		/// while the checkbox is cleared.
		/// </summary>
		internal void SetEnabled(bool enabled)
		{
			this.txtStage1_Max.Enabled = this.txtStage2_Max.Enabled = txtMin_Stage_Time.Enabled = ddlStage_Per_Stage.Enabled = txtStartup_Peak_Duration.Enabled = ddlStartup_Peak_Stage.Enabled = cbStartup_Peak_Stage.Enabled = enabled;
		}

		/// <summary>
		/// Shows the six startup-peak rows only from two stages on; below that, the checkbox is
		/// forced off. With exactly two stages, option "3" is removed from the stage list; with
		/// three or more, the list goes through InitLanguageOfControl again. Example: stage_Count 1
		/// hides the rows, clears the checkbox, selects no stage and empties the duration.
		/// </summary>
		private void BindStartup_Peak_Stage_Duration(string value, string duration, int stage_Count)
		{
			bool visible = (stage_Count >= 2);
			if ((visible == false))
			{
				cbStartup_Peak_Stage.Checked = false;
			}
			else
			{
				if ((stage_Count < 3))
				{
					WebUtilities.RemoveValue(ddlStartup_Peak_Stage, "3");
				}
				else
				{
					LanguageManager.InitLanguageOfControl(ddlStartup_Peak_Stage, true);
				}
			}
			WebUtilities.InitControlInternalDependencies(this.trGruppeStartup_Peak_Stage1, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStartup_Peak_Stage2, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStartup_Peak_Stage3, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStartup_Peak_Stage4, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStartup_Peak_Stage5, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStartup_Peak_Stage6, visible);
			WebUtilities.InitControlAccessPermission(ddlStartup_Peak_Stage, this.cbStartup_Peak_Stage);
			WebUtilities.InitControlAccessPermission(txtStartup_Peak_Duration, this.cbStartup_Peak_Stage);
			// Only narrows the state: a drop-down already disabled by SetEnabled or the permission
			// call is left as is, while an enabled one follows the checkbox together with the
			// duration box.
			if (this.ddlStartup_Peak_Stage.Enabled)
			{
				this.ddlStartup_Peak_Stage.Enabled = this.txtStartup_Peak_Duration.Enabled = this.cbStartup_Peak_Stage.Checked;
			}
			// Clearing the checkbox also clears the selection and the duration text, so no hidden
			// values remain in the controls.
			WebUtilities.SelectValue(ddlStartup_Peak_Stage, !(cbStartup_Peak_Stage.Checked == false) ? value : string.Empty);

			// 'txtStartup_Peak_Duration
			txtStartup_Peak_Duration.Text = !(cbStartup_Peak_Stage.Checked == false) ? duration : string.Empty;
		}

		/// <summary>
		/// Selects the bound value, then shows the three per-stage rows only from two stages on.
		/// </summary>
		private void BindStage_Per_Stage(string value, int stage_Count)
		{
			WebUtilities.SelectValue(this.ddlStage_Per_Stage, value);
			bool visible = (stage_Count >= 2);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStage_Per_Stage1, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStage_Per_Stage2, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeStage_Per_Stage3, visible);
		}

		/// <summary>
		/// With two or more stages, the three graphic rows are shown. The stage 2 box and the S3
		/// label appear only above two stages, and the suffix "3S" or "2S" picks the CSS classes of
		/// the graphic, the stage 1 container and the S1 and S2 labels. Example: three stages gives
		/// "graphics_CylenorDL110_HvacFan3S". Below two stages, the classes are untouched.
		/// </summary>
		private void BindGraphics(int stage_Count)
		{
			bool visible = (stage_Count >= 2);
			WebUtilities.InitControlInternalDependencies(this.trGruppeGraphics1, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeGraphics2, visible);
			WebUtilities.InitControlInternalDependencies(this.trGruppeGraphics3, visible);
			if ((visible == true))
			{
				visible = (stage_Count > 2);
				WebUtilities.InitControlInternalDependencies(txtStage2_Max, visible);
				WebUtilities.InitControlInternalDependencies(lGraphics_CylenorDL110_HvacFan_S3, visible);
				string css = visible ? "3S" : "2S";
				this.divGraphics.Attributes["class"] = "graphics_CylenorDL110_HvacFan" + css;
				this.divStage1_Max.Attributes["class"] = "graphics_CylenorDL110_Stage1_Max" + css;
				this.lGraphics_CylenorDL110_HvacFan_S1.CssClass = "label label_Graphics_CylenorDL110_HvacFan_S1_" + css;
				this.lGraphics_CylenorDL110_HvacFan_S2.CssClass = "label label_Graphics_CylenorDL110_HvacFan_S2_" + css;
			}
		}

		/// <summary>
		/// Does nothing unless the session holds a current business object. Each text box whose ID
		/// has a relation in the map gets that relation, the page and the object via
		/// WebUtilities.GenerateScriptsTextBox. The two limit boxes also pass true and their
		/// matching button, whose click handlers below correct the limits. Runs on every load and
		/// at the end of BindData, relying on the map carried in view state.
		/// </summary>
		private void GenerateScriptsTextBoxes()
		{
			if (EnvironmentHelper.Session.CurrentBusinessObject != null)
			{
				if (DataRelations.ContainsKey(txtStartup_Peak_Duration.ID))
				{
					WebUtilities.GenerateScriptsTextBox(txtStartup_Peak_Duration, DataRelations[txtStartup_Peak_Duration.ID], true, Page, EnvironmentHelper.Session.CurrentBusinessObject);
				}
				if (DataRelations.ContainsKey(txtMin_Stage_Time.ID))
				{
					WebUtilities.GenerateScriptsTextBox(txtMin_Stage_Time, DataRelations[txtMin_Stage_Time.ID], true, Page, EnvironmentHelper.Session.CurrentBusinessObject);
				}
				if (DataRelations.ContainsKey(txtStage1_Max.ID))
				{
					WebUtilities.GenerateScriptsTextBox(txtStage1_Max, DataRelations[txtStage1_Max.ID], true, Page, EnvironmentHelper.Session.CurrentBusinessObject, true, bStage1MaxChanged);
				}
				if (DataRelations.ContainsKey(txtStage2_Max.ID))
				{
					WebUtilities.GenerateScriptsTextBox(txtStage2_Max, DataRelations[txtStage2_Max.ID], true, Page, EnvironmentHelper.Session.CurrentBusinessObject, true, bStage2MaxChanged);
				}
			}
		}

		/// <summary>
		/// Initiale Datenbindung je Aufruf dieser Seite
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			// Exceptions are shown with Dialog.InfoBox instead of escaping the page; the handlers
			// below do the same.
			try
			{
				GenerateScriptsTextBoxes();
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		protected void cbStartup_Peak_Stage_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Rebinds with stage "2" and duration "10" as starting values, which show only if
				// the box is now ticked; unticking clears both. It uses the stored Stage_Count, so
				// with fewer than two stages the box is forced off again.
				BindStartup_Peak_Stage_Duration("2", "10", Stage_Count);
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		protected void bStage1MaxChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// Only above two stages: a stage 1 limit at or above stage 2's is pulled to one
				// below it, e.g. 70 against 66.5 becomes 65.5. Text that does not parse in the
				// current culture ends in the catch.
				if (Stage_Count > 2 && Convert.ToSingle(txtStage1_Max.Text) >= Convert.ToSingle(txtStage2_Max.Text))
				{
					txtStage1_Max.Text = Convert.ToString(Convert.ToSingle(txtStage2_Max.Text) - 1);
				}
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		protected void bStage2MaxChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// Raises stage 2's limit to one above stage 1's when it is not greater, e.g. 70
				// and 60 gives 71. Unlike the stage 1 handler, this check ignores the stage count.
				if (Convert.ToSingle(txtStage1_Max.Text) >= Convert.ToSingle(txtStage2_Max.Text))
				{
					txtStage2_Max.Text = Convert.ToString(Convert.ToSingle(txtStage1_Max.Text) + 1);
				}
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}
	}
}
