/*
 * Fills in the captions of an ASP.NET user control that has two matching sets, A and B, of
 * wall-module and multisensor settings, plus analog-input, binary-input, maintenance, HVAC-output
 * and temperature-sensor groups. Each caption comes from LanguageManager.ProcessMessage with a key
 * built by LanguageKeys.FormatMessageKey, and each drop-down list is relabelled through
 * LanguageManager.InitLanguageOfControl. BindDataMain sets the order: it logs a protocol action,
 * binds the protocol control, relabels everything through InitLanguage(false), and only then calls
 * BindDataRefresh. InitLanguage also clears the CopyDataGroups cache in ViewState. On its next
 * read that cache is rebuilt from the tcMain tabs and filtered by MergeCopyDataGroups. A few
 * captions depend on what is currently selected in a drop-down, so small helpers build them from
 * SelectedValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static zenneNor.Enums;
using zenneNor.Business;
using static zenneNor.Business.BusinessEnums;
using static zenneNor.Business.BaseLNSEnums;

namespace zenneNor {

	public partial class CylenorDL110MRConfiguration : System.Web.UI.UserControl {

		public event EventHandler UpdateSavePermission;
		public event EventHandler ImportCompleted;
		/// <summary>
		/// Tab key/value pairs for copying data, built lazily and kept in ViewState so they last
		/// across postbacks. The getter and the setter must use the same ViewState key string.
		/// Every value stored through either path first goes through MergeCopyDataGroups.
		/// </summary>
		internal Dictionary<string, string> CopyDataGroups {
			get {
				string viewStateId = "CylenorDL110MRConfiguration_CopyDataGroups";

				var value = ViewState[viewStateId] as Dictionary<string, string>;
				// An empty dictionary counts as missing, so storing an empty set only means the
				// next read rebuilds it from the tabs.
				if (value == null || value.Count < 1) {
					// The entries come from the tabs of tcMain and are then filtered before
					// caching, so a cached value never holds a key that starts with "t7_".
					value = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
					value = MergeCopyDataGroups(value);
					ViewState[viewStateId] = value;
				}
				return value;
			}
			set {
				string viewStateId = "CylenorDL110MRConfiguration_CopyDataGroups";
				// Assigning null removes the ViewState entry instead of storing null, so the next
				// read falls into the rebuild branch of the getter. InitLanguage depends on this
				// to discard entries that are already cached.
				if (value == null) {
					ViewState.Remove(viewStateId);
					return;
				}
				// A non-null value passed in from outside is filtered the same way as the one the
				// getter builds, so both paths keep the same rule for "t7" keys.
				ViewState[viewStateId] = MergeCopyDataGroups(value);
			}
		}
		/// <summary>
		/// Returns a new dictionary and leaves the argument unchanged; groups must not be null,
		/// because the LINQ Where call throws on a null source. Example: {"t1":"A", "t7":"B",
		/// "t7_2":"C"} becomes {"t1":"A", "t7":&lt;message for tcMain_t7&gt;}. "t7_2" is dropped
		/// because of its prefix, and "t7" keeps its key but gets new text. ToDictionary cannot hit
		/// duplicate keys here, because the source is already a dictionary.
		/// </summary>
		private Dictionary<string, string> MergeCopyDataGroups(Dictionary<string, string> groups) {
			var value = groups.Where(k => !k.Key.StartsWith("t7_")).ToDictionary(k => k.Key, k => k.Value);
			// The text is replaced only when a "t7" entry survived the filter; without that key no
			// entry is added.
			if (value.ContainsKey("t7")) {
				value["t7"] = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("tcMain_t7"), string.Empty);
			}
			return value;
		}
		/// <summary>
		/// Sets the text of every label, checkbox and drop-down of the form, working through the
		/// sections A, B, multisensor A and B, analog, binary, maintenance, HVAC and temperature in
		/// turn. When initItemsFilter is true, the method also rebinds the state bar and refreshes
		/// both wall-module info labels. When it is false, those controls keep their current state.
		/// </summary>
		internal void InitLanguage(Boolean initItemsFilter) {
			// The cache is cleared first, so the next read of CopyDataGroups builds it again from
			// the tcMain tabs, which are relabelled further down.
			CopyDataGroups = null;
			if (initItemsFilter) {
                // The state bar is visible only when its own BindData returns true, so a failed or
                // empty bind hides it.
                ucStateBar.Visible = ucStateBar.BindData();
			}
			// The tcMain tabs are relabelled in the same call, and what that call returns is
			// passed on to ucProtocol.InitLanguage.
			ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
			// Wall module A and wall module B both use message key "65" and differ only in the
			// extra argument, "A" here and "B" further down.
			lWallModule.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", false, "A"), string.Empty);
			lGruppeWallModuleType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("50"), string.Empty);
			// The two non-breaking spaces go after the heading text. They must be appended after
			// the assignment above, or the assignment would overwrite them. The same pattern
			// repeats for every group heading below.
			lGruppeWallModuleType.Text += "&nbsp;&nbsp;";
			lWallModuleType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("63"), string.Empty);
			// The drop-down list is relabelled in place. The same call with false is used for
			// every drop-down list in this method.
			LanguageManager.InitLanguageOfControl(ddlWallModuleType, false);
			lGruppeDisplaySymbole.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1"), string.Empty);
			lGruppeDisplaySymbole.Text += "&nbsp;&nbsp;";
			cbDisplayConfig_Show_Energyholdoff.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), string.Empty);
			cbDisplayConfig_Show_Dewpoint.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), string.Empty);
			cbDisplayConfig_Show_Occ.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"), string.Empty);
			cbDisplayConfig_Show_Heatcool.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), string.Empty);
			cbDisplayConfig_Show_Fan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), string.Empty);
			cbDisplayConfig_Show_Alarm.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"), string.Empty);

			lGruppeMittlereDisplayZeile.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), string.Empty);
			lGruppeMittlereDisplayZeile.Text += "&nbsp;&nbsp;";
			lMittlereDisplayZeile.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMittlereDisplayZeile, false);
			
			lGruppeDisplayFormats.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"), string.Empty);
			lGruppeDisplayFormats.Text += "&nbsp;&nbsp;";
			lDisplayMasseinheit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlDisplayMasseinheit, false);
			lDisplayAufloesung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlDisplayAufloesung, false);
			lDisplaySollwertanzeige.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlDisplaySollwertanzeige, false);

			lDisplayMenus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"), string.Empty);
			lDisplayMenus.Text += "&nbsp;&nbsp;";
			cbMenuBaseConfig_Show_Stpt.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15"), string.Empty);
			cbMenuBaseConfig_Show_Fan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("16"), string.Empty);
			// The info text depends on the wall-module type currently selected. It is rebuilt only
			// on this path, so BindDataMain, which passes false, leaves it unchanged.
			if (initItemsFilter) {
                InitLanguageWallModuleInfo();
			}

			// Section B repeats section A with the same message keys, except for the "B" argument
			// and heading key "51" in place of "50".
			lWallModuleB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", false, "B"), string.Empty);
			lGruppeWallModuleTypeB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("51"), string.Empty);
			lGruppeWallModuleTypeB.Text += "&nbsp;&nbsp;";
			lWallModuleTypeB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("63"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlWallModuleTypeB, false);
			lGruppeDisplaySymboleB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1"), string.Empty);
			lGruppeDisplaySymboleB.Text += "&nbsp;&nbsp;";
			cbDisplayConfig_Show_EnergyholdoffB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"), string.Empty);
			cbDisplayConfig_Show_DewpointB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"), string.Empty);
			cbDisplayConfig_Show_OccB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"), string.Empty);
			cbDisplayConfig_Show_HeatcoolB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"), string.Empty);
			cbDisplayConfig_Show_FanB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"), string.Empty);
			cbDisplayConfig_Show_AlarmB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"), string.Empty);

			lGruppeMittlereDisplayZeileB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"), string.Empty);
			lGruppeMittlereDisplayZeileB.Text += "&nbsp;&nbsp;";
			lMittlereDisplayZeileB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMittlereDisplayZeileB, false);

			lGruppeDisplayFormatsB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10"), string.Empty);
			lGruppeDisplayFormatsB.Text += "&nbsp;&nbsp;";
			lDisplayMasseinheitB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlDisplayMasseinheitB, false);
			lDisplayAufloesungB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlDisplayAufloesungB, false);
			lDisplaySollwertanzeigeB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlDisplaySollwertanzeigeB, false);

			lDisplayMenusB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"), string.Empty);
			lDisplayMenusB.Text += "&nbsp;&nbsp;";
			cbMenuBaseConfig_Show_StptB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15"), string.Empty);
			cbMenuBaseConfig_Show_FanB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("16"), string.Empty);
			if (initItemsFilter) {
                InitLanguageWallModuleInfoB();
			}

			// Multisensor A uses the same heading keys as wall module A ("65" with "A" and "50"),
			// so the two sections get the same titles.
			lMultisensor.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", false, "A"), string.Empty);
			lGruppeMultisensorType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("50"), string.Empty);
			lGruppeMultisensorType.Text += "&nbsp;&nbsp;";
			lMultisensorType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("63"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorType, false);

			lGruppeMultisensorPraesenzmelder.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"), string.Empty);
			lGruppeMultisensorPraesenzmelder.Text += "&nbsp;&nbsp;";
			lMultisensorLedUse.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorLedUse, false);

			lGruppeMultisensorEmpfindlichkeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19"), string.Empty);
			lGruppeMultisensorEmpfindlichkeit.Text += "&nbsp;&nbsp;";
			lMultisensorPirThresholdFilter.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorPirThresholdFilter, false);
			lMultisensorPirThreshold.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorPirThreshold, false);
			lMultisensorPirTreatment.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorPirTreatment, false);

			lGruppeMultisensorIR.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23"), string.Empty);
			lGruppeMultisensorIR.Text += "&nbsp;&nbsp;";
			lMultisensorIRCode.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorIRCode, false);

			// Multisensor B repeats multisensor A with the B controls, the "B" argument and
			// heading key "51".
			lMultisensorB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65", false, "B"), string.Empty);
			lGruppeMultisensorTypeB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("51"), string.Empty);
			lGruppeMultisensorTypeB.Text += "&nbsp;&nbsp;";
			lMultisensorTypeB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("63"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorTypeB, false);

			lGruppeMultisensorPraesenzmelderB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17"), string.Empty);
			lGruppeMultisensorPraesenzmelderB.Text += "&nbsp;&nbsp;";
			lMultisensorLedUseB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorLedUseB, false);

			lGruppeMultisensorEmpfindlichkeitB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19"), string.Empty);
			lGruppeMultisensorEmpfindlichkeitB.Text += "&nbsp;&nbsp;";
			lMultisensorPirThresholdFilterB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorPirThresholdFilterB, false);
			lMultisensorPirThresholdB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorPirThresholdB, false);
			lMultisensorPirTreatmentB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorPirTreatmentB, false);

			lGruppeMultisensorIRB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23"), string.Empty);
			lGruppeMultisensorIRB.Text += "&nbsp;&nbsp;";
			lMultisensorIRCodeB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlMultisensorIRCodeB, false);

			lGruppeAnalogInput.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25"), string.Empty);
			lGruppeAnalogInput.Text += "&nbsp;&nbsp;";
			lAnalogInputType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlAnalogInputType, false);
			lAnalogInputRange.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlAnalogInputRange, false);
            // Called only after ddlAnalogInputRange has been relabelled above. It reads the range
            // that is currently selected to decide the lower-limit caption.
            InitLanguageAnalogInputMinValue();
			// The upper-limit caption always uses the fixed argument "10". Only the lower limit
			// changes with the selected range.
			lAnalogInputMaxValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28", false, "10"), string.Empty);
			// Both unit suffixes are set from the analog-input type currently selected, so they
			// change when that selection changes.
			InitLanguageAnalogInputMinMaxValueSufix();

			// The four binary inputs share heading key "30", with the input number as the
			// argument, and share key "26" for their type caption.
			lGruppeBinaryInput1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", false, "1"), string.Empty);
			lGruppeBinaryInput1.Text += "&nbsp;&nbsp;";
			lBinaryInputType1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlBinaryInputType1, false);

			lGruppeBinaryInput2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", false, "2"), string.Empty);
			lGruppeBinaryInput2.Text += "&nbsp;&nbsp;";
			lBinaryInputType2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlBinaryInputType2, false);

			lGruppeBinaryInput3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", false, "3"), string.Empty);
			lGruppeBinaryInput3.Text += "&nbsp;&nbsp;";
			lBinaryInputType3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlBinaryInputType3, false);

			lGruppeBinaryInput4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", false, "4"), string.Empty);
			lGruppeBinaryInput4.Text += "&nbsp;&nbsp;";
			lBinaryInputType4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlBinaryInputType4, false);

			lGruppeMaintTimeSpan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("31"), string.Empty);
			lGruppeMaintTimeSpan.Text += "&nbsp;&nbsp;";
			lGruppeMaintTimeSpanInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("32"), string.Empty);
			lMaintTimeSpanStart.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("33"), string.Empty);
			lMaintTimeSpanEnd.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("34"), string.Empty);
			// The chained assignment gives the start and end suffix labels the same text from key
			// "76".
			lMaintTimeSpanStartSufix.Text = lMaintTimeSpanEndSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("76", true), string.Empty);

			// Each HVAC output group has a heading, a type caption (key "26"), a drop-down list
			// and one or more sub-controls. Each sub-control gets key "80" with true and the
			// terminal name.
			lGruppeHvacOutConfig01.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", false, "K1"), string.Empty);
			lGruppeHvacOutConfig01.Text += "&nbsp;&nbsp;";
			lHvacOutConfig0.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig0, false);
			ucHvac2PK1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "K1"), string.Empty));

			lGruppeHvacOutConfig11.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", false, "F1"), string.Empty);
			lGruppeHvacOutConfig11.Text += "&nbsp;&nbsp;";
			lHvacOutConfig1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig1, false);
			// F1, F2 and F3 each have two sub-controls, and both receive the same text.
			ucHvac2PF1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F1"), string.Empty));
			ucHvacFanF1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F1"), string.Empty));

			lGruppeHvacOutConfig21.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", false, "F2"), string.Empty);
			lGruppeHvacOutConfig21.Text += "&nbsp;&nbsp;";
			lHvacOutConfig2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig2, false);
			ucHvac2PF2.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F2"), string.Empty));
			ucHvacFanF2.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F2"), string.Empty));

			lGruppeHvacOutConfig31.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", false, "F3"), string.Empty);
			lGruppeHvacOutConfig31.Text += "&nbsp;&nbsp;";
			lHvacOutConfig3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig3, false);
			ucHvac2PF3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F3"), string.Empty));
			ucHvacFanF3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F3"), string.Empty));

			lGruppeHvacOutConfig41.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", false, "Y1"), string.Empty);
			lGruppeHvacOutConfig41.Text += "&nbsp;&nbsp;";
			lHvacOutConfig4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig4, false);
			ucHvac2PY1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y1"), string.Empty));
			ucHvac3PY1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y1"), string.Empty));

			lGruppeHvacOutConfig51.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", false, "Y2"), string.Empty);
			lGruppeHvacOutConfig51.Text += "&nbsp;&nbsp;";
			lHvacOutConfig5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig5, false);
			ucHvac2PY2.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y2"), string.Empty));

			// Y3 and Y4 use heading key "45" instead of "37", which the outputs from K1 to Y2 use.
			lGruppeHvacOutConfig61.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45", false, "Y3"), string.Empty);
			lGruppeHvacOutConfig61.Text += "&nbsp;&nbsp;";
			lHvacOutConfig6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig6, false);
			// Each of these three sub-controls receives the same "80"/"Y3" text. Y4 below follows
			// the same pattern.
			ucHvacContY3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y3"), string.Empty));
			ucHvacFanContY3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y3"), string.Empty));
			ucHvac6WY3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y3"), string.Empty));

			lGruppeHvacOutConfig71.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45", false, "Y4"), string.Empty);
			lGruppeHvacOutConfig71.Text += "&nbsp;&nbsp;";
			lHvacOutConfig7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlHvacOutConfig7, false);
			ucHvacContY4.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y4"), string.Empty));
			ucHvacFanContY4.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y4"), string.Empty));
			ucHvac6WY4.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y4"), string.Empty));

			// Temperature sensors 1 and 2 share heading key "38", with the sensor number as the
			// argument.
			lGruppeTempSensType1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("38", false, "1"), string.Empty);
			lGruppeTempSensType1.Text += "&nbsp;&nbsp;";
			lTempSensType1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlTempSensType1, false);

			lGruppeTempSensType2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("38", false, "2"), string.Empty);
			lGruppeTempSensType2.Text += "&nbsp;&nbsp;";
			lTempSensType2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"), string.Empty);
			LanguageManager.InitLanguageOfControl(ddlTempSensType2, false);
		}

		/// <summary>
		/// Sets the same unit suffix on the minimum and maximum analog labels. Example: if the
		/// selected value converts to AIT_TEMP_SENSOR, both labels show the message for key "55".
		/// Any other converted type shows key "56".
		/// </summary>
		private void InitLanguageAnalogInputMinMaxValueSufix() {
			var inputTypeUOM = ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue).Equals(Analog_Input_Type_T.AIT_TEMP_SENSOR)
				? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true), string.Empty)
				: LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("56", true), string.Empty);
			lAnalogInputMaxValueSufix.Text = inputTypeUOM;
			lAnalogInputMinValueSufix.Text = inputTypeUOM;
		}

		/// <summary>
		/// Picks the lower-limit caption from the selected range. Example: SelectedValue "1" uses
		/// key "28" with argument "2". Any other value, including an empty selection, uses argument
		/// "0".
		/// </summary>
		private void InitLanguageAnalogInputMinValue() {
			lAnalogInputMinValue.Text = ddlAnalogInputRange.SelectedValue.Equals("1")
				? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28", false, "2"), string.Empty)
				: LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28", false, "0"), string.Empty);
		}

		/// <summary>
		/// Only types DWM01 and DWM11rH write to lWallModuleInfo, using keys "52" and "53". For any
		/// other value left in type, the label keeps the text it already had.
		/// </summary>
		private void InitLanguageWallModuleInfo() {
			WallModuleType type;
			// The Boolean result of the conversion is not read. The comparisons below use whatever
			// value it wrote to type.
			TryConvertToWallModuleType(ddlWallModuleType.SelectedValue, out type);
			if (type.Equals(WallModuleType.DWM01)) {
				lWallModuleInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("52"), string.Empty);
			} else if (type.Equals(WallModuleType.DWM11rH)) {
				lWallModuleInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53"), string.Empty);
			}
		}

		/// <summary>
		/// Same rule as InitLanguageWallModuleInfo, applied to the B drop-down list and the B info
		/// label with the same keys "52" and "53".
		/// </summary>
		private void InitLanguageWallModuleInfoB() {
			WallModuleType type;
			TryConvertToWallModuleType(ddlWallModuleTypeB.SelectedValue, out type);
			if (type.Equals(WallModuleType.DWM01)) {
				lWallModuleInfoB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("52"), string.Empty);
			} else if (type.Equals(WallModuleType.DWM11rH)) {
				lWallModuleInfoB.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53"), string.Empty);
			}
		}

		/// <summary>
		/// Entry point for the first binding of the control. InitLanguage(false) sets all captions
		/// without rebinding the state bar or the wall-module info. BindDataRefresh runs last,
		/// after every label already has its text.
		/// </summary>
		internal void BindDataMain() {
			// PlugInStarted is recorded through LanguageManager.UpdateProtocol before
			// ucProtocol.BindData is called.
			LanguageManager.UpdateProtocol(ProtocolAction.PlugInStarted);
			ucProtocol.BindData();
			InitLanguage(false);
			BindDataRefresh();
		}

	}
}
