/*
 * Loads a configuration business object through HvacActuatorConfigurationBusiness.Get into
 * EnvironmentHelper.Session.CurrentBusinessObject, binds its properties into text boxes, check
 * boxes, drop-downs and a radio list, and on Save writes the edited values back and persists them.
 * BindDataMain localizes the controls and calls BindDataRefresh, which fetches the object and
 * calls BindData(bool). That method runs the same sequence on each bind: access-permission passes
 * set visibility, the value binders fill controls, narrowing passes reduce Enabled further, and
 * tab visibility and broken rules come last. Postback handlers keep dependent values in order
 * (send intervals, setpoint points) and show any exception in an info box. Save either throws
 * ValtevelFachException with the broken rules or rethrows the save error after logging it to the
 * protocol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using zenneNor.Business;

namespace zenneNor
{

	public partial class HvacActuatorConfiguration : System.Web.UI.UserControl
	{

		/// <summary>
		/// Built lazily from the tab list and cached in ViewState under a fixed key, so it survives
		/// postbacks without being rebuilt. Assigning null removes the entry, and the next read
		/// then rebuilds it from tcMain.Tabs. InitTabsAccessPermission overwrites it with the
		/// result of WebUtilities.HideTabs.
		/// </summary>
		internal Dictionary<string, string> CopyDataGroups
		{
			get
			{
				string key = "HvacActuatorConfiguration_CopyDataGroups";
				Dictionary<string, string> value = ViewState[key] as Dictionary<string, string>;
				if (value == null)
				{
					// Reached on the first read and after a null assignment. The dictionary is
					// derived from every tab in tcMain at that moment.
					value = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
					ViewState[key] = value;
				}
				return value;
			}

			set
			{
				string key = "HvacActuatorConfiguration_CopyDataGroups";
				if (value == null)
				{
					// Removing the key, rather than storing null, makes the getter's "as" cast
					// yield null, so the dictionary is rebuilt on the next read.
					ViewState.Remove(key);
				}
				else
				{
					ViewState[key] = value;
				}
			}
		}


		/// <summary>
		/// Fills every label, check box and list text from LanguageManager message keys. The cached
		/// CopyDataGroups is dropped first so that the next read rebuilds it from the tabs instead
		/// of returning the copy made under the previous texts. Passing initItemsFilter true also
		/// rebinds the state bar. BindDataMain passes false because BindDataRefresh binds the state
		/// bar anyway.
		/// </summary>
		internal void InitLanguage(bool initItemsFilter)
		{
			CopyDataGroups = null;
			if (initItemsFilter)
			{
				// The state bar's BindData result decides whether the bar is shown.
				ucStateBar.Visible = ucStateBar.BindData();
			}

			// The value returned from localizing tcMain is handed to the protocol control. The
			// function control receives its tab's header text.
			ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
			ucValteVelFunction.InitLanguage(tValteVelFunction.HeaderText);

			lGruppeAllgemein.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), "");
			// Each group heading gets two non-breaking-space entities appended as trailing
			// spacing. The same pattern repeats for every lGruppe label below.
			lGruppeAllgemein.Text += "&nbsp;&nbsp;";

			LanguageManager.InitLanguageOfControl(rblReset, false);
			// FormatMessageKey's second argument is true for some keys and omitted for others. The
			// same key with the same flag, such as "55", yields the same suffix text wherever it
			// is used.
			lResetSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");

			lGruppeVoreinstellung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"), "");
			lGruppeVoreinstellung.Text += "&nbsp;&nbsp;";
			lVoreinstellung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18"), "");
			LanguageManager.InitLanguageOfControl(ddlVoreinstellung, false);

			lGruppeSequenzsteuerung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), "");
			lGruppeSequenzsteuerung.Text += "&nbsp;&nbsp;";
			lSequenzsteuerungInfo1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), "");
			cbSequenzsteuerungNviHvValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"), "");
			cbSequenzsteuerungNviHvOverride.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), "");
			lSequenzsteuerungInfo2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), "");
			lSequenzsteuerungStartwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"), "");
			lSequenzsteuerungEndwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"), "");
			// A chained assignment gives the start and end suffix labels the same text.
			lSequenzsteuerungStartwertSufix.Text = lSequenzsteuerungEndwertSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");

			lGruppeStellwerte.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19"), "");
			lGruppeStellwerte.Text += "&nbsp;&nbsp;";

			LanguageManager.InitLanguageOfControl(cblStellwerte, false);
			lGraphics_HVAC_Stellwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23"), "");
			lGraphics_HVAC_StellwertOutRangeMinOutput.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"), "");
			lGraphics_HVAC_StellwertOutRangeMaxOutput.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28"), "");
			lGraphics_HVAC_StellwertAusgabe.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("29"), "");
			lGraphics_HVAC_StellwertPs.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"), "");
			lGraphics_HVAC_StellwertPi.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"), "");
			lGraphics_HVAC_StellwertPe.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"), "");

			// The same key "73" gives two different headings through its third argument,
			// "nviHvValue" here and "nviHvOverride" on the next heading.
			lGruppeNviHvValueChange.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("73", true, "nviHvValue"), "");
			lGruppeNviHvValueChange.Text += "&nbsp;&nbsp;";
			lGruppeNviHvOverrideChange.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("73", true, "nviHvOverride"), "");
			lGruppeNviHvOverrideChange.Text += "&nbsp;&nbsp;";
			// Both type labels share one text through a chained assignment.
			lNviHvValueTyp.Text = lNviHvOverrideTyp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", true), "");
			lGruppeHeartbeat.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("69", true, "nviHvValue"), "");
			lGruppeHeartbeat.Text += "&nbsp;&nbsp;";
			cbHeartbeatNviHvValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("68", true), "");
			lHeartbeatNviHvValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
			lTextGueltigkeitsdauer.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), "");
			lWertGueltigkeitsdauer.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("57", true), "");
			lWertGueltigkeitsdauerSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
			lGruppeNvoHvValueChange.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("64", true), "");
			lGruppeNvoHvValueChange.Text += "&nbsp;&nbsp;";
			lNvoHvValueTyp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", true), "");
			lGruppeNVSendeintervall.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("67", true, "nvoHvValue"), "");
			lGruppeNVSendeintervall.Text += "&nbsp;&nbsp;";
			cbNVSendenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true), "");
			lNVSendenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
			cbNVNichtOefterSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("66", true), "");
			lNVNichtOefterSendenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true), "");
			lGruppeWertaenderungSenden.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), "");
			lGruppeWertaenderungSenden.Text += "&nbsp;&nbsp;";
			lWertaenderung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), "");
			lWertaenderungzSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), "");
		}


		/// <summary>
		/// Entry point for the first display: logs PlugInStarted, localizes without touching the
		/// state bar, then runs a full read through BindDataRefresh.
		/// </summary>
		internal void BindDataMain()
		{
			// Every UpdateProtocol call in this class is followed by ucProtocol.BindData, so the
			// protocol view shows the new entry straight away.
			LanguageManager.UpdateProtocol(Enums.ProtocolAction.PlugInStarted);
			ucProtocol.BindData();

			InitLanguage(false);
			BindDataRefresh();
		}


		/// <summary>
		/// Reads the business object fresh and rebinds the whole control. Get receives the current
		/// application and session objects and the discrepancies state and filter by ref, and any
		/// values it puts there are written back into EnvironmentHelper afterwards. The stored
		/// filter is later passed to FetchValteVelFunctionEntities on import and on a function
		/// change. If Get throws, ReadingCompleted is not logged and nothing after it runs.
		/// </summary>
		internal void BindDataRefresh()
		{
			LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
			ucProtocol.BindData();

			// Copied into locals because C# cannot pass properties by ref. The copies are assigned
			// back to the properties after Get returns.
			dynamic generalApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
			dynamic generalSession = EnvironmentHelper.Session.CurrentBaseTechSession;
			EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
			string outFilter = string.Empty;
			EnvironmentHelper.Session.CurrentBusinessObject = HvacActuatorConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData, ref generalApplication, ref generalSession, ref entitiesDiscrepanciesState, ref outFilter, EnvironmentHelper.Session.LoggedUser);
			EnvironmentHelper.Application.CurrentBaseTechApplication = generalApplication;
			EnvironmentHelper.Session.CurrentBaseTechSession = generalSession;
			EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
			EnvironmentHelper.Session.CurrentFilter = outFilter;

			// Runs before BindData so that the permission passes there start from the visibility
			// set by InitControlsVisibility rather than from the previous bind.
			WebUtilities.InitControlsVisibility(tcMain.Controls);
			ucStateBar.Visible = ucStateBar.BindData();

			// Lets the hosting page react once the new business object is in session. The null
			// check covers the case of no subscriber.
			if (UpdateSavePermission != null)
			{
				UpdateSavePermission(this, new EventArgs());
			}

			// True so that the object's broken rules are shown after a read.
			BindData(true);

			LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
			ucProtocol.BindData();
		}

		/// <summary>
		/// Order matters. The function-related permission pass sets visibility and Enabled first,
		/// BindFunctionRelatedData fills values and then narrows Enabled by function access, and
		/// the general pass handles the sequence check boxes. InitTabsAccessPermission comes after
		/// these so tab visibility reflects the control visibility they produced. Save passes false
		/// so that broken rules are not processed on its rebinds.
		/// </summary>
		private void BindData(bool processBrokenRules)
		{
			HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);
			InitFunctionRelatedControlsAccessPermission(currentBO);
			BindFunctionRelatedData();
			BindData(currentBO);
			InitTabsAccessPermission();

			if (processBrokenRules)
			{
				WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);
			}
			// The function control is bound only when the configuration state exists on the
			// object. Its access permission is passed along with the state converted to a string.
			if (currentBO.UCPTconfigState_IsAvailable)
			{
				ucValteVelFunction.BindData(Convert.ToString(currentBO.UCPTconfigState), currentBO.UCPTconfigState_AccessPermission);
			}
		}

		/// <summary>
		/// Applies permissions to the two sequence check boxes and their rows, then copies their
		/// checked state. A property that is not available leaves the box's previous Checked value
		/// in place.
		/// </summary>
		private void BindData(HvacActuatorConfigurationBusiness currentBO)
		{
			InitControlsAccessPermission(currentBO);

			if (currentBO.UCPTseqRange_UseOn_Auto_IsAvailable)
			{
				cbSequenzsteuerungNviHvValue.Checked = currentBO.UCPTseqRange_UseOn_Auto;
			}
			if (currentBO.UCPTseqRange_UseOn_Ovrd1_IsAvailable)
			{
				cbSequenzsteuerungNviHvOverride.Checked = currentBO.UCPTseqRange_UseOn_Ovrd1;
			}
		}

		/// <summary>
		/// Copies the function-dependent values into their controls. Each value is guarded by its
		/// _IsAvailable flag, so a missing property leaves the control as it was. The method ends
		/// by narrowing Enabled through InitControlsFunctionRelatedAccess, so it has to run after
		/// InitFunctionRelatedControlsAccessPermission.
		/// </summary>
		private void BindFunctionRelatedData()
		{
			HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);
			string value = string.Empty;

			if (currentBO.UCPTdefaultPos_IsAvailable)
			{
				// Value "0" is chosen when UCPTdefaultPos is exactly 163.835f by float equality,
				// and "1" otherwise. If no item carries that value, IndexOf returns -1 and the
				// selection is cleared. BindReset with an empty value then shows the object's
				// value for "1". For "0" it shows UCPTdefaultPos_NullValue.
				rblReset.SelectedIndex = rblReset.Items.IndexOf(rblReset.Items.FindByValue((currentBO.UCPTdefaultPos.Equals(163.835f)) ? "0" : "1"));
				BindReset(string.Empty);
			}

			// initAccess is false because InitControlsFunctionRelatedAccess at the end of this
			// method applies the same narrowing.
			WebUtilities.SelectValue(ddlVoreinstellung, currentBO.PresetControlValueAdaption, true);
			BindFunctionRelatedData_Stellwertanpassung(currentBO, false);

			if (currentBO.NviHvValue__SCPTnvTypeListe_IsAvailable)
			{
				// Each type drop-down is filled from its list, with the current type preselected
				// and "Name" passed as the list field.
				WebUtilities.BindDropDownList(ddlNviHvValueTyp, currentBO.NviHvValue__SCPTnvTypeListe, currentBO.NviHvValue__SCPTnvType, "Name");
			}

			// "60" is the fallback used when the property is unavailable. In that case the check
			// box keeps its state and BindHeartbeatNviHvValue shows 60 only if the box is already
			// checked.
			value = "60";
			if (currentBO.NviHvValue__UCPTmaxRcvTime_IsAvailable)
			{
				value = Convert.ToString(currentBO.NviHvValue__UCPTmaxRcvTime);
				// The box is checked when the value differs from its NullValue. The comparison is
				// between the string forms, so a value whose text equals NullValue.ToString()
				// leaves the box unchecked, and the text box is then blanked.
				cbHeartbeatNviHvValue.Checked = !value.Equals(currentBO.NviHvValue__UCPTmaxRcvTime_NullValue.ToString());
			}
			BindHeartbeatNviHvValue(value);

			if (currentBO.NviHvValue__UCPTtimeoutLevel_IsAvailable)
			{
				txtWertGueltigkeitsdauer.Text = Convert.ToString(currentBO.NviHvValue__UCPTtimeoutLevel);
			}

			if (currentBO.NviHvOverride__SCPTnvTypeListe_IsAvailable)
			{
				WebUtilities.BindDropDownList(ddlNviHvOverrideTyp, currentBO.NviHvOverride__SCPTnvTypeListe, currentBO.NviHvOverride__SCPTnvType, "Name");
			}

			if (currentBO.NvoHvValue__SCPTnvTypeListe_IsAvailable)
			{
				WebUtilities.BindDropDownList(ddlNvoHvValueTyp, currentBO.NvoHvValue__SCPTnvTypeListe, currentBO.NvoHvValue__SCPTnvType, "Name");
			}

			// Same fallback and NullValue comparison as the heartbeat, applied here to the maximum
			// send time.
			value = "60";
			if (currentBO.NvoHvValue__SCPTmaxSendTime_IsAvailable)
			{
				value = Convert.ToString(currentBO.NvoHvValue__SCPTmaxSendTime);
				cbNVSendenNach.Checked = !value.Equals(currentBO.NvoHvValue__SCPTmaxSendTime_NullValue.ToString());
			}
			BindNvoHvValueSendenNach(value);

			// Same pattern again, applied to the minimum send time.
			value = "60";
			if (currentBO.NvoHvValue__SCPTminSendTime_IsAvailable)
			{
				value = Convert.ToString(currentBO.NvoHvValue__SCPTminSendTime);
				cbNVNichtOefterSenden.Checked = !value.Equals(currentBO.NvoHvValue__SCPTminSendTime_NullValue.ToString());
			}
			BindNvoHvValueNichtOefterSenden(value);

			if (currentBO.NvoHvValue__SCPTminDeltaLevel_IsAvailable)
			{
				txtWertaenderung.Text = Convert.ToString(currentBO.NvoHvValue__SCPTminDeltaLevel);
			}

			InitControlsFunctionRelatedAccess(currentBO);
		}

		/// <summary>
		/// Narrows Enabled only. Each control is touched only if the permission pass left it
		/// enabled, and it then stays enabled only when its function entity allows access. The Bind
		/// helpers are called with the current text box contents so that checkbox-dependent state
		/// is reapplied without changing the values. A checked box keeps its text and an unchecked
		/// one blanks it.
		/// </summary>
		private void InitControlsFunctionRelatedAccess(HvacActuatorConfigurationBusiness currentBO)
		{
			if (rblReset.Enabled)
			{
				rblReset.Enabled = currentBO.UCPTdefaultPos_FunctionEntity.AccessEnabled;
			}
			if (ddlVoreinstellung.Enabled)
			{
				ddlVoreinstellung.Enabled = currentBO.PresetControlValueAdaption_FunctionEntityAccessEnabled;
			}
			// The setpoint fields additionally depend on the preset drop-down selection.
			InitControlsFunctionRelatedAccess_Stellwertanpassung(currentBO);

			if (ddlNviHvValueTyp.Enabled)
			{
				ddlNviHvValueTyp.Enabled = currentBO.NviHvValue__SCPTnvTypeListe_FunctionEntity.AccessEnabled;
			}
			if (cbHeartbeatNviHvValue.Enabled)
			{
				cbHeartbeatNviHvValue.Enabled = currentBO.NviHvValue__UCPTmaxRcvTime_FunctionEntity.AccessEnabled;
			}
			BindHeartbeatNviHvValue(txtHeartbeatNviHvValue.Text);

			if (ddlNviHvOverrideTyp.Enabled)
			{
				ddlNviHvOverrideTyp.Enabled = currentBO.NviHvOverride__SCPTnvTypeListe_FunctionEntity.AccessEnabled;
			}
			if (ddlNvoHvValueTyp.Enabled)
			{
				ddlNvoHvValueTyp.Enabled = currentBO.NvoHvValue__SCPTnvTypeListe_FunctionEntity.AccessEnabled;
			}
			if (cbNVSendenNach.Enabled)
			{
				cbNVSendenNach.Enabled = currentBO.NvoHvValue__SCPTmaxSendTime_FunctionEntity.AccessEnabled;
			}
			BindNvoHvValueSendenNach(txtNVSendenNach.Text);

			if (cbNVNichtOefterSenden.Enabled)
			{
				cbNVNichtOefterSenden.Enabled = currentBO.NvoHvValue__SCPTminSendTime_FunctionEntity.AccessEnabled;
			}
			BindNvoHvValueNichtOefterSenden(txtNVNichtOefterSenden.Text);

			if (txtWertaenderung.Enabled)
			{
				txtWertaenderung.Enabled = currentBO.NvoHvValue__SCPTminDeltaLevel_FunctionEntity.AccessEnabled;
			}
		}

		/// <summary>
		/// Each sequence row is visible when at least one of the two check boxes is visible under
		/// its permission.
		/// </summary>
		private void InitControlsAccessPermission(HvacActuatorConfigurationBusiness currentBO)
		{
			WebUtilities.InitControlAccessPermission(cbSequenzsteuerungNviHvValue, currentBO.UCPTseqRange_UseOn_Auto_AccessPermission);
			WebUtilities.InitControlAccessPermission(cbSequenzsteuerungNviHvOverride, currentBO.UCPTseqRange_UseOn_Ovrd1_AccessPermission);
			bool controlIsVisible = WebUtilities.IsVisibleByAccessPermission(cbSequenzsteuerungNviHvValue) || WebUtilities.IsVisibleByAccessPermission(cbSequenzsteuerungNviHvOverride);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung2, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung3, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung4, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung5, controlIsVisible);
		}

		/// <summary>
		/// Pairs each control with its table rows. A control's rows follow its own visibility, and
		/// group header rows are shown when any control in the group is visible. controlIsVisible
		/// is reused from step to step, so the order of the lines decides which visibility feeds
		/// each row.
		/// </summary>
		private void InitFunctionRelatedControlsAccessPermission(HvacActuatorConfigurationBusiness currentBO)
		{
			WebUtilities.InitControlAccessPermission(rblReset, currentBO.UCPTdefaultPos_AccessPermission);
			bool controlIsVisible = WebUtilities.IsVisibleByAccessPermission(rblReset);
			WebUtilities.InitControlAccessPermission(trGruppeAllgemein1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeAllgemein2, controlIsVisible);

			InitFunctionRelatedControlsAccessPermission_Stellwertanpassung(currentBO);
			// Overwrites the drop-down's Enabled state rather than narrowing it: enabled when
			// either sequence text box was left enabled by the pass just above.
			ddlVoreinstellung.Enabled = txtSequenzsteuerungStartwert.Enabled || txtSequenzsteuerungEndwert.Enabled;

			WebUtilities.InitControlAccessPermission(ddlNviHvValueTyp, currentBO.NviHvValue__SCPTnvTypeListe_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(ddlNviHvValueTyp);
			WebUtilities.InitControlAccessPermission(trGruppeNviHvValueChange1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeNviHvValueChange2, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeNviHvValueChange3, controlIsVisible);
			WebUtilities.InitControlAccessPermission(cbHeartbeatNviHvValue, currentBO.NviHvValue__UCPTmaxRcvTime_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviHvValue);
			WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviHvValue2, controlIsVisible);
			WebUtilities.InitControlAccessPermission(txtWertGueltigkeitsdauer, currentBO.NviHvValue__UCPTtimeoutLevel_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(txtWertGueltigkeitsdauer);
			WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviHvValue3, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviHvValue4, controlIsVisible);
			// The heartbeat header rows 1 and 5 stay visible if either the timeout text box or the
			// heartbeat check box is visible. Rows 3 and 4 depend on the text box alone.
			controlIsVisible = controlIsVisible || WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviHvValue);
			WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviHvValue1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviHvValue5, controlIsVisible);
			WebUtilities.InitControlAccessPermission(ddlNviHvOverrideTyp, currentBO.NviHvOverride__SCPTnvTypeListe_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(ddlNviHvOverrideTyp);
			WebUtilities.InitControlAccessPermission(trGruppeNviHvOverrideChange1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeNviHvOverrideChange2, controlIsVisible);
			WebUtilities.InitControlAccessPermission(ddlNvoHvValueTyp, currentBO.NvoHvValue__SCPTnvTypeListe_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(ddlNvoHvValueTyp);
			WebUtilities.InitControlAccessPermission(trGruppeNvoHvValueChange1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeNvoHvValueChange2, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeNvoHvValueChange3, controlIsVisible);
			WebUtilities.InitControlAccessPermission(cbNVSendenNach, currentBO.NvoHvValue__SCPTmaxSendTime_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach);
			WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall2, controlIsVisible);
			WebUtilities.InitControlAccessPermission(cbNVNichtOefterSenden, currentBO.NvoHvValue__SCPTminSendTime_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(cbNVNichtOefterSenden);
			WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall3, controlIsVisible);
			// Rows 1 and 4 show when either send-time check box is visible. Rows 2 and 3 follow
			// their own boxes.
			controlIsVisible = controlIsVisible || WebUtilities.IsVisibleByAccessPermission(cbNVSendenNach);
			WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeNVSendeintervall4, controlIsVisible);
			WebUtilities.InitControlAccessPermission(txtWertaenderung, currentBO.NvoHvValue__SCPTminDeltaLevel_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(txtWertaenderung);
			WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeWertaenderungSenden2, controlIsVisible);
		}


		/// <summary>
		/// Starts by clearing the session list of tabs hidden by permission, then evaluates each
		/// tab against its table. The function tab uses the function control's table and ignored
		/// rows, while t2 to t5 share one gruppenNamen list. The first visible tab is made active
		/// before HideTabs runs, and HideTabs' result replaces CopyDataGroups.
		/// </summary>
		private void InitTabsAccessPermission()
		{
			EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();
			List<string> gruppenNamen = new List<string>();

			WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelFunction.TblValteVelFunction, ucValteVelFunction.IgnoreRows);

			WebUtilities.InitTabsAccessPermission(t2, tbl2, gruppenNamen);
			WebUtilities.InitTabsAccessPermission(t3, tbl3, gruppenNamen);
			WebUtilities.InitTabsAccessPermission(t4, tbl4, gruppenNamen);
			WebUtilities.InitTabsAccessPermission(t5, tbl5, gruppenNamen);

			WebUtilities.SetFirstVisibleTabAsActive(tcMain);
			CopyDataGroups = WebUtilities.HideTabs(tcMain);
		}


		/// <summary>
		/// Does nothing for a null or empty sequence. Otherwise it writes the XML values into the
		/// session object, refetches the function entities for the object's imported configuration
		/// state with false as the flag (the function-change handler passes true), and rebinds with
		/// broken rules shown.
		/// </summary>
		internal void BindData(IEnumerable<XElement> importParams)
		{
			if ((importParams != null) && importParams.Any())
			{
				HvacActuatorConfigurationBusiness business = (HvacActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
				XmlUtilities.ImportXMLValues(business, importParams);
				ValteVelFunctionEntity.FetchValteVelFunctionEntities(business.UCPTconfigState, false, business, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
				BindData(true);
			}
		}


		/// <summary>
		/// Logs the copied entities. Message key "34" is reported when there are no errors. With
		/// errors, key "35" is used and the protocol tab is activated so the failures are visible.
		/// </summary>
		internal void CompleteCopy(CopiedEntityListe copiedEntities)
		{
			LanguageManager.UpdateProtocol(copiedEntities);
			ucProtocol.BindData();

			string errorCode = "34";
			if (copiedEntities.ContainErrors)
			{
				WebUtilities.ActivateProtocolTab(tcMain);
				errorCode = "35";
			}
			Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(errorCode, true), ""));
		}

		/// <summary>
		/// Sets txtReset's permission from UCPTdefaultPos. It stays enabled only with function
		/// access and radio value "1". For "1" the text is the given value, or the object's value
		/// when the given value is blank. Otherwise it is the NullValue. For example, the radio
		/// handler passes "0", so switching to "1" shows 0, while the initial bind passes an empty
		/// string and shows the stored value.
		/// </summary>
		private void BindReset(string value)
		{
			HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);

			WebUtilities.InitControlAccessPermission(txtReset, currentBO.UCPTdefaultPos_AccessPermission);
			if (txtReset.Enabled)
			{
				txtReset.Enabled = currentBO.UCPTdefaultPos_FunctionEntity.AccessEnabled;
				if (txtReset.Enabled)
				{
					txtReset.Enabled = rblReset.SelectedValue.Equals("1");
				}
			}
			txtReset.Text = rblReset.SelectedValue.Equals("1") ? (string.IsNullOrWhiteSpace(value) ? Convert.ToString(currentBO.UCPTdefaultPos) : value) : Convert.ToString(currentBO.UCPTdefaultPos_NullValue);
		}

		/// <summary>
		/// Copies the ten setpoint-related values, each guarded by availability, and then selects
		/// the setpoint list items from the Setpoints string. initAccess is true only from the
		/// preset handler. The initial bind leaves narrowing to InitControlsFunctionRelatedAccess.
		/// </summary>
		private void BindFunctionRelatedData_Stellwertanpassung(HvacActuatorConfigurationBusiness currentBO, bool initAccess)
		{
			if (currentBO.UCPTseqRange_Min_Range_IsAvailable)
			{
				txtSequenzsteuerungStartwert.Text = Convert.ToString(currentBO.UCPTseqRange_Min_Range);
			}
			if (currentBO.UCPTseqRange_Max_Range_IsAvailable)
			{
				txtSequenzsteuerungEndwert.Text = Convert.ToString(currentBO.UCPTseqRange_Max_Range);
			}
			if (currentBO.UCPTstartingPoint_In_Value_IsAvailable)
			{
				txtStellwertStartingPointInValue.Text = Convert.ToString(currentBO.UCPTstartingPoint_In_Value);
			}
			if (currentBO.UCPTinflexionPoint_In_Value_IsAvailable)
			{
				txtStellwertInflexionPointInValue.Text = Convert.ToString(currentBO.UCPTinflexionPoint_In_Value);
			}
			if (currentBO.UCPTendPoint_In_Value_IsAvailable)
			{
				txtStellwertEndPointInValue.Text = Convert.ToString(currentBO.UCPTendPoint_In_Value);
			}
			if (currentBO.UCPToutRange_Min_Output_IsAvailable)
			{
				txtStellwertOutRangeMinOutput.Text = Convert.ToString(currentBO.UCPToutRange_Min_Output);
			}
			if (currentBO.UCPTstartingPoint_Out_Value_IsAvailable)
			{
				txtStellwertStartingPointOutValue.Text = Convert.ToString(currentBO.UCPTstartingPoint_Out_Value);
			}
			if (currentBO.UCPTinflexionPoint_Out_Value_IsAvailable)
			{
				txtStellwertInflexionPointOutValue.Text = Convert.ToString(currentBO.UCPTinflexionPoint_Out_Value);
			}
			if (currentBO.UCPTendPoint_Out_Value_IsAvailable)
			{
				txtStellwertEndPointOutValue.Text = Convert.ToString(currentBO.UCPTendPoint_Out_Value);
			}
			if (currentBO.UCPToutRange_Max_Output_IsAvailable)
			{
				txtStellwertOutRangeMaxOutput.Text = Convert.ToString(currentBO.UCPToutRange_Max_Output);
			}
			BindStellwerte(currentBO.Setpoints);

			if (initAccess)
			{
				InitControlsFunctionRelatedAccess_Stellwertanpassung(currentBO);
			}
		}

		/// <summary>
		/// The flag is true when the preset drop-down has no selected value. It is the last
		/// condition applied to every field below, so any non-blank preset disables these fields
		/// even where permission and function access would allow editing.
		/// </summary>
		private void InitControlsFunctionRelatedAccess_Stellwertanpassung(HvacActuatorConfigurationBusiness currentBO)
		{
			bool stellwertanpassungFuerAlleEintraegeDeaktivieren = string.IsNullOrWhiteSpace(ddlVoreinstellung.SelectedValue);

			if (txtSequenzsteuerungStartwert.Enabled)
			{
				txtSequenzsteuerungStartwert.Enabled = currentBO.UCPTseqRange_Min_Range_FunctionEntity.AccessEnabled;
				if (txtSequenzsteuerungStartwert.Enabled)
				{
					txtSequenzsteuerungStartwert.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtSequenzsteuerungEndwert.Enabled)
			{
				txtSequenzsteuerungEndwert.Enabled = currentBO.UCPTseqRange_Max_Range_FunctionEntity.AccessEnabled;
				if (txtSequenzsteuerungEndwert.Enabled)
				{
					txtSequenzsteuerungEndwert.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertStartingPointInValue.Enabled)
			{
				// The setpoint check list is tied to the starting in-value field and is enabled or
				// disabled together with it in both steps.
				txtStellwertStartingPointInValue.Enabled = cblStellwerte.Enabled = currentBO.UCPTstartingPoint_In_Value_FunctionEntity.AccessEnabled;
				if (txtStellwertStartingPointInValue.Enabled)
				{
					txtStellwertStartingPointInValue.Enabled = cblStellwerte.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertInflexionPointInValue.Enabled)
			{
				txtStellwertInflexionPointInValue.Enabled = currentBO.UCPTinflexionPoint_In_Value_FunctionEntity.AccessEnabled;
				if (txtStellwertInflexionPointInValue.Enabled)
				{
					txtStellwertInflexionPointInValue.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertEndPointInValue.Enabled)
			{
				txtStellwertEndPointInValue.Enabled = currentBO.UCPTendPoint_In_Value_FunctionEntity.AccessEnabled;
				if (txtStellwertEndPointInValue.Enabled)
				{
					txtStellwertEndPointInValue.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertOutRangeMinOutput.Enabled)
			{
				txtStellwertOutRangeMinOutput.Enabled = currentBO.UCPToutRange_Min_Output_FunctionEntity.AccessEnabled;
				if (txtStellwertOutRangeMinOutput.Enabled)
				{
					txtStellwertOutRangeMinOutput.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertStartingPointOutValue.Enabled)
			{
				txtStellwertStartingPointOutValue.Enabled = currentBO.UCPTstartingPoint_Out_Value_FunctionEntity.AccessEnabled;
				if (txtStellwertStartingPointOutValue.Enabled)
				{
					txtStellwertStartingPointOutValue.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertInflexionPointOutValue.Enabled)
			{
				txtStellwertInflexionPointOutValue.Enabled = currentBO.UCPTinflexionPoint_Out_Value_FunctionEntity.AccessEnabled;
				if (txtStellwertInflexionPointOutValue.Enabled)
				{
					txtStellwertInflexionPointOutValue.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertEndPointOutValue.Enabled)
			{
				txtStellwertEndPointOutValue.Enabled = currentBO.UCPTendPoint_Out_Value_FunctionEntity.AccessEnabled;
				if (txtStellwertEndPointOutValue.Enabled)
				{
					txtStellwertEndPointOutValue.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
			if (txtStellwertOutRangeMaxOutput.Enabled)
			{
				txtStellwertOutRangeMaxOutput.Enabled = currentBO.UCPToutRange_Max_Output_FunctionEntity.AccessEnabled;
				if (txtStellwertOutRangeMaxOutput.Enabled)
				{
					txtStellwertOutRangeMaxOutput.Enabled = stellwertanpassungFuerAlleEintraegeDeaktivieren;
				}
			}
		}

		/// <summary>
		/// Sets each setpoint field's permission and ties the check list and graphics labels to
		/// their text boxes through the overload that takes a control. Sequence rows 1, 6 and 9
		/// show when either the start or the end box is visible. The four setpoint rows show when
		/// any of the eight value boxes is visible.
		/// </summary>
		private void InitFunctionRelatedControlsAccessPermission_Stellwertanpassung(HvacActuatorConfigurationBusiness currentBO)
		{
			WebUtilities.InitControlAccessPermission(txtSequenzsteuerungStartwert, currentBO.UCPTseqRange_Min_Range_AccessPermission);
			bool controlIsVisible = WebUtilities.IsVisibleByAccessPermission(txtSequenzsteuerungStartwert);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung7, controlIsVisible);
			WebUtilities.InitControlAccessPermission(txtSequenzsteuerungEndwert, currentBO.UCPTseqRange_Max_Range_AccessPermission);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(txtSequenzsteuerungEndwert);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung8, controlIsVisible);
			controlIsVisible = controlIsVisible || WebUtilities.IsVisibleByAccessPermission(txtSequenzsteuerungStartwert);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung6, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeSequenzsteuerung9, controlIsVisible);
			WebUtilities.InitControlAccessPermission(txtStellwertStartingPointInValue, currentBO.UCPTstartingPoint_In_Value_AccessPermission);
			WebUtilities.InitControlAccessPermission(cblStellwerte, txtStellwertStartingPointInValue);
			WebUtilities.InitControlAccessPermission(txtStellwertInflexionPointInValue, currentBO.UCPTinflexionPoint_In_Value_AccessPermission);
			WebUtilities.InitControlAccessPermission(txtStellwertEndPointInValue, currentBO.UCPTendPoint_In_Value_AccessPermission);
			WebUtilities.InitControlAccessPermission(txtStellwertOutRangeMinOutput, currentBO.UCPToutRange_Min_Output_AccessPermission);
			WebUtilities.InitControlAccessPermission(lGraphics_HVAC_StellwertOutRangeMinOutput, txtStellwertOutRangeMinOutput);
			WebUtilities.InitControlAccessPermission(txtStellwertStartingPointOutValue, currentBO.UCPTstartingPoint_Out_Value_AccessPermission);
			WebUtilities.InitControlAccessPermission(txtStellwertInflexionPointOutValue, currentBO.UCPTinflexionPoint_Out_Value_AccessPermission);
			WebUtilities.InitControlAccessPermission(txtStellwertEndPointOutValue, currentBO.UCPTendPoint_Out_Value_AccessPermission);
			WebUtilities.InitControlAccessPermission(txtStellwertOutRangeMaxOutput, currentBO.UCPToutRange_Max_Output_AccessPermission);
			WebUtilities.InitControlAccessPermission(lGraphics_HVAC_StellwertOutRangeMaxOutput, txtStellwertOutRangeMaxOutput);
			WebUtilities.InitControlAccessPermission(lGraphics_HVAC_StellwertPs, txtStellwertStartingPointInValue);
			WebUtilities.InitControlAccessPermission(lGraphics_HVAC_StellwertPi, txtStellwertInflexionPointInValue);
			WebUtilities.InitControlAccessPermission(lGraphics_HVAC_StellwertPe, txtStellwertEndPointInValue);
			controlIsVisible = WebUtilities.IsVisibleByAccessPermission(txtStellwertStartingPointInValue) || WebUtilities.IsVisibleByAccessPermission(txtStellwertInflexionPointInValue) || WebUtilities.IsVisibleByAccessPermission(txtStellwertEndPointInValue) || WebUtilities.IsVisibleByAccessPermission(txtStellwertOutRangeMinOutput) || WebUtilities.IsVisibleByAccessPermission(txtStellwertStartingPointOutValue) || WebUtilities.IsVisibleByAccessPermission(txtStellwertInflexionPointOutValue) || WebUtilities.IsVisibleByAccessPermission(txtStellwertEndPointOutValue) || WebUtilities.IsVisibleByAccessPermission(txtStellwertOutRangeMaxOutput);
			WebUtilities.InitControlAccessPermission(trGruppeStellwerte1, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeStellwerte2, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeStellwerte3, controlIsVisible);
			WebUtilities.InitControlAccessPermission(trGruppeStellwerte4, controlIsVisible);
		}

		/// <summary>
		/// Each item is selected when its value occurs anywhere in the string. For example, "13"
		/// selects the items "1" and "3" and clears "2". The graphics are then switched to match.
		/// </summary>
		private void BindStellwerte(string selectedValues)
		{
			foreach (ListItem item in cblStellwerte.Items)
			{
				item.Selected = selectedValues.Contains(item.Value);
			}
			SwitchSetpointsGraphics(selectedValues);
		}

		/// <summary>
		/// The CSS class gets the selection string as a suffix. For example, "13" gives
		/// "graphics_HVAC_Stellwert graphics_HVAC_Stellwert_13", and an empty selection arrives
		/// here as "0". The digits "1", "2" and "3" each switch one group: the starting pair with
		/// Ps, the inflexion pair with Pi, and the end pair with Pe.
		/// </summary>
		private void SwitchSetpointsGraphics(string selectedValues)
		{
			divSetpointsGraphics.Attributes["class"] = "graphics_HVAC_Stellwert graphics_HVAC_Stellwert_" + selectedValues;

			bool isVisibleAndEnabled = selectedValues.Contains("1");
			WebUtilities.InitControlInternalDependencies(txtStellwertStartingPointInValue, isVisibleAndEnabled);
			WebUtilities.InitControlInternalDependencies(txtStellwertStartingPointOutValue, isVisibleAndEnabled);
			WebUtilities.InitControlInternalDependencies(lGraphics_HVAC_StellwertPs, isVisibleAndEnabled);
			isVisibleAndEnabled = selectedValues.Contains("2");
			WebUtilities.InitControlInternalDependencies(txtStellwertInflexionPointInValue, isVisibleAndEnabled);
			WebUtilities.InitControlInternalDependencies(txtStellwertInflexionPointOutValue, isVisibleAndEnabled);
			WebUtilities.InitControlInternalDependencies(lGraphics_HVAC_StellwertPi, isVisibleAndEnabled);
			isVisibleAndEnabled = selectedValues.Contains("3");
			WebUtilities.InitControlInternalDependencies(txtStellwertEndPointInValue, isVisibleAndEnabled);
			WebUtilities.InitControlInternalDependencies(txtStellwertEndPointOutValue, isVisibleAndEnabled);
			WebUtilities.InitControlInternalDependencies(lGraphics_HVAC_StellwertPe, isVisibleAndEnabled);
		}

		/// <summary>
		/// Repositions the in-values after the setpoint selection changes. The end value is handled
		/// first because the inflexion check reads it. With only "2" selected, the end becomes 100,
		/// the inflexion (if at 100 or more) becomes 99.5, and the start becomes -100 or 0
		/// depending on the sign of the minimum output. Non-numeric text makes Convert.ToSingle
		/// throw, and the caller's info box reports it.
		/// </summary>
		private void SwitchSetpoints(string selectedValues)
		{
			if (selectedValues.Contains("3"))
			{
				if (Convert.ToSingle(txtStellwertEndPointInValue.Text).Equals(100f))
				{
					txtStellwertEndPointInValue.Text = Convert.ToString(99.5f);
				}
			}
			else
			{
				txtStellwertEndPointInValue.Text = Convert.ToString(100);
			}
			if (selectedValues.Contains("2"))
			{
				// Keeps the inflexion at least 0.5 below the end. For example, an end of 99.5 with
				// an inflexion of 99.5 gives 99.
				if (Convert.ToSingle(txtStellwertInflexionPointInValue.Text) >= Convert.ToSingle(txtStellwertEndPointInValue.Text))
				{
					txtStellwertInflexionPointInValue.Text = Convert.ToString(Convert.ToSingle(txtStellwertEndPointInValue.Text) - 0.5f);
				}
			}
			else
			{
				txtStellwertInflexionPointInValue.Text = txtStellwertEndPointInValue.Text;
			}
			if (selectedValues.Contains("1"))
			{
				// An active start point sitting exactly on 0 or -100 is moved up by 0.5, for
				// example -100 to -99.5.
				if (Convert.ToSingle(txtStellwertStartingPointInValue.Text).Equals(0f) || Convert.ToSingle(txtStellwertStartingPointInValue.Text).Equals(-100f))
				{
					txtStellwertStartingPointInValue.Text = Convert.ToString(Convert.ToSingle(txtStellwertStartingPointInValue.Text) + 0.5f);
				}
			}
			else
			{
				txtStellwertStartingPointInValue.Text = Convert.ToSingle(txtStellwertOutRangeMinOutput.Text) < 0 ? Convert.ToString(-100) : Convert.ToString(0);
			}
		}

		/// <summary>
		/// Concatenates the values of the checked items in list order. The result is empty when
		/// nothing is checked.
		/// </summary>
		private string GetSelectedValuesStellwerte()
		{
			string selectedValues = string.Empty;
			foreach (ListItem item in cblStellwerte.Items)
			{
				if (item.Selected)
				{
					selectedValues += item.Value;
				}
			}
			return selectedValues;
		}

		/// <summary>
		/// Both the heartbeat and the timeout text boxes take their permission from the heartbeat
		/// check box. The heartbeat text is enabled and filled only while the box is checked, and
		/// is blanked otherwise. The timeout box is additionally narrowed by its function access,
		/// but its text is left unchanged.
		/// </summary>
		private void BindHeartbeatNviHvValue(string value)
		{
			HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);

			WebUtilities.InitControlAccessPermission(txtHeartbeatNviHvValue, cbHeartbeatNviHvValue);
			WebUtilities.InitControlAccessPermission(txtWertGueltigkeitsdauer, cbHeartbeatNviHvValue);
			if (txtHeartbeatNviHvValue.Enabled)
			{
				txtHeartbeatNviHvValue.Enabled = cbHeartbeatNviHvValue.Checked;
			}
			txtHeartbeatNviHvValue.Text = cbHeartbeatNviHvValue.Checked ? value : string.Empty;
			if (txtWertGueltigkeitsdauer.Enabled)
			{
				txtWertGueltigkeitsdauer.Enabled = currentBO.NviHvValue__UCPTtimeoutLevel_FunctionEntity.AccessEnabled;
				if (txtWertGueltigkeitsdauer.Enabled)
				{
					txtWertGueltigkeitsdauer.Enabled = cbHeartbeatNviHvValue.Checked;
				}
			}
		}

		/// <summary>
		/// The send-after text box follows its check box: it is enabled only while checked, and
		/// filled with the value when checked or emptied when not.
		/// </summary>
		private void BindNvoHvValueSendenNach(string value)
		{
			WebUtilities.InitControlAccessPermission(txtNVSendenNach, cbNVSendenNach);
			if (txtNVSendenNach.Enabled)
			{
				txtNVSendenNach.Enabled = cbNVSendenNach.Checked;
			}
			txtNVSendenNach.Text = cbNVSendenNach.Checked ? value : string.Empty;
		}

		/// <summary>
		/// Same rule as BindNvoHvValueSendenNach, applied to the do-not-send-more-often pair.
		/// </summary>
		private void BindNvoHvValueNichtOefterSenden(string value)
		{
			WebUtilities.InitControlAccessPermission(txtNVNichtOefterSenden, cbNVNichtOefterSenden);
			if (txtNVNichtOefterSenden.Enabled)
			{
				txtNVNichtOefterSenden.Enabled = cbNVNichtOefterSenden.Checked;
			}
			txtNVNichtOefterSenden.Text = cbNVNichtOefterSenden.Checked ? value : string.Empty;
		}


		/// <summary>
		/// Copies control values into the business object, but only for properties whose permission
		/// is DataAccess.Save. Others keep the values they already have. No validation happens
		/// here, and Convert throws on text that is not a number. Boxes left unchecked or a reset
		/// radio of "0" store the property's NullValue instead of reading the text box.
		/// </summary>
		private void SaveState()
		{
			HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);

			if (currentBO.UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				// The function control's selection is converted to the object's byte function
				// code.
				currentBO.UCPTconfigState = BusinessEnums.ToHvacActuatorFunction(ucValteVelFunction.SelectedValue);
			}

			if (currentBO.UCPTdefaultPos_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTdefaultPos = rblReset.SelectedValue.Equals("1") ? Convert.ToSingle(txtReset.Text) : currentBO.UCPTdefaultPos_NullValue;
			}
			if (currentBO.UCPTseqRange_Min_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTseqRange_Min_Range = Convert.ToSingle(txtSequenzsteuerungStartwert.Text);
			}
			if (currentBO.UCPTseqRange_Max_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTseqRange_Max_Range = Convert.ToSingle(txtSequenzsteuerungEndwert.Text);
			}
			if (currentBO.UCPTseqRange_UseOn_Auto_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTseqRange_UseOn_Auto = cbSequenzsteuerungNviHvValue.Checked;
			}
			if (currentBO.UCPTseqRange_UseOn_Ovrd1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTseqRange_UseOn_Ovrd1 = cbSequenzsteuerungNviHvOverride.Checked;
			}
			if (currentBO.UCPTstartingPoint_In_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTstartingPoint_In_Value = Convert.ToSingle(txtStellwertStartingPointInValue.Text);
			}
			if (currentBO.UCPTinflexionPoint_In_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTinflexionPoint_In_Value = Convert.ToSingle(txtStellwertInflexionPointInValue.Text);
			}
			if (currentBO.UCPTendPoint_In_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTendPoint_In_Value = Convert.ToSingle(txtStellwertEndPointInValue.Text);
			}
			if (currentBO.UCPToutRange_Min_Output_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPToutRange_Min_Output = Convert.ToSingle(txtStellwertOutRangeMinOutput.Text);
			}
			if (currentBO.UCPTstartingPoint_Out_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTstartingPoint_Out_Value = Convert.ToSingle(txtStellwertStartingPointOutValue.Text);
			}
			if (currentBO.UCPTinflexionPoint_Out_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTinflexionPoint_Out_Value = Convert.ToSingle(txtStellwertInflexionPointOutValue.Text);
			}
			if (currentBO.UCPTendPoint_Out_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPTendPoint_Out_Value = Convert.ToSingle(txtStellwertEndPointOutValue.Text);
			}
			if (currentBO.UCPToutRange_Max_Output_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.UCPToutRange_Max_Output = Convert.ToSingle(txtStellwertOutRangeMaxOutput.Text);
			}

			if (currentBO.NviHvValue__UCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				// The three time values are parsed as Int32, while the other numeric fields are
				// parsed as Single.
				currentBO.NviHvValue__UCPTmaxRcvTime = cbHeartbeatNviHvValue.Checked ? Convert.ToInt32(txtHeartbeatNviHvValue.Text) : currentBO.NviHvValue__UCPTmaxRcvTime_NullValue;
			}
			if (currentBO.NviHvValue__UCPTtimeoutLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.NviHvValue__UCPTtimeoutLevel = Convert.ToSingle(txtWertGueltigkeitsdauer.Text);
			}

			if (currentBO.NvoHvValue__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.NvoHvValue__SCPTmaxSendTime = cbNVSendenNach.Checked ? Convert.ToInt32(txtNVSendenNach.Text) : currentBO.NvoHvValue__SCPTmaxSendTime_NullValue;
			}
			if (currentBO.NvoHvValue__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.NvoHvValue__SCPTminSendTime = cbNVNichtOefterSenden.Checked ? Convert.ToInt32(txtNVNichtOefterSenden.Text) : currentBO.NvoHvValue__SCPTminSendTime_NullValue;
			}
			if (currentBO.NvoHvValue__SCPTminDeltaLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				currentBO.NvoHvValue__SCPTminDeltaLevel = Convert.ToSingle(txtWertaenderung.Text);
			}
		}


		/// <summary>
		/// Order is SaveState, then validation, then the protocol entry, then the business save,
		/// then rebind. A failed validation rebinds to show the state, and any error from that
		/// rebind is swallowed. This makes sure the ValtevelFachException with the broken rules is
		/// what the caller gets.
		/// </summary>
		internal void Save()
		{
			SaveState();

			if (!((HvacActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
			{
				try
				{
					// The rebind passes false, so broken rules are not drawn into the page here.
					// They reach the caller through the exception message instead.
					BindData(false);
				}
				catch
				{
				}
				throw new ValtevelFachException(LanguageManager.ProcessMessage(((HvacActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
			}

			LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
			ucProtocol.BindData();

			try
			{
				// Copied into a local for the ref argument, and written back to the session only
				// when Save returns without throwing.
				dynamic generalSession = EnvironmentHelper.Session.CurrentBaseTechSession;
				((HvacActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(EnvironmentHelper.Session.CurrentTechType, ref generalSession);
				EnvironmentHelper.Session.CurrentBaseTechSession = generalSession;
			}
			catch (Exception exception)
			{
				// On failure the exception is logged and shown in the protocol, the session object
				// is not updated and no rebind happens, and the error is then thrown again to the
				// caller.
				LanguageManager.UpdateProtocol(exception);
				ucProtocol.BindData();
				throw exception;
			}

			// On success the written entities are logged and the controls are rebound without
			// broken-rule processing.
			LanguageManager.UpdateProtocol(((HvacActuatorConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
			ucProtocol.BindData();
			BindData(false);
		}


		/// <summary>
		/// On every load where the session holds this business type, registers client scripts that
		/// tie each text box to its business property name. Where a button such as
		/// bNVSendenNachChanged is passed, its name matches a _Click handler below that adjusts
		/// dependent values. Note that the end in-value box reuses the inflexion button, and the
		/// maximum output box reuses the end out-value button. Any exception is reported in an info
		/// box.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				HvacActuatorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as HvacActuatorConfigurationBusiness;
				if (currentBO != null)
				{
					WebUtilities.GenerateScriptsTextBox(txtReset, "UCPTdefaultPos", true, Page, currentBO);
					WebUtilities.GenerateScriptsTextBox(txtSequenzsteuerungStartwert, "UCPTseqRange_Min_Range", false, Page, currentBO);
					WebUtilities.GenerateScriptsTextBox(txtSequenzsteuerungEndwert, "UCPTseqRange_Max_Range", false, Page, currentBO);
					WebUtilities.GenerateScriptsTextBox(txtStellwertStartingPointInValue, "UCPTstartingPoint_In_Value", false, Page, currentBO, false, bStellwertStartingPointInValueChanged);
					WebUtilities.GenerateScriptsTextBox(txtStellwertInflexionPointInValue, "UCPTinflexionPoint_In_Value", false, Page, currentBO, false, bStellwertInflexionPointInValue);
					WebUtilities.GenerateScriptsTextBox(txtStellwertEndPointInValue, "UCPTendPoint_In_Value", false, Page, currentBO, false, bStellwertInflexionPointInValue);
					WebUtilities.GenerateScriptsTextBox(txtStellwertOutRangeMinOutput, "UCPToutRange_Min_Output", false, Page, currentBO, false, bStellwertOutRangeMinOutput);
					WebUtilities.GenerateScriptsTextBox(txtStellwertStartingPointOutValue, "UCPTstartingPoint_Out_Value", false, Page, currentBO, false, bStellwertStartingPointOutValue);
					WebUtilities.GenerateScriptsTextBox(txtStellwertInflexionPointOutValue, "UCPTinflexionPoint_Out_Value", false, Page, currentBO, false, bStellwertInflexionPointOutValue);
					WebUtilities.GenerateScriptsTextBox(txtStellwertEndPointOutValue, "UCPTendPoint_Out_Value", false, Page, currentBO, false, bStellwertEndPointOutValue);
					WebUtilities.GenerateScriptsTextBox(txtStellwertOutRangeMaxOutput, "UCPToutRange_Max_Output", false, Page, currentBO, false, bStellwertEndPointOutValue);

					WebUtilities.GenerateScriptsTextBox(txtHeartbeatNviHvValue, "NviHvValue__UCPTmaxRcvTime", true, Page, currentBO);
					WebUtilities.GenerateScriptsTextBox(txtWertGueltigkeitsdauer, "NviHvValue__UCPTtimeoutLevel", false, Page, currentBO);

					WebUtilities.GenerateScriptsTextBox(txtNVSendenNach, "NvoHvValue__SCPTmaxSendTime", true, Page, currentBO, false, bNVSendenNachChanged);
					WebUtilities.GenerateScriptsTextBox(txtNVNichtOefterSenden, "NvoHvValue__SCPTminSendTime", true, Page, currentBO, false, bNVNichtOefterSendenChanged);
					WebUtilities.GenerateScriptsTextBox(txtWertaenderung, "NvoHvValue__SCPTminDeltaLevel", false, Page, currentBO);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		/// <summary>
		/// A field of the control instance, which ASP.NET creates for each request, so it starts as
		/// null on every postback. The handler resolves it from the active tab's ID the first time
		/// and assigns it back to tcMain.
		/// </summary>
		private AjaxControlToolkit.TabPanel _activeTab;
		protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
		{
			try
			{
				if (_activeTab == null)
				{
					int index = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
					if (index > -1)
					{
						_activeTab = tcMain.Tabs[index];
					}
				}
				tcMain.ActiveTab = _activeTab;
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		/// <summary>
		/// Reapplies the function-related permissions, fetches the function entities for the newly
		/// selected code with true as the flag, and converts the NV types. Code 255 only reruns the
		/// access narrowing on the current values. Any other code rebinds the values from the
		/// object, which also ends with that narrowing.
		/// </summary>
		protected void ucValteVelFunction_SelectedFunctionChanged(object sender, EventArgs e)
		{
			try
			{
				HvacActuatorConfigurationBusiness currentBO = EnvironmentHelper.Session.CurrentBusinessObject as HvacActuatorConfigurationBusiness;
				if (currentBO != null)
				{
					InitFunctionRelatedControlsAccessPermission(currentBO);
					byte functionCode = BusinessEnums.ToHvacActuatorFunction(ucValteVelFunction.SelectedValue);
					var functionEntities = ValteVelFunctionEntity.FetchValteVelFunctionEntities(functionCode, true, currentBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);
					BusinessUtilities.ChangeToNVTypes(functionEntities, currentBO, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

					if (functionCode.Equals((byte)255))
					{
						InitControlsFunctionRelatedAccess(currentBO);
					}
					else
					{
						BindFunctionRelatedData();
					}
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void rblReset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Passing "0" means a switch to "1" shows 0 in txtReset rather than the stored
				// value, and a switch to "0" shows the NullValue.
				BindReset("0");
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void ddlNviHvValueTyp_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);
				// The type change is handed to the business object only when its permission is
				// Save. Nothing is rebound here.
				if (currentBO.NviHvValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
				{
					string nvTypeToChange = ddlNviHvValueTyp.SelectedValue;
					currentBO.ChangeNviHvValue__SCPTnvType(nvTypeToChange, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}


		protected void ddlNviHvOverrideTyp_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);
				if (currentBO.NviHvOverride__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
				{
					string nvTypeToChange = ddlNviHvOverrideTyp.SelectedValue;
					currentBO.ChangeNviHvOverride__SCPTnvType(nvTypeToChange, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}


		protected void ddlNvoHvValueTyp_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);
				if (currentBO.NvoHvValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
				{
					string nvTypeToChange = ddlNvoHvValueTyp.SelectedValue;
					currentBO.ChangeNvoHvValue__SCPTnvType(nvTypeToChange, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		/// <summary>
		/// Checking the box fills the heartbeat text box with 60, and unchecking it blanks the box.
		/// </summary>
		protected void cbHeartbeatNviHvValue_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				BindHeartbeatNviHvValue("60");
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void cbNVSendenNach_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Same rule for the send-after interval: checking fills 60 and unchecking blanks
				// it.
				BindNvoHvValueSendenNach("60");
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void cbNVNichtOefterSenden_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Same rule for the do-not-send-more-often interval: checking fills 60 and
				// unchecking blanks it.
				BindNvoHvValueNichtOefterSenden("60");
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		/// <summary>
		/// Writes the preset selection into the object unconditionally and reruns the setpoint
		/// permission pass. A blank preset only reapplies access, which leaves the fields editable.
		/// A non-blank preset reloads the ten values and the setpoint list from the object and then
		/// applies access with initAccess true, which disables the fields because a preset is now
		/// selected.
		/// </summary>
		protected void ddlVoreinstellung_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				HvacActuatorConfigurationBusiness currentBO = (HvacActuatorConfigurationBusiness)(EnvironmentHelper.Session.CurrentBusinessObject);
				currentBO.PresetControlValueAdaption = ddlVoreinstellung.SelectedValue;

				InitFunctionRelatedControlsAccessPermission_Stellwertanpassung(currentBO);
				if (string.IsNullOrWhiteSpace(ddlVoreinstellung.SelectedValue))
				{
					InitControlsFunctionRelatedAccess_Stellwertanpassung(currentBO);
				}
				else
				{
					BindFunctionRelatedData_Stellwertanpassung(currentBO, true);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bNVNichtOefterSendenChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// Applies only when both intervals are active. It keeps the minimum below the
				// maximum by lowering the minimum. For example, a maximum of 60 with a minimum of
				// 60 typed in gives a minimum of 59.
				if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked && (Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text)))
				{
					txtNVNichtOefterSenden.Text = Convert.ToString(Convert.ToSingle(txtNVSendenNach.Text) - 1);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bNVSendenNachChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// Mirrors the previous handler but raises the maximum instead. For example, a
				// minimum of 30 with a maximum of 20 typed in gives a maximum of 31.
				if (cbNVNichtOefterSenden.Checked && cbNVSendenNach.Checked && (Convert.ToSingle(txtNVNichtOefterSenden.Text) >= Convert.ToSingle(txtNVSendenNach.Text)))
				{
					txtNVSendenNach.Text = Convert.ToString(Convert.ToSingle(txtNVNichtOefterSenden.Text) + 1);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bStellwertStartingPointInValueChanged_Click(object sender, EventArgs e)
		{
			try
			{
				// The starting in-value is fitted against the inflexion box with the 0.5 step that
				// SwitchSetpoints also uses.
				WebUtilities.FitTextBoxDependenceValue(txtStellwertStartingPointInValue, txtStellwertInflexionPointInValue, 0.5f);
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bStellwertInflexionPointInValue_Click(object sender, EventArgs e)
		{
			try
			{
				// When point "2" is not selected, the inflexion copies the end value, as
				// SwitchSetpoints does. Either way the starting-point handler runs afterwards so
				// that the change carries down to the start.
				if (!GetSelectedValuesStellwerte().Contains("2"))
				{
					txtStellwertInflexionPointInValue.Text = txtStellwertEndPointInValue.Text;
				}
				else
				{
					WebUtilities.FitTextBoxDependenceValue(txtStellwertInflexionPointInValue, txtStellwertEndPointInValue, 0.5f);
				}
				bStellwertStartingPointInValueChanged_Click(sender, e);
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bStellwertOutRangeMinOutput_Click(object sender, EventArgs e)
		{
			try
			{
				// When the starting out-value is hidden by internal dependencies, the values are
				// pushed upward from the minimum output: start, then inflexion (0.5 step), then
				// end, then maximum. Each step uses the value just adjusted. When it is visible,
				// only the minimum is fitted against the start.
				if (!WebUtilities.IsVisibleByInternalDependencies(txtStellwertStartingPointOutValue))
				{
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertStartingPointOutValue, txtStellwertOutRangeMinOutput, 0);
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertInflexionPointOutValue, txtStellwertStartingPointOutValue, 0.5f);
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertEndPointOutValue, txtStellwertInflexionPointOutValue, 0f);
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertOutRangeMaxOutput, txtStellwertEndPointOutValue, 0f);
				}
				else
				{
					WebUtilities.FitTextBoxDependenceValue(txtStellwertOutRangeMinOutput, txtStellwertStartingPointOutValue, 0f);
				}
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bStellwertStartingPointOutValue_Click(object sender, EventArgs e)
		{
			try
			{
				// The chain is pushed upward from the starting point when the inflexion is hidden.
				// When it is visible, the start is fitted below it instead. The minimum output is
				// then fitted against the start in both cases.
				if (!WebUtilities.IsVisibleByInternalDependencies(txtStellwertInflexionPointOutValue))
				{
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertInflexionPointOutValue, txtStellwertStartingPointOutValue, 0.5f);
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertEndPointOutValue, txtStellwertInflexionPointOutValue, 0f);
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertOutRangeMaxOutput, txtStellwertEndPointOutValue, 0f);
				}
				else
				{
					WebUtilities.FitTextBoxDependenceValue(txtStellwertStartingPointOutValue, txtStellwertInflexionPointOutValue, 0.5f);
				}
				WebUtilities.FitTextBoxDependenceValue(txtStellwertOutRangeMinOutput, txtStellwertStartingPointOutValue, 0f);
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bStellwertInflexionPointOutValue_Click(object sender, EventArgs e)
		{
			try
			{
				// When the end is hidden, the end and maximum are pushed upward from the
				// inflexion. Otherwise the inflexion is fitted against the end. The start and
				// minimum are then fitted downward in order.
				if (!WebUtilities.IsVisibleByInternalDependencies(txtStellwertEndPointOutValue))
				{
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertEndPointOutValue, txtStellwertInflexionPointOutValue, 0f);
					WebUtilities.FitTextBoxDependenceValueIncrease(txtStellwertOutRangeMaxOutput, txtStellwertEndPointOutValue, 0f);
				}
				else
				{
					WebUtilities.FitTextBoxDependenceValue(txtStellwertInflexionPointOutValue, txtStellwertEndPointOutValue, 0f);
				}
				WebUtilities.FitTextBoxDependenceValue(txtStellwertStartingPointOutValue, txtStellwertInflexionPointOutValue, 0.5f);
				WebUtilities.FitTextBoxDependenceValue(txtStellwertOutRangeMinOutput, txtStellwertStartingPointOutValue, 0f);
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void bStellwertEndPointOutValue_Click(object sender, EventArgs e)
		{
			try
			{
				// Fits the chain downward from the maximum output: end, inflexion, start (0.5
				// step), and minimum. Each step uses the value just adjusted.
				WebUtilities.FitTextBoxDependenceValue(txtStellwertEndPointOutValue, txtStellwertOutRangeMaxOutput, 0f);
				WebUtilities.FitTextBoxDependenceValue(txtStellwertInflexionPointOutValue, txtStellwertEndPointOutValue, 0f);
				WebUtilities.FitTextBoxDependenceValue(txtStellwertStartingPointOutValue, txtStellwertInflexionPointOutValue, 0.5f);
				WebUtilities.FitTextBoxDependenceValue(txtStellwertOutRangeMinOutput, txtStellwertStartingPointOutValue, 0f);
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}

		protected void cblStellwerte_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				string selectedValues = GetSelectedValuesStellwerte();
				// An empty selection becomes "0", so the CSS suffix is "_0" and every digit check
				// fails. SwitchSetpoints then sets the end to 100, copies 100 into the inflexion,
				// and sets the start to -100 or 0.
				if (string.IsNullOrWhiteSpace(selectedValues))
				{
					selectedValues = "0";
				}
				SwitchSetpointsGraphics(selectedValues);
				SwitchSetpoints(selectedValues);
			}
			catch (Exception exception)
			{
				Dialog.InfoBox(Page, exception.Message);
			}
		}


		/// <summary>
		/// Raised by BindDataRefresh after the business object is loaded and the state bar is
		/// bound. The sender is this control and the arguments are empty.
		/// </summary>
		public event EventHandler UpdateSavePermission;
	}
}
