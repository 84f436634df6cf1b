/*
 * Ties the visibility, enabled state, label texts and valid input ranges of the configuration
 * form's controls to the business object stored in EnvironmentHelper.Session.CurrentBusinessObject
 * and to the current dropdown selections. Access-permission methods show a group's heading rows
 * when at least one of the group's inputs is visible. Dependency methods enable or disable rows
 * from a selected mode or a business-object flag. The SetValidRange methods chain neighbouring
 * setpoints: each reads one text box, writes it onto the business object as another field's
 * minimum or maximum, may clamp that field's text, and then has WebUtilities generate the field's
 * scripts.
 */
using zenneNor.Business;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace zenneNor
{
	public partial class SpaceComfortControllerConfiguration : UserControl
	{
		
		#region init access permissions
		private void InitAccessPermissionGruppeLuftqualitaet()
		{
			// Most controls are tested by access permission alone, but the proportional gain box
			// is tested with IsVisible together with its row trGruppeLuftqualitaet7; one visible
			// input is enough to keep heading rows 1, 8 and 9 shown.
			bool visible = WebUtilities.IsVisibleByAccessPermission(ddlAirQualMode)
								  || WebUtilities.IsVisibleByAccessPermission(txtIaqSetpoint)
								  || WebUtilities.IsVisibleByAccessPermission(txtAirQualParams2VMin)
								  || WebUtilities.IsVisibleByAccessPermission(txtAirQualParams2VMax)
								  || WebUtilities.IsVisibleByAccessPermission(txtAirQualDelay)
								  || WebUtilities.IsVisible(txtAirQualParams2ProportionalGain, trGruppeLuftqualitaet7);

			WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet1, visible);
			WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet8, visible);
			WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet9, visible);
		}
		#endregion

		#region init controlls dependencies
		private void InitControlsDependencies_AirQualParams()
		{
			// Rows 3 and 7 are enabled only while the air quality mode is AQM_OCC; any other
			// selection disables both.
			bool enable = BaseLNSEnums.IsEqualTo(ddlAirQualMode.SelectedValue, BaseLNSEnums.Aq_Mode_T.AQM_OCC);

			WebUtilities.InitControlInternalDependencies(trGruppeLuftqualitaet3, enable);
			WebUtilities.InitControlInternalDependencies(trGruppeLuftqualitaet7, enable);

			// The flag is reused with a new meaning (AQM_IAQ selected); it picks message keys
			// 148/149 for the two labels, and any other mode gets keys 138/139.
			enable = BaseLNSEnums.IsEqualTo(ddlAirQualMode.SelectedValue, BaseLNSEnums.Aq_Mode_T.AQM_IAQ);
			lAirQualParams2VMin.Text = enable ? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148"), String.Empty) : LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("138"), String.Empty);
			lAirQualParams2VMax.Text = enable ? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("149"), String.Empty) : LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("139"), String.Empty);
		}		

		private void InitAdditionalSystemSettings()
		{
			// Re-applies only the dependency step for these four, using the same flag pairs as
			// InitTabsAccessPermission, but without the access-permission call that follows each
			// of them there.
			WebUtilities.InitTabsByInternalDependencies(t9, ucValteVelSystem.IsSummerCompensationUsed);
			WebUtilities.InitTabsByInternalDependencies(t10, ucValteVelSystem.IsWinterCompensationUsed);
			WebUtilities.InitTabsByInternalDependencies(t11, ucValteVelSystem.IsAirQualityUsed);
			WebUtilities.InitTabsByInternalDependencies(t8, ucValteVelSystem.IsNightPurgeUsed);
		}

		private void InitControlsDependencies_KuehlenTrocknung(SpaceComfortControllerConfigurationBusiness currentBO)
		{
			// Reads the flag from the business object passed in, not from the session object.
			bool enable = currentBO.IsFanUsedForCooling;

			WebUtilities.InitControlInternalDependencies(trGruppeSCCKuehlenTrocknung1, enable);
			WebUtilities.InitControlInternalDependencies(trGruppeSCCKuehlenTrocknung2, enable);
		}

		private void InitControlsDependencies_NachtkuehlungTemperaturdifferenz(string value)
		{
			// With NPM_DAMPER rows 2_1, 2_2 and 2 are enabled; with NPM_DAMPER_FAN row 2 and rows
			// 3 to 8 are enabled; any other value, including an empty string, disables every row
			// here.
			bool enableDierenceWinter = BaseLNSEnums.IsEqualTo(value, BaseLNSEnums.Night_Purge_Mode_T.NPM_DAMPER);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung2_1, enableDierenceWinter);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung2_2, enableDierenceWinter);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung2, enableDierenceWinter || BaseLNSEnums.IsEqualTo(value, BaseLNSEnums.Night_Purge_Mode_T.NPM_DAMPER_FAN));

			bool enable = BaseLNSEnums.IsEqualTo(value, BaseLNSEnums.Night_Purge_Mode_T.NPM_DAMPER_FAN);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung3, enable);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung4, enable);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung5, enable);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung6, enable);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung7, enable);
			WebUtilities.InitControlInternalDependencies(trGruppeNachtkuehlung8, enable);
		}

		private void InitAccessPermissionGruppeLuefter()
		{
			// The two dropdowns are checked by permission alone and each text box together with
			// its row; the heading rows 1 and 10 stay visible if any one of them is visible.
			bool visible = WebUtilities.IsVisibleByAccessPermission(ddlLuefterAnsteuerungsstrategie)
							  || WebUtilities.IsVisibleByAccessPermission(ddlLuefterAnzahlStufen)
							  || WebUtilities.IsVisible(txtLuefterMindestlaufzeitStufe, trGruppeLuefter4)
							  || WebUtilities.IsVisible(txtLuefterHystereseStufe, trGruppeLuefter5)
							  || WebUtilities.IsVisible(txtLuefterHystereseStufeGrad, trGruppeLuefter6)
							  || WebUtilities.IsVisible(txtLuefterStartwertStufe1, trGruppeLuefter7)
							  || WebUtilities.IsVisible(txtLuefterStartwertStufe2, trGruppeLuefter8)
							  || WebUtilities.IsVisible(txtLuefterStartwertStufe3, trGruppeLuefter9);

			WebUtilities.InitControlAccessPermission(trGruppeLuefter1, visible);
			WebUtilities.InitControlAccessPermission(trGruppeLuefter10, visible);
		}

		private void InitTabsAccessPermission()
		{
			// Cleared first so that entries recorded by an earlier call do not stay in the session
			// list when the tabs are evaluated again.
			EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Clear();

			// Stays empty and is shared by every call below; only the first call gets a non-empty
			// ignore list, taken from ucValteVelSystem.
			List<string> ignoreRows = new List<string>();
			// Direct cast: the session must hold this business type, otherwise an
			// InvalidCastException is thrown, and a null session object fails at the first
			// property read below.
			SpaceComfortControllerConfigurationBusiness conf = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			WebUtilities.InitTabsAccessPermission(tValteVelFunction, ucValteVelSystem.TblValteVelSystem, ucValteVelSystem.IgnoreRows);
			WebUtilities.InitTabsAccessPermission(t3, tbl3, ignoreRows);
			// For each dependent entry the internal-dependency call comes before the
			// access-permission call for the same pair; new entries should follow that order.
			WebUtilities.InitTabsByInternalDependencies(t4, conf.IsOutdoorAirDamperUsed);
			WebUtilities.InitTabsAccessPermission(t4, tbl4, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t5, conf.IsHeatingSystem);
			WebUtilities.InitTabsAccessPermission(t5, tbl5, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t6, conf.IsCoolingSystem);
			WebUtilities.InitTabsAccessPermission(t6, tbl6, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t7, tbl7, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t8, ucValteVelSystem.IsNightPurgeUsed);
			WebUtilities.InitTabsAccessPermission(t8, tbl8, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t9, ucValteVelSystem.IsSummerCompensationUsed);
			WebUtilities.InitTabsAccessPermission(t9, tbl9, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t10, ucValteVelSystem.IsWinterCompensationUsed);
			WebUtilities.InitTabsAccessPermission(t10, tbl10, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t11, ucValteVelSystem.IsAirQualityUsed);
			WebUtilities.InitTabsAccessPermission(t11, tbl11, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t12, conf.IsFanUsed);
			WebUtilities.InitTabsAccessPermission(t12, tbl12, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t13, tbl13, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t14, tbl14, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t15, tbl15, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t16, tbl16, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t17, tbl17, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t18, tbl18, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t19, conf.IsFanUsed);
			WebUtilities.InitTabsAccessPermission(t19, tbl19, ignoreRows);
			WebUtilities.InitTabsAccessPermission(t20, tbl20, ignoreRows);
			WebUtilities.InitTabsByInternalDependencies(t21, conf.IsElecHeaterUsed);
			WebUtilities.InitTabsAccessPermission(t21, tbl21, ignoreRows);

			// The first visible tab is made active before HideTabs runs, and the value HideTabs
			// returns is stored in CopyDataGroups.
			WebUtilities.SetFirstVisibleTabAsActive(tcMain);
			CopyDataGroups = WebUtilities.HideTabs(tcMain);
		}
		#endregion

		#region init general

		/// <summary>
		/// A null or empty import does nothing. Otherwise the values are written into the session
		/// business object, the function entities are fetched again from its UCPTconfigState as
		/// read after the import, and the form is rebound through the bool overload.
		/// </summary>
		internal void BindData(IEnumerable<XElement> importParams)
		{
			if (importParams != null && importParams.Any())
			{
				SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

				XmlUtilities.ImportXMLValues(configuration, importParams);

				ValteVelFunctionEntity.FetchValteVelFunctionEntities(configuration.UCPTconfigState, false, configuration, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter);

				BindData(true);
			}
		}

		/// <summary>
		/// The protocol is updated before ucProtocol rebinds, so the bound protocol already
		/// contains the copied entities.
		/// </summary>
		internal void CompleteCopy(CopiedEntityListe copiedEntities)
		{
			LanguageManager.UpdateProtocol(copiedEntities);

			ucProtocol.BindData();

			// Message key 34 is used by default; key 35 replaces it and the protocol tab is
			// activated only when the copy reports errors.
			string message = "34";

			if (copiedEntities.ContainErrors)
			{
				WebUtilities.ActivateProtocolTab(tcMain);
				message = "35";
			}
			Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(message, true), String.Empty));
		}
		#endregion

		#region set validity range of textboxes
		/// <summary>
		/// Heating chain, step one: the standby heat maximum becomes the comfort heat value and a
		/// larger standby value is clamped down. Example: comfort 21, standby 23 gives a maximum of
		/// 21 and standby text "21". Non-numeric text makes Convert.ToSingle throw a
		/// FormatException. With setRange false the range is left as it is and only the scripts are
		/// generated.
		/// </summary>
		private void SetValidRangeStandbyHeat(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.SCPTsetPnts_Standby_Heat_MaxValue = Convert.ToSingle(txtHeizenKomfortTemperatur.Text);

				if (Convert.ToSingle(txtHeizenStandbyTemperatur.Text) > configuration.SCPTsetPnts_Standby_Heat_MaxValue)
				{
					txtHeizenStandbyTemperatur.Text = Convert.ToString(configuration.SCPTsetPnts_Standby_Heat_MaxValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtHeizenStandbyTemperatur, "SCPTsetPnts_Standby_Heat", false, this.Page, configuration, setRange, bHeizenStandbyTemperaturChanged);
		}

		/// <summary>
		/// Next step: the economy heat maximum is taken from the standby heat text and a larger
		/// economy value is clamped to it.
		/// </summary>
		private void SetValidRangeUnoccupiedHeat(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.SCPTsetPnts_Unoccupied_Heat_MaxValue = Convert.ToSingle(txtHeizenStandbyTemperatur.Text);

				if (Convert.ToSingle(txtHeizenEconomyTemperatur.Text) > configuration.SCPTsetPnts_Unoccupied_Heat_MaxValue)
				{
					txtHeizenEconomyTemperatur.Text = Convert.ToString(configuration.SCPTsetPnts_Unoccupied_Heat_MaxValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtHeizenEconomyTemperatur, "SCPTsetPnts_Unoccupied_Heat", false, this.Page, configuration, setRange, bHeizenEconomyTemperaturChanged);
		}

		/// <summary>
		/// The building-protection heat maximum follows the economy heat text, but the protection
		/// text is not clamped, and no changed-flag is passed to the script generator.
		/// </summary>
		private void SetValidRangeProtSetptHeat(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.UCPTprotSetptHeat_MaxValue = Convert.ToSingle(txtHeizenEconomyTemperatur.Text);
			}

			WebUtilities.GenerateScriptsTextBox(txtHeizenGebaeudeschutz, "UCPTprotSetptHeat", false, this.Page, configuration, setRange);
		}

		/// <summary>
		/// Cooling uses minimums instead: comfort cool may not go below comfort heat. Example: heat
		/// comfort 21 and cool comfort 20 set the minimum to 21 and the cool text to "21".
		/// </summary>
		private void SetValidRangeOccupiedCool(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.SCPTsetPnts_Occupied_Cool_MinValue = Convert.ToSingle(txtHeizenKomfortTemperatur.Text);

				if (Convert.ToSingle(txtKuehlenKomfortTemperatur.Text) < configuration.SCPTsetPnts_Occupied_Cool_MinValue)
				{
					txtKuehlenKomfortTemperatur.Text = Convert.ToString(configuration.SCPTsetPnts_Occupied_Cool_MinValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtKuehlenKomfortTemperatur, "SCPTsetPnts_Occupied_Cool", false, this.Page, configuration, setRange, bKuehlenKomfortTemperaturChanged);
		}

		/// <summary>
		/// Standby cool minimum is the comfort cool text; a smaller standby value is raised to it.
		/// </summary>
		private void SetValidRangeStandbyCool(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.SCPTsetPnts_Standby_Cool_MinValue = Convert.ToSingle(txtKuehlenKomfortTemperatur.Text);

				if (Convert.ToSingle(txtKuehlenStandbyTemperatur.Text) < configuration.SCPTsetPnts_Standby_Cool_MinValue)
				{
					txtKuehlenStandbyTemperatur.Text = Convert.ToString(configuration.SCPTsetPnts_Standby_Cool_MinValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtKuehlenStandbyTemperatur, "SCPTsetPnts_Standby_Cool", false, this.Page, configuration, setRange, bKuehlenStandbyTemperaturChanged);
		}

		/// <summary>
		/// Economy cool minimum is the standby cool text; a smaller economy value is raised to it.
		/// </summary>
		private void SetValidRangeUnoccupiedCool(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.SCPTsetPnts_Unoccupied_Cool_MinValue = Convert.ToSingle(txtKuehlenStandbyTemperatur.Text);

				if (Convert.ToSingle(txtKuehlenEconomyTemperatur.Text) < configuration.SCPTsetPnts_Unoccupied_Cool_MinValue)
				{
					txtKuehlenEconomyTemperatur.Text = Convert.ToString(configuration.SCPTsetPnts_Unoccupied_Cool_MinValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtKuehlenEconomyTemperatur, "SCPTsetPnts_Unoccupied_Cool", false, this.Page, configuration, setRange, bKuehlenEconomyTemperaturChanged);
		}

		/// <summary>
		/// The protection cool minimum follows the economy cool text without clamping the
		/// protection text.
		/// </summary>
		private void SetValidRangeProtSetptCool(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.UCPTprotSetptCool_MinValue = Convert.ToSingle(txtKuehlenEconomyTemperatur.Text);
			}

			WebUtilities.GenerateScriptsTextBox(txtKuehlenGebaeudeschutz, "UCPTprotSetptCool", false, this.Page, configuration, setRange);
		}

		/// <summary>
		/// The frost alarm maximum is taken from the comfort heat text, and a larger frost value is
		/// clamped down to it.
		/// </summary>
		private void SetValidRangeProtSetptFrost(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				configuration.UCPTprotSetptFrost_MaxValue = Convert.ToSingle(txtHeizenKomfortTemperatur.Text);

				if (Convert.ToSingle(txtGebaeudeschutzFrostalarmierung.Text) > configuration.UCPTprotSetptFrost_MaxValue)
				{
					txtGebaeudeschutzFrostalarmierung.Text = Convert.ToString(configuration.UCPTprotSetptFrost_MaxValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtGebaeudeschutzFrostalarmierung, "UCPTprotSetptFrost", false, this.Page, configuration, setRange);
		}
		#endregion

		#region heizen/ kuehlen
		private void InitHeizenNachlaufzeitEnabled()
		{
			SpaceComfortControllerConfigurationBusiness currentBO = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
			// When permission does not allow enabling, Enabled is left untouched here.
			if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTheatTi_AccessPermission, currentBO.UCPTheatTi_FunctionEntity))
			{
				// Exact string comparison: only the texts "0" and "65535" disable the box, so
				// forms such as "0.0" or " 0" keep it enabled.
				txtNachlaufzeitHeizen.Enabled = txtNachlaufzeitHeizen.Text.Equals("0") || txtNachlaufzeitHeizen.Text.Equals("65535") ? false : true;
			}
		}

		private void InitKuehlenNachlaufzeitEnabled()
		{
			SpaceComfortControllerConfigurationBusiness currentBO = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
			// Same rule as for heating, using the cooling permission and function entity.
			if (WebUtilities.IsEnabledByAccessPermission(currentBO.UCPTcoolTi_AccessPermission, currentBO.UCPTcoolTi_FunctionEntity))
			{
				txtNachlaufzeitKuehlen.Enabled = txtNachlaufzeitKuehlen.Text.Equals("0") || txtNachlaufzeitKuehlen.Text.Equals("65535") ? false : true;
			}
		}

		private void InitSCCKuehlenBetauung()
		{
			// The as-cast makes a null or different session object skip the initialisation instead
			// of throwing.
			SpaceComfortControllerConfigurationBusiness bo = EnvironmentHelper.Session.CurrentBusinessObject as SpaceComfortControllerConfigurationBusiness;
			if (bo != null)
			{
				// bool.ToString() gives "True" or "False", lowered here to "true" or "false" for
				// the isAux argument.
				LanguageManager.InitLanguageOfControl(ddlSCCKuehlenBetauung, false, "isAux", bo.IsSecondaryCoolingSystemUsed.ToString().ToLower());
			}
		}
		#endregion


		#region Anlagenstart

		/// <summary>
		/// Ermöglicht das Ein- und Ausblenden von Anlagenstart-Parametern.  
		/// </summary>
		private void InitControlsDependenciesStartoptimierung()
		{
			// Direct cast: the session object must be of this business type.
			SpaceComfortControllerConfigurationBusiness ucpt = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
			BaseLNSEnums.Hvac_T modus = BaseLNSEnums.ToHvac_T(ddlStartoptimierungModus.SelectedValue);
			// True only when the selected value converts to byte 1; a non-numeric value or one
			// outside 0 to 255 makes Convert.ToByte throw.
			bool selflearning = Convert.ToByte(ddlStartoptimierungSelbstlernend.SelectedValue).Equals(Convert.ToByte(1));

			// Row 5 is enabled for HVAC_AUTO or HVAC_COOL, and row 6 below for HVAC_AUTO or
			// HVAC_HEAT.
			bool visible = modus.Equals(BaseLNSEnums.Hvac_T.HVAC_AUTO) || modus.Equals(BaseLNSEnums.Hvac_T.HVAC_COOL);
			WebUtilities.InitControlInternalDependencies(trGruppeStartoptimierung5, visible);

			visible = modus.Equals(BaseLNSEnums.Hvac_T.HVAC_AUTO) || modus.Equals(BaseLNSEnums.Hvac_T.HVAC_HEAT);
			WebUtilities.InitControlInternalDependencies(trGruppeStartoptimierung6, visible);

			InitLanguageStartoptimierungAufheizrateAbkuehlrate();

			visible = modus.Equals(BaseLNSEnums.Hvac_T.HVAC_AUTO) || modus.Equals(BaseLNSEnums.Hvac_T.HVAC_COOL);
			// Rows 7 and 8 start from the mode rule; when the heat rate is available, a matching
			// mode is further limited by the self-learning choice. Example: HVAC_AUTO, rate
			// available, self-learning 0, so row 7 is disabled. Both rows test the heat rate
			// availability flag.
			if (visible && ucpt.UCPTstartOptRates_HeatRate_IsAvailable)
			{
				visible = selflearning;//CylenorCALCSelflearning ist ausschlaggebend
			}
			WebUtilities.InitControlInternalDependencies(trGruppeStartoptimierung7, visible);

			visible = modus.Equals(BaseLNSEnums.Hvac_T.HVAC_AUTO) || modus.Equals(BaseLNSEnums.Hvac_T.HVAC_HEAT);
			if (visible && ucpt.UCPTstartOptRates_HeatRate_IsAvailable)
			{
				visible = selflearning;//CylenorCALCSelflearning ist ausschlaggebend
			}
			WebUtilities.InitControlInternalDependencies(trGruppeStartoptimierung8, visible);

			//aufheizrate/abkuehlrate darf nicht, wenn selbstlernend, veraenderbar sein
			if (ucpt.UCPTstartOptRates_HeatRate_IsAvailable)
			{
				// Chained assignment: both rate boxes are disabled whenever the heat rate is
				// available, whatever the self-learning selection is.
				txtStartoptimierungAufheizrate.Enabled =
				txtStartoptimierungAbkuehlrate.Enabled = false;
			}

			//gruppe zeitliches entkoppeln, wenn Starttyp OFF aktiviert ist!
			visible = !modus.Equals(BaseLNSEnums.Hvac_T.HVAC_OFF);
			// Rows 2 to 4 are disabled only for HVAC_OFF; every other mode enables them.
			WebUtilities.InitControlInternalDependencies(trGruppeStartoptimierung2, visible);
			WebUtilities.InitControlInternalDependencies(trGruppeStartoptimierung3, visible);
			WebUtilities.InitControlInternalDependencies(trGruppeStartoptimierung4, visible);
		}
		#endregion

		#region Nachtkühlung

		private string InitNachtkuehlung()
		{
			// Returned unchanged when there is no business object, no allowed-value list, or an
			// empty list.
			string value = String.Empty;

			SpaceComfortControllerConfigurationBusiness conf = EnvironmentHelper.Session.CurrentBusinessObject as SpaceComfortControllerConfigurationBusiness;
			// A null allowed-value list makes the dropdown initialise without a value list; an
			// empty list is still passed on.
			if (conf != null && conf.UCPTnightPrgMode_FunctionEntity.AllowedValues != null)
			{
				LanguageManager.InitLanguageOfControl(ddlNachtkuehlungModus, false, conf.UCPTnightPrgMode_FunctionEntity.AllowedValues);

				if (conf.UCPTnightPrgMode_FunctionEntity.AllowedValues.Count > 0)
				{
					// The first allowed value is returned to the caller.
					value = conf.UCPTnightPrgMode_FunctionEntity.AllowedValues[0];
				}

			}
			else
			{
				LanguageManager.InitLanguageOfControl(ddlNachtkuehlungModus, false);
			}

			return value;
		}
		#endregion

		#region Summerkompensation

		private void BindSommerCompensation(string value, bool isSummerCompensationUsed)
		{
			// When the compensation is not used the text is cleared, whatever value is passed in.
			txtSommerkompensationMaxSollwertverschiebung.Text = isSummerCompensationUsed ? value : String.Empty;
		}

		private void SetValidRangeSommerCompensation(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				// The lower bound of the summer maximum comes from the summer start temperature;
				// the maximum text itself is not clamped.
				configuration.UCPTsummerComp_Max_Temp_MinValue = Convert.ToSingle(txtSommerkompensationStartTemp.Text);
			}

			WebUtilities.GenerateScriptsTextBox(txtSommerkompensationMaxVerschiebung, "UCPTsummerComp_Max_Temp", false, this.Page, configuration, setRange);
		}

		#endregion

		#region Wintercompensation

		private void BindWinterCompensation(string value, bool isWinterCompensationUsed)
		{
			txtWinterkompensationMaxSollwertverschiebung.Text = isWinterCompensationUsed ? value : String.Empty;
		}

		private void SetValidRangeWinterCompensation(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				// For winter the start temperature sets an upper bound instead, again without
				// clamping the text.
				configuration.UCPTwinterComp_Max_Temp_MaxValue = Convert.ToSingle(txtWinterkompensationStartTemp.Text);
			}

			WebUtilities.GenerateScriptsTextBox(txtWinterkompensationMaxVerschiebung, "UCPTwinterComp_Max_Temp", false, this.Page, configuration, setRange);
		}

		#endregion

		#region Luftqualität
		private void BindHeartbeatNviScSpaceIAQ(string value)
		{
			// Permission is applied first; the checkbox can then only disable the box further and
			// never enables one that permission has disabled.
			WebUtilities.InitControlAccessPermission(txtHeartbeatNviScSpaceIAQ, cbHeartbeatNviScSpaceIAQ);

			if (txtHeartbeatNviScSpaceIAQ.Enabled)
			{
				txtHeartbeatNviScSpaceIAQ.Enabled = cbHeartbeatNviScSpaceIAQ.Checked;
			}

			// Unchecking the checkbox clears the text, so the value is kept only while the
			// heartbeat is active.
			txtHeartbeatNviScSpaceIAQ.Text = cbHeartbeatNviScSpaceIAQ.Checked ? value : String.Empty;
		}
		#endregion

		#region Lüfter

		private void SetValidRangeFanGradiationStage1(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				// With more than one stage, stage 1 may not exceed the stage 2 start value; with
				// one stage the original range is restored. Example: 2 stages, stage 2 "40" and
				// stage 1 "50" give a maximum of 40 and stage 1 text "40".
				if (Convert.ToByte(ddlLuefterAnzahlStufen.SelectedValue) > 0x01)
				{
					configuration.UCPTfanGradiation_Stage1_MaxValue = Convert.ToSingle(txtLuefterStartwertStufe2.Text);
				}
				else
				{
					configuration.RestoreOriginalValidRange_FanGradiation_Stage1();
				}

				if (Convert.ToSingle(txtLuefterStartwertStufe1.Text) > configuration.UCPTfanGradiation_Stage1_MaxValue)
				{
					// Clamping always runs, also after the range was restored.
					txtLuefterStartwertStufe1.Text = Convert.ToString(configuration.UCPTfanGradiation_Stage1_MaxValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtLuefterStartwertStufe1, "UCPTfanGradiation_Stage1", false, this.Page, configuration, setRange);
		}

		private void SetValidRangeFanGradiationStage2(bool setRange)
		{
			SpaceComfortControllerConfigurationBusiness configuration = (SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

			if (setRange)
			{
				// Stage 2 is bounded by stage 3 only when more than two stages are selected;
				// otherwise its original range is restored before the same clamping.
				if (Convert.ToByte(ddlLuefterAnzahlStufen.SelectedValue) > 0x02)
				{
					configuration.UCPTfanGradiation_Stage2_MaxValue = Convert.ToSingle(txtLuefterStartwertStufe3.Text);
				}
				else
				{
					configuration.RestoreOriginalValidRange_FanGradiation_Stage2();
				}

				if (Convert.ToSingle(txtLuefterStartwertStufe2.Text) > configuration.UCPTfanGradiation_Stage2_MaxValue)
				{
					txtLuefterStartwertStufe2.Text = Convert.ToString(configuration.UCPTfanGradiation_Stage2_MaxValue);
				}
			}

			WebUtilities.GenerateScriptsTextBox(txtLuefterStartwertStufe2, "UCPTfanGradiation_Stage2", false, this.Page, configuration, setRange, bLuefterStartwertStufe2Changed);
		}

		private void InitControlsDependenciesLuefter()
		{
			// default ausblenden
			WebUtilities.InitControlInternalDependencies(trGruppeLuefter4, false);
			// Rows 4 to 9 are all disabled first, so each call starts from the same state and only
			// the rows that match are enabled again.
			WebUtilities.InitControlInternalDependencies(trGruppeLuefter5, false);
			WebUtilities.InitControlInternalDependencies(trGruppeLuefter6, false);
			WebUtilities.InitControlInternalDependencies(trGruppeLuefter7, false); ;
			WebUtilities.InitControlInternalDependencies(trGruppeLuefter8, false); ;
			WebUtilities.InitControlInternalDependencies(trGruppeLuefter9, false);

			// The numeric values of the two strategy dropdowns are added and the sum's text is
			// converted to a Fan_Mode_T; a non-numeric selection makes Convert.ToInt32 throw.
			BaseLNSEnums.Fan_Mode_T strategie = BaseLNSEnums.ToFan_Mode_T((Convert.ToInt32(ddlLuefterAnsteuerungsstrategie.SelectedValue) + Convert.ToInt32(ddlLuefterAnsteuerungsstrategie_NO_LOCK.SelectedValue)).ToString());
			if (strategie.Equals(BaseLNSEnums.Fan_Mode_T.FM_SPACE_TEMP) || strategie.Equals(BaseLNSEnums.Fan_Mode_T.FM_SPACE_TEMP_NO_LOCK))
			{
				// Row 5 is enabled for both space-temperature variants, whatever the number of
				// stages.
				WebUtilities.InitControlInternalDependencies(trGruppeLuefter5, true);
			}

			// für Mehrstufenregelung wird die Mindestlaufzeit und Hysterese definiert
			byte stufen = Convert.ToByte(ddlLuefterAnzahlStufen.SelectedValue);
			// Zero stages leaves rows 4 and 6 to 9 disabled. Example: valve-position strategy with
			// 2 stages enables rows 4, 6, 7 and 8, while row 9 needs 3 or more stages.
			if (stufen > 0)
			{
				WebUtilities.InitControlInternalDependencies(trGruppeLuefter4, true);

				if (strategie.Equals(BaseLNSEnums.Fan_Mode_T.FM_VALVE_POS) || strategie.Equals(BaseLNSEnums.Fan_Mode_T.FM_VALVE_POS_NO_LOCK))
				{
					WebUtilities.InitControlInternalDependencies(trGruppeLuefter6, true);
					WebUtilities.InitControlInternalDependencies(trGruppeLuefter7, true);

					if (stufen > 1)
					{
						WebUtilities.InitControlInternalDependencies(trGruppeLuefter8, true);

						if (stufen > 2)
						{
							WebUtilities.InitControlInternalDependencies(trGruppeLuefter9, true);
						}
					}
				}
			}
		}
		#endregion

		private void BindHeartbeatNviScSpaceTemp(string value)
		{
			WebUtilities.InitControlAccessPermission(txtHeartbeatNviScSpaceTemp, cbHeartbeatNviScSpaceTemp);//muss da rein, wegen der Berechtigungsmatrix

			// Same pattern as the air quality heartbeat: the checkbox can only narrow the enabled
			// state that permission gave.
			if (txtHeartbeatNviScSpaceTemp.Enabled)
			{
				txtHeartbeatNviScSpaceTemp.Enabled = cbHeartbeatNviScSpaceTemp.Checked;
			}

			// The text is cleared while the checkbox is unchecked.
			txtHeartbeatNviScSpaceTemp.Text = cbHeartbeatNviScSpaceTemp.Checked ? value : String.Empty;
		}

		private void BindDutyCycleOnTime(string value)
		{
			// Only the text depends on the checkbox here; the enabled state of the box is not
			// changed.
			txtDutyCycleOnTime.Text = cbDutyCycle.Checked ? value : String.Empty;
		}
	}
}
