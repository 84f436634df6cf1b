/*
 * Edits a startup peak, whose value and duration are switched together by one checkbox, and an I/O
 * range. BindData ticks the checkbox when the value differs from the no-peak value and fills the
 * boxes. It also records in a view-state map the relation strings of both boxes and, under the
 * checkbox ID, the no-peak value. While the box is cleared, the read-only properties return that
 * stored no-peak value for both fields. Page_Load and BindData attach scripts to the two boxes
 * from the relations, and toggling the checkbox rebinds them with "50" and "10".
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
	public class HvacFanCont : UserControl
	{
		// declare controls for type 'Panel'
		protected Panel pnlGroups;

		// declare controls for type 'Label'
		protected Label lGroups;

		// declare controls for type 'Image'
		protected Image imgGroups;

		// declare controls for type 'Panel'
		protected Panel pnlTargetGroups;

		// declare controls for type 'Label'
		protected Label lGruppeStartup_Peak_Value;

		// declare controls for type 'Label'
		protected Label lStartup_Peak_ValueInfo;

		// declare controls for type 'CheckBox'
		protected CheckBox cbStartup_Peak_Value;

		// declare controls for type 'TextBox'
		protected TextBox txtStartup_Peak_Value;

		// declare controls for type 'Label'
		protected Label lStartup_Peak_ValueSufix;

		// declare controls for type 'Label'
		protected Label lStartup_Peak_Duration;

		// declare controls for type 'TextBox'
		protected TextBox txtStartup_Peak_Duration;

		// declare controls for type 'Label'
		protected Label lStartup_Peak_DurationSufix;

		// declare controls for type 'Label'
		protected Label lGruppeIO_Range;

		// declare controls for type 'Label'
		protected Label lIO_RangeInfo;

		// declare controls for type 'Label'
		protected Label lIO_Range;

		// declare controls for type 'DropDownList'
		protected DropDownList ddlIO_Range;

		// declare controls for type 'CollapsiblePanelExtender'
		protected CollapsiblePanelExtender cpeGroups;

		/// <summary>
		/// Created on first read and kept in view state so recorded relations survive postbacks;
		/// the getter never returns null, and assigning null removes the key.
		/// </summary>
		private Dictionary<string, string> DataRelations
		{
			get
			{
				string key = "HvacFanCont_DataRelations";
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
				string key = "HvacFanCont_DataRelations";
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

		internal string Startup_Peak_Value
		{
			get
			{
				// While the checkbox is cleared, this and Startup_Peak_Duration both return the
				// no-peak value stored under the checkbox ID, which exists only after BindData;
				// otherwise the box text.
				if ((cbStartup_Peak_Value.Checked == false))
				{
					return this.DataRelations[cbStartup_Peak_Value.ID];
				}
				else
				{
					return txtStartup_Peak_Value.Text;
				}
			}
		}

		internal string Startup_Peak_Duration
		{
			get
			{
				if ((cbStartup_Peak_Value.Checked == false))
				{
					return this.DataRelations[cbStartup_Peak_Value.ID];
				}
				else
				{
					return txtStartup_Peak_Duration.Text;
				}
			}
		}

		internal string IO_Range
		{
			get
			{
				return ddlIO_Range.SelectedValue;
			}
		}

		internal void InitLanguage(string header)
		{
			this.lGroups.Text = header;
			this.lGruppeStartup_Peak_Value.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("110", true), "");
			this.lGruppeStartup_Peak_Value.Text += "&nbsp;&nbsp;";
			this.lStartup_Peak_ValueInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("111", true), "");
			this.cbStartup_Peak_Value.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("112", true), "");
			this.lStartup_Peak_ValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
			this.lStartup_Peak_Duration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("114", true), "");
			this.lStartup_Peak_DurationSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
			this.lGruppeIO_Range.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("108", true), "");
			this.lGruppeIO_Range.Text += "&nbsp;&nbsp;";
			this.lIO_RangeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("116", true), "");
			this.lIO_Range.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("108", true), "");
			LanguageManager.InitLanguageOfControl(this.ddlIO_Range, true);
		}

		/// <summary>
		/// startup_Peak_Value must not be null, since Equals is called on it. Map entries are added
		/// only when missing, so on later calls the first binding's relations and no-peak value
		/// stay. Scripts are generated last, once the entries exist.
		/// </summary>
		internal void BindData(string startup_Peak_Value, string startup_Peak_Value__DataRelation, string startup_Peak_Value__NullValue, string startup_Peak_Duration, string startup_Peak_Duration__DataRelation, string io_Range)
		{
			// startup_Peak_Value
			cbStartup_Peak_Value.Checked = (startup_Peak_Value.Equals(startup_Peak_Value__NullValue) == false);
			BindStartup_Peak_Value_Duration(startup_Peak_Value, startup_Peak_Duration);
			if ((DataRelations.ContainsKey(txtStartup_Peak_Value.ID) == false))
			{
				DataRelations.Add(txtStartup_Peak_Value.ID, startup_Peak_Value__DataRelation);
			}
			if ((DataRelations.ContainsKey(cbStartup_Peak_Value.ID) == false))
			{
				DataRelations.Add(cbStartup_Peak_Value.ID, startup_Peak_Value__NullValue);
			}
			if ((DataRelations.ContainsKey(txtStartup_Peak_Duration.ID) == false))
			{
				DataRelations.Add(txtStartup_Peak_Duration.ID, startup_Peak_Duration__DataRelation);
			}
			WebUtilities.SelectValue(ddlIO_Range, io_Range);

			GenerateScriptsTextBoxes();
		}

		internal void SetEnabled(bool enabled)
		{
			// One chained assignment sets the flag on all four inputs; rebinding through the
			// checkbox may later disable the two boxes again.
			this.txtStartup_Peak_Duration.Enabled = this.ddlIO_Range.Enabled = txtStartup_Peak_Value.Enabled = cbStartup_Peak_Value.Enabled = enabled;
		}

		/// <summary>
		/// Applies the access permission tied to the checkbox. Then, if the value box is still
		/// enabled, both boxes are enabled only while the box is ticked. A ticked box fills them
		/// with the given value and duration; a cleared box empties both texts.
		/// </summary>
		private void BindStartup_Peak_Value_Duration(string value, string duration)
		{
			WebUtilities.InitControlAccessPermission(txtStartup_Peak_Value, this.cbStartup_Peak_Value);
			WebUtilities.InitControlAccessPermission(txtStartup_Peak_Duration, this.cbStartup_Peak_Value);
			if (this.txtStartup_Peak_Value.Enabled)
			{
				this.txtStartup_Peak_Value.Enabled = this.txtStartup_Peak_Duration.Enabled = this.cbStartup_Peak_Value.Checked;
			}

			// 'txtStartup_Peak_Value
			txtStartup_Peak_Value.Text = !(cbStartup_Peak_Value.Checked == false) ? value : string.Empty;

			// 'txtStartup_Peak_Duration
			txtStartup_Peak_Duration.Text = !(cbStartup_Peak_Value.Checked == false) ? duration : string.Empty;
		}

		private void GenerateScriptsTextBoxes()
		{
			// Runs only when the session holds a current business object, passing each box's
			// recorded relation, the page and that object to WebUtilities.GenerateScriptsTextBox.
			// Boxes without a recorded relation are skipped.
			if (EnvironmentHelper.Session.CurrentBusinessObject != null)
			{
				if (DataRelations.ContainsKey(txtStartup_Peak_Value.ID))
				{
					WebUtilities.GenerateScriptsTextBox(txtStartup_Peak_Value, DataRelations[txtStartup_Peak_Value.ID], true, Page, EnvironmentHelper.Session.CurrentBusinessObject);
				}
				if (DataRelations.ContainsKey(txtStartup_Peak_Duration.ID))
				{
					WebUtilities.GenerateScriptsTextBox(txtStartup_Peak_Duration, DataRelations[txtStartup_Peak_Duration.ID], true, Page, EnvironmentHelper.Session.CurrentBusinessObject);
				}
			}
		}

		/// <summary>
		/// Initiale Datenbindung je Aufruf dieser Seite
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			// Errors reach the user through Dialog.InfoBox instead of escaping the page.
			try
			{
				GenerateScriptsTextBoxes();
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		protected void cbStartup_Peak_Value_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Rebinds with "50" and "10" as the starting value and duration; they appear only
				// if the box was just ticked.
				BindStartup_Peak_Value_Duration("50", "10");
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}
	}
}
