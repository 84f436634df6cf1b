using System;
using System.Collections.Generic;
using System.Linq;
using zenneNor.Business;

namespace zenneNor
{
	public partial class CylenorDL110Configuration : System.Web.UI.UserControl
	{
		/// <summary>
		/// Tab that tcMain_ActiveTabChanged reapplies to tcMain. It is an instance field of a
		/// control that ASP.NET creates anew for each request, so it is null at the start of every
		/// postback; the handler looks the tab up once per request and then keeps assigning the
		/// same tab.
		/// </summary>
		private AjaxControlToolkit.TabPanel _activeTab;

		#region Event

		/// <summary>
		/// Raised by BindDataRefresh after the business object has been read and the state bar
		/// bound, with this control as sender and empty EventArgs, so the host page can react to
		/// the freshly loaded object before the values are bound.
		/// </summary>
		public event System.EventHandler UpdateSavePermission;
		/// <summary>
		/// Raised only by the import overload of BindData, and only after a whole-device import; a
		/// partial import into the current business object does not raise it.
		/// </summary>
		public event System.EventHandler ImportCompleted;

		#endregion


		#region Properties

	    /// <summary>
	    /// Tab keys mapped to display labels, cached in ViewState so later postbacks reuse them.
	    /// The getter rebuilds from tcMain.Tabs when nothing usable is stored; setting null drops
	    /// the cache so the next read rebuilds it (InitLanguage does this so labels follow a
	    /// language change). Both paths run MergeCopyDataGroups, so the stored dictionary never
	    /// holds keys starting with "t7_".
	    /// </summary>
	    internal Dictionary<string, string> CopyDataGroups
	    {
	        get
	        {
	            // The getter and setter each declare this key; both must stay identical, or the
	            // setter would write an entry the getter never reads.
	            const string keyCopyDataGroups = "CylenorDL110Configuration_CopyDataGroups";

                // The as-cast yields null both when nothing is stored and when something of
                // another type is stored under the key, and both cases fall through to a rebuild.
                var copyDataGroups = ViewState[keyCopyDataGroups] as Dictionary<string, string>;
	            // A stored but empty dictionary is treated like a missing one, so an empty result
	            // is rebuilt on every read instead of being returned from the cache.
	            if (copyDataGroups != null
                    && copyDataGroups.Count >= 1)
	            {
	                return copyDataGroups;
	            }
	            
                // Fresh build from the tabs currently in tcMain; this is the path taken on first
                // read and after the setter was given null.
                copyDataGroups = WebUtilities.ConvertTabsToDictionary(tcMain.Tabs);
	            copyDataGroups = MergeCopyDataGroups(copyDataGroups);
	            // Caching the merged result here means the tab scan and the localized "t7" lookup
	            // run once until the setter replaces or clears the entry.
	            ViewState[keyCopyDataGroups] = copyDataGroups;
                return copyDataGroups;
	        }
	        set
	        {
	            const string keyCopyDataGroups = "CylenorDL110Configuration_CopyDataGroups";

                // Null is the reset signal: removing the entry lets the getter rebuild the labels
                // from the tabs with the current language.
                if (value == null)
	            {
	                ViewState.Remove(keyCopyDataGroups);
	                return;
	            }

	            // Values coming from WebUtilities.HideTabs in InitTabsAccessPermission are
	            // filtered the same way as values built by the getter before being stored.
	            ViewState[keyCopyDataGroups] = MergeCopyDataGroups(value);
	        }
	    }
        #endregion

        #region Methods

	    /// <summary>
	    /// Returns a new dictionary and leaves the argument unchanged. Keys starting with "t7_" are
	    /// dropped, "t7" itself survives because it lacks the underscore, and its label is replaced
	    /// by the localized text for "tcMain_t7". Example: {"t2":"A","t7":"B","t7_1":"C"} becomes
	    /// {"t2":"A","t7":&lt;text of tcMain_t7&gt;}. A null argument makes the LINQ Where throw
	    /// ArgumentNullException.
	    /// </summary>
	    private Dictionary<string, string> MergeCopyDataGroups(Dictionary<string, string> groups)
        {
            //// Das Sammeln des Datenstaates (Anfrage an die BT-Maschine) wird nicht mehr auf der Ebene von Tabpanels ausgeführt
            //// Für Copy ist das nicht relevant. Hier die reagierenden Tabpanels zusammeln
            var copyDataGroups = groups.Where(k => k.Key.StartsWith("t7_") == false)
                .ToDictionary(k => k.Key, k => k.Value);

            // Oben müssen die untergeordneten Tabpanels ausgeschlossen werden, ohne den übergordneten ( , „t7_“).
            // Hier aber mit „t7_“, ( , „t7“).
	        if (copyDataGroups.ContainsKey("t7"))
            {
                // Only an existing "t7" entry is overwritten; when there is none, no "t7" key is
                // added.
                copyDataGroups["t7"] = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("tcMain_t7"));
	        }

            return copyDataGroups;
        }

        /// <summary>
        /// Sets the text of every label, checkbox and dropdown on all tabs from message keys and
        /// resets CopyDataGroups so its labels are rebuilt in the new language. With
        /// initItemsFilter true it also rebinds the state bar and the wall-module info text;
        /// BindDataMain passes false because BindDataRefresh rebinds the state bar and
        /// InitControlsDependencies_WallModuleType sets the info text during BindData.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
		{
            // Init language of the common controls
            CopyDataGroups = null;
            if (initItemsFilter)
            {
                // The state bar is shown only when its own BindData reports true, so the bar hides
                // itself when that call returns false.
                ucStateBar.Visible = ucStateBar.BindData();
            }
            // The protocol control receives whatever InitLanguageOfControl returns for the whole
            // tab container.
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));

			// Tab WallModule
            lGruppeWallModuleType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("51")) + "&nbsp;&nbsp;";
            // Key "63" is reused for the multisensor type label further down, so both type labels
            // show the same text.
            lWallModuleType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("63"));
            LanguageManager.InitLanguageOfControl(ddlWallModuleType, false);

            lGruppeDisplaySymbole.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("1")) + "&nbsp;&nbsp;";
            cbDisplayConfig_Show_Energyholdoff.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"));
            cbDisplayConfig_Show_Dewpoint.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3"));
            cbDisplayConfig_Show_Occ.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"));
            cbDisplayConfig_Show_Heatcool.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"));
            cbDisplayConfig_Show_Fan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"));
            cbDisplayConfig_Show_Alarm.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7"));

            lGruppeMittlereDisplayZeile.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8")) + "&nbsp;&nbsp;";
            lMittlereDisplayZeile.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"));
            LanguageManager.InitLanguageOfControl(ddlMittlereDisplayZeile, false);

            lGruppeDisplayFormats.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10")) + "&nbsp;&nbsp;";
            lDisplayMasseinheit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11"));
            LanguageManager.InitLanguageOfControl(ddlDisplayMasseinheit, false);
            lDisplayAufloesung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"));
            LanguageManager.InitLanguageOfControl(ddlDisplayAufloesung, false);
            lDisplaySollwertanzeige.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"));
            LanguageManager.InitLanguageOfControl(ddlDisplaySollwertanzeige, false);

            lDisplayMenus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14")) + "&nbsp;&nbsp;";
            cbMenuBaseConfig_Show_Stpt.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15"));
            cbMenuBaseConfig_Show_Fan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("16"));

            // Without the filter flag the info text is left as it was; it is refreshed anyway
            // whenever the wall module type dependencies are applied for a matching type.
            if (initItemsFilter)
            {
                InitLanguageWallModuleInfo();
            }

            // Tab Sensor
            lGruppeMultisensorType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("50")) + "&nbsp;&nbsp;";
            // Same type label text as the wall module tab.
            lMultisensorType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("63"));
            LanguageManager.InitLanguageOfControl(ddlMultisensorType, false);

            lGruppeMultisensorPraesenzmelder.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("17")) + "&nbsp;&nbsp;";
            lMultisensorLedUse.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("18"));
            LanguageManager.InitLanguageOfControl(ddlMultisensorLedUse, false);

            lGruppeMultisensorEmpfindlichkeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19")) + "&nbsp;&nbsp;";
            lMultisensorPirThresholdFilter.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"));
            LanguageManager.InitLanguageOfControl(ddlMultisensorPirThresholdFilter, false);
            lMultisensorPirThreshold.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"));
            LanguageManager.InitLanguageOfControl(ddlMultisensorPirThreshold, false);
            lMultisensorPirTreatment.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22"));
            LanguageManager.InitLanguageOfControl(ddlMultisensorPirTreatment, false);

            lGruppeMultisensorIR.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("23")) + "&nbsp;&nbsp;";
            lMultisensorIRCode.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"));
            LanguageManager.InitLanguageOfControl(ddlMultisensorIRCode, false);

            // Tab AnalogData
            lGruppeAnalogInput.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25")) + "&nbsp;&nbsp;";
            // Key "26" is the shared type label used across the analog, binary, HVAC and
            // temperature sensor groups.
            lAnalogInputType.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlAnalogInputType, false);
            lAnalogInputRange.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"));
            LanguageManager.InitLanguageOfControl(ddlAnalogInputRange, false);
            // The minimum label text depends on the current range selection, so this reads
            // ddlAnalogInputRange and must be called again whenever that selection changes.
            InitLanguageAnalogInputMinValue();
            // Unlike the minimum label, the maximum label is formatted with the fixed parameter
            // "10" and does not depend on the range selection.
            lAnalogInputMaxValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28", parameters: "10"));
            // Suffix and info text depend on the analog input type currently selected in the
            // dropdown, not on the business object.
            InitLanguageAnalogInputMinMaxValueSufix();
            // InitLanguageAnalogInputInfo is also called from BindData and from
            // InitControlsDependenciesAnalogInput, so the info text keeps following type changes
            // after this first call.
            InitLanguageAnalogInputInfo(ddlAnalogInputType.SelectedValue);

            // Tab BinaryData
            lGruppeBinaryInput1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", parameters: "1")) + "&nbsp;&nbsp;";
            // Binary input group headers reuse key "30" with the input number 1 to 4 as parameter,
            // while each type label uses the shared key "26".
            lBinaryInputType1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlBinaryInputType1, false);
            lGruppeBinaryInput2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", parameters: "2")) + "&nbsp;&nbsp;";
            lBinaryInputType2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlBinaryInputType2, false);
            lGruppeBinaryInput3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", parameters: "3")) + "&nbsp;&nbsp;";
            lBinaryInputType3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlBinaryInputType3, false);
            lGruppeBinaryInput4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30", parameters: "4")) + "&nbsp;&nbsp;";
            lBinaryInputType4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlBinaryInputType4, false);

            // Tab Maintenance
            lGruppeMaintTimeSpan.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("31")) + "&nbsp;&nbsp;";
            // The group heading and its info line come from two separate keys, "31" and "32".
            lGruppeMaintTimeSpanInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("32"));
            lMaintTimeSpanStart.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("33"));
            lMaintTimeSpanEnd.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("34"));
            // One message is assigned to both suffix labels of the maintenance start and end time.
            lMaintTimeSpanStartSufix.Text = lMaintTimeSpanEndSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("76", true));

			// Tab HVACOutputs
            lGruppeHvacOutConfig01.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", parameters: "K1")) + "&nbsp;&nbsp;";
            // Each HVAC output group header is formatted with key "37" and the output name (K1,
            // F1, F2, F3, Y1, Y2); Y3 and Y4 use key "45" instead. Every sub-control of an output
            // gets key "80" formatted with that same output name.
            lHvacOutConfig0.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig0, false);
            // Each sub-control receives its already formatted text and localizes its own contents
            // from it.
            ucHvac2PK1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "K1")));
            lGruppeHvacOutConfig11.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", parameters: "F1")) + "&nbsp;&nbsp;";
            lHvacOutConfig1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig1, false);
            ucHvac2PF1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F1")));
            ucHvacFanF1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F1")));
            lGruppeHvacOutConfig21.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", parameters: "F2")) + "&nbsp;&nbsp;";
            lHvacOutConfig2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig2, false);
            ucHvac2PF2.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F2")));
            ucHvacFanF2.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F2")));
            lGruppeHvacOutConfig31.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", parameters: "F3")) + "&nbsp;&nbsp;";
            lHvacOutConfig3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig3, false);
            ucHvac2PF3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F3")));
            ucHvacFanF3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "F3")));
            lGruppeHvacOutConfig41.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", parameters: "Y1")) + "&nbsp;&nbsp;";
            lHvacOutConfig4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig4, false);
            ucHvac2PY1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y1")));
            ucHvac3PY1.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y1")));
            lGruppeHvacOutConfig51.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37", parameters: "Y2")) + "&nbsp;&nbsp;";
            lHvacOutConfig5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig5, false);
            ucHvac2PY2.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y2")));
            // Y3 switches to key "45" for its header, as does Y4 below.
            lGruppeHvacOutConfig61.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45", parameters: "Y3")) + "&nbsp;&nbsp;";
            lHvacOutConfig6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig6, false);
            // Y3 has three sub-controls, one per output variant bound in BindY3; all three receive
            // the same "80" text for Y3.
            ucHvacContY3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y3")));
            ucHvacFanContY3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y3")));
            ucHvac6WY3.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y3")));
            lGruppeHvacOutConfig71.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45", parameters: "Y4")) + "&nbsp;&nbsp;";
            lHvacOutConfig7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlHvacOutConfig7, false);
            ucHvacContY4.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y4")));
            ucHvacFanContY4.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y4")));
            ucHvac6WY4.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("80", true, "Y4")));

			// Tab TemperatureSensors
            lGruppeTempSensType1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("38", parameters: "1")) + "&nbsp;&nbsp;";
            // Temperature sensor groups use key "38" with sensor number 1 or 2 as parameter.
            lTempSensType1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlTempSensType1, false);

            lGruppeTempSensType2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("38", parameters: "2")) + "&nbsp;&nbsp;";
            lTempSensType2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26"));
            LanguageManager.InitLanguageOfControl(ddlTempSensType2, false);
        }

        /// <summary>
        /// Chooses one suffix for both the min and max analog labels from the type in
        /// ddlAnalogInputType: Voltage0_10V gives key "55", AIT_AIR_QUALITY gives "60", and every
        /// other type falls to the default key "56". It reads the dropdown, so the type must
        /// already be selected before calling it.
        /// </summary>
        private void InitLanguageAnalogInputMinMaxValueSufix()
        {
            // The dropdown value is converted to the enum; types not listed in the switch cases
            // below end up in the default branch.
            var item = BaseLNSEnums.ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue);
            switch (item)
            {
                case BaseLNSEnums.Analog_Input_Type_T.Voltage0_10V:
	                lAnalogInputMinValueSufix.Text = lAnalogInputMaxValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
		                break;

                case BaseLNSEnums.Analog_Input_Type_T.AIT_AIR_QUALITY:
	                lAnalogInputMinValueSufix.Text = lAnalogInputMaxValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true));
                        break;

                default:
	                lAnalogInputMinValueSufix.Text = lAnalogInputMaxValueSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("56", true));
                        break;
            }
        }

        private void InitLanguageAnalogInputMinValue()
        {
	        // Range value "1" formats key "28" with parameter "2"; any other selected range
	        // formats it with "0". Example: choosing range "1" changes the minimum label from the
	        // "0" form to the "2" form.
	        lAnalogInputMinValue.Text
		        = ddlAnalogInputRange.SelectedValue.Equals("1")
              ? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28", parameters: "2"))
              : LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28", parameters: "0"));
		}

        private void InitLanguageAnalogInputInfo(string analogInputType)
        {
            // The message key is built from the label's own ID and the selected analog type is
            // passed as an extra argument to ProcessMessage, so the same message is filled
            // differently per type.
            lAnalogInputInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lAnalogInputInfo.ID), analogInputType);
        }

        /// <summary>
        /// Sets the wall module info text for the two types whose info row is shown: DWM01 gets key
        /// "52" and DWM11rH gets "53". For any other type the text is left unchanged, which fits
        /// InitControlsDependencies_WallModuleType hiding the info row for those types.
        /// </summary>
        private void InitLanguageWallModuleInfo()
        {
            BusinessEnums.WallModuleType wallModuleType;
            // The boolean result of the conversion is not checked; the comparisons below use
            // whatever the method assigned to the out parameter.
            BusinessEnums.TryConvertToWallModuleType(ddlWallModuleType.SelectedValue, out wallModuleType);
            if (wallModuleType.Equals(BusinessEnums.WallModuleType.DWM01))
            {
                lWallModuleInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("52"));
            }
            else if (wallModuleType.Equals(BusinessEnums.WallModuleType.DWM11rH))
            {
                lWallModuleInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53"));
            }
        }

        /// <summary>
        /// Entry point for the first binding of the control: logs the plug-in start, sets all texts
        /// without the items filter, then does a full read. Texts are set before BindDataRefresh so
        /// labels and dropdown texts exist before values are selected and permissions applied.
        /// </summary>
        internal void BindDataMain()
		{
            LanguageManager.UpdateProtocol( Enums.ProtocolAction.PlugInStarted );
		    // Each protocol update is followed by ucProtocol.BindData so the shown protocol
		    // includes the entry just added; the same pair recurs throughout this control.
		    ucProtocol.BindData();

        	InitLanguage(false);

            BindDataRefresh();
        }

		/// <summary>
		/// Reads the device data again and rebinds everything. The business layer returns a new
		/// business object and fills several by-ref values, which are stored in application and
		/// session state; then visibility is reset, the state bar bound, UpdateSavePermission
		/// raised, and the values bound with broken rules shown. The protocol brackets the whole
		/// read with start and completed entries.
		/// </summary>
		internal void BindDataRefresh()
		{
			LanguageManager.UpdateProtocol( Enums.ProtocolAction.StartReading );
            ucProtocol.BindData();

			// C# cannot pass properties by ref, so the session and application values are copied
			// into locals, passed by ref, and written back after the call.
			var currentBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
			var currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
			// Discrepancy state starts as null and the filter as empty; both are only outputs of
			// Get and replace the previous session values afterwards.
			EntitiesDiscrepanciesState currentEntitiesDiscrepanciesState = null;
			var currentFilter = string.Empty;
            // The returned object replaces the session business object; every other method in this
            // control casts that session entry back to the business type.
            EnvironmentHelper.Session.CurrentBusinessObject 
                = CylenorDL110ConfigurationBusiness.Get(
                    EnvironmentHelper.Session.CurrentTechType, 
                    EnvironmentHelper.Session.CurrentInitParams, 
                    EnvironmentHelper.Application.CurrentPlugInConfigData, ref currentBaseTechApplication, ref currentBaseTechSession, 
                    ref currentEntitiesDiscrepanciesState, ref currentFilter, 
                    EnvironmentHelper.Session.LoggedUser);
			// Written back only when Get returns without throwing; an exception leaves the
			// previous application and session values in place and skips the rest of the refresh.
			EnvironmentHelper.Application.CurrentBaseTechApplication = currentBaseTechApplication;
			EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
			EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = currentEntitiesDiscrepanciesState;
            EnvironmentHelper.Session.CurrentFilter = currentFilter;

            // Called on the whole tab container before BindData, so the per-control permissions
            // and dependencies applied there start from the state this call sets.
            WebUtilities.InitControlsVisibility(tcMain.Controls);
            ucStateBar.Visible = ucStateBar.BindData();

            // Checked for null because raising an event that has no subscribers would throw
            // NullReferenceException.
            if (UpdateSavePermission != null)
                UpdateSavePermission(this, new EventArgs());

            // True means the business object's broken rules are processed and shown right after
            // the values are bound.
            BindData(true);

			LanguageManager.UpdateProtocol( Enums.ProtocolAction.ReadingCompleted );
			ucProtocol.BindData();
		}

        /// <summary>
        /// Binds values and permissions from the session business object, then applies tab-level
        /// permissions, then optionally processes broken rules. The cast throws
        /// InvalidCastException if the session holds a different type. Save passes false because it
        /// reports validation through its own exception, while refresh and import pass true.
        /// </summary>
        private void BindData(bool processBrokenRules)
        {
            var currentBO = (CylenorDL110ConfigurationBusiness) EnvironmentHelper.Session.CurrentBusinessObject;
            BindData(currentBO);
            // Runs after BindData(currentBO) so the tab-level pass sees the rows as the per-field
            // permissions and type dependencies have left them.
            InitTabsAccessPermission();

            if (processBrokenRules)
            {
                WebUtilities.ProcessBrokenRules(Page, tcMain, currentBO, ucProtocol);
            }
        }

		/// <summary>
		/// Copies business values into the controls in tab order. Field permissions are applied
		/// first so the later dependency calls work on rows already shown or hidden by permission.
		/// Each value is copied only when its IsAvailable flag is set; an unavailable value leaves
		/// the control with whatever it held before.
		/// </summary>
		private void BindData(CylenorDL110ConfigurationBusiness currentBO)
		{
            InitControlsAccessPermission(currentBO);

			// Tab WallModule
            if (currentBO.WallModuleType_IsAvailable)
                WebUtilities.SelectValue(ddlWallModuleType, Convert.ToString(currentBO.WallModuleType));

            // The six display symbol checkboxes are filled one by one, each gated by its own
            // availability flag.
            if (currentBO.UCPTdisplayConfig_Show_Alarm_IsAvailable)
                cbDisplayConfig_Show_Alarm.Checked = currentBO.UCPTdisplayConfig_Show_Alarm;
            if (currentBO.UCPTdisplayConfig_Show_Occ_IsAvailable)
                cbDisplayConfig_Show_Occ.Checked = currentBO.UCPTdisplayConfig_Show_Occ;
            if (currentBO.UCPTdisplayConfig_Show_Fan_IsAvailable)
                cbDisplayConfig_Show_Fan.Checked = currentBO.UCPTdisplayConfig_Show_Fan;
            if (currentBO.UCPTdisplayConfig_Show_Heatcool_IsAvailable)
                cbDisplayConfig_Show_Heatcool.Checked = currentBO.UCPTdisplayConfig_Show_Heatcool;
            if (currentBO.UCPTdisplayConfig_Show_Energyholdoff_IsAvailable)
                cbDisplayConfig_Show_Energyholdoff.Checked = currentBO.UCPTdisplayConfig_Show_Energyholdoff;
            if (currentBO.UCPTdisplayConfig_Show_Dewpoint_IsAvailable)
                cbDisplayConfig_Show_Dewpoint.Checked = currentBO.UCPTdisplayConfig_Show_Dewpoint;

            // Middle display line dropdown is selected from the numeric value as a string;
            // SelectValue matches it against the dropdown items.
            if (currentBO.UCPTdisplayConfig_Show_Type_IsAvailable)
                WebUtilities.SelectValue(ddlMittlereDisplayZeile, Convert.ToString(currentBO.UCPTdisplayConfig_Show_Type));

            if (currentBO.UCPTdisplayFormats_Temp_Format_IsAvailable)
                WebUtilities.SelectValue(ddlDisplayMasseinheit, Convert.ToString(currentBO.UCPTdisplayFormats_Temp_Format));
            if (currentBO.UCPTdisplayFormats_Setpt_Mode_IsAvailable)
                WebUtilities.SelectValue(ddlDisplaySollwertanzeige, Convert.ToString(currentBO.UCPTdisplayFormats_Setpt_Mode));
            if (currentBO.UCPTdisplayFormats_Temp_Resolution_IsAvailable)
                WebUtilities.SelectValue(ddlDisplayAufloesung, Convert.ToString(currentBO.UCPTdisplayFormats_Temp_Resolution));

            if (currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_IsAvailable)
                cbMenuBaseConfig_Show_Stpt.Checked = currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu;
            if (currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_IsAvailable)
                cbMenuBaseConfig_Show_Fan.Checked = currentBO.UCPTmenuBaseConfig_Show_Fan_Menu;

            // Runs after the checkboxes are filled, because for types other than DWM21rH it clears
            // the fan symbol and fan menu checkboxes; doing it earlier would let the bound values
            // undo that reset. It uses the business value even when WallModuleType is not
            // available.
            InitControlsDependencies_WallModuleType(currentBO.WallModuleType);

			// Tab Sensor
            if (currentBO.MultisensorType_IsAvailable)
                WebUtilities.SelectValue(ddlMultisensorType, Convert.ToString(currentBO.MultisensorType));

            // Multisensor dependencies are applied before the sensor fields are filled; they use
            // the business value even when MultisensorType is not available.
            InitControlsDependencies_MultisensorType(currentBO.MultisensorType);

            if (currentBO.UCPTmsConfig_Led_Use_IsAvailable)
                WebUtilities.SelectValue(ddlMultisensorLedUse, Convert.ToString(currentBO.UCPTmsConfig_Led_Use));

            // The device stores one PIR threshold byte that the page shows as a filter part plus a
            // threshold part. Values above 3 are split into filter 4 and the remainder, values up
            // to 3 into filter 0 and the value itself. Example: 6 gives filter 4 and threshold 2;
            // 3 gives filter 0 and threshold 3. SaveState adds the two parts back together.
            if (currentBO.UCPTmsConfig_Pir_Threshold_IsAvailable)
            {
                var threshold_Filter = currentBO.UCPTmsConfig_Pir_Threshold > 3 ? Convert.ToByte(4) : Convert.ToByte(0);
                // Byte minus byte is computed as int, so threshold is an int here;
                // Convert.ToString handles it the same way.
                var threshold = currentBO.UCPTmsConfig_Pir_Threshold - threshold_Filter;

                WebUtilities.SelectValue(ddlMultisensorPirThresholdFilter, Convert.ToString(threshold_Filter));
                WebUtilities.SelectValue(ddlMultisensorPirThreshold, Convert.ToString(threshold));
            }

            if (currentBO.UCPTmsConfig_Pir_Treatment_IsAvailable)
                WebUtilities.SelectValue(ddlMultisensorPirTreatment, Convert.ToString(currentBO.UCPTmsConfig_Pir_Treatment));

            if (currentBO.UCPTmsConfig_Ir_Code_IsAvailable)
                WebUtilities.SelectValue(ddlMultisensorIRCode, Convert.ToString(currentBO.UCPTmsConfig_Ir_Code));

			// Tab AnalogData
            if (currentBO.UCPTanalogInputConfig_Io_Type_IsAvailable)
            {
                // Type is selected first because the suffix and info text below read the dropdown
                // rather than the business object.
                WebUtilities.SelectValue(ddlAnalogInputType, Convert.ToString(currentBO.UCPTanalogInputConfig_Io_Type));
                
                InitLanguageAnalogInputMinMaxValueSufix();
                InitLanguageAnalogInputInfo(ddlAnalogInputType.SelectedValue);
            }
            
            // False keeps the business values for range, min and max instead of type defaults.
            BindAnalogInput(currentBO, false);
            // True restores the valid range for the selected type, clamps min and max to it and
            // regenerates the client scripts; it also writes the dropdown's type into the business
            // object even when Io_Type was not available.
            SetValidRangeAnalogInput(true);

			// Tab TemperatureSensors
			if (currentBO.UCPTtempSensType1_IsAvailable)
				WebUtilities.SelectValue(ddlTempSensType1, Convert.ToString(currentBO.UCPTtempSensType1));
            // Second temperature sensor type, bound independently of the first.
            if (currentBO.UCPTtempSensType2_IsAvailable)
				WebUtilities.SelectValue(ddlTempSensType2, Convert.ToString(currentBO.UCPTtempSensType2));

			// Tab BinaryData
			if (currentBO.UCPTbinaryInputConfig1_IsAvailable)
				WebUtilities.SelectValue(ddlBinaryInputType1, Convert.ToString(currentBO.UCPTbinaryInputConfig1));
			// Binary inputs 2 to 4 follow the same pattern as input 1.
			if (currentBO.UCPTbinaryInputConfig2_IsAvailable)
				WebUtilities.SelectValue(ddlBinaryInputType2, Convert.ToString(currentBO.UCPTbinaryInputConfig2));
			if (currentBO.UCPTbinaryInputConfig3_IsAvailable)
				WebUtilities.SelectValue(ddlBinaryInputType3, Convert.ToString(currentBO.UCPTbinaryInputConfig3));
			if (currentBO.UCPTbinaryInputConfig4_IsAvailable)
				WebUtilities.SelectValue(ddlBinaryInputType4, Convert.ToString(currentBO.UCPTbinaryInputConfig4));

			// Tab Maintenance
			if (currentBO.UCPTmaintTimeSpan__Start_Hour_IsAvailable)
            	txtMaintTimeSpanStartHour.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Start_Hour);
            // Maintenance times are shown as plain numbers in text boxes; SaveState parses them
            // back with Convert.ToInt32.
            if (currentBO.UCPTmaintTimeSpan__Start_Min_IsAvailable)
            	txtMaintTimeSpanStartMin.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Start_Min);
            if (currentBO.UCPTmaintTimeSpan__Stop_Hour_IsAvailable)
            	txtMaintTimeSpanEndHour.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Stop_Hour);
            if (currentBO.UCPTmaintTimeSpan__Stop_Min_IsAvailable)
            	txtMaintTimeSpanEndMin.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Stop_Min);

			// Tab HVACOutputs
            if (currentBO.UCPThvacOutConfig_Output_Type1_IsAvailable)
				WebUtilities.SelectValue(ddlHvacOutConfig0, Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type1));
            // False for setDefaultValues everywhere below: an initial bind shows the device
            // values, whereas the change handlers pass true to load defaults for a newly chosen
            // variant.
            BindK1(currentBO, false);
            // All three F outputs are bound fully here, since at this point none of their
            // sub-controls hold values yet.
            BindF1_3(currentBO, true, true, true, false, false, false);
            if (currentBO.UCPThvacOutConfig_Output_Type5_IsAvailable)
				WebUtilities.SelectValue(ddlHvacOutConfig4, Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type5));
            // Binds Y1 and Y2 with their device values; Y2's dropdown enabled state is computed
            // from Y1 inside that call.
            BindY1_2(currentBO, true, true, false, false);
            if (currentBO.UCPThvacOutConfig_Output_Type7_IsAvailable)
				WebUtilities.SelectValue(ddlHvacOutConfig6, Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type7));
            BindY3(currentBO, false);
            if (currentBO.UCPThvacOutConfig_Output_Type8_IsAvailable)
				WebUtilities.SelectValue(ddlHvacOutConfig7, Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type8));
            BindY4(currentBO, false);
		}

	    /// <summary>
	    /// Applies each field's permission to its editing control and then shows or hides the table
	    /// rows around it according to whether that control counts as visible. Group header and
	    /// footer rows are shown when any member of the group is visible. Example: if among the
	    /// display symbols only Dewpoint is visible, rows 3, 1 and 8 of that group are shown and
	    /// rows 2, 4, 5, 6 and 7 are not.
	    /// </summary>
	    private void InitControlsAccessPermission(CylenorDL110ConfigurationBusiness currentBO)
	    {
            // Tab WallModule
            WebUtilities.InitControlAccessPermission(ddlWallModuleType, currentBO.WallModuleType_AccessPermission);
            // The three rows of the wall module type group all follow the one dropdown.
            bool enabled = WebUtilities.IsVisibleByAccessPermission(ddlWallModuleType);
            WebUtilities.InitControlAccessPermission(trGruppeWallModuleType1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeWallModuleType2, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeWallModuleType3, enabled);

            // Each symbol checkbox has its own row (Symbole2 to Symbole7), switched by that
            // checkbox's visibility.
            WebUtilities.InitControlAccessPermission(cbDisplayConfig_Show_Energyholdoff, currentBO.UCPTdisplayConfig_Show_Energyholdoff_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole2, WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Energyholdoff));
            WebUtilities.InitControlAccessPermission(cbDisplayConfig_Show_Dewpoint, currentBO.UCPTdisplayConfig_Show_Dewpoint_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole3, WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Dewpoint));
            WebUtilities.InitControlAccessPermission(cbDisplayConfig_Show_Occ, currentBO.UCPTdisplayConfig_Show_Occ_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole4, WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Occ));
            WebUtilities.InitControlAccessPermission(cbDisplayConfig_Show_Heatcool, currentBO.UCPTdisplayConfig_Show_Heatcool_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole5, WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Heatcool));
            WebUtilities.InitControlAccessPermission(cbDisplayConfig_Show_Fan, currentBO.UCPTdisplayConfig_Show_Fan_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole6, WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Fan));
            WebUtilities.InitControlAccessPermission(cbDisplayConfig_Show_Alarm, currentBO.UCPTdisplayConfig_Show_Alarm_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole7, WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Alarm));
            // Rows 1 and 8 frame the symbol group, so they are shown if at least one of the six
            // checkboxes is visible.
            enabled = WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Energyholdoff) 
                || WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Dewpoint) 
                || WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Occ)
                || WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Heatcool)
                || WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Fan)
                || WebUtilities.IsVisibleByAccessPermission(cbDisplayConfig_Show_Alarm);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeDisplaySymbole8, enabled);

            // The middle display line group has a single control, so its three rows follow that
            // dropdown alone.
            WebUtilities.InitControlAccessPermission(ddlMittlereDisplayZeile, currentBO.UCPTdisplayConfig_Show_Type_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlMittlereDisplayZeile);
            WebUtilities.InitControlAccessPermission(trGruppeMittlereDisplayZeile1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMittlereDisplayZeile2, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMittlereDisplayZeile3, enabled);

            WebUtilities.InitControlAccessPermission(ddlDisplayMasseinheit, currentBO.UCPTdisplayFormats_Temp_Format_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayFormats2, WebUtilities.IsVisibleByAccessPermission(ddlDisplayMasseinheit));
            WebUtilities.InitControlAccessPermission(ddlDisplayAufloesung, currentBO.UCPTdisplayFormats_Temp_Resolution_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayFormats3, WebUtilities.IsVisibleByAccessPermission(ddlDisplayAufloesung));
            WebUtilities.InitControlAccessPermission(ddlDisplaySollwertanzeige, currentBO.UCPTdisplayFormats_Setpt_Mode_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayFormats4, WebUtilities.IsVisibleByAccessPermission(ddlDisplaySollwertanzeige));
            // Header and footer rows of the display formats group follow the OR of its three
            // dropdowns.
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlDisplayMasseinheit) 
                || WebUtilities.IsVisibleByAccessPermission(ddlDisplayAufloesung) 
                || WebUtilities.IsVisibleByAccessPermission(ddlDisplaySollwertanzeige);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayFormats1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayFormats5, enabled);

            WebUtilities.InitControlAccessPermission(cbMenuBaseConfig_Show_Stpt, currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayMenus2, WebUtilities.IsVisibleByAccessPermission(cbMenuBaseConfig_Show_Stpt));
            WebUtilities.InitControlAccessPermission(cbMenuBaseConfig_Show_Fan, currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayMenus3, WebUtilities.IsVisibleByAccessPermission(cbMenuBaseConfig_Show_Fan));
            // The menu group has no footer row; its header follows either of the two menu
            // checkboxes.
            enabled = WebUtilities.IsVisibleByAccessPermission(cbMenuBaseConfig_Show_Stpt) || WebUtilities.IsVisibleByAccessPermission(cbMenuBaseConfig_Show_Fan);
            WebUtilities.InitControlAccessPermission(trGruppeDisplayMenus1, enabled);

			// Tab Sensor
            WebUtilities.InitControlAccessPermission(ddlMultisensorType, currentBO.MultisensorType_AccessPermission);
            // Type rows follow the multisensor type dropdown; the rows of the other sensor groups
            // are additionally switched by type in InitControlsDependencies_MultisensorType.
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlMultisensorType);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorType1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorType2, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorType3, enabled);

            // The LED use dropdown alone governs the three rows of the presence-detector group.
            WebUtilities.InitControlAccessPermission(ddlMultisensorLedUse, currentBO.UCPTmsConfig_Led_Use_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlMultisensorLedUse);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorPraesenzmelder1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorPraesenzmelder2, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorPraesenzmelder3, enabled);

            WebUtilities.InitControlAccessPermission(ddlMultisensorPirThreshold, currentBO.UCPTmsConfig_Pir_Threshold_AccessPermission);
            // The filter dropdown takes its permission from the threshold dropdown rather than
            // from its own business field, because both show parts of the same PIR threshold
            // value.
            WebUtilities.InitControlAccessPermission(ddlMultisensorPirThresholdFilter, ddlMultisensorPirThreshold);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlMultisensorPirThreshold);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorEmpfindlichkeit2, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorEmpfindlichkeit3, enabled);
            // Treatment governs row 4 on its own, while rows 2 and 3 follow the threshold
            // dropdown.
            WebUtilities.InitControlAccessPermission(ddlMultisensorPirTreatment, currentBO.UCPTmsConfig_Pir_Treatment_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlMultisensorPirTreatment);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorEmpfindlichkeit4, enabled);
            // The variable is reused: after this line it is true when treatment or threshold is
            // visible, and that drives the group's header and footer rows 1 and 5.
            enabled = enabled || WebUtilities.IsVisibleByAccessPermission(ddlMultisensorPirThreshold);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorEmpfindlichkeit1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorEmpfindlichkeit5, enabled);

            // IR rows follow the IR code permission here and are switched again by multisensor
            // type, where only DMS20IR turns them on.
            WebUtilities.InitControlAccessPermission(ddlMultisensorIRCode, currentBO.UCPTmsConfig_Ir_Code_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlMultisensorIRCode);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorIR1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeMultisensorIR2, enabled);

			// Tab AnalogData
            WebUtilities.InitControlAccessPermission(ddlAnalogInputType, currentBO.UCPTanalogInputConfig_Io_Type_AccessPermission);
            // Each analog control has its own row (2 to 5); rows 6 and 7 are not touched here and
            // are driven only by InitControlsDependenciesAnalogInput.
            WebUtilities.InitControlAccessPermission(trGruppeAnalogInput2, WebUtilities.IsVisibleByAccessPermission(ddlAnalogInputType));
            WebUtilities.InitControlAccessPermission(ddlAnalogInputRange, currentBO.UCPTanalogInputConfig_Io_Range_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeAnalogInput3, WebUtilities.IsVisibleByAccessPermission(ddlAnalogInputRange));
            WebUtilities.InitControlAccessPermission(txtAnalogInputMinValue, currentBO.UCPTanalogInputConfig_Min_Value_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeAnalogInput4, WebUtilities.IsVisibleByAccessPermission(txtAnalogInputMinValue));
            WebUtilities.InitControlAccessPermission(txtAnalogInputMaxValue, currentBO.UCPTanalogInputConfig_Max_Value_AccessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeAnalogInput5, WebUtilities.IsVisibleByAccessPermission(txtAnalogInputMaxValue));
            // The analog group header row is shown when any of the four analog controls is
            // visible.
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlAnalogInputType)
                || WebUtilities.IsVisibleByAccessPermission(ddlAnalogInputRange)
                || WebUtilities.IsVisibleByAccessPermission(txtAnalogInputMinValue)
                || WebUtilities.IsVisibleByAccessPermission(txtAnalogInputMaxValue);
            WebUtilities.InitControlAccessPermission(trGruppeAnalogInput1, enabled);

			// Tab TemperatureSensors
            WebUtilities.InitControlAccessPermission(ddlTempSensType1, currentBO.UCPTtempSensType1_AccessPermission);
            // Sensor 1 governs rows 1 to 3 and sensor 2 rows 4 and 5.
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlTempSensType1);
            WebUtilities.InitControlAccessPermission(trGruppeTempSensType1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeTempSensType2, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeTempSensType3, enabled);

            WebUtilities.InitControlAccessPermission(ddlTempSensType2, currentBO.UCPTtempSensType2_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlTempSensType2);
            WebUtilities.InitControlAccessPermission(trGruppeTempSensType4, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeTempSensType5, enabled);

			// Tab BinaryData
            WebUtilities.InitControlAccessPermission(ddlBinaryInputType1, currentBO.UCPTbinaryInputConfig1_AccessPermission);
            // Each binary input owns three rows except input 4, which owns two.
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlBinaryInputType1);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput1, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput2, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput3, enabled);

            WebUtilities.InitControlAccessPermission(ddlBinaryInputType2, currentBO.UCPTbinaryInputConfig2_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlBinaryInputType2);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput4, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput5, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput6, enabled);

            WebUtilities.InitControlAccessPermission(ddlBinaryInputType3, currentBO.UCPTbinaryInputConfig3_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlBinaryInputType3);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput7, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput8, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput9, enabled);

            WebUtilities.InitControlAccessPermission(ddlBinaryInputType4, currentBO.UCPTbinaryInputConfig4_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlBinaryInputType4);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput10, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeBinaryInput11, enabled);

			// Tab Maintenance
            WebUtilities.InitControlAccessPermission(txtMaintTimeSpanStartHour, currentBO.UCPTmaintTimeSpan__Start_Hour_AccessPermission);
            // The start row is shown when either the hour or the minute box is visible; the end
            // row below works the same way.
            WebUtilities.InitControlAccessPermission(txtMaintTimeSpanStartMin, currentBO.UCPTmaintTimeSpan__Start_Min_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(txtMaintTimeSpanStartHour) || WebUtilities.IsVisibleByAccessPermission(txtMaintTimeSpanStartMin);
            WebUtilities.InitControlAccessPermission(trGruppeMaintTimeSpan1, enabled);
            WebUtilities.InitControlAccessPermission(txtMaintTimeSpanEndHour, currentBO.UCPTmaintTimeSpan__Stop_Hour_AccessPermission);
            WebUtilities.InitControlAccessPermission(txtMaintTimeSpanEndMin, currentBO.UCPTmaintTimeSpan__Stop_Min_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(txtMaintTimeSpanEndHour) || WebUtilities.IsVisibleByAccessPermission(txtMaintTimeSpanEndMin);
            WebUtilities.InitControlAccessPermission(trGruppeMaintTimeSpan2, enabled);

			// Tab HVACOutputs
            WebUtilities.InitControlAccessPermission(ddlHvacOutConfig0, currentBO.UCPThvacOutConfig_Output_Type1_AccessPermission);
            // For each HVAC output the type dropdown's visibility drives all rows of that output
            // group. Sub-controls are not switched through rows: SetEnabled receives true only
            // when the output type's permission equals DataAccess.Save.
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig0);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig01, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig02, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig03, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig04, enabled);
            // K1's sub-control is enabled from the Output_Type1 permission alone.
            ucHvac2PK1.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type1_AccessPermission.Equals(BusinessEnums.DataAccess.Save));

            // The dropdown numbering is offset by one from the business fields: ddlHvacOutConfigN
            // belongs to Output_Type(N+1), so ddlHvacOutConfig1 is F1 with Output_Type2.
            WebUtilities.InitControlAccessPermission(ddlHvacOutConfig1, currentBO.UCPThvacOutConfig_Output_Type2_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig1);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig11, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig12, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig13, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig14, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig15, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig16, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig17, enabled);
            // Both F1 variants, the two-point control and the fan control, share the Output_Type2
            // permission.
            ucHvac2PF1.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type2_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvacFanF1.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type2_AccessPermission.Equals(BusinessEnums.DataAccess.Save));

            WebUtilities.InitControlAccessPermission(ddlHvacOutConfig2, currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig2);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig21, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig22, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig23, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig24, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig25, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig26, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig27, enabled);
            ucHvac2PF2.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvacFanF2.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission.Equals(BusinessEnums.DataAccess.Save));

            WebUtilities.InitControlAccessPermission(ddlHvacOutConfig3, currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig3);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig31, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig32, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig33, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig34, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig35, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig36, enabled);
            // F3 has six rows (31 to 36), one fewer than F1 and F2.
            ucHvac2PF3.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvacFanF3.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission.Equals(BusinessEnums.DataAccess.Save));

			WebUtilities.InitControlAccessPermission(ddlHvacOutConfig4, currentBO.UCPThvacOutConfig_Output_Type5_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig4);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig41, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig42, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig43, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig44, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig45, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig46, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig47, enabled);
            // Y1's two-point and three-point controls share the Output_Type5 permission.
            ucHvac2PY1.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type5_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvac3PY1.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type5_AccessPermission.Equals(BusinessEnums.DataAccess.Save));

			WebUtilities.InitControlAccessPermission(ddlHvacOutConfig5, currentBO.UCPThvacOutConfig_Output_Type6_AccessPermission);
			enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig5);
			WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig51, enabled);
			WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig52, enabled);
			WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig53, enabled);
			WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig54, enabled);
			// Y2 has only the two-point variant, so a single sub-control is enabled here.
			ucHvac2PY2.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type6_AccessPermission.Equals(BusinessEnums.DataAccess.Save));

            WebUtilities.InitControlAccessPermission(ddlHvacOutConfig6, currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig6);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig61, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig62, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig63, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig64, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig65, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig66, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig67, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig68, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig69, enabled);
            // Y3's three variants (continuous, fan continuous, six-way) all take the Output_Type7
            // permission; Y4 below mirrors this with Output_Type8.
            ucHvacContY3.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvacFanContY3.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvac6WY3.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission.Equals(BusinessEnums.DataAccess.Save));

            WebUtilities.InitControlAccessPermission(ddlHvacOutConfig7, currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission);
            enabled = WebUtilities.IsVisibleByAccessPermission(ddlHvacOutConfig7);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig71, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig72, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig73, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig74, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig75, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig76, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig77, enabled);
            WebUtilities.InitControlAccessPermission(trGruppeHvacOutConfig78, enabled);
            ucHvacContY4.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvacFanContY4.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
            ucHvac6WY4.SetEnabled(currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission.Equals(BusinessEnums.DataAccess.Save));
        }

        /// <summary>
        /// Switches the rows of tbl2 by wall module type, skipping the type rows themselves. Fan
        /// symbol and fan menu rows are on only for DWM21rH, the info row is visible only for DWM01
        /// or DWM11rH, and all other rows are on for DWM20, DWM21 or DWM21rH. Example: DWM21 turns
        /// the general rows on, the fan rows off, clears both fan checkboxes and hides the info
        /// row. Every row in tbl2 needs an ID, because row.ID is dereferenced.
        /// </summary>
        private void InitControlsDependencies_WallModuleType(byte value)
        {
            // This flag means the fan items are available; it is reused after the loop to decide
            // whether the fan checkboxes are cleared.
            bool enabled = BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM21rH);

            foreach (System.Web.UI.HtmlControls.HtmlTableRow row in tbl2.Rows)
            {
                // Type rows are left alone so the user can always see and change the type that
                // drives the other rows.
                if (!row.ID.StartsWith("trGruppeWallModuleType"))
                {
                    // Spezialisierung der Symbole im Tab WallModule.WallModuleType
                    if (row.ID.Equals("trGruppeDisplaySymbole6") || row.ID.Equals("trGruppeDisplayMenus3"))
                    {
                        WebUtilities.InitControlInternalDependencies(row, enabled);
                    }
                    else if (row.ID.Equals("trWallModuleInfo"))
                    {
                        // The info row is switched through Visible directly rather than through
                        // InitControlInternalDependencies like the other rows.
                        row.Visible = BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM01)
                            || BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM11rH);
                    }
                    else
                    {
                        // DWM01 and DWM11rH turn all these rows off, leaving only the type and
                        // info rows.
                        WebUtilities.InitControlInternalDependencies(row, BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM20)
                            || BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM21)
                            || BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM21rH));
                    }
                }
            }

            // Falls das Symbol nicht verfügbar ist, müssen dann alle Werten zurückgesetzt werden.
            if (enabled == false)
            {
                // Clearing both checkboxes means the next SaveState writes false for the fan
                // symbol and fan menu where their permission is Save, so a hidden fan option is
                // not saved as set.
                this.cbDisplayConfig_Show_Fan.Checked = this.cbMenuBaseConfig_Show_Fan.Checked = false;
            }

            // The info text is refreshed only for the two types whose info row is shown.
            if (BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM01)
                || BusinessEnums.IsEqualTo(value, BusinessEnums.WallModuleType.DWM11rH))
            {
                InitLanguageWallModuleInfo();
            }
        }

        /// <summary>
        /// Turns every row of tbl3 except the type rows on when a multisensor type other than None
        /// is selected and off for None. The two IR rows are set after the loop, so their final
        /// state is on only for DMS20IR even when the loop already switched them. Example: None
        /// turns everything off including IR; DMS20IR turns everything on.
        /// </summary>
        private void InitControlsDependencies_MultisensorType(byte value)
        {
            bool enabled = !BusinessEnums.IsEqualTo(value, BusinessEnums.MultisensorType.None);

            foreach (System.Web.UI.HtmlControls.HtmlTableRow row in tbl3.Rows)
            {
                if (!row.ID.StartsWith("trGruppeMultisensorType"))
                {
                    // This goes through InitControlInternalDependencies, so rows hidden by
                    // access permission stay hidden.
                    WebUtilities.InitControlInternalDependencies(row, enabled);
                }
            }

            // The variable is reused with a new meaning: from here on it is true only for DMS20IR.
            enabled = BusinessEnums.IsEqualTo(value, BusinessEnums.MultisensorType.DMS20IR);
            WebUtilities.InitControlInternalDependencies(trGruppeMultisensorIR1, enabled);
            WebUtilities.InitControlInternalDependencies(trGruppeMultisensorIR2, enabled);
        }

        /// <summary>
        /// Rebuilds tab-level visibility. The session's hidden-tab list is cleared, each tab is
        /// passed with its table and one shared list, then the first visible tab is made active and
        /// the tabs are hidden. The result of HideTabs goes through the CopyDataGroups setter, so
        /// the copy groups are merged and recached on every bind.
        /// </summary>
        private void InitTabsAccessPermission()
        {
            // Cleared before the per-tab calls so entries from a previous bind do not remain in
            // session.
            EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

            // A single list collects across all ten calls below.
            var hiddenTabIds = new List<string>();
            WebUtilities.InitTabsAccessPermission(t2, tbl2, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t3, tbl3, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t4, tbl4, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t5, tbl5, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t6, tbl6, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t7, tbl7, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t7_1, tbl7_1, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t7_2, tbl7_2, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t7_3, tbl7_3, hiddenTabIds);
            WebUtilities.InitTabsAccessPermission(t8, tbl8, hiddenTabIds);

            // Runs before HideTabs, after all tabs have been evaluated.
            WebUtilities.SetFirstVisibleTabAsActive(tcMain);
            CopyDataGroups = WebUtilities.HideTabs(tcMain);
        }

        /// <summary>
        /// Applies imported XML parameters. Nothing happens for a null or empty sequence. A
        /// whole-device import goes to BusinessUtilities and raises ImportCompleted without
        /// rebinding this control; otherwise the values are written into the session business
        /// object and the control is rebound with broken rules shown.
        /// </summary>
        internal void BindData(IEnumerable<System.Xml.Linq.XElement> importParams, bool importEntireDevice, bool importNameLMOs)
		{
			if (importParams != null 
                && importParams.Any())
			{
				if (importEntireDevice)
				{
                    BusinessUtilities.ImportEntireDevice(
                        EnvironmentHelper.Session.CurrentBaseTechSession, 
                        importParams, 
                        EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe, 
                        importNameLMOs);

				    if (ImportCompleted != null)
				        ImportCompleted(this, new EventArgs());
				}
				else
				{
                    // The cast throws InvalidCastException if the session holds another business
                    // type.
                    var currentBO = (CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
                    // The XML is imported twice around ChangeAllUnionTypes: the first pass sets
                    // the type fields, the type change then runs on them, and the second pass
                    // writes the same XML again so every value it carries ends up as imported even
                    // if the type change replaced it.
                    XmlUtilities.ImportXMLValues(currentBO, importParams);
                    currentBO.ChangeAllUnionTypes(EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    XmlUtilities.ImportXMLValues(currentBO, importParams);

                    // True shows the broken rules that the imported values produce.
                    BindData(true);
				}
			}
		}

        /// <summary>
        /// Finishes a copy operation: logs the copied entities, then shows a dialog with key "34",
        /// or key "35" when the copy list reports errors. On errors the protocol tab is also
        /// activated so the failures are visible.
        /// </summary>
        internal void CompleteCopy(CopiedEntityListe copiedEntities)
        {
            LanguageManager.UpdateProtocol(copiedEntities);
            ucProtocol.BindData();

            var messageKey = "34";
            if (copiedEntities.ContainErrors)
            {
                WebUtilities.ActivateProtocolTab(tcMain);
                messageKey = "35";
            }

            // The message is formatted with the second argument true, unlike the "34" key used
            // earlier for the maintenance label.
            Dialog.InfoBox(Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(messageKey, true)));
        }
        #endregion

        #region Bind AnalogInput
        /// <summary>
        /// Fills the analog range, min and max. With setDefaultValues false the business values are
        /// copied where available; with true the range becomes "0", min "0" and max depends on the
        /// type: Pressure 3000, Voltage0_10V 100, AIT_AIR_QUALITY 40, any other type 0. Example:
        /// switching to Pressure shows range 0, min 0, max 3000. Both paths end by switching
        /// dependent rows.
        /// </summary>
        private void BindAnalogInput(CylenorDL110ConfigurationBusiness currentBO, bool setDefaultValues)
        {
            if (setDefaultValues == false)
            {
                if (currentBO.UCPTanalogInputConfig_Io_Range_IsAvailable)
                {
                    WebUtilities.SelectValue(ddlAnalogInputRange, Convert.ToString(currentBO.UCPTanalogInputConfig_Io_Range));
                    // The minimum label depends on the range, so it is refreshed right after the
                    // range is selected.
                    InitLanguageAnalogInputMinValue();
                }

                if (currentBO.UCPTanalogInputConfig_Min_Value_IsAvailable)
                    txtAnalogInputMinValue.Text = Convert.ToString(currentBO.UCPTanalogInputConfig_Min_Value);

                if (currentBO.UCPTanalogInputConfig_Max_Value_IsAvailable)
                    txtAnalogInputMaxValue.Text = Convert.ToString(currentBO.UCPTanalogInputConfig_Max_Value);

            }
            else
            {
                // Range is reset before the min label is refreshed, so the label shows the "0"
                // form.
                WebUtilities.SelectValue(ddlAnalogInputRange, "0");
                InitLanguageAnalogInputMinValue();

                txtAnalogInputMinValue.Text = "0";
                // The default maximum is chosen from the dropdown's current type, not from the
                // business object.
                switch (BaseLNSEnums.ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue))
                {
                    case BaseLNSEnums.Analog_Input_Type_T.Pressure:
                        txtAnalogInputMaxValue.Text = "3000";
                        break;
                    case BaseLNSEnums.Analog_Input_Type_T.Voltage0_10V:
                        txtAnalogInputMaxValue.Text = "100";
                        break;
                    case BaseLNSEnums.Analog_Input_Type_T.AIT_AIR_QUALITY:
                        txtAnalogInputMaxValue.Text = "40";
                        break;
                    default:
                        txtAnalogInputMaxValue.Text = "0";
                        break;
                }

            }

            // Runs in both branches so the rows and info text follow the selected type.
            InitControlsDependenciesAnalogInput();
        }

        /// <summary>
        /// Turns analog rows on or off by type: row 3 is off for AIT_NUL; rows 4 and 5 are off for
        /// AIT_NUL or Contact; rows 6 and 7 are off for AIT_NUL or Pressure. Example: Contact
        /// leaves rows 3, 6 and 7 on and 4, 5 off; Pressure leaves 3, 4, 5 on and 6, 7 off.
        /// </summary>
        private void InitControlsDependenciesAnalogInput()
        {
            var item = BaseLNSEnums.ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue);

            var enabled = !item.Equals(BaseLNSEnums.Analog_Input_Type_T.AIT_NUL);
            WebUtilities.InitControlInternalDependencies(trGruppeAnalogInput3, enabled);
            // Narrowed from the previous value, so AIT_NUL stays false here as well.
            enabled = enabled && !item.Equals(BaseLNSEnums.Analog_Input_Type_T.Contact);
            WebUtilities.InitControlInternalDependencies(trGruppeAnalogInput4, enabled);
            WebUtilities.InitControlInternalDependencies(trGruppeAnalogInput5, enabled);

            // Recomputed from scratch rather than narrowed, since Contact keeps rows 6 and 7 on.
            enabled = !item.Equals(BaseLNSEnums.Analog_Input_Type_T.AIT_NUL) &&
                      !item.Equals(BaseLNSEnums.Analog_Input_Type_T.Pressure);
            WebUtilities.InitControlInternalDependencies(trGruppeAnalogInput6, enabled);
            WebUtilities.InitControlInternalDependencies(trGruppeAnalogInput7, enabled);

            // The info text is refreshed here as well, so every path through BindAnalogInput
            // updates it.
            InitLanguageAnalogInputInfo(ddlAnalogInputType.SelectedValue);
        }

        /// <summary>
        /// Always writes the selected analog type into the business object and regenerates the
        /// client scripts for the min and max boxes. With setRange true it first restores the
        /// original valid ranges, lowers the upper limit of both values to 100 for Voltage0_10V or
        /// 80 for AIT_AIR_QUALITY, and clamps text box values above the limit. Page_Load passes
        /// false, so it only syncs the type and the scripts.
        /// </summary>
        private void SetValidRangeAnalogInput(bool setRange)
        {
            var currentBO = (CylenorDL110ConfigurationBusiness) EnvironmentHelper.Session.CurrentBusinessObject;
            // Convert.ToByte throws FormatException for a non-numeric selection; that reaches the
            // caller, whose own try/catch decides whether it becomes a dialog.
            currentBO.UCPTanalogInputConfig_Io_Type = Convert.ToByte(this.ddlAnalogInputType.SelectedValue);

            if (setRange)
            {
                // Restoring first means a type switch from a narrowed range, such as Voltage0_10V,
                // back to another type does not keep the old limit of 100.
                currentBO.RestoreOriginalValidRange_AnalogInputConfig();

                var item = BaseLNSEnums.ToAnalog_Input_Type_T(ddlAnalogInputType.SelectedValue);
                switch (item)
                {
                    // Both min and max share one upper limit per type; types without a case keep
                    // the restored original limits.
                    case BaseLNSEnums.Analog_Input_Type_T.Voltage0_10V:
                        currentBO.UCPTanalogInputConfig_Min_Value_MaxValue
                            = currentBO.UCPTanalogInputConfig_Max_Value_MaxValue 
                            = Convert.ToSingle(100);
                        break;

                    case BaseLNSEnums.Analog_Input_Type_T.AIT_AIR_QUALITY:
                        currentBO.UCPTanalogInputConfig_Min_Value_MaxValue
                            = currentBO.UCPTanalogInputConfig_Max_Value_MaxValue
                            = Convert.ToSingle(80);
                        break;
                }

                // Only the upper limit is enforced here. Example: AIT_AIR_QUALITY with max text
                // "100" exceeds 80, so the box is set to "80"; the AIT_AIR_QUALITY default of 40
                // from BindAnalogInput stays unchanged. Non-numeric text makes Convert.ToSingle
                // throw.
                if (Convert.ToSingle(txtAnalogInputMinValue.Text)
                    > currentBO.UCPTanalogInputConfig_Min_Value_MaxValue)
                {
                    txtAnalogInputMinValue.Text
                        = Convert.ToString(currentBO.UCPTanalogInputConfig_Min_Value_MaxValue);
                }

                if (Convert.ToSingle(txtAnalogInputMaxValue.Text)
                    > currentBO.UCPTanalogInputConfig_Max_Value_MaxValue)
                {
                    txtAnalogInputMaxValue.Text
                        = Convert.ToString(currentBO.UCPTanalogInputConfig_Max_Value_MaxValue);
                }
            }

            // The buttons passed here are the ones whose Click handlers below keep min below max
            // after an edit.
            WebUtilities.GenerateScriptsTextBox(txtAnalogInputMinValue, "UCPTanalogInputConfig_Min_Value",
                true, Page, currentBO, setRange, bAnalogInputMinValueChanged);
            WebUtilities.GenerateScriptsTextBox(txtAnalogInputMaxValue, "UCPTanalogInputConfig_Max_Value",
                true, Page, currentBO, setRange, bAnalogInputMaxValueChanged);
        }
        #endregion

        #region Bind HVAC
        /// <summary>
        /// Turns the K1 two-point rows 03 and 04 on when Output_Type1 is HOT_2P and binds the
        /// two-point control whenever IO_Spec1 is available, independently of the type. Each value
        /// is passed together with the name of the business property it came from, and
        /// setDefaultValues tells the control whether to use those values or defaults.
        /// </summary>
        private void BindK1(CylenorDL110ConfigurationBusiness currentBO, bool setDefaultValues)
        {
            // K1
            var enabled = currentBO.UCPThvacOutConfig_Output_Type1.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
            WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig03, enabled);
            WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig04, enabled);
            if (currentBO.UCPThvacOutConfig_IO_Spec1_IsAvailable)
            {
                this.ucHvac2PK1.BindData(currentBO.UCPThvacOutConfig_IO_Spec1.ToString(),
                    Convert.ToString(currentBO.UCPThvacOutConfig_Item51), "UCPThvacOutConfig_Item51",
                    Convert.ToString(currentBO.UCPThvacOutConfig_Item61), "UCPThvacOutConfig_Item61",
                    Convert.ToString(currentBO.UCPThvacOutConfig_Item21), "UCPThvacOutConfig_Item21",
                    Convert.ToString(currentBO.UCPThvacOutConfig_Item21_NullValue),
                    Convert.ToString(currentBO.UCPThvacOutConfig_Item41), "UCPThvacOutConfig_Item41", setDefaultValues);
            }
        }

        /// <summary>
        /// Binds the F outputs. bindF1 gates the whole F1 block, while the F2 and F3 blocks run
        /// whenever their type is available; bindF2 and bindF3 only gate their two-point
        /// sub-controls. Example: the F1 handler passes (true,false,false): F1 is rebound, and F2
        /// and F3 are reselected and their enabled state recomputed because they depend on F1's fan
        /// stages, but their two-point controls keep their contents. Fan sub-controls of F2 and F3
        /// are rebound whenever they are the active variant.
        /// </summary>
        private void BindF1_3(CylenorDL110ConfigurationBusiness currentBO, bool bindF1, bool bindF2, bool bindF3, bool setDefaultValuesF1, bool setDefaultValuesF2, bool setDefaultValuesF3)
        {
            // F1
            if (bindF1 && currentBO.UCPThvacOutConfig_Output_Type2_IsAvailable)
            {
                // F outputs are selected from DigitalOutputUsage_F1 rather than Output_Type2, and
                // SaveState writes the dropdown value back to that same property.
                WebUtilities.SelectValue(this.ddlHvacOutConfig1, Convert.ToString(currentBO.DigitalOutputUsage_F1));

                // Rows 13 and 14 belong to the F1 two-point variant; the fan variant below uses
                // rows 15 and 16.
                var enabled = currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig13, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig14, enabled);
                // Unlike K1, the two-point control is bound only when the output currently has
                // that variant.
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec2_IsAvailable)
                {
                    this.ucHvac2PF1.BindData(currentBO.UCPThvacOutConfig_IO_Spec2.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item52), "UCPThvacOutConfig_Item52",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item62), "UCPThvacOutConfig_Item62",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item22), "UCPThvacOutConfig_Item22",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item22_NullValue),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item42), "UCPThvacOutConfig_Item42", setDefaultValuesF1);
                }

                // The variable is reused for the fan variant check.
                enabled = currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig15, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig16, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec2_IsAvailable)
                {
                    // The fan control reads the same business fields that the two-point variant
                    // uses (IO_Spec2, Item22, Item42, Item52, Item62) plus the stage count and
                    // Item72. Item62 passes through SetItem6xValue together with the control's
                    // current Stage1_Max before binding.
                    this.ucHvacFanF1.BindData(currentBO.UCPThvacOutConfig_IO_Spec2.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item22), "UCPThvacOutConfig_Item22",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item22_NullValue),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Stage_Count1),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item42), Convert.ToString(currentBO.UCPThvacOutConfig_Item52), "UCPThvacOutConfig_Item52",
                        WebUtilities.SetItem6xValue(currentBO.UCPThvacOutConfig_Item62, this.ucHvacFanF1.Stage1_Max), "UCPThvacOutConfig_Item62",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item72), "UCPThvacOutConfig_Item72", setDefaultValuesF1);
                }
            }

            // F2
            if (currentBO.UCPThvacOutConfig_Output_Type3_IsAvailable)
            {
                // Reselected on every call, including calls from the F1 handler, so this dropdown
                // always reflects the business object after any F change.
                WebUtilities.SelectValue(this.ddlHvacOutConfig2, Convert.ToString(currentBO.DigitalOutputUsage_F2));
                // The lock below is applied only where the permission allows editing; otherwise
                // the Enabled state set by the permission pass is kept.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission))
                {
                    // F2 is locked when F1 is a fan with more than one stage. Example: F1 HOT_FAN
                    // with Stage_Count1 2 disables F2; Stage_Count1 1, or F1 not a fan, leaves it
                    // enabled.
                    this.ddlHvacOutConfig2.Enabled = !currentBO.UCPThvacOutConfig_Output_Type2.Equals(
                        Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                        || !(currentBO.UCPThvacOutConfig_Stage_Count1 > 1);
                }

                var enabled = currentBO.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig23, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig24, enabled);
                // The single & evaluates both operands, which gives the same boolean result as &&
                // here.
                if (bindF2 & enabled && currentBO.UCPThvacOutConfig_IO_Spec3_IsAvailable)
                {
                    this.ucHvac2PF2.BindData(currentBO.UCPThvacOutConfig_IO_Spec3.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item53), "UCPThvacOutConfig_Item53",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item63), "UCPThvacOutConfig_Item63",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item23), "UCPThvacOutConfig_Item23",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item23_NullValue),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item43), "UCPThvacOutConfig_Item43", setDefaultValuesF2);
                }

                enabled = currentBO.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig25, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig26, enabled);
                // The F2 fan control is rebound whenever the fan variant is active, regardless of
                // bindF2, with setDefaultValuesF2 deciding between business values and defaults.
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec3_IsAvailable)
                {
                    this.ucHvacFanF2.BindData(currentBO.UCPThvacOutConfig_IO_Spec3.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item23), "UCPThvacOutConfig_Item23",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item23_NullValue),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Stage_Count2),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item43), Convert.ToString(currentBO.UCPThvacOutConfig_Item53), "UCPThvacOutConfig_Item53",
                        WebUtilities.SetItem6xValue(currentBO.UCPThvacOutConfig_Item63, this.ucHvacFanF2.Stage1_Max), "UCPThvacOutConfig_Item63",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item73), "UCPThvacOutConfig_Item73", setDefaultValuesF2);
                }
            }

            // F3
            if (currentBO.UCPThvacOutConfig_Output_Type4_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlHvacOutConfig3, Convert.ToString(currentBO.DigitalOutputUsage_F3));
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission))
                {
                    // F3 is locked when F1 is a fan with more than two stages. Example: F1 HOT_FAN
                    // with Stage_Count1 3 disables F3, and with Stage_Count1 2 the second check
                    // below decides.
                    this.ddlHvacOutConfig3.Enabled = !currentBO.UCPThvacOutConfig_Output_Type2.Equals(
                        Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) 
                        || !(currentBO.UCPThvacOutConfig_Stage_Count1 > 2);
                    // Only if F1 did not lock F3, it is also locked when F2 is a fan with more
                    // than one stage. Example: F1 fan with 2 stages and F2 fan with 2 stages
                    // disables F3; F2 not a fan leaves it enabled.
                    if (this.ddlHvacOutConfig3.Enabled)
                    {
                        this.ddlHvacOutConfig3.Enabled = !currentBO.UCPThvacOutConfig_Output_Type3.Equals(
                            Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)) 
                            || !(currentBO.UCPThvacOutConfig_Stage_Count2 > 1);
                    }
                }

                // Rows 33 and 34 hold the F3 two-point variant, 35 and 36 the fan variant.
                var enabled = currentBO.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig33, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig34, enabled);
                if (bindF3 & enabled && currentBO.UCPThvacOutConfig_IO_Spec4_IsAvailable)
                {
                    this.ucHvac2PF3.BindData(currentBO.UCPThvacOutConfig_IO_Spec4.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item54), "UCPThvacOutConfig_Item54",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item64), "UCPThvacOutConfig_Item64",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item24), "UCPThvacOutConfig_Item24",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item24_NullValue)
                        , Convert.ToString(currentBO.UCPThvacOutConfig_Item44), "UCPThvacOutConfig_Item44", setDefaultValuesF3);
                }

                enabled = currentBO.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig35, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig36, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec4_IsAvailable)
                {
                    this.ucHvacFanF3.BindData(currentBO.UCPThvacOutConfig_IO_Spec4.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item24), "UCPThvacOutConfig_Item24",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item24_NullValue),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Stage_Count3),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item44), Convert.ToString(currentBO.UCPThvacOutConfig_Item54), "UCPThvacOutConfig_Item54",
                        WebUtilities.SetItem6xValue(currentBO.UCPThvacOutConfig_Item64, this.ucHvacFanF3.Stage1_Max), "UCPThvacOutConfig_Item64",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item74), "UCPThvacOutConfig_Item74", setDefaultValuesF3);
                }
            }
        }

        /// <summary>
        /// Binds Y1 and Y2. bindY1 gates the whole Y1 block; the Y2 block runs whenever
        /// Output_Type6 is available, because the Y2 dropdown's enabled state depends on Y1, and
        /// bindY2 gates only the Y2 two-point sub-control. Y1's dropdown is not selected here,
        /// since BindData selects it and in the Y1 handler it already holds the user's choice.
        /// </summary>
        private void BindY1_2(CylenorDL110ConfigurationBusiness currentBO, bool bindY1, bool bindY2, bool setDefaultValuesY1, bool setDefaultValuesY2)
	    {
            // Y1
            if (bindY1 && currentBO.UCPThvacOutConfig_Output_Type5_IsAvailable)
            {
                // Rows 43 and 44 hold the Y1 two-point variant, 45 and 46 the three-point variant
                // below.
                var enabled = currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig43, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig44, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec5_IsAvailable)
                {
                    this.ucHvac2PY1.BindData(currentBO.UCPThvacOutConfig_IO_Spec5.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item55), "UCPThvacOutConfig_Item55",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item65), "UCPThvacOutConfig_Item65",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25), "UCPThvacOutConfig_Item25",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item45), "UCPThvacOutConfig_Item45", setDefaultValuesY1);
                }

                enabled = currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig45, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig46, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec5_IsAvailable)
                { 
                    // The three-point control receives the same fields as the two-point one plus
                    // Calib_Function5, which only this variant reads and SaveState writes.
                    this.ucHvac3PY1.BindData(currentBO.UCPThvacOutConfig_IO_Spec5.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item55), "UCPThvacOutConfig_Item55",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item65), "UCPThvacOutConfig_Item65",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25), "UCPThvacOutConfig_Item25",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item25_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item45), "UCPThvacOutConfig_Item45",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Calib_Function5), setDefaultValuesY1);
                }
            }

            if (currentBO.UCPThvacOutConfig_Output_Type6_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlHvacOutConfig5, Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type6));
                // As with F2 and F3, the lock is applied only where the permission allows editing.
                if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPThvacOutConfig_Output_Type6_AccessPermission))
                {
                    // Y2 is locked whenever Y1 is a three-point output. Example: Y1 HOT_3P
                    // disables Y2; Y1 HOT_2P leaves it enabled.
                    this.ddlHvacOutConfig5.Enabled = !currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P));
                }

                // Y2
                var enabled = currentBO.UCPThvacOutConfig_Output_Type6.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig53, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig54, enabled);
                // The Y2 two-point control is rebound only when bindY2 is set, so the Y1 handler
                // keeps whatever Y2's control holds.
                if (bindY2 && enabled && currentBO.UCPThvacOutConfig_IO_Spec6_IsAvailable)
                {
                    this.ucHvac2PY2.BindData(currentBO.UCPThvacOutConfig_IO_Spec6.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item56), "UCPThvacOutConfig_Item56",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item66), "UCPThvacOutConfig_Item66",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item26), "UCPThvacOutConfig_Item26",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item26_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item46), "UCPThvacOutConfig_Item46", setDefaultValuesY2);
                }
            }
        }

        /// <summary>
        /// Switches Y3's three variant row pairs by Output_Type7: HOT_CONT rows 63/64, HOT_FAN_CONT
        /// rows 65/66, HOT_6W rows 67/68, and binds the control of the active variant. Only the
        /// six-way control receives setDefaultValues; the continuous and fan-continuous controls
        /// are bound from the business values each time.
        /// </summary>
        private void BindY3(CylenorDL110ConfigurationBusiness currentBO, bool setDefaultValues)
        {
            // Y3
            if (currentBO.UCPThvacOutConfig_Output_Type7_IsAvailable)
            {
                var enabled = currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig63, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig64, enabled);
                // The continuous and six-way variants require IO_Spec7, while the fan-continuous
                // variant below checks Item47 instead because it does not use IO_Spec7.
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec7_IsAvailable)
                { 
                    this.ucHvacContY3.BindData(currentBO.UCPThvacOutConfig_IO_Spec7.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item27), "UCPThvacOutConfig_Item27",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item27_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item47), "UCPThvacOutConfig_Item47",
                        currentBO.UCPThvacOutConfig_IO_Range7.ToString());
                }

                enabled = currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig65, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig66, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_Item47_IsAvailable)
                {
                    // The fan-continuous control gets Item47 first and Item27 second, the reverse
                    // order of the continuous control, matching SaveState where Item27 holds the
                    // startup peak duration and Item47 the peak value.
                    this.ucHvacFanContY3.BindData(Convert.ToString(currentBO.UCPThvacOutConfig_Item47), "UCPThvacOutConfig_Item47",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item47_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item27), "UCPThvacOutConfig_Item27",
                        currentBO.UCPThvacOutConfig_IO_Range7.ToString());
                }

                enabled = currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig67, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig68, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec7_IsAvailable)
                {
                    // The six-way control adds the two sequence min/max pairs (Seq1 and Seq2) to
                    // the continuous fields.
                    this.ucHvac6WY3.BindData(currentBO.UCPThvacOutConfig_IO_Spec7.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item27), "UCPThvacOutConfig_Item27",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item27_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item47), "UCPThvacOutConfig_Item47",
                        currentBO.UCPThvacOutConfig_IO_Range7.ToString(), Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MinPos7), "UCPThvacOutConfig_Seq1MinPos7",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MaxPos7), "UCPThvacOutConfig_Seq1MaxPos7", Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MinPos7), "UCPThvacOutConfig_Seq2MinPos7",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MaxPos7), "UCPThvacOutConfig_Seq2MaxPos7", setDefaultValues);
                }
            }
        }

        /// <summary>
        /// Same scheme as BindY3 for Y4, using Output_Type8, IO_Spec8, Item28/48, IO_Range8, the
        /// Seq*Pos8 fields and rows 73 to 78.
        /// </summary>
        private void BindY4(CylenorDL110ConfigurationBusiness currentBO, bool setDefaultValues)
        {
            // Y4
            if (currentBO.UCPThvacOutConfig_Output_Type8_IsAvailable)
            {
                var enabled = currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig73, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig74, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec8_IsAvailable)
                {
                    this.ucHvacContY4.BindData(currentBO.UCPThvacOutConfig_IO_Spec8.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item28), "UCPThvacOutConfig_Item28",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item28_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item48), "UCPThvacOutConfig_Item48",
                        currentBO.UCPThvacOutConfig_IO_Range8.ToString());
                }

                enabled = currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig75, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig76, enabled);
                // As with Y3, the fan-continuous variant is gated on Item48 rather than on
                // IO_Spec8.
                if (enabled && currentBO.UCPThvacOutConfig_Item48_IsAvailable)
                {
                    this.ucHvacFanContY4.BindData(Convert.ToString(currentBO.UCPThvacOutConfig_Item48), "UCPThvacOutConfig_Item48",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item48_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item28), "UCPThvacOutConfig_Item28",
                        currentBO.UCPThvacOutConfig_IO_Range8.ToString());
                }

                enabled = currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W));
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig77, enabled);
                WebUtilities.InitControlInternalDependencies(trGruppeHvacOutConfig78, enabled);
                if (enabled && currentBO.UCPThvacOutConfig_IO_Spec8_IsAvailable)
                {
                    this.ucHvac6WY4.BindData(currentBO.UCPThvacOutConfig_IO_Spec8.ToString(),
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item28), "UCPThvacOutConfig_Item28",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Item28_NullValue), Convert.ToString(currentBO.UCPThvacOutConfig_Item48), "UCPThvacOutConfig_Item48",
                        currentBO.UCPThvacOutConfig_IO_Range8.ToString(), Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MinPos8), "UCPThvacOutConfig_Seq1MinPos8",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq1MaxPos8), "UCPThvacOutConfig_Seq1MaxPos8", Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MinPos8), "UCPThvacOutConfig_Seq2MinPos8",
                        Convert.ToString(currentBO.UCPThvacOutConfig_Seq2MaxPos8), "UCPThvacOutConfig_Seq2MaxPos8", setDefaultValues);
                }
            }
        }
        #endregion

        #region PostBack Events

        /// <summary>
        /// Writes the control values back into the session business object. Each value is written
        /// only when its permission equals DataAccess.Save, regardless of IsAvailable. For HVAC
        /// outputs the type is written first, and then only the parameters of the variant now
        /// active are read from the matching sub-control; fields of inactive variants keep their
        /// current values.
        /// </summary>
        private void SaveState()
        {
            // Non-numeric dropdown or text box values throw from the Convert calls below and leave
            // the object partly updated; Save does not catch this, so it reaches Save's caller.
            var currentBO = (CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            // Tab WallModule
            if (currentBO.WallModuleType_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.WallModuleType = Convert.ToByte(ddlWallModuleType.SelectedValue);

            if (currentBO.UCPTdisplayConfig_Show_Alarm_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayConfig_Show_Alarm = cbDisplayConfig_Show_Alarm.Checked;
            if (currentBO.UCPTdisplayConfig_Show_Occ_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayConfig_Show_Occ = cbDisplayConfig_Show_Occ.Checked;
            if (currentBO.UCPTdisplayConfig_Show_Fan_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayConfig_Show_Fan = cbDisplayConfig_Show_Fan.Checked;
            if (currentBO.UCPTdisplayConfig_Show_Heatcool_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayConfig_Show_Heatcool = cbDisplayConfig_Show_Heatcool.Checked;
            if (currentBO.UCPTdisplayConfig_Show_Energyholdoff_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayConfig_Show_Energyholdoff = cbDisplayConfig_Show_Energyholdoff.Checked;
            if (currentBO.UCPTdisplayConfig_Show_Dewpoint_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayConfig_Show_Dewpoint = cbDisplayConfig_Show_Dewpoint.Checked;

            if (currentBO.UCPTdisplayConfig_Show_Type_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayConfig_Show_Type = Convert.ToByte(ddlMittlereDisplayZeile.SelectedValue);

            if (currentBO.UCPTdisplayFormats_Temp_Format_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayFormats_Temp_Format = Convert.ToByte(ddlDisplayMasseinheit.SelectedValue);
            if (currentBO.UCPTdisplayFormats_Setpt_Mode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayFormats_Setpt_Mode = Convert.ToByte(ddlDisplaySollwertanzeige.SelectedValue);
            // Resolution is written as a float, unlike the other display format values, which are
            // bytes.
            if (currentBO.UCPTdisplayFormats_Temp_Resolution_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTdisplayFormats_Temp_Resolution = Convert.ToSingle(ddlDisplayAufloesung.SelectedValue);

            if (currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu = cbMenuBaseConfig_Show_Stpt.Checked;
            if (currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTmenuBaseConfig_Show_Fan_Menu = cbMenuBaseConfig_Show_Fan.Checked;

            // Tab Sensor
            if (currentBO.MultisensorType_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.MultisensorType = Convert.ToByte(ddlMultisensorType.SelectedValue);

            if (currentBO.UCPTmsConfig_Led_Use_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTmsConfig_Led_Use = Convert.ToByte(ddlMultisensorLedUse.SelectedValue);

            // Recombines the two PIR dropdowns into one byte. Example: threshold 2 plus filter 4
            // gives 6, which BindData splits again into 4 and 2. The sum is computed as int and
            // converted back to byte.
            if (currentBO.UCPTmsConfig_Pir_Threshold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTmsConfig_Pir_Threshold 
                    = Convert.ToByte(Convert.ToByte(ddlMultisensorPirThreshold.SelectedValue) + 
                        Convert.ToByte(ddlMultisensorPirThresholdFilter.SelectedValue));

            if (currentBO.UCPTmsConfig_Pir_Treatment_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTmsConfig_Pir_Treatment = Convert.ToByte(ddlMultisensorPirTreatment.SelectedValue);

            if (currentBO.UCPTmsConfig_Ir_Code_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTmsConfig_Ir_Code = Convert.ToByte(ddlMultisensorIRCode.SelectedValue);

            // Tab AnalogData
            if (currentBO.UCPTanalogInputConfig_Io_Type_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTanalogInputConfig_Io_Type = Convert.ToByte(ddlAnalogInputType.SelectedValue);

            if (currentBO.UCPTanalogInputConfig_Io_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTanalogInputConfig_Io_Range = Convert.ToByte(ddlAnalogInputRange.SelectedValue);

            if (currentBO.UCPTanalogInputConfig_Min_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTanalogInputConfig_Min_Value = Convert.ToSingle(txtAnalogInputMinValue.Text);

            if (currentBO.UCPTanalogInputConfig_Max_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTanalogInputConfig_Max_Value = Convert.ToSingle(txtAnalogInputMaxValue.Text);

			// Tab TemperatureSensors
            if (currentBO.UCPTtempSensType1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTtempSensType1 = Convert.ToByte(BaseLNSEnums.ToTemp_Sensor_Type_T(ddlTempSensType1.SelectedValue));

            // Temperature sensor types go through the enum conversion before being stored as byte.
            if (currentBO.UCPTtempSensType2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTtempSensType2 = Convert.ToByte(BaseLNSEnums.ToTemp_Sensor_Type_T(ddlTempSensType2.SelectedValue));

			// Tab BinaryData
            if (currentBO.UCPTbinaryInputConfig1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTbinaryInputConfig1 = Convert.ToByte(ddlBinaryInputType1.SelectedValue);
            if (currentBO.UCPTbinaryInputConfig2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTbinaryInputConfig2 = Convert.ToByte(ddlBinaryInputType2.SelectedValue);
            if (currentBO.UCPTbinaryInputConfig3_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTbinaryInputConfig3 = Convert.ToByte(ddlBinaryInputType3.SelectedValue);
            if (currentBO.UCPTbinaryInputConfig4_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                currentBO.UCPTbinaryInputConfig4 = Convert.ToByte(ddlBinaryInputType4.SelectedValue);

			// Tab Maintenance
            if (currentBO.UCPTmaintTimeSpan__Start_Hour_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            	currentBO.UCPTmaintTimeSpan__Start_Hour = Convert.ToInt32(txtMaintTimeSpanStartHour.Text);
            // Maintenance times are stored as int, parsed with Convert.ToInt32 from the text
            // boxes.
            if (currentBO.UCPTmaintTimeSpan__Start_Min_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            	currentBO.UCPTmaintTimeSpan__Start_Min = Convert.ToInt32(txtMaintTimeSpanStartMin.Text);

            if (currentBO.UCPTmaintTimeSpan__Stop_Hour_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            	currentBO.UCPTmaintTimeSpan__Stop_Hour = Convert.ToInt32(txtMaintTimeSpanEndHour.Text);
            if (currentBO.UCPTmaintTimeSpan__Stop_Min_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            	currentBO.UCPTmaintTimeSpan__Stop_Min = Convert.ToInt32(txtMaintTimeSpanEndMin.Text);

			// Tab HVACOutputs
            if (currentBO.UCPThvacOutConfig_Output_Type1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPThvacOutConfig_Output_Type1 = Convert.ToByte(ddlHvacOutConfig0.SelectedValue);
                // The variant check reads the value just written, so the parameters follow the
                // newly selected type.
                if (currentBO.UCPThvacOutConfig_Output_Type1.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec1 = Convert.ToByte(ucHvac2PK1.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item51 = Convert.ToSingle(ucHvac2PK1.Pwm_Cycle_Time);
                    currentBO.UCPThvacOutConfig_Item61 = Convert.ToSingle(ucHvac2PK1.Pwm_Cut_Off);
                    currentBO.UCPThvacOutConfig_Item21 = Convert.ToSingle(ucHvac2PK1.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item41 = Convert.ToSingle(ucHvac2PK1.Flush_Duration);
                }
            }

            if (currentBO.UCPThvacOutConfig_Output_Type2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The F outputs store the dropdown value into DigitalOutputUsage_F1, and the
                // variant check then reads Output_Type2 as the business object holds it after that
                // assignment.
                currentBO.DigitalOutputUsage_F1 = ddlHvacOutConfig1.SelectedValue;
                if (currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec2 = Convert.ToByte(ucHvac2PF1.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item52 = Convert.ToSingle(ucHvac2PF1.Pwm_Cycle_Time);
                    currentBO.UCPThvacOutConfig_Item62 = Convert.ToSingle(ucHvac2PF1.Pwm_Cut_Off);
                    currentBO.UCPThvacOutConfig_Item22 = Convert.ToSingle(ucHvac2PF1.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item42 = Convert.ToSingle(ucHvac2PF1.Flush_Duration);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    // The same business fields carry different meanings per variant: for the fan,
                    // IO_Spec2 holds the startup peak stage and Item22 the startup peak duration,
                    // where for the two-point variant they hold the IO spec and maintenance
                    // period.
                    currentBO.UCPThvacOutConfig_IO_Spec2 = Convert.ToByte(ucHvacFanF1.Startup_Peak_Stage);
                    currentBO.UCPThvacOutConfig_Item22 = Convert.ToSingle(ucHvacFanF1.Startup_Peak_Duration);
                    currentBO.UCPThvacOutConfig_Item42 = Convert.ToSingle(ucHvacFanF1.Stage_Per_Stage);
                    currentBO.UCPThvacOutConfig_Item52 = Convert.ToSingle(ucHvacFanF1.Min_Stage_Time);
                    currentBO.UCPThvacOutConfig_Item62 = Convert.ToSingle(ucHvacFanF1.Stage1_Max);
                    currentBO.UCPThvacOutConfig_Item72 = Convert.ToSingle(ucHvacFanF1.Stage2_Max);
                }
            }

            if (currentBO.UCPThvacOutConfig_Output_Type3_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // F2 and F3 follow F1's pattern with their own fields (3 and 4) and sub-controls.
                currentBO.DigitalOutputUsage_F2 = ddlHvacOutConfig2.SelectedValue;
                if (currentBO.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec3 = Convert.ToByte(ucHvac2PF2.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item53 = Convert.ToSingle(ucHvac2PF2.Pwm_Cycle_Time);
                    currentBO.UCPThvacOutConfig_Item63 = Convert.ToSingle(ucHvac2PF2.Pwm_Cut_Off);
                    currentBO.UCPThvacOutConfig_Item23 = Convert.ToSingle(ucHvac2PF2.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item43 = Convert.ToSingle(ucHvac2PF2.Flush_Duration);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec3 = Convert.ToByte(ucHvacFanF2.Startup_Peak_Stage);
                    currentBO.UCPThvacOutConfig_Item23 = Convert.ToSingle(ucHvacFanF2.Startup_Peak_Duration);
                    currentBO.UCPThvacOutConfig_Item43 = Convert.ToSingle(ucHvacFanF2.Stage_Per_Stage);
                    currentBO.UCPThvacOutConfig_Item53 = Convert.ToSingle(ucHvacFanF2.Min_Stage_Time);
                    currentBO.UCPThvacOutConfig_Item63 = Convert.ToSingle(ucHvacFanF2.Stage1_Max);
                    currentBO.UCPThvacOutConfig_Item73 = Convert.ToSingle(ucHvacFanF2.Stage2_Max);
                }
            }

            if (currentBO.UCPThvacOutConfig_Output_Type4_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.DigitalOutputUsage_F3 = ddlHvacOutConfig3.SelectedValue;
                if (currentBO.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec4 = Convert.ToByte(ucHvac2PF3.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item54 = Convert.ToSingle(ucHvac2PF3.Pwm_Cycle_Time);
                    currentBO.UCPThvacOutConfig_Item64 = Convert.ToSingle(ucHvac2PF3.Pwm_Cut_Off);
                    currentBO.UCPThvacOutConfig_Item24 = Convert.ToSingle(ucHvac2PF3.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item44 = Convert.ToSingle(ucHvac2PF3.Flush_Duration);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec4 = Convert.ToByte(ucHvacFanF3.Startup_Peak_Stage);
                    currentBO.UCPThvacOutConfig_Item24 = Convert.ToSingle(ucHvacFanF3.Startup_Peak_Duration);
                    currentBO.UCPThvacOutConfig_Item44 = Convert.ToSingle(ucHvacFanF3.Stage_Per_Stage);
                    currentBO.UCPThvacOutConfig_Item54 = Convert.ToSingle(ucHvacFanF3.Min_Stage_Time);
                    currentBO.UCPThvacOutConfig_Item64 = Convert.ToSingle(ucHvacFanF3.Stage1_Max);
                    currentBO.UCPThvacOutConfig_Item74 = Convert.ToSingle(ucHvacFanF3.Stage2_Max);
                }
			}

            if (currentBO.UCPThvacOutConfig_Output_Type5_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Y outputs convert the dropdown byte through ToHvac_Out_Type_T before storing it,
                // like the K1 handler does.
                currentBO.UCPThvacOutConfig_Output_Type5 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig4.SelectedValue));
                if (currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec5 = Convert.ToByte(ucHvac2PY1.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item55 = Convert.ToSingle(ucHvac2PY1.Pwm_Cycle_Time);
                    currentBO.UCPThvacOutConfig_Item65 = Convert.ToSingle(ucHvac2PY1.Pwm_Cut_Off);
                    currentBO.UCPThvacOutConfig_Item25 = Convert.ToSingle(ucHvac2PY1.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item45 = Convert.ToSingle(ucHvac2PY1.Flush_Duration);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P)))
                {
                    // Three-point variant: Item55 and Item65 hold drive time and calibration
                    // interval instead of the PWM values, and Calib_Function5 is written only
                    // here.
                    currentBO.UCPThvacOutConfig_IO_Spec5 = Convert.ToByte(ucHvac3PY1.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item55 = Convert.ToSingle(ucHvac3PY1.Drive_Time);
                    currentBO.UCPThvacOutConfig_Item65 = Convert.ToSingle(ucHvac3PY1.Calib_After_Cycle);
                    currentBO.UCPThvacOutConfig_Item25 = Convert.ToSingle(ucHvac3PY1.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item45 = Convert.ToSingle(ucHvac3PY1.Flush_Duration);
                    currentBO.UCPThvacOutConfig_Calib_Function5 = Convert.ToByte(ucHvac3PY1.Calib_Function);
                }
            }

			if (currentBO.UCPThvacOutConfig_Output_Type6_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
				// Y2 supports only the two-point variant, so no other branch follows.
				currentBO.UCPThvacOutConfig_Output_Type6 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig5.SelectedValue));
				if (currentBO.UCPThvacOutConfig_Output_Type6.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
					currentBO.UCPThvacOutConfig_IO_Spec6 = Convert.ToByte(ucHvac2PY2.IO_Spec);
					currentBO.UCPThvacOutConfig_Item56 = Convert.ToSingle(ucHvac2PY2.Pwm_Cycle_Time);
					currentBO.UCPThvacOutConfig_Item66 = Convert.ToSingle(ucHvac2PY2.Pwm_Cut_Off);
					currentBO.UCPThvacOutConfig_Item26 = Convert.ToSingle(ucHvac2PY2.Maint_Period);
					currentBO.UCPThvacOutConfig_Item46 = Convert.ToSingle(ucHvac2PY2.Flush_Duration);
				}
			}

            if (currentBO.UCPThvacOutConfig_Output_Type7_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                currentBO.UCPThvacOutConfig_Output_Type7 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig6.SelectedValue));
                if (currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec7 = Convert.ToByte(ucHvacContY3.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item27 = Convert.ToSingle(ucHvacContY3.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item47 = Convert.ToSingle(ucHvacContY3.Flush_Duration);
                    currentBO.UCPThvacOutConfig_IO_Range7 = Convert.ToByte(ucHvacContY3.IO_Range);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)))
                {
                    // The fan-continuous variant writes no IO_Spec7, matching BindY3 which does
                    // not pass it to that control.
                    currentBO.UCPThvacOutConfig_Item27 = Convert.ToSingle(ucHvacFanContY3.Startup_Peak_Duration);
                    currentBO.UCPThvacOutConfig_Item47 = Convert.ToSingle(ucHvacFanContY3.Startup_Peak_Value);
                    currentBO.UCPThvacOutConfig_IO_Range7 = Convert.ToByte(ucHvacFanContY3.IO_Range);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W)))
                {
                    // Six-way adds the two sequence position pairs to the continuous fields.
                    currentBO.UCPThvacOutConfig_IO_Spec7 = Convert.ToByte(ucHvac6WY3.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item27 = Convert.ToSingle(ucHvac6WY3.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item47 = Convert.ToSingle(ucHvac6WY3.Flush_Duration);
                    currentBO.UCPThvacOutConfig_IO_Range7 = Convert.ToByte(ucHvac6WY3.IO_Range);
                    currentBO.UCPThvacOutConfig_Seq1MinPos7 = Convert.ToSingle(ucHvac6WY3.Seq1_Min_Pos);
                    currentBO.UCPThvacOutConfig_Seq1MaxPos7 = Convert.ToSingle(ucHvac6WY3.Seq1_Max_Pos);
                    currentBO.UCPThvacOutConfig_Seq2MinPos7 = Convert.ToSingle(ucHvac6WY3.Seq2_Min_Pos);
                    currentBO.UCPThvacOutConfig_Seq2MaxPos7 = Convert.ToSingle(ucHvac6WY3.Seq2_Max_Pos);
                }
            }

			if (currentBO.UCPThvacOutConfig_Output_Type8_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
				// Y4 mirrors Y3 with the fields ending in 8.
				currentBO.UCPThvacOutConfig_Output_Type8 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig7.SelectedValue));
				if (currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT)))
                {
					currentBO.UCPThvacOutConfig_IO_Spec8 = Convert.ToByte(ucHvacContY4.IO_Spec);
					currentBO.UCPThvacOutConfig_Item28 = Convert.ToSingle(ucHvacContY4.Maint_Period);
					currentBO.UCPThvacOutConfig_Item48 = Convert.ToSingle(ucHvacContY4.Flush_Duration);
					currentBO.UCPThvacOutConfig_IO_Range8 = Convert.ToByte(ucHvacContY4.IO_Range);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)))
                {
					currentBO.UCPThvacOutConfig_Item28 = Convert.ToSingle(ucHvacFanContY4.Startup_Peak_Duration);
                    currentBO.UCPThvacOutConfig_Item48 = Convert.ToSingle(ucHvacFanContY4.Startup_Peak_Value);
                    currentBO.UCPThvacOutConfig_IO_Range8 = Convert.ToByte(ucHvacFanContY4.IO_Range);
                }
                else if (currentBO.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W)))
                {
                    currentBO.UCPThvacOutConfig_IO_Spec8 = Convert.ToByte(ucHvac6WY4.IO_Spec);
                    currentBO.UCPThvacOutConfig_Item28 = Convert.ToSingle(ucHvac6WY4.Maint_Period);
                    currentBO.UCPThvacOutConfig_Item48 = Convert.ToSingle(ucHvac6WY4.Flush_Duration);
                    currentBO.UCPThvacOutConfig_IO_Range8 = Convert.ToByte(ucHvac6WY4.IO_Range);
                    currentBO.UCPThvacOutConfig_Seq1MinPos8 = Convert.ToSingle(ucHvac6WY4.Seq1_Min_Pos);
                    currentBO.UCPThvacOutConfig_Seq1MaxPos8 = Convert.ToSingle(ucHvac6WY4.Seq1_Max_Pos);
                    currentBO.UCPThvacOutConfig_Seq2MinPos8 = Convert.ToSingle(ucHvac6WY4.Seq2_Min_Pos);
                    currentBO.UCPThvacOutConfig_Seq2MaxPos8 = Convert.ToSingle(ucHvac6WY4.Seq2_Max_Pos);
                }
            }
        }

        /// <summary>
        /// Saves the configuration: control values are copied into the business object, then it is
        /// validated. When invalid, the control is rebound without broken-rule processing and an
        /// exception carrying the processed broken rules is thrown. When valid, the protocol logs
        /// the write start, the business object writes to the device through the session, the
        /// written entities are logged and the control is rebound.
        /// </summary>
        internal void Save()
        {
            SaveState();

			if (((CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid == false)
            {
				// Errors during this rebind are swallowed so the exception thrown below, carrying
				// the broken rules, is the one the caller receives.
				try{
					// Rebinding shows the business object's state after SaveState; false leaves
					// reporting of the rules to the exception below.
					BindData(false);
				}
				catch {}

				throw new ValtevelFachException(LanguageManager.ProcessMessage(((CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
			}

            // Protocol initialisieren
            LanguageManager.UpdateProtocol( Enums.ProtocolAction.StartWriting );
            ucProtocol.BindData();


            try
            {
                // The session property cannot be passed by ref, so it goes through a local and is
                // written back afterwards.
                var currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
			    ((CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject)
			        .Save(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession);
                // The session is updated only after a successful save; on failure the previous
                // session value stays.
                EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
            }
            catch (Exception exception)
            {
                // The failure is logged in the protocol before the exception is passed on to the
                // caller.
                LanguageManager.UpdateProtocol( exception );
                ucProtocol.BindData();

                throw exception;
            }

            // The entities written are logged so the protocol lists what reached the device.
            LanguageManager.UpdateProtocol(((CylenorDL110ConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

			// Rebinding after the write shows the values as the business object now holds them.
			BindData(false);
        }

		/// <summary>
		/// Runs on every request before the postback event handlers. When a business object is in
		/// session, it regenerates the analog and maintenance text box scripts; before the first
		/// bind there is none and nothing happens. Exceptions are shown in a dialog instead of
		/// failing the page.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    // False keeps the limits set by the last full bind or type change and only
                    // writes the posted analog type into the business object and regenerates the
                    // scripts.
                    SetValidRangeAnalogInput(false);

                    // Maintenance boxes get scripts tied to their business property names; unlike
                    // the analog boxes, they have no postback button.
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanStartHour, "UCPTmaintTimeSpan__Start_Hour", true, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanStartMin, "UCPTmaintTimeSpan__Start_Min", true, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanEndHour, "UCPTmaintTimeSpan__Stop_Hour", true, this.Page, businessObject);
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanEndMin, "UCPTmaintTimeSpan__Stop_Min", true, this.Page, businessObject);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
		}

		/// <summary>
		/// Keeps the selected tab across the tab change. On the first call in a request the current
		/// active tab is looked up by ID and stored in _activeTab; that tab is then assigned back
		/// to tcMain.
		/// </summary>
		protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
		{
            try
            {
                // Dynamische TabContainer werden im 'ActiveTabChanged' Event unter Ajax auf den ersten Tab zurückgestellt.
                if (_activeTab == null)
                {
                    var index = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    // When the ID is not found, _activeTab stays null and null is assigned to
                    // ActiveTab below.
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
        /// Handles a new analog type: sets the suffix, then loads type defaults for range, min and
        /// max, then restores and narrows the valid range and clamps. The defaults come first so
        /// the clamping applies to them; entries typed by the user are replaced. Without a session
        /// business object only the suffix changes.
        /// </summary>
        protected void ddlAnalogInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                InitLanguageAnalogInputMinMaxValueSufix();
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    BindAnalogInput(businessObject, true);
                    // The info text is refreshed inside BindAnalogInput through
                    // InitControlsDependenciesAnalogInput.
                    SetValidRangeAnalogInput(true);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlAnalogInputRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the minimum label follows the range; the business object is not updated
                // until SaveState.
                InitLanguageAnalogInputMinValue();
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        /// <summary>
        /// Handles a new K1 type: the business object's union type is switched to the selected
        /// type, then K1 is rebound with defaults for the new variant.
        /// </summary>
        protected void ddlHvacOutConfig0_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    // K1 and the Y outputs pass the converted enum to ChangeUnionType, while the F
                    // outputs pass the dropdown string directly.
                    businessObject.ChangeUnionType_Output_Type1(
                        BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig0.SelectedValue)),
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    BindK1(businessObject, true);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlHvacOutConfig1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    businessObject.ChangeUnionType_Output_Type2(
                        ddlHvacOutConfig1.SelectedValue,
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    // Only F1 is rebound with defaults; F2 and F3 are reselected and their lock
                    // recomputed, since F1's fan stage count can lock them.
                    BindF1_3(businessObject, true, false, false, true, false, false);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlHvacOutConfig2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    businessObject.ChangeUnionType_Output_Type3(
                        ddlHvacOutConfig2.SelectedValue,
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    // The F1 block is skipped; F2's two-point control is rebound with defaults,
                    // and F3 is reselected and its lock recomputed because F2's stage count can
                    // lock it.
                    BindF1_3(businessObject, false, true, false, false, true, false);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlHvacOutConfig3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    businessObject.ChangeUnionType_Output_Type4(
                        ddlHvacOutConfig3.SelectedValue,
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    // F1 is skipped and F2's block still runs, but only its fan control can be
                    // rebound there, using business values; F3 gets defaults.
                    BindF1_3(businessObject, false, false, true, false, false, true);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlHvacOutConfig4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    businessObject.ChangeUnionType_Output_Type5(
                        BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig4.SelectedValue)),
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    // Y1 is rebound with defaults, and the Y2 block runs too so Y2's dropdown is
                    // locked or unlocked by the new Y1 type.
                    BindY1_2(businessObject, true, false, true, false);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlHvacOutConfig5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    businessObject.ChangeUnionType_Output_Type6(
                        BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig5.SelectedValue)),
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    // Y1 is skipped; Y2 is reselected and its two-point control rebound with
                    // defaults.
                    BindY1_2(businessObject, false, true, false, true);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlHvacOutConfig6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    businessObject.ChangeUnionType_Output_Type7(
                        BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig6.SelectedValue)),
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    // True reaches only the six-way Y3 control; the other two variants rebind from
                    // the business values.
                    BindY3(businessObject, true);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlHvacOutConfig7_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var businessObject = EnvironmentHelper.Session.CurrentBusinessObject as CylenorDL110ConfigurationBusiness;
                if (businessObject != null)
                {
                    businessObject.ChangeUnionType_Output_Type8(
                        BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig7.SelectedValue)),
                        EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                    // As with Y3, only the six-way Y4 control receives defaults.
                    BindY4(businessObject, true);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        // die Besondere Konstruktion von Textboxen mit automatischem Postback einer erforderlichen BindingSource-Änderung
        protected void bAnalogInputMinValueChanged_Click(object sender, EventArgs e)
        {
            // Keeps the minimum below the maximum after the minimum was edited: if min is greater
            // than or equal to max, min becomes max minus 1. Example: min 50 and max 40 give min
            // 39; min 40 and max 40 also give 39. Unparsable text ends in the dialog.
            try
            {
                if (Convert.ToSingle(txtAnalogInputMinValue.Text) >= Convert.ToSingle(txtAnalogInputMaxValue.Text))
                {
                    txtAnalogInputMinValue.Text = Convert.ToString(Convert.ToSingle(txtAnalogInputMaxValue.Text) - 1);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }
        protected void bAnalogInputMaxValueChanged_Click(object sender, EventArgs e)
        {
            try
            {
                // Counterpart for an edited maximum: if min is greater than or equal to max, max
                // becomes min plus 1. Example: min 50 and max 40 give max 51.
                if (Convert.ToSingle(txtAnalogInputMinValue.Text) >= Convert.ToSingle(txtAnalogInputMaxValue.Text))
                {
                    txtAnalogInputMaxValue.Text = Convert.ToString(Convert.ToSingle(txtAnalogInputMinValue.Text) + 1);
                }
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        #region WallModuleType, MultisensorType
        protected void ddlWallModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only rows and checkboxes change here; the new type reaches the business object
                // through SaveState. A non-numeric value makes Convert.ToByte throw, which is
                // shown in the dialog.
                InitControlsDependencies_WallModuleType(Convert.ToByte(ddlWallModuleType.SelectedValue));
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }

        protected void ddlMultisensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the wall module handler, this only switches rows; the business object keeps
                // the old type until SaveState.
                InitControlsDependencies_MultisensorType(Convert.ToByte(ddlMultisensorType.SelectedValue));
            }
            catch (Exception exception)
            {
                Dialog.InfoBox(Page, exception.Message);
            }
        }
        #endregion
        #endregion
    }
}
