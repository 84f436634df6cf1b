/*
 * Gathers the controller's configuration values into one list for writing, and exposes each value
 * through typed properties. SaveLNSEntities works through a fixed sequence of single values and
 * value lists. Each one whose access permission is Save is handed the shared _entitiesForWriting
 * list by reference, and EntitiesForWriting returns that same list afterwards. Some steps adjust
 * values just before they are saved: start-optimisation rates are mirrored, hysteresis rotation is
 * zeroed, a power-up state is derived from its value, and network variable types come from
 * selection lists set by the Change...__SCPTnvType methods. The property accessors wrap backing
 * values that may be absent; they return fixed defaults and ignore writes in that case.
 */
namespace zenneNor.Business
{
    using System;
    using System.Collections.Generic;

    using System.Xml.Linq;

    using Echelon;
    using Echelon.LNS;


    public partial class SpaceComfortControllerConfigurationBusiness
    {
		/// <summary>
		/// Rebuilds the write set for the current permissions and values. Blocks that test a
		/// ..._AccessPermission property also cover an absent backing value, because those
		/// properties return None for it. Blocks that read .AccessPermission straight off a _BVL
		/// field need that field to be set. Only the termination-load list and the electric-heat
		/// power-up list are null-checked before their permission is read.
		/// </summary>
		private void SaveLNSEntities()
        {
            // Clearing first keeps entries from an earlier save out of this one. A caller still
            // holding the list from EntitiesForWriting sees it emptied as well.
            _entitiesForWriting.Clear();
            // Scratch slot for the selected raw type bytes. Every nvType block assigns it before
            // testing it, so a value from an earlier block never carries into a later one.
            byte[] requestedRawValue = null;

            // Every block follows the same rule: the value is saved only when its permission is
            // exactly Save. Otherwise it stays out of the write set for this call.
            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);
            }

            // Setpoints are saved as one list, and the permission is read from the list itself
            // rather than from a per-value property.
            if (_SCPTsetPnts_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTsetPnts_BVL.Save(ref _entitiesForWriting);
            }

            if (UCPTprotSetptCool_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTprotSetptCool_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTprotSetptHeat_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTprotSetptHeat_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTprotSetptFrost_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTprotSetptFrost_BV.Save(ref _entitiesForWriting);
            }

            if (NviScSetpoint__UCPTsetptMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScSetpoint__UCPTsetptMode_BV.Save(ref _entitiesForWriting);
            }

            if (UCPToffsetOnStdby_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPToffsetOnStdby_BV.Save(ref _entitiesForWriting);
            }

            if (NviScManOADamper__UCPTautoOffTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScManOADamper__UCPTautoOffTime_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTfanOnAirSupply_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTfanOnAirSupply_BV.Save(ref _entitiesForWriting);
            }

            if (_UCPTeconParams_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTeconParams_BVL.Save(ref _entitiesForWriting);
            }

            if (UCPTairQualMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTairQualMode_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTiaqSetpoint_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTiaqSetpoint_BV.Save(ref _entitiesForWriting);
            }

            if (_UCPTairQualParams2_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTairQualParams2_BVL.Save(ref _entitiesForWriting);
            }

            if (UCPTairQualDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTairQualDelay_BV.Save(ref _entitiesForWriting);
            }

            if (NviScSpaceIAQ__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScSpaceIAQ__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTheatXp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTheatXp_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTheatTi_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTheatTi_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTheatLimitExp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTheatLimitExp_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTheatAuxDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTheatAuxDelay_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTcoolXp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTcoolXp_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTcoolTi_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTcoolTi_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTcoolLimitExp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTcoolLimitExp_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTcoolAuxDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTcoolAuxDelay_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTcondensProt_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTcondensProt_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTfanOnCondens_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTfanOnCondens_BV.Save(ref _entitiesForWriting);
            }

            if (_UCPTstartOpt_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTstartOpt_BVL.Save(ref _entitiesForWriting);
            }

            // Only one start-optimisation layout is saved. If the rates variant's heat-rate value
            // exists, the rates list is used; otherwise the params list is used if it exists. When
            // neither exists, nothing is saved for start optimisation.
            if (_UCPTstartOptRates_HeatRate_BV != null)
            {
                if (_UCPTstartOptRates_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    _UCPTstartOptRates_BVL.Save(ref _entitiesForWriting);
                }
            }
            else if (_UCPTstartOptParams_BVL != null)
            {
                if (_UCPTstartOptParams_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                {
                    // Mirrors the heating rate from the low-temperature end to the
                    // high-temperature end. For example, a new low-temp heat rate of 3 makes both
                    // ends 3 before the list is saved. If both ends were edited, the
                    // low-temperature value wins. If only the high-temperature end changed, it is
                    // kept.
                    if (_UCPTstartOptParams_HeatRate_LowTemp_BV.Changed)
                    {
                        _UCPTstartOptParams_HeatRate_HighTemp_BV.Value = UCPTstartOptParams_HeatRate_LowTemp;
                    }

                    // Cooling is mirrored the other way: the high-temperature cool rate is copied
                    // onto the low-temperature one, so the high-temperature value wins when both
                    // changed.
                    if (_UCPTstartOptParams_CoolRate_HighTemp_BV.Changed)
                    {
                        _UCPTstartOptParams_CoolRate_LowTemp_BV.Value = UCPTstartOptParams_CoolRate_HighTemp;
                    }

                    // Saved after the mirroring, so the copied values are part of what is written.
                    _UCPTstartOptParams_BVL.Save(ref _entitiesForWriting);
                }
            }

            if (UCPTnightPrgMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTnightPrgMode_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTdeltaTempNightP_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTdeltaTempNightP_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTfanOnNightPurge_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTfanOnNightPurge_BV.Save(ref _entitiesForWriting);
            }

            if (_UCPTsettingHystHigh_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Rotation is forced to 0 on every save of this list, discarding any value it
                // held. When the rotation value is absent, the list is saved as it is.
                if (_UCPTsettingHystHigh_Rotation_BV != null)
                {
                    _UCPTsettingHystHigh_Rotation_BV.Value = 0;
                }

                _UCPTsettingHystHigh_BVL.Save(ref _entitiesForWriting);
            }

            if (_UCPTsettingHystLow_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Same reset as for the high hysteresis list, applied to the low one.
                if (_UCPTsettingHystLow_Rotation_BV != null)
                {
                    _UCPTsettingHystLow_Rotation_BV.Value = 0;
                }

                _UCPTsettingHystLow_BVL.Save(ref _entitiesForWriting);
            }

            if (UCPTfanMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTfanMode_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTdiscLevels_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTdiscLevels_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTminRuntime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTminRuntime_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTfanHyst_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTfanHyst_BV.Save(ref _entitiesForWriting);
            }

            if (_UCPTfanGradiation_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTfanGradiation_BVL.Save(ref _entitiesForWriting);
            }

            // The summer compensation list is saved as a whole, so all three of its parts must
            // have Save permission. If any one lacks it, none of the three is saved, including the
            // writable ones.
            if ((UCPTsummerComp_Min_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) &&
                (UCPTsummerComp_Max_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) &&
                (UCPTsummerComp_Max_Offset_AccessPermission.Equals(BusinessEnums.DataAccess.Save)))
            {
                _UCPTsummerComp_BVL.Save(ref _entitiesForWriting);
            }

            // Same all-or-nothing rule for the winter compensation list.
            if ((UCPTwinterComp_Min_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) &&
                (UCPTwinterComp_Max_Temp_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) &&
                (UCPTwinterComp_Max_Offset_AccessPermission.Equals(BusinessEnums.DataAccess.Save)))
            {
                _UCPTwinterComp_BVL.Save(ref _entitiesForWriting);
            }

            if (UCPTwinterCompLvl_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTwinterCompLvl_BV.Save(ref _entitiesForWriting);
            }

            if (SCPTbypassTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTbypassTime_BV.Save(ref _entitiesForWriting);
            }

            if (_UCPTdutyCycle_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTdutyCycle_BVL.Save(ref _entitiesForWriting);
            }

            if (NviScSpaceTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScSpaceTemp__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (NviScOutdoorTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScOutdoorTemp__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (NviScOutdoorTemp__UCPTtimeOutTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScOutdoorTemp__UCPTtimeOutTemp_BV.Save(ref _entitiesForWriting);
            }

            if (NviScDischAirTmp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScDischAirTmp__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (NviScSpaceTemp__UCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScSpaceTemp__UCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (NviScSupplAirTmp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScSupplAirTmp__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (NviScOccupancy__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScOccupancy__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (NviScDewPoint__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScDewPoint__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (NviScEnrgyHldOff__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScEnrgyHldOff__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }

            if (SCPTminDeltaLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTminDeltaLevel_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScHeatOutput__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScHeatOutput__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
            }

            // Runs after the send-time entry and before the control-value entries below. Those
            // control values are therefore saved in whatever state this call leaves them, with
            // IsAirQualityUsed passed in.
            SetControlValuesInternalDependencies(IsAirQualityUsed);

            if (NvoScHeatOutput__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScHeatOutput__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScSecHeatOut__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScSecHeatOut__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScAuxHeatOut__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScAuxHeatOut__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScCoolOutput__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScCoolOutput__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScSecCoolOut__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScSecCoolOut__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScAuxCoolOut__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScAuxCoolOut__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScFanSpeed__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScFanSpeed__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            if (NvoScDamper__UCPTsccCtrlValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScDamper__UCPTsccCtrlValue_BV.Save(ref _entitiesForWriting);
            }

            // The output type is taken from the selection list, not from the type value's current
            // content. The selected item's raw bytes are converted by BusinessUtilities.GetValue
            // and stored, then saved. With no selection, the raw value is null: the type value is
            // left unchanged and nothing is saved for this output, even with Save permission.
            if (NvoScHeatOutput__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NvoScHeatOutput__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NvoScHeatOutput__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NvoScHeatOutput__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            // Same selection-driven pattern as the heat output; the remaining auxiliary heat,
            // cooling and damper outputs repeat it for their own lists.
            if (NvoScSecHeatOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NvoScSecHeatOut__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NvoScSecHeatOut__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NvoScSecHeatOut__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (NvoScAuxHeatOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NvoScAuxHeatOut__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NvoScAuxHeatOut__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NvoScAuxHeatOut__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (NvoScCoolOutput__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NvoScCoolOutput__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NvoScCoolOutput__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NvoScCoolOutput__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (NvoScSecCoolOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NvoScSecCoolOut__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NvoScSecCoolOut__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NvoScSecCoolOut__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (NvoScAuxCoolOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NvoScAuxCoolOut__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NvoScAuxCoolOut__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NvoScAuxCoolOut__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (NvoScDamper__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NvoScDamper__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NvoScDamper__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NvoScDamper__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
            }

            // This list may be absent, so it is null-checked before its permission is read.
            if (_NvoScTermLoad__UCPTtermLoadSeq_BVL != null && _NvoScTermLoad__UCPTtermLoadSeq_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoScTermLoad__UCPTtermLoadSeq_BVL.Save(ref _entitiesForWriting);
            }

            if (_UCPTdischargeConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTdischargeConfig_BVL.Save(ref _entitiesForWriting);
            }

            if (NviScOccSchedule__UCPTdefOccState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviScOccSchedule__UCPTdefOccState_BV.Save(ref _entitiesForWriting);
            }

            // The occupancy-schedule input type comes from its list like the output types above.
            // ChangeNviScOccSchedule__SCPTnvType sets the selection that is read here.
            if (NviScOccSchedule__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                requestedRawValue = NviScOccSchedule__SCPTnvTypeListe.GetSelectedRawValue();
                if (requestedRawValue != null)
                {
                    _NviScOccSchedule__SCPTnvType_BV.Value = BusinessUtilities.GetValue(requestedRawValue);
                    _NviScOccSchedule__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (_UCPTsupplyAirSeq_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTsupplyAirSeq_BVL.Save(ref _entitiesForWriting);
            }

            if (UCPTelecHeatSeq_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTelecHeatSeq_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTelecHeatLimit_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTelecHeatLimit_BV.Save(ref _entitiesForWriting);
            }

            if (_UCPTelecRegCooling_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTelecRegCooling_BVL.Save(ref _entitiesForWriting);
            }

            if (_NviScElHeatEnbl__SCPTpwrUpState_BVL != null && _NviScElHeatEnbl__SCPTpwrUpState_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Derives the power-up state from its value just before the save, so the two are
                // written together. A value of exactly 0 gives state 0. Any other value, such as
                // 50 or -1, gives 1. The test is exact float equality, so 0.001 also gives 1.
                NviScElHeatEnbl__SCPTpwrUpState_State = NviScElHeatEnbl__SCPTpwrUpState_Value.Equals((float)0) ? Convert.ToSByte(0) : System.Convert.ToSByte(1);
                _NviScElHeatEnbl__SCPTpwrUpState_BVL.Save(ref _entitiesForWriting);
            }

            if (UCPThvacSequences_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPThvacSequences_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTvalveLockTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTvalveLockTime_BV.Save(ref _entitiesForWriting);
            }

            if (UCPTfanSequences_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTfanSequences_BV.Save(ref _entitiesForWriting);
            }
        }

        /// <summary>
        /// Only records the chosen type name in the selection list. Nothing reaches the write set
        /// until SaveLNSEntities reads the selection. Without Save permission the call does
        /// nothing, and the next save keeps the earlier selection.
        /// </summary>
        public void ChangeNviScOccSchedule__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NviScOccSchedule__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NviScOccSchedule__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        /// <summary>
        /// Same as the occupancy-schedule version, for the heat output type list. The Change
        /// methods that follow do the same for their own outputs.
        /// </summary>
        public void ChangeNvoScHeatOutput__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoScHeatOutput__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoScHeatOutput__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        public void ChangeNvoScSecHeatOut__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoScSecHeatOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoScSecHeatOut__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        public void ChangeNvoScAuxHeatOut__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoScAuxHeatOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoScAuxHeatOut__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        public void ChangeNvoScCoolOutput__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoScCoolOutput__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoScCoolOutput__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        public void ChangeNvoScSecCoolOut__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoScSecCoolOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoScSecCoolOut__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        public void ChangeNvoScAuxCoolOut__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoScAuxCoolOut__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoScAuxCoolOut__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        /// <summary>
        /// Damper type; the selection made here becomes the damper nvType on the next
        /// SaveLNSEntities call.
        /// </summary>
        public void ChangeNvoScDamper__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoScDamper__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoScDamper__SCPTnvTypeListe.SelectItem(typeName);
            }
        }
        
		/// <summary>
		/// Returns the live list, not a copy, so its contents change whenever SaveLNSEntities runs
		/// again.
		/// </summary>
		public List<string> EntitiesForWriting
        {
            get { return this._entitiesForWriting; }
        }
        
						/// <summary>
						/// Reads the stored value as text and maps it through
						/// BusinessEnums.ToSpaceComfortControllerFunction; callers get 255 when the
						/// backing value is missing. Writes store the byte directly, without that
						/// mapping, and are dropped silently when the value is missing.
						/// </summary>
						[ValteVel(Import = true)]
		public byte UCPTconfigState
				{
						get
				{
					byte result = 255;
					if (_UCPTconfigState_BV != null)
					{
						result = 		BusinessEnums.ToSpaceComfortControllerFunction(Convert.ToString(_UCPTconfigState_BV.Value));
					}
					return result;
				}
						set
				{
					if (_UCPTconfigState_BV != null)
					{
						_UCPTconfigState_BV.Value =							(byte)value;
		        }
				}
		}

        public bool UCPTconfigState_IsAvailable
        {
            get
            {
                return (_UCPTconfigState_BV != null);
            }
        }
		
        /// <summary>
        /// Returns None for a missing value. That lets SaveLNSEntities test this permission without
        /// a null check of its own.
        /// </summary>
        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
				if (_UCPTconfigState_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
                return _UCPTconfigState_BV.AccessPermission;
            }
        }
		
						/// <summary>
						/// Converts the stored value to float. Reads give 0 and writes are ignored
						/// when the value is missing, so a 0 cannot be told apart from a missing
						/// value without checking SCPTsetPnts_Occupied_Cool_IsAvailable.
						/// </summary>
						[ValteVel(Import = true)]
		public float SCPTsetPnts_Occupied_Cool
				{
						get
				{
					float result = (float)0;
					if (_SCPTsetPnts_Occupied_Cool_BV != null)
					{
						result = 		Convert.ToSingle(_SCPTsetPnts_Occupied_Cool_BV.Value);
					}
					return result;
				}
						set
				{
					if (_SCPTsetPnts_Occupied_Cool_BV != null)
					{
						_SCPTsetPnts_Occupied_Cool_BV.Value =							(float)value;
		        }
				}
		}

        public bool SCPTsetPnts_Occupied_Cool_IsAvailable
        {
            get
            {
                return (_SCPTsetPnts_Occupied_Cool_BV != null);
            }
        }
        public float SCPTsetPnts_Occupied_Cool_MinValue
        {
            get
            {
                // The fallback of 0 looks the same as a real lower limit of 0, so check
                // availability first.
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                {
                    return (float)0;
                }

                return _SCPTsetPnts_Occupied_Cool_BV.MinValue;
            }

            set
            {
                if (_SCPTsetPnts_Occupied_Cool_BV != null)
                {
                    // Changes the limit through ChangeMinValue with 1 as the second argument; the
                    // standby cool setter passes 0 there.
                    _SCPTsetPnts_Occupied_Cool_BV.ChangeMinValue(value, (float)1);
                }
            }
        }
        public float SCPTsetPnts_Occupied_Cool_MaxValue
        {
            get
            {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                {
                    return (float)0;
                }

                return _SCPTsetPnts_Occupied_Cool_BV.MaxValue;
            }
        }
        public float SCPTsetPnts_Occupied_Cool_NullValue
        {
            get
            {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                {
                    return (float)0;
                }

                return _SCPTsetPnts_Occupied_Cool_BV.NullValue;
            }
        }
        public float SCPTsetPnts_Occupied_Cool_Step
        {
            get
            {
                // Step falls back to 1 rather than 0 when the value is missing.
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                {
                    return (float)1;
                }

                return _SCPTsetPnts_Occupied_Cool_BV.Step;
            }
        }
        public BusinessEnums.DataAccess SCPTsetPnts_Occupied_Cool_AccessPermission
        {
            get
            {
				if (_SCPTsetPnts_Occupied_Cool_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
                return _SCPTsetPnts_Occupied_Cool_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Has no missing-value fallback, unlike the accessors around it, so it needs the backing
        /// value to exist.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Occupied_Cool_FunctionEntity
        {
            get
            {
                return _SCPTsetPnts_Occupied_Cool_BV.FunctionEntity;
            }
        }
		
						/// <summary>
						/// Same accessor pattern as the occupied cool setpoint: 0 on read and
						/// ignored writes when the value is missing.
						/// </summary>
						[ValteVel(Import = true)]
		public float SCPTsetPnts_Standby_Cool
				{
						get
				{
					float result = (float)0;
					if (_SCPTsetPnts_Standby_Cool_BV != null)
					{
						result = 		Convert.ToSingle(_SCPTsetPnts_Standby_Cool_BV.Value);
					}
					return result;
				}
						set
				{
					if (_SCPTsetPnts_Standby_Cool_BV != null)
					{
						_SCPTsetPnts_Standby_Cool_BV.Value =							(float)value;
		        }
				}
		}

        public bool SCPTsetPnts_Standby_Cool_IsAvailable
        {
            get
            {
                return (_SCPTsetPnts_Standby_Cool_BV != null);
            }
        }
        public float SCPTsetPnts_Standby_Cool_MinValue
        {
            get
            {
                if (_SCPTsetPnts_Standby_Cool_BV == null)
                {
                    return (float)0;
                }

                return _SCPTsetPnts_Standby_Cool_BV.MinValue;
            }

            set
            {
                if (_SCPTsetPnts_Standby_Cool_BV != null)
                {
                    // Passes 0 as the second ChangeMinValue argument, where the occupied cool
                    // setter passes 1.
                    _SCPTsetPnts_Standby_Cool_BV.ChangeMinValue(value, (float)0);
                }
            }
        }
        public float SCPTsetPnts_Standby_Cool_MaxValue
        {
            get
            {
                if (_SCPTsetPnts_Standby_Cool_BV == null)
                {
                    return (float)0;
                }

                return _SCPTsetPnts_Standby_Cool_BV.MaxValue;
            }
        }
        public float SCPTsetPnts_Standby_Cool_NullValue
        {
            get
            {
                if (_SCPTsetPnts_Standby_Cool_BV == null)
                {
                    return (float)0;
                }

                return _SCPTsetPnts_Standby_Cool_BV.NullValue;
            }
        }
        public float SCPTsetPnts_Standby_Cool_Step
        {
            get
            {
                if (_SCPTsetPnts_Standby_Cool_BV == null)
                {
                    return (float)1;
                }

                return _SCPTsetPnts_Standby_Cool_BV.Step;
            }
        }
        public BusinessEnums.DataAccess SCPTsetPnts_Standby_Cool_AccessPermission
        {
            get
            {
				if (_SCPTsetPnts_Standby_Cool_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
                return _SCPTsetPnts_Standby_Cool_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Like its occupied counterpart, this needs the backing value to be present.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Standby_Cool_FunctionEntity
        {
            get
            {
                return _SCPTsetPnts_Standby_Cool_BV.FunctionEntity;
            }
        }
		
						/// <summary>
						/// Unoccupied cool setpoint, same pattern; a read of 0 may mean the value
						/// is missing.
						/// </summary>
						[ValteVel(Import = true)]
		public float SCPTsetPnts_Unoccupied_Cool
				{
						get
				{
					float result = (float)0;
					if (_SCPTsetPnts_Unoccupied_Cool_BV != null)
					{
						result = 		Convert.ToSingle(_SCPTsetPnts_Unoccupied_Cool_BV.Value);
					}
					return result;
				}
						set
				{
					if (_SCPTsetPnts_Unoccupied_Cool_BV != null)
					{
						_SCPTsetPnts_Unoccupied_Cool_BV.Value =							(float)value;
		        }
				}
		}

        /// <summary>
        /// Gives the only reliable way to tell a real 0 from a missing value for the unoccupied
        /// cool setpoint.
        /// </summary>
        public bool SCPTsetPnts_Unoccupied_Cool_IsAvailable
        {
            get
            {
                return (_SCPTsetPnts_Unoccupied_Cool_BV != null);
            }
        }
    }
}
