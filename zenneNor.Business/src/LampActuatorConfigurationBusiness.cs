/*
 * Loads the configuration of a lamp actuator from an LNS network session into value wrappers,
 * exposes each one as a typed property with availability, range and access metadata, checks it
 * against validation rules, and writes the changed values back inside one LNS transaction. The
 * static-style Get creates an instance and, for the LNS technology, runs FetchLNS, which fills the
 * device-level wrappers and then calls FetchLNS_NVsCPs for the values bound to the NviLAPrimary
 * network variable. Callers then change values through the property setters and the Change
 * methods, read IsValid and BrokenRules, and call Save, which runs SaveLNS and SaveLNSEntities.
 * The wrapper fields, the program-ID filter and the cached config-state check result are shared
 * across all of these steps, so fetching must happen before anything else.
 */
using System;
using System.Xml.Linq;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public class LampActuatorConfigurationBusiness
    {
        #region ' STATIC '

        /// <summary>
        /// Builds a fully fetched instance for the given technology. The application and session
        /// objects are passed by reference so that ones created here reach the caller for reuse,
        /// and filter receives the program ID read from the device. A technology other than LNS
        /// gives back an instance with no wrappers, whose properties all return their fallback
        /// values.
        /// </summary>
        public static LampActuatorConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData,
                                                ref object baseTechApplication, ref object baseTechSession, 
                                                ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
        {
            try
            {
                // The instance is created before the switch so that an unhandled technology still
                // returns an object rather than null.
                LampActuatorConfigurationBusiness result = new LampActuatorConfigurationBusiness();

                switch (techType)
                {
                    case BusinessEnums.TechType.LNS:
                        result.FetchLNS(initParams, configData,
                                        ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
                        break;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any failure while fetching, whether from LNS, XML or conversion, is wrapped in a
                // technical exception tagged with this method name, so callers only need to handle
                // the application exception type.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex),
                        "LampActuatorConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Writes pending changes for the given technology through the session that was used to
        /// fetch them. As in Get, an unhandled technology does nothing, and any failure is wrapped.
        /// </summary>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            try
            {
                switch (techType)
                {
                    case BusinessEnums.TechType.LNS:
                        SaveLNS(ref baseTechSession);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex),
                        "LampActuatorConfigurationBusiness.Save");
            }
        }

        #endregion ' STATIC '

        #region ' LNS '

        #region ' Zugriff'

        /// <summary>
        /// Wrappers for configuration properties that hold several items. The single-item fields
        /// below point at their entries, and on save the whole list is written as one unit.
        /// </summary>
        private BaseLNSValueListe _UCPTcmdSpec_BVL;
        private BaseLNSValueListe _UCPTtimeoutValue_BVL;
        /// <summary>
        /// Device-level function selector. Its presence controls whether the function check runs at
        /// all, both during fetch and in CheckRules.
        /// </summary>
        private BaseValue _UCPTconfigState_BV;
        /// <summary>
        /// Function definition XML from the fourth configuration file. CheckValteVelFunction passes
        /// it on, together with the program-ID filter, to the function entity lookups.
        /// </summary>
        private XElement _functionsFile;

        /// <summary>
        /// Wrappers for properties bound to the NviLAPrimary network variable. They stay null when
        /// that variable is not found in the plug-in configuration, and every public accessor
        /// checks for null before use.
        /// </summary>
        private BaseValue _NviLAPrimary__UCPTpriority_BV;
        private BaseValue _NviLAPrimary__UCPTcmdSpec_Use_BV;
        private BaseValue _NviLAPrimary__UCPTcmdSpec_Index_BV;
        private BaseValue _NviLAPrimary__SCPTnvType_BV;
        /// <summary>
        /// Selectable network variable types. This list is rebuilt on demand, while the selected
        /// raw value is written back through _NviLAPrimary__SCPTnvType_BV.
        /// </summary>
        private BaseLNSSCPTnvTypeListe _NviLAPrimary__SCPTnvTypeListe;
        private BaseValue _NviLAPrimary__UCPTmaxRcvTime_BV;
        private BaseValue _NviLAPrimary__UCPTtimeoutValue1_BV;
        private BaseValue _NviLAPrimary__UCPTtimeoutValue2_BV;
        private BaseValue _NviLAPrimary__UCPTtimeoutValue3_BV;
        private BaseValue _NviLAPrimary__UCPTtimeoutValue4_BV;
        
        /// <summary>
        /// Device-level fade time, read from the same property set as the config state.
        /// </summary>
        private BaseValue _UCPTfadeTime_BV;

        /// <summary>
        /// Fills all wrappers for an LNS device. The order matters: the session has to exist before
        /// properties are read, the program ID has to come from GetConfigProperties before
        /// VerifyLNSInit uses it, and the network variable values have to be loaded before the
        /// function check, because that check reads them through this object.
        /// </summary>
        private void FetchLNS(
                NameValueCollection initParams, ConfigData configData, 
                ref object baseTechApplication, ref object baseTechSession,
                ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
        {
            XElement configFileNodePlugIn = configData.File1;
            XElement resourceFileScopes = configData.File2;
            _functionsFile = configData.File4;

            // The application is created only once and then returned by reference, so later calls
            // reuse it instead of creating another one.
            if (baseTechApplication == null) baseTechApplication = BaseLNSApplication.Create(initParams);

            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, (short)28, ref baseTechSession);

            // GetConfigProperties writes the device's program ID into programID and records
            // discrepancies. Through the ref chain, that ID also ends up in the filter argument of
            // Get.
            LcaConfigProperties entityProperty = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
            // Selects the plug-in configuration nodes that apply to this program ID and session
            // path. Every later Create call draws on these nodes.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(entityProperty, programID, ((BaseLNSSession)baseTechSession).Path, configFileNodePlugIn.Elements());

            // A null result is treated as the property being absent on this device, and the null
            // checks further down depend on that.
            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", entityProperty, configNodePlugIn, resourceFileScopes, loggedUser);
            _UCPTfadeTime_BV = BaseValue.Create("UCPTfadeTime", entityProperty, configNodePlugIn, resourceFileScopes, loggedUser);

            // Loads the network-variable-bound values. Their own property set is fetched
            // separately, by index.
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser);
            
            // CheckValteVelFunction filters by this program ID, so it must be set before that
            // call.
            _filter = programID;

            // The result is cached so that CheckRules can report a mismatch found at load time,
            // even after CheckValteVelFunction has reset the value.
            if (_UCPTconfigState_BV != null) _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }

        /// <summary>
        /// Reads the configuration properties bound to NviLAPrimary. When the plug-in configuration
        /// does not list that variable, the method returns without assigning anything, and all of
        /// these wrappers stay null.
        /// </summary>
        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes,
                    ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser)
        {
            LcaConfigProperties entityProperty;
            // A local program ID receives the value that GetConfigProperties writes by reference,
            // so the caller's programID and _filter are left unchanged.
            string programID = String.Empty;

            // An index of 0 is treated as meaning the variable was not found.
            int CPindex = BaseValue.GetConfigPropertyNVIndex("NviLAPrimary.*", configNodePlugIn);
            if (CPindex != 0)
            {
                // Reads the property set of the network variable at CPindex, not the device-level
                // set that FetchLNS read.
                entityProperty = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, CPindex, true);

                _NviLAPrimary__UCPTpriority_BV = BaseValue.Create("NviLAPrimary.UCPTpriority", entityProperty, configNodePlugIn, resourceFileScopes, loggedUser);

                // The command spec list is dereferenced without a null check here, even though
                // SaveLNSEntities does check it.
                _UCPTcmdSpec_BVL = BaseLNSValueListe.Create("NviLAPrimary.UCPTcmdSpec", entityProperty, configNodePlugIn, resourceFileScopes, loggedUser);
                // Item 0 of the command spec becomes Use and item 1 becomes Index. A missing item
                // leaves its field null, so its accessors fall back to 0 and None.
                _NviLAPrimary__UCPTcmdSpec_Use_BV = _UCPTcmdSpec_BVL.ItemIsNotNull(0) ? _UCPTcmdSpec_BVL[0] : null;
                _NviLAPrimary__UCPTcmdSpec_Index_BV = _UCPTcmdSpec_BVL.ItemIsNotNull(1) ? _UCPTcmdSpec_BVL[1] : null;

                // The type wrapper is created before the type list because the list is built from
                // its raw bytes.
                _NviLAPrimary__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NviLAPrimary.SCPTnvType", entityProperty, configNodePlugIn, loggedUser);
                // Must come after Use is assigned. A nonzero Use asks for the short type list; a
                // missing Use reads as 0 and therefore gives the full list.
                FetchLNS_NviLAPrimary__SCPTnvTypeListe(NviLAPrimary__UCPTcmdSpec_Use != 0, false);

                _NviLAPrimary__UCPTmaxRcvTime_BV = BaseValue.Create("NviLAPrimary.UCPTmaxRcvTime", entityProperty, configNodePlugIn, resourceFileScopes, loggedUser);

                // Items 0 to 3 of the timeout list map to timeout values 1 to 4. Missing items
                // stay null and each one falls back independently.
                _UCPTtimeoutValue_BVL = BaseLNSValueListe.Create("NviLAPrimary.UCPTtimeoutValue", entityProperty, configNodePlugIn, resourceFileScopes, loggedUser);
                _NviLAPrimary__UCPTtimeoutValue1_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(0) ? _UCPTtimeoutValue_BVL[0] : null;
                _NviLAPrimary__UCPTtimeoutValue2_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(1) ? _UCPTtimeoutValue_BVL[1] : null;
                _NviLAPrimary__UCPTtimeoutValue3_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(2) ? _UCPTtimeoutValue_BVL[2] : null;
                _NviLAPrimary__UCPTtimeoutValue4_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(3) ? _UCPTtimeoutValue_BVL[3] : null;
            }
        }

        /// <summary>
        /// Rebuilds the type list from the stored raw type bytes. When selectItem is set, it then
        /// re-selects the name that was selected before the rebuild, so the user's choice survives
        /// a switch between the short and the full list.
        /// </summary>
        public void FetchLNS_NviLAPrimary__SCPTnvTypeListe(bool shortList, bool selectItem)
        {
            string nvType = String.Empty;
            // On the first call the list field is still null, so the getter throws and the
            // exception is swallowed here. The name then stays empty and no re-selection takes
            // place.
            try
            {
                nvType = NviLAPrimary__SCPTnvType;
            }
            catch { }

            // If the type wrapper is absent, the previous list, or null, is kept.
            if (_NviLAPrimary__SCPTnvType_BV != null)
            {
                _NviLAPrimary__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForGroupController((byte[])_NviLAPrimary__SCPTnvType_BV.Value, BusinessEnums.GroupType.LampGroup, shortList); 
            }

            // Selection goes through ChangeNviLAPrimaryType, so it only happens when the type may
            // be saved.
            if (selectItem && !String.IsNullOrWhiteSpace(nvType)) ChangeNviLAPrimaryType(nvType);
        }

        /// <summary>
        /// Runs SaveLNSEntities inside an LNS transaction so the device values are committed
        /// together or not at all.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            // On every exception path the transaction is cancelled before anything is rethrown or
            // swallowed, so no transaction is left open.
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();

                // Collects the names of the written entities into _entitiesForWriting while the
                // transaction is open.
                SaveLNSEntities();

                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (COMException ex)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // A COM error that BaseLNSErrors classifies as device-not-updated is swallowed
                // after the cancel, so Save returns normally for it. Any other COM error is
                // rethrown and then wrapped by Save.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode)) throw ex;
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // A non-COM failure is rethrown unchanged after the cancel, keeping its stack
                // trace, and Save then wraps it.
                throw;
            }
        }
       
        /// <summary>
        /// Writes each value whose access permission is Save and records its entity name. Because
        /// the AccessPermission getters return None for absent wrappers, the single-value branches
        /// never reach a null field.
        /// </summary>
        private void SaveLNSEntities()
        {
            // Cleared first so that EntitiesForWriting lists only what this save wrote.
            _entitiesForWriting.Clear();

            // Permission is compared through the public getter, which already turns a missing
            // wrapper into None.
            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _UCPTconfigState_BV.Save(ref _entitiesForWriting);

            if (NviLAPrimary__UCPTpriority_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _NviLAPrimary__UCPTpriority_BV.Save(ref _entitiesForWriting);

            // The list wrapper is saved as a whole, which also writes the Use and Index items. Its
            // permission is read directly, so the list itself is checked for null first.
            if (_UCPTcmdSpec_BVL != null && _UCPTcmdSpec_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _UCPTcmdSpec_BVL.Save(ref _entitiesForWriting);
           
            // The type is saved only when the list holds a selection. The chosen raw bytes are
            // converted and stored in the wrapper before it is saved.
            if (NviLAPrimary__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                byte[] selectedNvType = NviLAPrimary__SCPTnvTypeListe.GetSelectedRawValue();
                if (selectedNvType != null)
                {
                    // The list keeps the selection only in memory; the value that is written comes
                    // from this assignment.
                    _NviLAPrimary__SCPTnvType_BV.Value = BusinessUtilities.GetValue(selectedNvType);
                    _NviLAPrimary__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (NviLAPrimary__UCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _NviLAPrimary__UCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);

            // Writes all four timeout items at once, under the list's own permission.
            if (_UCPTtimeoutValue_BVL != null && _UCPTtimeoutValue_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _UCPTtimeoutValue_BVL.Save(ref _entitiesForWriting);

            if (UCPTfadeTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _UCPTfadeTime_BV.Save(ref _entitiesForWriting);              
        }

        #endregion ' Zugriff'

        #region ' Schnittstelle '

        /// <summary>
        /// Selects the type by name. The result is ignored, so a name that is not in the current
        /// list leaves the selection as it was.
        /// </summary>
        public void ChangeNviLAPrimaryType(string typeName)
        {
            if (NviLAPrimary__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) NviLAPrimary__SCPTnvTypeListe.SelectItem(typeName);
        }

        /// <summary>
        /// Selects the type by name and falls back to the full list when the name is not found. For
        /// example, with Use nonzero the short list is active; if the name is only in the full
        /// list, the first SelectItem returns false, the list is rebuilt with shortList false, and
        /// the second SelectItem finds it.
        /// </summary>
        public void ChangeNviLAPrimary__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NviLAPrimary__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                if (!NviLAPrimary__SCPTnvTypeListe.SelectItem(typeName))
                {
                    // Rebuilt without re-selection, because the name passed in is selected
                    // directly on the next line.
                    FetchLNS_NviLAPrimary__SCPTnvTypeListe(false, false);
                    NviLAPrimary__SCPTnvTypeListe.SelectItem(typeName);
                }
            }
        }

        #endregion ' Schnittstelle '

        #endregion ' LNS '

        #region ' Exportieren '

        /// <summary>
        /// Entity names written by the last Save, in the order SaveLNSEntities wrote them.
        /// </summary>
        public List<string> EntitiesForWriting { get { return _entitiesForWriting; } }

        #region ' Config Properties '

        /// <summary>
        /// Returns the stored value mapped through ToLampActuatorFunction, or 255 when the property
        /// is absent. This is the same 255 that CheckValteVelFunction writes when the stored
        /// function does not fit. The setter stores the raw byte without any mapping.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            get
            {
                Byte result = (Byte)255;
                if (_UCPTconfigState_BV != null) result = BusinessEnums.ToLampActuatorFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                return result;
            }
            set
            {
                if (_UCPTconfigState_BV != null) _UCPTconfigState_BV.Value = value;
            }
        }
        public Boolean UCPTconfigState_IsAvailable { get { return _UCPTconfigState_BV != null; } }
        /// <summary>
        /// None for an absent wrapper, which both the UI and SaveLNSEntities treat as read-only.
        /// </summary>
        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                if (_UCPTconfigState_BV == null) return BusinessEnums.DataAccess.None;
                return _UCPTconfigState_BV.AccessPermission;
            }
        }

        #endregion ' Config Properties '

        #region ' Network Variables '

        /// <summary>
        /// Priority as a byte, with 0 when the wrapper is absent. Assigning a value to an absent
        /// property is silently ignored.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLAPrimary__UCPTpriority
        {
            get 
            { 
                byte result = (byte)(0);
                if (_NviLAPrimary__UCPTpriority_BV != null) result = Convert.ToByte(_NviLAPrimary__UCPTpriority_BV.Value);
                return result;
            }
            set 
            {
                if (_NviLAPrimary__UCPTpriority_BV != null) _NviLAPrimary__UCPTpriority_BV.Value = value; 
            }
        }
        public Boolean NviLAPrimary__UCPTpriority_IsAvailable { get { return _NviLAPrimary__UCPTpriority_BV != null; } }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTpriority_AccessPermission
        {
            get 
            {
                if (_NviLAPrimary__UCPTpriority_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTpriority_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Gives null instead of throwing when the value is absent, and is guarded through the
        /// IsAvailable property.
        /// </summary>
        public ValteVelFunctionEntity NviLAPrimary__UCPTpriority_FunctionEntity
        {
            get
            {
                if (!NviLAPrimary__UCPTpriority_IsAvailable) return null;
                return _NviLAPrimary__UCPTpriority_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// First item of the command spec list. Its nonzero or zero state chose between the short
        /// and the full type list during fetch.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLAPrimary__UCPTcmdSpec_Use
        {
            get
            {
                byte result = (byte)(0);
                if (_NviLAPrimary__UCPTcmdSpec_Use_BV != null) result = Convert.ToByte(_NviLAPrimary__UCPTcmdSpec_Use_BV.Value);
                return result;
            }
            set
            {
                if (_NviLAPrimary__UCPTcmdSpec_Use_BV != null) _NviLAPrimary__UCPTcmdSpec_Use_BV.Value = value;
            }
        }
        public Boolean NviLAPrimary__UCPTcmdSpec_Use_IsAvailable { get { return _NviLAPrimary__UCPTcmdSpec_Use_BV != null; } }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTcmdSpec_Use_AccessPermission
        {
            get
            {
                if (_NviLAPrimary__UCPTcmdSpec_Use_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTcmdSpec_Use_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NviLAPrimary__UCPTcmdSpec_Use_FunctionEntity
        {
            get
            {
                if (!NviLAPrimary__UCPTcmdSpec_Use_IsAvailable) return null;
                return _NviLAPrimary__UCPTcmdSpec_Use_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Second item of the command spec list, with the same fallbacks as Use.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLAPrimary__UCPTcmdSpec_Index
        {
            get
            {
                byte result = (byte)(0);
                if (_NviLAPrimary__UCPTcmdSpec_Index_BV != null) result = Convert.ToByte(_NviLAPrimary__UCPTcmdSpec_Index_BV.Value);
                return result;
            }
            set
            {
                if (_NviLAPrimary__UCPTcmdSpec_Index_BV != null) _NviLAPrimary__UCPTcmdSpec_Index_BV.Value = value;
            }
        }
        public Boolean NviLAPrimary__UCPTcmdSpec_Index_IsAvailable { get { return _NviLAPrimary__UCPTcmdSpec_Index_BV != null; } }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTcmdSpec_Index_AccessPermission
        {
            get
            {
                if (_NviLAPrimary__UCPTcmdSpec_Index_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTcmdSpec_Index_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NviLAPrimary__UCPTcmdSpec_Index_FunctionEntity
        {
            get
            {
                if (!NviLAPrimary__UCPTcmdSpec_Index_IsAvailable) return null;
                return _NviLAPrimary__UCPTcmdSpec_Index_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Export-only and without a setter. The value is the name of the selected list entry, and
        /// changes go through the Change methods. It throws when the list was never built, which
        /// FetchLNS_NviLAPrimary__SCPTnvTypeListe relies on and catches.
        /// </summary>
        [ValteVel(ExportOnly = true, NVType = true)]
        public string NviLAPrimary__SCPTnvType { get { return NviLAPrimary__SCPTnvTypeListe.GetSelectedName(); } }
        public BaseLNSSCPTnvTypeListe NviLAPrimary__SCPTnvTypeListe { get { return _NviLAPrimary__SCPTnvTypeListe; } }
        /// <summary>
        /// An empty list counts as unavailable, so a type with no choices is neither offered nor
        /// saved.
        /// </summary>
        public Boolean NviLAPrimary__SCPTnvTypeListe_IsAvailable
        {
            get { return _NviLAPrimary__SCPTnvTypeListe != null && _NviLAPrimary__SCPTnvTypeListe.Count > 0; }
        }
        /// <summary>
        /// The list's availability decides None, but any other permission comes from the underlying
        /// type wrapper.
        /// </summary>
        public BusinessEnums.DataAccess NviLAPrimary__SCPTnvTypeListe_AccessPermission
        {
            get
            {
                if (!NviLAPrimary__SCPTnvTypeListe_IsAvailable) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__SCPTnvType_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Dereferences the type wrapper without an availability check.
        /// </summary>
        public ValteVelFunctionEntity NviLAPrimary__SCPTnvTypeListe_FunctionEntity { get { return _NviLAPrimary__SCPTnvType_BV.FunctionEntity; } }

        /// <summary>
        /// Held as an int. Value, minimum, maximum and null value all fall back to 0 when the
        /// property is absent.
        /// </summary>
        [ValteVel(Import = true)]
        public int NviLAPrimary__UCPTmaxRcvTime
        {
            get
            {
                if (_NviLAPrimary__UCPTmaxRcvTime_BV == null) return 0;
                return Convert.ToInt32(_NviLAPrimary__UCPTmaxRcvTime_BV.Value);
            }
            set
            {
                if (_NviLAPrimary__UCPTmaxRcvTime_BV != null) _NviLAPrimary__UCPTmaxRcvTime_BV.Value = value;
            }
        }
        public Boolean NviLAPrimary__UCPTmaxRcvTime_IsAvailable { get { return _NviLAPrimary__UCPTmaxRcvTime_BV != null; } }
        public int NviLAPrimary__UCPTmaxRcvTime_MinValue
        {
            get
            {
                if (_NviLAPrimary__UCPTmaxRcvTime_BV == null) return 0;
                return Convert.ToInt32(_NviLAPrimary__UCPTmaxRcvTime_BV.MinValue);
            }
        }
        public int NviLAPrimary__UCPTmaxRcvTime_MaxValue
        {
            get
            {
                if (_NviLAPrimary__UCPTmaxRcvTime_BV == null) return 0;
                return Convert.ToInt32(_NviLAPrimary__UCPTmaxRcvTime_BV.MaxValue);
            }
        }
        public int NviLAPrimary__UCPTmaxRcvTime_NullValue
        {
            get
            {
                if (_NviLAPrimary__UCPTmaxRcvTime_BV == null) return 0;
                return Convert.ToInt32(_NviLAPrimary__UCPTmaxRcvTime_BV.NullValue);
            }
        }
        /// <summary>
        /// Falls back to 1 rather than 0 when the property is absent, as do the other Step getters.
        /// </summary>
        public int NviLAPrimary__UCPTmaxRcvTime_Step
        {
            get
            {
                if (_NviLAPrimary__UCPTmaxRcvTime_BV == null) return 1;
                return Convert.ToInt32(_NviLAPrimary__UCPTmaxRcvTime_BV.Step);
            }
        }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTmaxRcvTime_AccessPermission
        {
            get
            {
                if (_NviLAPrimary__UCPTmaxRcvTime_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTmaxRcvTime_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NviLAPrimary__UCPTmaxRcvTime_FunctionEntity
        { 
            get { return _NviLAPrimary__UCPTmaxRcvTime_BV.FunctionEntity; } 
        }

        /// <summary>
        /// Timeout values 1 to 4 share one pattern: the value, minimum and maximum are bytes, while
        /// the null value and step are passed through as floats without conversion.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLAPrimary__UCPTtimeoutValue1
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue1_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue1_BV.Value);
            }
            set
            {
                if (_NviLAPrimary__UCPTtimeoutValue1_BV != null) _NviLAPrimary__UCPTtimeoutValue1_BV.Value = value;
            }
        }
        public Boolean NviLAPrimary__UCPTtimeoutValue1_IsAvailable { get { return _NviLAPrimary__UCPTtimeoutValue1_BV != null; } }
        public Byte NviLAPrimary__UCPTtimeoutValue1_MinValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue1_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue1_BV.MinValue);
            }
        }
        public Byte NviLAPrimary__UCPTtimeoutValue1_MaxValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue1_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue1_BV.MaxValue);
            }
        }
        /// <summary>
        /// Returned straight from the wrapper as a float, unlike the byte-converted limits above.
        /// </summary>
        public Single NviLAPrimary__UCPTtimeoutValue1_NullValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue1_BV == null) return (Single)0.0d;
                return _NviLAPrimary__UCPTtimeoutValue1_BV.NullValue;
            }
        }
        public Single NviLAPrimary__UCPTtimeoutValue1_Step
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue1_BV == null) return (Single)1.0d;
                return _NviLAPrimary__UCPTtimeoutValue1_BV.Step;
            }
        }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTtimeoutValue1_AccessPermission
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue1_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTtimeoutValue1_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NviLAPrimary__UCPTtimeoutValue1_FunctionEntity
        {
            get
            {
                if (!NviLAPrimary__UCPTtimeoutValue1_IsAvailable) return null;
                return _NviLAPrimary__UCPTtimeoutValue1_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Second item of the timeout list. It follows the same fallbacks as timeout value 1.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLAPrimary__UCPTtimeoutValue2
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue2_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue2_BV.Value);
            }
            set
            {
                if (_NviLAPrimary__UCPTtimeoutValue2_BV != null) _NviLAPrimary__UCPTtimeoutValue2_BV.Value = value;
            }
        }
        public Boolean NviLAPrimary__UCPTtimeoutValue2_IsAvailable { get { return _NviLAPrimary__UCPTtimeoutValue2_BV != null; } }
        public Byte NviLAPrimary__UCPTtimeoutValue2_MinValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue2_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue2_BV.MinValue);
            }
        }
        public Byte NviLAPrimary__UCPTtimeoutValue2_MaxValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue2_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue2_BV.MaxValue);
            }
        }
        public Single NviLAPrimary__UCPTtimeoutValue2_NullValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue2_BV == null) return (Single)0.0d;
                return _NviLAPrimary__UCPTtimeoutValue2_BV.NullValue;
            }
        }
        public Single NviLAPrimary__UCPTtimeoutValue2_Step
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue2_BV == null) return (Single)1.0d;
                return _NviLAPrimary__UCPTtimeoutValue2_BV.Step;
            }
        }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTtimeoutValue2_AccessPermission
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue2_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTtimeoutValue2_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NviLAPrimary__UCPTtimeoutValue2_FunctionEntity
        {
            get
            {
                if (!NviLAPrimary__UCPTtimeoutValue2_IsAvailable) return null;
                return _NviLAPrimary__UCPTtimeoutValue2_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Third item of the timeout list. It follows the same fallbacks as timeout value 1.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLAPrimary__UCPTtimeoutValue3
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue3_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue3_BV.Value);
            }
            set
            {
                if (_NviLAPrimary__UCPTtimeoutValue3_BV != null) _NviLAPrimary__UCPTtimeoutValue3_BV.Value = value;
            }
        }
        public Boolean NviLAPrimary__UCPTtimeoutValue3_IsAvailable { get { return _NviLAPrimary__UCPTtimeoutValue3_BV != null; } }
        public Byte NviLAPrimary__UCPTtimeoutValue3_MinValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue3_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue3_BV.MinValue);
            }
        }
        public Byte NviLAPrimary__UCPTtimeoutValue3_MaxValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue3_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue3_BV.MaxValue);
            }
        }
        public Single NviLAPrimary__UCPTtimeoutValue3_NullValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue3_BV == null) return (Single)0.0d;
                return _NviLAPrimary__UCPTtimeoutValue3_BV.NullValue;
            }
        }
        public Single NviLAPrimary__UCPTtimeoutValue3_Step
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue3_BV == null) return (Single)1.0d;
                return _NviLAPrimary__UCPTtimeoutValue3_BV.Step;
            }
        }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTtimeoutValue3_AccessPermission
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue3_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTtimeoutValue3_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NviLAPrimary__UCPTtimeoutValue3_FunctionEntity
        {
            get
            {
                if (!NviLAPrimary__UCPTtimeoutValue3_IsAvailable) return null;
                return _NviLAPrimary__UCPTtimeoutValue3_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Fourth item of the timeout list. It follows the same fallbacks as timeout value 1.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLAPrimary__UCPTtimeoutValue4
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue4_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue4_BV.Value);
            }
            set
            {
                if (_NviLAPrimary__UCPTtimeoutValue4_BV != null) _NviLAPrimary__UCPTtimeoutValue4_BV.Value = value;
            }
        }
        public Boolean NviLAPrimary__UCPTtimeoutValue4_IsAvailable { get { return _NviLAPrimary__UCPTtimeoutValue4_BV != null; } }
        public Byte NviLAPrimary__UCPTtimeoutValue4_MinValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue4_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue4_BV.MinValue);
            }
        }
        public Byte NviLAPrimary__UCPTtimeoutValue4_MaxValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue4_BV == null) return 0;
                return Convert.ToByte(_NviLAPrimary__UCPTtimeoutValue4_BV.MaxValue);
            }
        }
        public Single NviLAPrimary__UCPTtimeoutValue4_NullValue
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue4_BV == null) return (Single)0.0d;
                return _NviLAPrimary__UCPTtimeoutValue4_BV.NullValue;
            }
        }
        public Single NviLAPrimary__UCPTtimeoutValue4_Step
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue4_BV == null) return (Single)1.0d;
                return _NviLAPrimary__UCPTtimeoutValue4_BV.Step;
            }
        }
        public BusinessEnums.DataAccess NviLAPrimary__UCPTtimeoutValue4_AccessPermission
        {
            get
            {
                if (_NviLAPrimary__UCPTtimeoutValue4_BV == null) return BusinessEnums.DataAccess.None;
                return _NviLAPrimary__UCPTtimeoutValue4_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity NviLAPrimary__UCPTtimeoutValue4_FunctionEntity
        {
            get
            {
                if (!NviLAPrimary__UCPTtimeoutValue4_IsAvailable) return null;
                return _NviLAPrimary__UCPTtimeoutValue4_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Fade time as a float. Its limits, null value and step come straight from the wrapper,
        /// and only the value is converted.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTfadeTime
        {
            get
            {
                if (_UCPTfadeTime_BV == null) return (Single)0.0d;
                return Convert.ToSingle(_UCPTfadeTime_BV.Value);
            }
            set
            {
                if (_UCPTfadeTime_BV != null) _UCPTfadeTime_BV.Value = value;
            }
        }
        public Boolean UCPTfadeTime_IsAvailable { get { return _UCPTfadeTime_BV != null; } }
        public Single UCPTfadeTime_MinValue
        {
            get
            {
                if (_UCPTfadeTime_BV == null) return (Single)0.0d;
                return _UCPTfadeTime_BV.MinValue;
            }
        }
        public Single UCPTfadeTime_MaxValue
        {
            get
            {
                if (_UCPTfadeTime_BV == null) return (Single)0.0d;
                return _UCPTfadeTime_BV.MaxValue;
            }
        }
        public Single UCPTfadeTime_NullValue
        {
            get
            {
                if (_UCPTfadeTime_BV == null) return (Single)0.0d;
                return _UCPTfadeTime_BV.NullValue;
            }
        }
        public Single UCPTfadeTime_Step
        {
            get
            {
                if (_UCPTfadeTime_BV == null) return (Single)1.0d;
                return _UCPTfadeTime_BV.Step;
            }
        }
        public BusinessEnums.DataAccess UCPTfadeTime_AccessPermission
        {
            get
            {
                if (_UCPTfadeTime_BV == null) return BusinessEnums.DataAccess.None;
                return _UCPTfadeTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Dereferences the fade-time wrapper without an availability check.
        /// </summary>
        public ValteVelFunctionEntity UCPTfadeTime_FunctionEntity
        {
            get { return _UCPTfadeTime_BV.FunctionEntity; }
        }

        #endregion ' Network Variables '

        #endregion ' Exportieren '

        #region ' Interaktion '

        #region ' Regeln '

        /// <summary>
        /// Every read re-runs all the rules and replaces BrokenRules, so reading it has side
        /// effects and can change UCPTconfigState.
        /// </summary>
        public bool IsValid { get { return CheckRules(); } }
        /// <summary>
        /// Contains only the messages from the most recent IsValid read.
        /// </summary>
        public List<string> BrokenRules { get { return _brokenRules; } }
        
        /// <summary>
        /// Checks the config-state function, the receive time range and the fade time range,
        /// collecting messages for every failure instead of stopping at the first one.
        /// </summary>
        private bool CheckRules()
        {
            Boolean result = true;
            // A new list on each run, so messages from earlier checks do not pile up.
            _brokenRules = new List<string>();

            if (_UCPTconfigState_BV != null)
            {
                // Uses the mismatch found at fetch time if there is one; otherwise the check runs
                // again against the current values.
                if (String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState)) _invalidValue_UCPTconfigState = CheckValteVelFunction();
                if (!String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // The cached value is cleared after it has been reported, so the next run
                    // checks afresh instead of reporting the same mismatch again.
                    _invalidValue_UCPTconfigState = String.Empty;
                    result = false;
                }
            }
            
            List<string> limits;

            if (_NviLAPrimary__UCPTmaxRcvTime_BV != null)
            {
                // Read before CheckRange, so the message quotes the value as it was at that point.
                object value = _NviLAPrimary__UCPTmaxRcvTime_BV.Value;
                if (!_NviLAPrimary__UCPTmaxRcvTime_BV.CheckRange(out limits, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("70", true, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            if (_UCPTfadeTime_BV != null)
            {
                object value = _UCPTfadeTime_BV.Value;
                // The fade check passes false where the receive time check passes true, and it
                // uses its own message key. Each range failure adds two messages: one quoting the
                // value and one with the limits that CheckRange filled in.
                if (!_UCPTfadeTime_BV.CheckRange(out limits, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("10", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Filled by SaveLNSEntities and exposed through EntitiesForWriting.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();
        /// <summary>
        /// Value that failed the function check and has not been reported yet. It is empty when
        /// there is none, and it moves from FetchLNS to CheckRules.
        /// </summary>
        private string _invalidValue_UCPTconfigState = String.Empty;
        /// <summary>
        /// Program ID of the device, set in FetchLNS. It limits the function lookups to definitions
        /// for this program.
        /// </summary>
        private string _filter = String.Empty;

        private List<string> _brokenRules = new List<string>(); 
         
        /// <summary>
        /// Checks whether the current function selector is consistent with the other values. It
        /// returns the offending value as a string, or empty when there is no mismatch. On a
        /// mismatch it sets the selector to 255 and recalculates the dependent entities.
        /// </summary>
        private string CheckValteVelFunction()
        {
            string invalidValue = String.Empty;

            string currentValue = Convert.ToString(_UCPTconfigState_BV.Value);
            BusinessEnums.LampActuatorFunction functionValue;
            // predefined tells whether the stored text maps to a known function, and it decides
            // whether the fit check below runs.
            Boolean predefined = BusinessEnums.TryConvertToLampActuatorFunction(currentValue, out functionValue);
                
            // Loads the function entities for the current selector before checking, so the
            // entities match what the device currently holds.
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)functionValue, false, this, _functionsFile, _filter);
              
            // A selector that converts to UserDefined skips the fit check and always passes. Any
            // other value, including one that does not convert, has to fit the function
            // definitions.
            if (!predefined || !functionValue.Equals(BusinessEnums.LampActuatorFunction.UserDefined))
            {
                string functionDeterminative = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, currentValue);

                // For example, if the stored text names a predefined function but the
                // determinative values read from this object do not match its definition, the
                // check fails, the text is returned, and the selector becomes 255.
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, currentValue, _filter, functionDeterminative))
                {   
                    // The text is captured before the selector is overwritten, so the caller can
                    // report what was actually on the device.
                    invalidValue = currentValue;
                    // Goes through the property setter, which writes into the wrapper. A later
                    // Save with Save permission therefore writes 255 back to the device.
                    UCPTconfigState = (byte)255;
                    // recalculate dependent fields
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }

            // An empty string means no mismatch. CheckRules and FetchLNS use the string itself as
            // the flag.
            return invalidValue;
        }

        #endregion ' Regeln '

        #endregion ' Interaktion '
    }
}
