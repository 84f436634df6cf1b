/*
 * Checks the Space Comfort Controller configuration held in the class's bound-value fields and
 * collects a message for each failure in _brokenRules. Each block that validates a _BV field runs
 * only when that field is non-null, and each failed CheckRange adds two entries: the rejected
 * value under the field's own message key, then a key "2" entry carrying the allowed ranges.
 * Before several checks the method moves a related bound so that paired setpoints keep their
 * order. Cooling minimums are raised to the setpoint below them, and heating maximums are lowered
 * to the setpoint above them. These adjustments happen before CheckRange is called. The list is
 * rebuilt on every call and every block runs to the end, so one call reports all failures at once.
 */
namespace zenneNor.Business
{
	using Echelon;
	using System;
	using System.Collections.Generic;

	public partial class SpaceComfortControllerConfigurationBusiness
	{
		/// <summary>
		/// Returns true only when no rule fails, and leaves the matching messages in _brokenRules
		/// otherwise. No block returns early, so a configuration with several bad values gets all
		/// of its messages in one pass instead of one message per call.
		/// </summary>
		private bool CheckRules()
		{
            // Starts true and is only ever set to false below, so a single failing block makes the
            // whole result false whatever the other blocks find.
            bool result = true;

			// A new list on each call keeps messages from an earlier validation out of this one;
			// code reading _brokenRules after the call sees only this run's failures.
			_brokenRules = new List<string>();

			// The config-state rule depends on its bound value existing: with _UCPTconfigState_BV
			// null, a pending _invalidValue_UCPTconfigState is neither reported nor cleared and
			// stays for a later call.
			if (_UCPTconfigState_BV != null)
			{
				// A non-empty _invalidValue_UCPTconfigState left by earlier code is reported as it
				// stands. CheckValteVelFunction is only called when nothing is pending yet.
				if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
				{
					_invalidValue_UCPTconfigState = CheckValteVelFunction();
				}
				if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
				{
					// Unlike the range checks, this rule adds a single message carrying the
					// pending text, with no key "2" range list after it.
					_brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
					// The pending value is cleared once reported, so the next call re-evaluates
					// CheckValteVelFunction instead of repeating a stale message.
					_invalidValue_UCPTconfigState = string.Empty;
					result = false;
				}
			}

			//*****************************
			// FUNCTION BLOCK INPUT FOR the Space Comfort Controller
			//*****************************
			List<string> listRangeAllowed;

			// listRangeAllowed is shared by every block below; each CheckRange overwrites it
			// through its out parameter, so the key "2" message always lists the range from the
			// check just made. The cooling chain starts here: each cooling setpoint's minimum is
			// tied to the setpoint before it.
			if (_SCPTsetPnts_Occupied_Cool_BV != null)
			{
				// The value is read before the bound is moved and the range is checked, so the
				// message reports the value as it stood at that point.
				object currValue = _SCPTsetPnts_Occupied_Cool_BV.Value;
				// Occupied cooling may not sit below occupied heating: with
				// SCPTsetPnts_Occupied_Heat at 21 and a cooling minimum of 16, the minimum becomes
				// 21 before CheckRange is called. The test is strict, so an equal minimum is left
				// as it is, and this method only ever raises the bound.
				if (SCPTsetPnts_Occupied_Cool_MinValue < SCPTsetPnts_Occupied_Heat)
				{
					SCPTsetPnts_Occupied_Cool_MinValue = SCPTsetPnts_Occupied_Heat;
				}
				if (!_SCPTsetPnts_Occupied_Cool_BV.CheckRange(out listRangeAllowed))
				{
					// The field's own key carries the rejected value, and the next line adds the
					// allowed ranges under key "2"; every failing range check below follows this
					// two-message pattern.
					_brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_SCPTsetPnts_Standby_Cool_BV != null)
			{
				object currValue = _SCPTsetPnts_Standby_Cool_BV.Value;
				// Second link of the chain: the standby cooling minimum is raised to the occupied
				// cooling setpoint, so occupied cooling at 24 with a minimum of 20 makes the
				// minimum 24.
				if (SCPTsetPnts_Standby_Cool_MinValue < SCPTsetPnts_Occupied_Cool)
				{
					SCPTsetPnts_Standby_Cool_MinValue = SCPTsetPnts_Occupied_Cool;
				}
				if (!_SCPTsetPnts_Standby_Cool_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("37", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_SCPTsetPnts_Unoccupied_Cool_BV != null)
			{
				object currValue = _SCPTsetPnts_Unoccupied_Cool_BV.Value;
				// Third link: the unoccupied cooling minimum follows standby cooling, giving the
				// ascending order occupied heat, occupied cool, standby cool, unoccupied cool.
				if (SCPTsetPnts_Unoccupied_Cool_MinValue < SCPTsetPnts_Standby_Cool)
				{
					SCPTsetPnts_Unoccupied_Cool_MinValue = SCPTsetPnts_Standby_Cool;
				}
				if (!_SCPTsetPnts_Unoccupied_Cool_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("38", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTprotSetptCool_BV != null)
			{
				object currValue = _UCPTprotSetptCool_BV.Value;
				// The protection cooling setpoint closes the chain; its minimum is raised to the
				// unoccupied cooling setpoint, which puts it at or above every cooling setpoint
				// before it.
				if (UCPTprotSetptCool_MinValue < SCPTsetPnts_Unoccupied_Cool)
				{
					UCPTprotSetptCool_MinValue = SCPTsetPnts_Unoccupied_Cool;
				}
				if (!_UCPTprotSetptCool_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("39", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_SCPTsetPnts_Occupied_Heat_BV != null)
			{
				// Occupied heating is checked against its own range with no bound moved. The
				// cooling blocks above and the heating blocks below read SCPTsetPnts_Occupied_Heat
				// as a property, so they use it before this block has validated it.
				object currValue = _SCPTsetPnts_Occupied_Heat_BV.Value;
				if (!_SCPTsetPnts_Occupied_Heat_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("32", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_SCPTsetPnts_Standby_Heat_BV != null)
			{
				object currValue = _SCPTsetPnts_Standby_Heat_BV.Value;
				// The heating chain runs downward: the standby heating maximum is lowered to the
				// occupied heating setpoint, so occupied heat 21 with a maximum of 25 makes the
				// maximum 21. This method only ever lowers these maximums.
				if (SCPTsetPnts_Standby_Heat_MaxValue > SCPTsetPnts_Occupied_Heat)
				{
					SCPTsetPnts_Standby_Heat_MaxValue = SCPTsetPnts_Occupied_Heat;
				}
				if (!_SCPTsetPnts_Standby_Heat_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("33", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_SCPTsetPnts_Unoccupied_Heat_BV != null)
			{
				object currValue = _SCPTsetPnts_Unoccupied_Heat_BV.Value;
				// Unoccupied heating is capped at standby heating, keeping unoccupied at or below
				// standby, which is at or below occupied.
				if (SCPTsetPnts_Unoccupied_Heat_MaxValue > SCPTsetPnts_Standby_Heat)
				{
					SCPTsetPnts_Unoccupied_Heat_MaxValue = SCPTsetPnts_Standby_Heat;
				}
				if (!_SCPTsetPnts_Unoccupied_Heat_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("34", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTprotSetptHeat_BV != null)
			{
				object currValue = _UCPTprotSetptHeat_BV.Value;
				// The protection heating maximum is capped at unoccupied heating, the lowest link
				// of the heating chain.
				if (UCPTprotSetptHeat_MaxValue > SCPTsetPnts_Unoccupied_Heat)
				{
					UCPTprotSetptHeat_MaxValue = SCPTsetPnts_Unoccupied_Heat;
				}
				if (!_UCPTprotSetptHeat_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("35", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTprotSetptFrost_BV != null)
			{
				object currValue = _UCPTprotSetptFrost_BV.Value;
				// Frost protection is capped at occupied heating directly rather than at the
				// lowest heating setpoint, so this method places no limit on frost protection
				// relative to the protection heating setpoint.
				if (UCPTprotSetptFrost_MaxValue > SCPTsetPnts_Occupied_Heat)
				{
					UCPTprotSetptFrost_MaxValue = SCPTsetPnts_Occupied_Heat;
				}
				if (!_UCPTprotSetptFrost_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("40", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScManOADamper__UCPTautoOffTime_BV != null)
			{
				// From here on most blocks only test the value against its range with no bound
				// moved; each reports under its own key followed by the key "2" range list.
				object currValue = _NviScManOADamper__UCPTautoOffTime_BV.Value;
				if (!_NviScManOADamper__UCPTautoOffTime_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("64", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanOnAirSupply_BV != null)
			{
				object currValue = _UCPTfanOnAirSupply_BV.Value;
				if (!_UCPTfanOnAirSupply_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("207", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			if (_UCPTeconParams_Setpt_BV != null)
			{
				// The economiser setpoint and minimum are checked separately; no order between
				// them is enforced here.
				object currValue = _UCPTeconParams_Setpt_BV.Value;
				if (!_UCPTeconParams_Setpt_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("215", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTeconParams_Min_BV != null)
			{
				object currValue = _UCPTeconParams_Min_BV.Value;
				if (!_UCPTeconParams_Min_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("216", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}


			//*****************************
			// IAQ CONTROL part
			//*****************************
			if (_UCPTiaqSetpoint_BV != null)
			{
				// The IAQ setpoint has no dependency on the two ventilation limits that follow.
				object currValue = _UCPTiaqSetpoint_BV.Value;
				if (!_UCPTiaqSetpoint_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("141", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTairQualParams2_V_Min_BV != null)
			{
				// Minimum and maximum are range-checked one by one here, and their relation is
				// tested after both blocks.
				object currValue = _UCPTairQualParams2_V_Min_BV.Value;
				if (!_UCPTairQualParams2_V_Min_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("142", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTairQualParams2_V_Max_BV != null)
			{
				object currValue = _UCPTairQualParams2_V_Max_BV.Value;
				if (!_UCPTairQualParams2_V_Max_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("143", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			// This rule has no null guard, so it runs even when neither bound value exists,
			// comparing the property values. Equal values also fail: a minimum of 5 and a maximum
			// of 5 add key 146. Only one message is added, with no range list, since no single
			// allowed range applies.
			if (UCPTairQualParams2_V_Min >= UCPTairQualParams2_V_Max)
			{
				_brokenRules.Add(LanguageKeys.FormatMessageKey("146"));
				result = false;
			}

			if (_UCPTairQualParams2_Proportional_Gain_BV != null)
			{
				object currValue = _UCPTairQualParams2_Proportional_Gain_BV.Value;
				if (!_UCPTairQualParams2_Proportional_Gain_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("145", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTairQualDelay_BV != null)
			{
				object currValue = _UCPTairQualDelay_BV.Value;
				if (!_UCPTairQualDelay_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("144", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScSpaceIAQ__SCPTmaxRcvTime_BV != null)
			{
				object currValue = _NviScSpaceIAQ__SCPTmaxRcvTime_BV.Value;
				// This block passes true as a second argument to CheckRange, as the other
				// receive-time and send-time blocks do; the plain overload is used elsewhere.
				if (!_NviScSpaceIAQ__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("161", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			//*****************************
			// HEAT PID and COOL PID part
			//*****************************
			if (_UCPTheatXp_BV != null)
			{
				// Heating PID parameters are each checked alone; nothing here relates the
				// proportional band to the integral time.
				object currValue = _UCPTheatXp_BV.Value;
				if (!_UCPTheatXp_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("88", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTheatTi_BV != null)
			{
				object currValue = _UCPTheatTi_BV.Value;
				if (!_UCPTheatTi_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("89", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTheatLimitExp_BV != null)
			{
				object currValue = _UCPTheatLimitExp_BV.Value;
				// The heating limit uses the CheckRange overload with true, while the heating
				// auxiliary delay below does not.
				if (!_UCPTheatLimitExp_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("133", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTheatAuxDelay_BV != null)
			{
				object currValue = _UCPTheatAuxDelay_BV.Value;
				if (!_UCPTheatAuxDelay_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("134", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			if (_UCPTcoolXp_BV != null)
			{
				// The cooling PID blocks mirror the heating ones, using keys 90, 91, 135 and 136
				// in place of 88, 89, 133 and 134.
				object currValue = _UCPTcoolXp_BV.Value;
				if (!_UCPTcoolXp_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("90", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTcoolTi_BV != null)
			{
				object currValue = _UCPTcoolTi_BV.Value;
				if (!_UCPTcoolTi_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("91", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTcoolLimitExp_BV != null)
			{
				object currValue = _UCPTcoolLimitExp_BV.Value;
				if (!_UCPTcoolLimitExp_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("135", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTcoolAuxDelay_BV != null)
			{
				object currValue = _UCPTcoolAuxDelay_BV.Value;
				if (!_UCPTcoolAuxDelay_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("136", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanOnCondens_BV != null)
			{
				// Condensation fan value, checked on its own range under key 183.
				object currValue = _UCPTfanOnCondens_BV.Value;
				if (!_UCPTfanOnCondens_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("183", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTstartOpt_Max_Time_BV != null)
			{
				// Start-optimisation maximum time and heating weekend extension are independent
				// range checks with no bound linked between them.
				object currValue = _UCPTstartOpt_Max_Time_BV.Value;
				if (!_UCPTstartOpt_Max_Time_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("47", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTstartOpt_Heat_Weekend_Ext_BV != null)
			{
				object currValue = _UCPTstartOpt_Heat_Weekend_Ext_BV.Value;
				if (!_UCPTstartOpt_Heat_Weekend_Ext_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("48", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			// When the Rates heat-rate bound value is null, the Params low-temperature and
			// high-temperature fields are checked instead. They use the same keys 112 and 113, so
			// the message text is the same whichever pair of fields is present.
			if (_UCPTstartOptRates_HeatRate_BV == null)
			{
				if (_UCPTstartOptParams_HeatRate_LowTemp_BV != null)
				{
					object currValue = _UCPTstartOptParams_HeatRate_LowTemp_BV.Value;
					if (!_UCPTstartOptParams_HeatRate_LowTemp_BV.CheckRange(out listRangeAllowed))
					{
						_brokenRules.Add(LanguageKeys.FormatMessageKey("112", false, Convert.ToString(currValue)));
						_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
						result = false;
					}
				}
				if (_UCPTstartOptParams_CoolRate_HighTemp_BV != null)
				{
					object currValue = _UCPTstartOptParams_CoolRate_HighTemp_BV.Value;
					if (!_UCPTstartOptParams_CoolRate_HighTemp_BV.CheckRange(out listRangeAllowed))
					{
						_brokenRules.Add(LanguageKeys.FormatMessageKey("113", false, Convert.ToString(currValue)));
						_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
						result = false;
					}
				}
			}
            if (_UCPTstartOptRates_HeatRate_BV != null)
            {
                // When the Rates heat-rate value exists it is checked here, and the Params pair
                // above is skipped.
                object currValue = _UCPTstartOptRates_HeatRate_BV.Value;
                if (!_UCPTstartOptRates_HeatRate_BV.CheckRange(out listRangeAllowed))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("112", false, Convert.ToString(currValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
                    result = false;
                }
            }
            // The Rates cool rate has its own null test and does not depend on the heat rate. If
            // the heat-rate value is null but this one exists, both this block and the Params
            // high-temperature block above can add key 113.
            if (_UCPTstartOptRates_CoolRate_BV != null)
            {
                object currValue = _UCPTstartOptRates_CoolRate_BV.Value;
                if (!_UCPTstartOptRates_CoolRate_BV.CheckRange(out listRangeAllowed))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("113", false, Convert.ToString(currValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
                    result = false;
                }
            }
            if (_UCPTdeltaTempNightP_BV != null)
			{
				// Night-purge temperature difference and night-purge fan value are checked
				// separately with no bound tied between them.
				object currValue = _UCPTdeltaTempNightP_BV.Value;
				if (!_UCPTdeltaTempNightP_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("109", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanOnNightPurge_BV != null)
			{
				object currValue = _UCPTfanOnNightPurge_BV.Value;
				if (!_UCPTfanOnNightPurge_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("127", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTsettingHystHigh_Setting_BV != null)
			{
				// High and low hysteresis both report under key 124, so the message shows only the
				// value, not which of the two settings failed.
				object currValue = _UCPTsettingHystHigh_Setting_BV.Value;
				if (!_UCPTsettingHystHigh_Setting_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("124", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTsettingHystLow_Setting_BV != null)
			{
				object currValue = _UCPTsettingHystLow_Setting_BV.Value;
				if (!_UCPTsettingHystLow_Setting_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("124", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTsummerComp_Min_Temp_BV != null)
			{
				// The summer minimum temperature is checked first; the maximum-temperature block
				// then reads UCPTsummerComp_Min_Temp as a property.
				object currValue = _UCPTsummerComp_Min_Temp_BV.Value;
				if (!_UCPTsummerComp_Min_Temp_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("22", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTsummerComp_Max_Temp_BV != null)
			{
				object currValue = _UCPTsummerComp_Max_Temp_BV.Value;
				// The summer maximum temperature may not fall below the minimum: with Min_Temp 26
				// and a lower bound of 20, the bound becomes 26. Because the test is <=, an equal
				// bound is reassigned to the same value, which changes nothing.
				if (UCPTsummerComp_Max_Temp_MinValue <= UCPTsummerComp_Min_Temp)
				{
					UCPTsummerComp_Max_Temp_MinValue = UCPTsummerComp_Min_Temp;
				}
				if (!_UCPTsummerComp_Max_Temp_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("23", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTsummerComp_Max_Offset_BV != null)
			{
				object currValue = _UCPTsummerComp_Max_Offset_BV.Value;
				// The offset uses the CheckRange overload with true, as the winter offset does.
				if (!_UCPTsummerComp_Max_Offset_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("24", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTwinterComp_Min_Temp_BV != null)
			{
				object currValue = _UCPTwinterComp_Min_Temp_BV.Value;
				if (!_UCPTwinterComp_Min_Temp_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("16", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTwinterComp_Max_Temp_BV != null)
			{
				object currValue = _UCPTwinterComp_Max_Temp_BV.Value;
				// Winter compensation runs the other way: the maximum temperature's upper bound is
				// lowered to Min_Temp. With Min_Temp at -10 and an upper bound of 15, the bound
				// becomes -10 before CheckRange is called.
				if (UCPTwinterComp_Max_Temp_MaxValue >= UCPTwinterComp_Min_Temp)
				{
					UCPTwinterComp_Max_Temp_MaxValue = UCPTwinterComp_Min_Temp;
				}
				if (!_UCPTwinterComp_Max_Temp_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("17", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTwinterComp_Max_Offset_BV != null)
			{
				object currValue = _UCPTwinterComp_Max_Offset_BV.Value;
				if (!_UCPTwinterComp_Max_Offset_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("18", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			//*****************************
			// SUPPLY FAN TRIO part
			//*****************************            
			if (_SCPTbypassTime_BV != null)
			{
				// The bypass time and minimum runtime are independent range checks.
				object currValue = _SCPTbypassTime_BV.Value;
				if (!_SCPTbypassTime_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("63", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTminRuntime_BV != null)
			{
				object currValue = _UCPTminRuntime_BV.Value;
				if (!_UCPTminRuntime_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("55", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanHyst_BV != null)
			{
				// Fan hysteresis and fan gradiation hysteresis share key 56, so the message alone
				// does not tell them apart.
				object currValue = _UCPTfanHyst_BV.Value;
				if (!_UCPTfanHyst_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("56", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanGradiation_Hyst_BV != null)
			{
				object currValue = _UCPTfanGradiation_Hyst_BV.Value;
				if (!_UCPTfanGradiation_Hyst_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("56", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanGradiation_Stage1_BV != null)
			{
				object currValue = _UCPTfanGradiation_Stage1_BV.Value;
				// With more than one discrete level, stage 1's maximum is capped at stage 2's
				// setting, so stage 2 at 60 with a maximum of 100 gives a maximum of 60. With one
				// level, the cap is skipped and RestoreOriginalValidRange_FanGradiation_Stage1 is
				// called instead. A cap set by an earlier call would otherwise stay on the
				// property, because this method only lowers it.
				if (UCPTdiscLevels > 1)
				{
					if (UCPTfanGradiation_Stage1_MaxValue >= UCPTfanGradiation_Stage2)
					{
						UCPTfanGradiation_Stage1_MaxValue = UCPTfanGradiation_Stage2;
					}
				}
				else
				{
					RestoreOriginalValidRange_FanGradiation_Stage1();
				}
				if (!_UCPTfanGradiation_Stage1_BV.CheckRange(out listRangeAllowed))
				{
					// The stage number is passed as an extra argument so one key, 57, serves all
					// three stages.
					_brokenRules.Add(LanguageKeys.FormatMessageKey("57", false, Convert.ToString(currValue), "1"));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanGradiation_Stage2_BV != null)
			{
				object currValue = _UCPTfanGradiation_Stage2_BV.Value;
				// Stage 2 is capped at stage 3 only when there are more than two levels; otherwise
				// its range goes through the restore call, as stage 1 does.
				if (UCPTdiscLevels > 2)
				{
					if (UCPTfanGradiation_Stage2_MaxValue >= UCPTfanGradiation_Stage3)
					{
						UCPTfanGradiation_Stage2_MaxValue = UCPTfanGradiation_Stage3;
					}
				}
				else
				{
					RestoreOriginalValidRange_FanGradiation_Stage2();
				}
				if (!_UCPTfanGradiation_Stage2_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("57", false, Convert.ToString(currValue), "2"));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTfanGradiation_Stage3_BV != null)
			{
				// Stage 3 is the top stage, so no cap is applied before its check.
				object currValue = _UCPTfanGradiation_Stage3_BV.Value;
				if (!_UCPTfanGradiation_Stage3_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("57", false, Convert.ToString(currValue), "3"));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTdutyCycle_OnTime_BV != null)
			{
				// The duty-cycle on time uses the CheckRange overload with true; the off-time and
				// run-level blocks below do not.
				object currValue = _UCPTdutyCycle_OnTime_BV.Value;
				if (!_UCPTdutyCycle_OnTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("226", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTdutyCycle_OccOffTime_BV != null)
			{
				object currValue = _UCPTdutyCycle_OccOffTime_BV.Value;
				if (!_UCPTdutyCycle_OccOffTime_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("227", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTdutyCycle_UnoccOffTime_BV != null)
			{
				object currValue = _UCPTdutyCycle_UnoccOffTime_BV.Value;
				if (!_UCPTdutyCycle_UnoccOffTime_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("228", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTdutyCycle_RunLevel_BV != null)
			{
				object currValue = _UCPTdutyCycle_RunLevel_BV.Value;
				if (!_UCPTdutyCycle_RunLevel_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("229", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			/* NVs For Resets
			 */
			if (_NviScSpaceTemp__SCPTmaxRcvTime_BV != null)
			{
				// Each maximum receive time in this group passes true to CheckRange and reports
				// under its own key.
				object currValue = _NviScSpaceTemp__SCPTmaxRcvTime_BV.Value;
				if (!_NviScSpaceTemp__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("78", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScOutdoorTemp__SCPTmaxRcvTime_BV != null)
			{
				object currValue = _NviScOutdoorTemp__SCPTmaxRcvTime_BV.Value;
				if (!_NviScOutdoorTemp__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("79", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScOutdoorTemp__UCPTtimeOutTemp_BV != null)
			{
				// The outdoor temperature timeout uses the plain CheckRange overload, unlike the
				// receive-time block just before it.
				object currValue = _NviScOutdoorTemp__UCPTtimeOutTemp_BV.Value;
				if (!_NviScOutdoorTemp__UCPTtimeOutTemp_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("9", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScDischAirTmp__SCPTmaxRcvTime_BV != null)
			{
				object currValue = _NviScDischAirTmp__SCPTmaxRcvTime_BV.Value;
				if (!_NviScDischAirTmp__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("80", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScSpaceTemp__UCPTmaxRcvTime_BV != null)
			{
				object currValue = _NviScSpaceTemp__UCPTmaxRcvTime_BV.Value;
				if (!_NviScSpaceTemp__UCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("118", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			/* NVs For Override Reset
			 */

			if (_NviScSupplAirTmp__SCPTmaxRcvTime_BV != null)
			{
				// Override-related receive times follow the same pattern as the reset group, with
				// the true overload and one key per input.
				object currValue = _NviScSupplAirTmp__SCPTmaxRcvTime_BV.Value;
				if (!_NviScSupplAirTmp__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("186", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScOccupancy__SCPTmaxRcvTime_BV != null)
			{
				object currValue = _NviScOccupancy__SCPTmaxRcvTime_BV.Value;
				if (!_NviScOccupancy__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("81", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScDewPoint__SCPTmaxRcvTime_BV != null)
			{
				object currValue = _NviScDewPoint__SCPTmaxRcvTime_BV.Value;
				if (!_NviScDewPoint__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("82", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScEnrgyHldOff__SCPTmaxRcvTime_BV != null)
			{
				object currValue = _NviScEnrgyHldOff__SCPTmaxRcvTime_BV.Value;
				if (!_NviScEnrgyHldOff__SCPTmaxRcvTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("83", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			if (_SCPTminDeltaLevel_BV != null)
			{
				// The minimum delta level reports under key "1", next to the key "2" range list.
				object currValue = _SCPTminDeltaLevel_BV.Value;
				if (!_SCPTminDeltaLevel_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			// Comm Timing Configuration
			if (_NvoScHeatOutput__SCPTmaxSendTime_BV != null)
			{
				// Both send-time blocks pass true as the second argument to FormatMessageKey for
				// the value message, where most other value messages pass false. Both also share
				// key 45.
				object currValue = _NvoScHeatOutput__SCPTmaxSendTime_BV.Value;
				if (!_NvoScHeatOutput__SCPTmaxSendTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_SCPTmaxSendTime_BV != null)
			{
				// This second send-time check uses the same key 45 as the heat-output one, so the
				// two failures read alike apart from the value shown.
				object currValue = _SCPTmaxSendTime_BV.Value;
				if (!_SCPTmaxSendTime_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			/* Discharge Temperature Control
			 */
			if (_UCPTdischargeConfig_Heat_Limit_BV != null)
			{
				// Discharge heat limit, cool limit and gain are checked one by one; no order
				// between the two limits is enforced here.
				object currValue = _UCPTdischargeConfig_Heat_Limit_BV.Value;
				if (!_UCPTdischargeConfig_Heat_Limit_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("155", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTdischargeConfig_Cool_Limit_BV != null)
			{
				object currValue = _UCPTdischargeConfig_Cool_Limit_BV.Value;
				if (!_UCPTdischargeConfig_Cool_Limit_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("156", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTdischargeConfig_Proportional_Gain_BV != null)
			{
				object currValue = _UCPTdischargeConfig_Proportional_Gain_BV.Value;
				if (!_UCPTdischargeConfig_Proportional_Gain_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("157", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

			/* Electric Heat and Cool Plenum Heating
			 */
			if (_UCPTelecHeatLimit_BV != null)
			{
				object currValue = _UCPTelecHeatLimit_BV.Value;
				// The electric heat limit and the cooling time use the CheckRange overload with
				// true, and the run level below uses the plain one.
				if (!_UCPTelecHeatLimit_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("195", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTelecRegCooling_Cooling_Time_BV != null)
			{
				object currValue = _UCPTelecRegCooling_Cooling_Time_BV.Value;
				if (!_UCPTelecRegCooling_Cooling_Time_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("199", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_UCPTelecRegCooling_Run_Level_BV != null)
			{
				object currValue = _UCPTelecRegCooling_Run_Level_BV.Value;
				if (!_UCPTelecRegCooling_Run_Level_BV.CheckRange(out listRangeAllowed))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("203", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}
			if (_NviScElHeatEnbl__SCPTpwrUpState_Value_BV != null)
			{
				object currValue = _NviScElHeatEnbl__SCPTpwrUpState_Value_BV.Value;
				// The power-up state value also uses the overload with true and reports under key
				// 190.
				if (!_NviScElHeatEnbl__SCPTpwrUpState_Value_BV.CheckRange(out listRangeAllowed, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("190", false, Convert.ToString(currValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, listRangeAllowed));
					result = false;
				}
			}

            // Every block that adds a message also sets result to false, and result is set to
            // false nowhere else. So true here means _brokenRules is empty, and false means it
            // holds at least one message.
            return result;
		}
	}
}
