/*
 * Loads and saves the LNS-side configuration properties of a space comfort controller for this
 * partial class. FetchLNS_NVsCPs goes through a fixed list of network variable name patterns. It
 * resolves each pattern to an index from the plug-in configuration nodes, reads that variable's
 * configuration properties through the LNS session, and wraps selected properties into BaseValue,
 * BaseLNSValueListe or BaseLNSSCPTnvTypeListe fields. Those fields are the state this part shares
 * with the rest of the class; a variable whose index resolves to zero is skipped, so its fields
 * keep whatever they held before. SaveLNS runs SaveLNSEntities inside one LNS transaction,
 * committing on success and cancelling on any exception, and swallows one kind of COM error.
 */
using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace zenneNor.Business
{
	public partial class SpaceComfortControllerConfigurationBusiness
	{
		/// <summary>
		/// Lists read for configuration properties that hold two items; FetchLNS_NVsCPs splits each
		/// list into the paired item fields declared further down, taking items 0 and 1.
		/// </summary>
		private BaseLNSValueListe _NvoScTermLoad__UCPTtermLoadSeq_BVL;
		private BaseLNSValueListe _NviScElHeatEnbl__SCPTpwrUpState_BVL;

		/// <summary>
		/// Single configuration property wrappers for input variables, each filled by
		/// BaseValue.Create from the property path spelled in its name, for example
		/// NviScSetpoint.UCPTsetptMode.
		/// </summary>
		private BaseValue _NviScSetpoint__UCPTsetptMode_BV;
		private BaseValue _NviScManOADamper__UCPTautoOffTime_BV;
		private BaseValue _NviScSpaceIAQ__SCPTmaxRcvTime_BV;
		private BaseValue _NviScSpaceTemp__SCPTmaxRcvTime_BV;
		private BaseValue _NviScOutdoorTemp__SCPTmaxRcvTime_BV;
		private BaseValue _NviScOutdoorTemp__UCPTtimeOutTemp_BV;
		private BaseValue _NviScDischAirTmp__SCPTmaxRcvTime_BV;
		private BaseValue _NviScSpaceTemp__UCPTmaxRcvTime_BV;
		private BaseValue _NviScSupplAirTmp__SCPTmaxRcvTime_BV;
		private BaseValue _NviScOccupancy__SCPTmaxRcvTime_BV;
		private BaseValue _NviScDewPoint__SCPTmaxRcvTime_BV;
		private BaseValue _NviScEnrgyHldOff__SCPTmaxRcvTime_BV;

		/// <summary>
		/// Wrappers for output variable properties; every UCPTsccCtrlValue field here is filled by
		/// its own block below, while SCPTmaxSendTime is read only for NvoScHeatOutput.
		/// </summary>
		private BaseValue _NvoScHeatOutput__SCPTmaxSendTime_BV;
		private BaseValue _NvoScHeatOutput__UCPTsccCtrlValue_BV;
		private BaseValue _NvoScSecHeatOut__UCPTsccCtrlValue_BV;
		private BaseValue _NvoScAuxHeatOut__UCPTsccCtrlValue_BV;
		private BaseValue _NvoScCoolOutput__UCPTsccCtrlValue_BV;
		private BaseValue _NvoScSecCoolOut__UCPTsccCtrlValue_BV;
		private BaseValue _NvoScAuxCoolOut__UCPTsccCtrlValue_BV;
		private BaseValue _NvoScFanSpeed__UCPTsccCtrlValue_BV;
		private BaseValue _NvoScDamper__UCPTsccCtrlValue_BV;

		/// <summary>
		/// Each SCPTnvType wrapper is paired with a type list built from its raw byte value, and
		/// that list is set only when the wrapper comes back non-null. NvoScFanSpeed has no such
		/// pair.
		/// </summary>
		private BaseValue _NvoScHeatOutput__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NvoScHeatOutput__SCPTnvTypeListe;
		private BaseValue _NvoScSecHeatOut__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NvoScSecHeatOut__SCPTnvTypeListe;
		private BaseValue _NvoScAuxHeatOut__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NvoScAuxHeatOut__SCPTnvTypeListe;
		private BaseValue _NvoScCoolOutput__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NvoScCoolOutput__SCPTnvTypeListe;
		private BaseValue _NvoScSecCoolOut__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NvoScSecCoolOut__SCPTnvTypeListe;
		private BaseValue _NvoScAuxCoolOut__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NvoScAuxCoolOut__SCPTnvTypeListe;
		private BaseValue _NvoScDamper__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NvoScDamper__SCPTnvTypeListe;

		/// <summary>
		/// Items 0 and 1 of _NvoScTermLoad__UCPTtermLoadSeq_BVL, or null when that item is missing.
		/// </summary>
		private BaseValue _NvoScTermLoad__UCPTtermLoadSeq_Heating_BV;
		private BaseValue _NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV;

		/// <summary>
		/// Occupancy schedule properties; its type list is built by a different factory from the
		/// one the output variables use.
		/// </summary>
		private BaseValue _NviScOccSchedule__UCPTdefOccState_BV;
		private BaseValue _NviScOccSchedule__SCPTnvType_BV;
		private BaseLNSSCPTnvTypeListe _NviScOccSchedule__SCPTnvTypeListe;

		/// <summary>
		/// Items 0 and 1 of _NviScElHeatEnbl__SCPTpwrUpState_BVL, or null when that item is
		/// missing.
		/// </summary>
		private BaseValue _NviScElHeatEnbl__SCPTpwrUpState_Value_BV;
		private BaseValue _NviScElHeatEnbl__SCPTpwrUpState_State_BV;




		/// <summary>
		/// Reads configuration properties from the LNS database into the fields above, one network
		/// variable per block. baseTechSession must be a BaseLNSSession, because every block casts
		/// it; any other type throws InvalidCastException in the first block whose index is
		/// non-zero. entitiesDiscrepanciesState is passed by ref into every GetConfigProperties
		/// call, so whatever those calls write to it reaches the caller. The blocks do not read
		/// each other's fields, so their order only matters for the two NviScSpaceTemp blocks,
		/// which read the same variable.
		/// </summary>
		private void FetchLNS_NVsCPs(Object baseTechSession
									, IEnumerable<XElement> configNodePlugIn
									, XElement resourceFileScopes, ConfigData configData
									, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState
									, LoginProfile loggedUser)
		{
			// Reused by every block; holds the index resolved for the current name pattern.
			Int32 NVindex;
			String error = String.Empty;

			// NviScSetpoint

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScSetpoint.*", configNodePlugIn);
			// Zero means the pattern resolved to no variable. No LNS read happens, and that
			// variable's fields are left as they were, for example null if never set.
			if (NVindex != 0)
			{
				// Reads all configuration properties of the variable at NVindex, honouring
				// configData.SecureMode. The one config object then feeds every Create call in the
				// block.
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScSetpoint__UCPTsetptMode_BV = BaseValue.Create("NviScSetpoint.UCPTsetptMode", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScManOADamper

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScManOADamper.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScManOADamper__UCPTautoOffTime_BV = BaseValue.Create("NviScManOADamper.UCPTautoOffTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScSpaceIAQ

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScSpaceIAQ.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScSpaceIAQ__SCPTmaxRcvTime_BV = BaseValue.Create("NviScSpaceIAQ.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScSpaceTemp

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScSpaceTemp.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScSpaceTemp__SCPTmaxRcvTime_BV = BaseValue.Create("NviScSpaceTemp.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScOutdoorTemp

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScOutdoorTemp.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScOutdoorTemp__SCPTmaxRcvTime_BV = BaseValue.Create("NviScOutdoorTemp.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
				// Both outdoor temperature properties are taken from the single config read just
				// above, so one LNS call serves two wrappers.
				_NviScOutdoorTemp__UCPTtimeOutTemp_BV = BaseValue.Create("NviScOutdoorTemp.UCPTtimeOutTemp", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScDischAirTmp

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScDischAirTmp.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScDischAirTmp__SCPTmaxRcvTime_BV = BaseValue.Create("NviScDischAirTmp.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScSpaceTemp

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScSpaceTemp.*", configNodePlugIn);
			// Resolves and reads the same NviScSpaceTemp pattern a second time; this pass fills
			// the UCPTmaxRcvTime wrapper, while the earlier block filled SCPTmaxRcvTime.
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScSpaceTemp__UCPTmaxRcvTime_BV = BaseValue.Create("NviScSpaceTemp.UCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScSupplAirTmp

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScSupplAirTmp.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScSupplAirTmp__SCPTmaxRcvTime_BV = BaseValue.Create("NviScSupplAirTmp.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScOccupancy

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScOccupancy.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScOccupancy__SCPTmaxRcvTime_BV = BaseValue.Create("NviScOccupancy.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScDewPoint

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScDewPoint.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScDewPoint__SCPTmaxRcvTime_BV = BaseValue.Create("NviScDewPoint.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScEnrgyHldOff

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScEnrgyHldOff.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScEnrgyHldOff__SCPTmaxRcvTime_BV = BaseValue.Create("NviScEnrgyHldOff.SCPTmaxRcvTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NvoScTermLoad

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScTermLoad.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				// The list is dereferenced right after Create with no null check, so a null list
				// would throw NullReferenceException on the next line.
				_NvoScTermLoad__UCPTtermLoadSeq_BVL = BaseLNSValueListe.Create("NvoScTermLoad.UCPTtermLoadSeq", config, configNodePlugIn, resourceFileScopes, loggedUser);
				// ItemIsNotNull guards the indexer, so a list holding only item 0 leaves the
				// cooling field null instead of failing. With two items, item 0 goes to Heating
				// and item 1 goes to Cooling.
				_NvoScTermLoad__UCPTtermLoadSeq_Heating_BV = _NvoScTermLoad__UCPTtermLoadSeq_BVL.ItemIsNotNull(0) ? _NvoScTermLoad__UCPTtermLoadSeq_BVL[0] : null;
				_NvoScTermLoad__UCPTtermLoadSeq_Cooling_BV = _NvoScTermLoad__UCPTtermLoadSeq_BVL.ItemIsNotNull(1) ? _NvoScTermLoad__UCPTtermLoadSeq_BVL[1] : null;
			}

			// NviScOccSchedule

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScOccSchedule.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NviScOccSchedule__UCPTdefOccState_BV = BaseValue.Create("NviScOccSchedule.UCPTdefOccState", config, configNodePlugIn, resourceFileScopes, loggedUser);
				// CreateSCPTnvType takes no resourceFileScopes, unlike Create.
				_NviScOccSchedule__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NviScOccSchedule.SCPTnvType", config, configNodePlugIn, loggedUser);
				// When the SCPTnvType wrapper is null, the type list is not rebuilt and keeps its
				// previous value.
				if (_NviScOccSchedule__SCPTnvType_BV != null)
				{
					// Value must hold a Byte[]; any other runtime type makes this cast throw
					// InvalidCastException.
					_NviScOccSchedule__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortControllerOccSchedule((Byte[])_NviScOccSchedule__SCPTnvType_BV.Value);
				}
			}

			// NvoScHeatOutput

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScHeatOutput.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NvoScHeatOutput__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoScHeatOutput.SCPTnvType", config, configNodePlugIn, loggedUser);
				if (_NvoScHeatOutput__SCPTnvType_BV != null)
				{
					// Output variables build their type list with CreateForSpaceComfortController,
					// not with the occupancy schedule factory used above.
					_NvoScHeatOutput__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortController((Byte[])_NvoScHeatOutput__SCPTnvType_BV.Value);
				}
				// SCPTmaxSendTime is read only for this output variable.
				_NvoScHeatOutput__SCPTmaxSendTime_BV = BaseValue.Create("NvoScHeatOutput.SCPTmaxSendTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
				_NvoScHeatOutput__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScHeatOutput.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}


			// NvoScSecHeatOut

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScSecHeatOut.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				// The secondary and auxiliary heating and cooling outputs repeat the
				// NvoScHeatOutput shape without SCPTmaxSendTime: a type wrapper, its list when
				// non-null, and the control value.
				_NvoScSecHeatOut__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoScSecHeatOut.SCPTnvType", config, configNodePlugIn, loggedUser);
				if (_NvoScSecHeatOut__SCPTnvType_BV != null)
				{
					_NvoScSecHeatOut__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortController((Byte[])_NvoScSecHeatOut__SCPTnvType_BV.Value);
				}
				_NvoScSecHeatOut__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScSecHeatOut.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NvoScAuxHeatOut

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScAuxHeatOut.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NvoScAuxHeatOut__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoScAuxHeatOut.SCPTnvType", config, configNodePlugIn, loggedUser);
				if (_NvoScAuxHeatOut__SCPTnvType_BV != null)
				{
					_NvoScAuxHeatOut__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortController((Byte[])_NvoScAuxHeatOut__SCPTnvType_BV.Value);
				}
				_NvoScAuxHeatOut__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScAuxHeatOut.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NvoScCoolOutput

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScCoolOutput.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NvoScCoolOutput__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoScCoolOutput.SCPTnvType", config, configNodePlugIn, loggedUser);
				if (_NvoScCoolOutput__SCPTnvType_BV != null)
				{
					_NvoScCoolOutput__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortController((Byte[])_NvoScCoolOutput__SCPTnvType_BV.Value);
				}
				_NvoScCoolOutput__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScCoolOutput.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NvoScSecCoolOut

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScSecCoolOut.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NvoScSecCoolOut__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoScSecCoolOut.SCPTnvType", config, configNodePlugIn, loggedUser);
				if (_NvoScSecCoolOut__SCPTnvType_BV != null)
				{
					_NvoScSecCoolOut__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortController((Byte[])_NvoScSecCoolOut__SCPTnvType_BV.Value);
				}
				_NvoScSecCoolOut__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScSecCoolOut.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NvoScAuxCoolOut

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScAuxCoolOut.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NvoScAuxCoolOut__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoScAuxCoolOut.SCPTnvType", config, configNodePlugIn, loggedUser);
				if (_NvoScAuxCoolOut__SCPTnvType_BV != null)
				{
					_NvoScAuxCoolOut__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortController((Byte[])_NvoScAuxCoolOut__SCPTnvType_BV.Value);
				}
				_NvoScAuxCoolOut__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScAuxCoolOut.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NvoScFanSpeed

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScFanSpeed.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				// NvoScFanSpeed reads only its control value and has no SCPTnvType pair.
				_NvoScFanSpeed__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScFanSpeed.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NvoScDamper

			NVindex = BaseValue.GetConfigPropertyNVIndex("NvoScDamper.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				_NvoScDamper__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoScDamper.SCPTnvType", config, configNodePlugIn, loggedUser);
				if (_NvoScDamper__SCPTnvType_BV != null)
				{
					_NvoScDamper__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSpaceComfortController((Byte[])_NvoScDamper__SCPTnvType_BV.Value);
				}
				_NvoScDamper__UCPTsccCtrlValue_BV = BaseValue.Create("NvoScDamper.UCPTsccCtrlValue", config, configNodePlugIn, resourceFileScopes, loggedUser);
			}

			// NviScElHeatEnbl

			NVindex = BaseValue.GetConfigPropertyNVIndex("NviScElHeatEnbl.*", configNodePlugIn);
			if (NVindex != 0)
			{
				LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref error, NVindex, true);
				// Uses the same two-item split as NvoScTermLoad: item 0 goes to the Value field
				// and item 1 to the State field, with null for a missing item. The list is
				// dereferenced without a null check here too.
				_NviScElHeatEnbl__SCPTpwrUpState_BVL = BaseLNSValueListe.Create("NviScElHeatEnbl.SCPTpwrUpState", config, configNodePlugIn, resourceFileScopes, loggedUser);
				_NviScElHeatEnbl__SCPTpwrUpState_Value_BV = _NviScElHeatEnbl__SCPTpwrUpState_BVL.ItemIsNotNull(0) ? _NviScElHeatEnbl__SCPTpwrUpState_BVL[0] : null;
				_NviScElHeatEnbl__SCPTpwrUpState_State_BV = _NviScElHeatEnbl__SCPTpwrUpState_BVL.ItemIsNotNull(1) ? _NviScElHeatEnbl__SCPTpwrUpState_BVL[1] : null;
			}
		}

		/// <summary>
		/// Writes pending entity changes to LNS inside one transaction. baseTechSession is taken by
		/// ref but is only cast and read here.
		/// </summary>
		private void SaveLNS(ref Object baseTechSession)
		{
			{
				// Any exception from starting the transaction, from SaveLNSEntities or from the
				// commit reaches the handlers below. They cancel the transaction before deciding
				// whether to rethrow. If CancelTransaction itself throws, that exception replaces
				// the original one.
				try
				{
					((BaseLNSSession)baseTechSession).System.StartTransaction();
					// Its writes fall inside the transaction, so they are committed or cancelled
					// together.
					SaveLNSEntities();
					((BaseLNSSession)baseTechSession).System.CommitTransaction();
				}
				catch (System.Runtime.InteropServices.COMException ex)
				{
					((BaseLNSSession)baseTechSession).System.CancelTransaction();
					// A COM error accepted by IsDeviceNotUpdatedError is swallowed. The
					// transaction has still been cancelled, yet the method returns normally, so
					// the caller gets no signal that the save was cancelled.
					if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
					{
						// Any other COM error reaches the caller after the cancel.
						throw ex;
					}
				}
				catch
				{
					((BaseLNSSession)baseTechSession).System.CancelTransaction();
					// Non-COM exceptions are rethrown unchanged after the cancel.
					throw;
				}
			}
		}

	}
}
